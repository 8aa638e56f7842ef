/*
 * Provides the rule-editor panel and the action definition for an action that feeds a message to a
 * Bayesian database, where the user picks "legitimate" or "spam" from a two-item drop-down.
 * ActAddToBayesian sets the action's category, rule types, licence and text, and lazily builds one
 * ucActAddToBayesian through RuleDialog. The panel gets the stored setting through SetData and
 * returns it through GetData as the selected index in text form. Every step runs inside try/catch,
 * and any exception is shown in an frmException dialog instead of being thrown to the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActAddToBayesian : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblDatabase;
		private System.Windows.Forms.Panel panelDatabase;
		private Xceed.Editors.WinComboBox comboDB;
		private Xceed.Editors.WinButton btnComboDB;

		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;
		private PP_Folder Folder = null;

		public ucActAddToBayesian( BaseAction Action )
		{
			try
			{
				/// Default
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );

				/// Localize interface
				lblDatabase.Text = ResourceUtils.GetString( "PP4_RULES_FRMADDTOBAYESIAN_LBLBAYESIANDATABASE" );
				// The order of these two items defines the stored value: index 0 is legitimate and
				// index 1 is spam, which SetData and GetData both rely on. Each item is an object
				// array because the combo has one string column.
				comboDB.Items.Add( new object[] { ResourceUtils.GetString( "PP4_RULES_FRMADDTOBAYESIAN_COMBO_LEGITIMATE" ) } );
				comboDB.Items.Add( new object[] { ResourceUtils.GetString( "PP4_RULES_FRMADDTOBAYESIAN_COMBO_SPAM" ) } );

				/// Default
				this.Action = Action;
			}
			catch( Exception exc )
			{
				frmException exception = new frmException( exc );
				exception.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The control size is handed to LayoutUtils before the child components are
					// disposed, pairing with the LoadControlSize call in the constructor.
					LayoutUtils.SaveControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );

					if( components != null )
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch( Exception exc )
			{
				frmException exception = new frmException( exc );
				exception.ShowDialog();
			}
		}

		#region Component properties
		public override Image CaptionImage
		{
			get { return picCaption.Image; }
		}
		public override Image CategoryImage
		{
			get { return picCategory.Image; }
		}
		public override Size MinimumSize
		{
			get { return new Size( 480, 190 ); }
		}
		#endregion

		#region Events and overrides
		public override void SetData( PP_Folder Folder, string Data )
		{
			try
			{
				/// Default
				this.Folder = Folder;
				// Index 0 is selected first so that an empty Data string falls back to legitimate,
				// and a failed parse below still leaves a valid selection.
				comboDB.SelectedIndex = 0;
				// Data "1" selects spam. A non-numeric string throws FormatException, which is
				// caught and shown while the selection stays at 0. A null Data throws on Length
				// and is handled the same way.
				if( Data.Length > 0 )
					comboDB.SelectedIndex = System.Convert.ToInt32( Data );
			}
			catch( Exception exc )
			{
				frmException exception = new frmException( exc );
				exception.ShowDialog();
			}
		}
		public override void GetData( out string Data, out string Description )
		{
			// The out parameters are assigned before the try so they are always set, even when the
			// code below throws.
			Data = "";
			Description = "";
            
			try
			{
				Data = comboDB.SelectedIndex.ToString();
				// Only index 0 gives the legitimate description. Any other index, including -1
				// when nothing is selected, gives the spam description.
				Description = comboDB.SelectedIndex == 0 ? ResourceUtils.GetString( "PP4_RULES_ACTIONS_ADDTOBAYESIAN_DESC_LEGITIMATE" ) : ResourceUtils.GetString( "PP4_RULES_ACTIONS_ADDTOBAYESIAN_DESC_SPAM" );
			}
			catch( Exception exc )
			{
				frmException exception = new frmException( exc );
				exception.ShowDialog();
			}
		}
		public override bool ValidateSelection( bool ShowMessage )
		{
			return true;
		}
		#endregion

		private void ucActPriMove_Resize( object sender, System.EventArgs e )
		{
			try
			{
				// The top spacer panel is docked at the top, so its height pushes the label and
				// combo down. For a 190-pixel-high control it becomes 190 / 2 - 24 = 71.
				panelOptionsTop.Height = this.Height / 2 - 24;
			}
			catch( Exception exc )
			{
				frmException exception = new frmException( exc );
				exception.ShowDialog();
			}
		}

		private void comboDB_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The text area is read-only and hides its caret, so a click on it opens or closes the
			// list just like the drop-down button.
			comboDB.DroppedDown = !comboDB.DroppedDown;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddToBayesian));
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.lblDatabase = new System.Windows.Forms.Label();
			this.panelDatabase = new System.Windows.Forms.Panel();
			this.comboDB = new Xceed.Editors.WinComboBox();
			this.btnComboDB = new Xceed.Editors.WinButton();
			this.panelDatabase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboDB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboDB.DropDownControl)).BeginInit();
			this.comboDB.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(4, 64);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 27;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(28, 64);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 26;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// lblDatabase
			// 
			this.lblDatabase.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDatabase.Location = new System.Drawing.Point(0, 16);
			this.lblDatabase.Name = "lblDatabase";
			this.lblDatabase.Size = new System.Drawing.Size(368, 16);
			this.lblDatabase.TabIndex = 28;
			this.lblDatabase.Text = "specify database:";
			// 
			// panelDatabase
			// 
			this.panelDatabase.Controls.Add(this.comboDB);
			this.panelDatabase.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDatabase.Location = new System.Drawing.Point(0, 32);
			this.panelDatabase.Name = "panelDatabase";
			this.panelDatabase.Size = new System.Drawing.Size(368, 21);
			this.panelDatabase.TabIndex = 29;
			// 
			// comboDB
			// 
			this.comboDB.AllowFreeText = false;
			// 
			// comboDB.Columns
			// 
			this.comboDB.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
																			 new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboDB.Controls.Add(this.comboDB.TextBoxArea);
			this.comboDB.Controls.Add(this.btnComboDB);
			this.comboDB.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboDB.DropDownButton = this.btnComboDB;
			this.comboDB.DropDownControl.Size = new System.Drawing.Size(258, 32);
			this.comboDB.DropDownControl.TabIndex = 0;
			this.comboDB.DropDownResizable = false;
			this.comboDB.Location = new System.Drawing.Point(0, 0);
			this.comboDB.Name = "comboDB";
			this.comboDB.Size = new System.Drawing.Size(260, 21);
			this.comboDB.TabIndex = 2;
			this.comboDB.UIStyle = Xceed.UI.UIStyle.Office2003;

			// Area
			this.comboDB.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboDB.TextBoxArea.HideCaret = true;
			this.comboDB.TextBoxArea.Name = "";
			this.comboDB.TextBoxArea.ReadOnly = true;
			this.comboDB.TextBoxArea.SelectOnFocus = true;
			this.comboDB.TextBoxArea.TabIndex = 0;
			this.comboDB.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboDB_TextBoxArea_MouseDown);

			// 
			// btnComboDB
			// 
			this.btnComboDB.BackColor = System.Drawing.SystemColors.Control;
			this.btnComboDB.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Theme, Xceed.Editors.ButtonImageType.DropDownList);
			this.btnComboDB.CanSelect = false;
			this.btnComboDB.CausesValidation = false;
			this.btnComboDB.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnComboDB.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnComboDB.Location = new System.Drawing.Point(242, 0);
			this.btnComboDB.Name = "btnComboDB";
			this.btnComboDB.Size = new System.Drawing.Size(16, 19);
			this.btnComboDB.TabIndex = 1;
			// 
			// ucActAddToBayesian
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelDatabase);
			this.Controls.Add(this.lblDatabase);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelOptionsTop);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActAddToBayesian";
			this.Size = new System.Drawing.Size(368, 104);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelDatabase.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboDB.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboDB)).EndInit();
			this.comboDB.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}

	public class ActAddToBayesian : BaseAction
	{
		public ActAddToBayesian( PP_Computer Computer )
		{
			/// Default
			this.Primary = false;
			this.Default = false;
			// The flags are OR-ed together, so the action is offered for content, file and general
			// rules.
			this.RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			this.LicenseType = PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit = PP_MessageSplitEnum.No;

			this.Category = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_CATEGORY_FILTERS" );
			this.Constant = "ACT_BAYESIAN";
			this.ConstantNum = 44;
			this.Name = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_ADDTOBAYESIAN_NAME" );
			this.Desc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_ADDTOBAYESIAN_DESC" );
			this.UnselectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_ADDTOBAYESIAN_UNSELECTED_DESC" );
			this.SelectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_ADDTOBAYESIAN_SELECTED_DESC" );
			// NeedData is true because GetData always returns the chosen database index.
			this.NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The dialog is created once, on first access, and cached in g_rulepad. Later
				// reads return the same panel and its current selection.
				if( g_rulepad == null )
				{
					g_rulepad = new ucActAddToBayesian( this );
				}
				return g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}
		public override PP_ConditionComponents ComponentsUsed
		{
			get { return PP_ConditionComponents.None; }
		}
	}

}
