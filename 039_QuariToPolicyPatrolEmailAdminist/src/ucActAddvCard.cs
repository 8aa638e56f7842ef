/*
 * Provides the rule-editor panel and the action definition for an action that adds a vCard to
 * messages and takes no settings. The panel has only two hidden images that supply the caption and
 * category icons. SetData only keeps the folder, and GetData always returns empty strings.
 * ActAddvCard fills in the action's metadata and lazily creates a single panel through RuleDialog.
 * As in the panel's other methods, exceptions are caught and shown in an frmException dialog.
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
	public class ucActAddvCard : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;

		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;
		private PP_Folder Folder = null;

		public ucActAddvCard( BaseAction Action )
		{
			// If any setup step throws, the exception is shown and the remaining steps, including
			// storing Action, are skipped.
			try
			{
				/// Default
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );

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
					// The size is passed to LayoutUtils before the components are released,
					// matching the LoadControlSize call in the constructor.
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
		/// <summary>
		/// This is the size reported to the hosting dialog. The control's own designer size is
		/// smaller, at 316 by 92.
		/// </summary>
		public override Size MinimumSize
		{
			get { return new Size( 450, 200 ); }
		}
		#endregion

		#region Events and overrides
		/// <summary>
		/// No other value from Data is read, because the action stores no settings.
		/// </summary>
		public override void SetData( PP_Folder Folder, string Data )
		{
			try
			{
				/// Default
				this.Folder = Folder;
			}
			catch( Exception exc )
			{
				frmException exception = new frmException( exc );
				exception.ShowDialog();
			}
		}
		public override void GetData( out string Data, out string Description )
		{
			// Both outputs are empty because the action keeps no data. This matches NeedData being
			// false in ActAddvCard.
			Data = "";
			Description = "";
        }
		public override bool ValidateSelection( bool ShowMessage )
		{
			return true;
		}
		#endregion

		/// <summary>
		/// The Resize event is wired to this handler in InitializeComponent, but nothing needs to
		/// be resized because there are no visible controls.
		/// </summary>
		private void ucActPriMove_Resize( object sender, System.EventArgs e )
		{
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddvCard));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(32, 24);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(8, 20);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// ucActAddvCard
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActAddvCard";
			this.Size = new System.Drawing.Size(316, 92);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.ResumeLayout(false);
		}
		#endregion
	}

	public class ActAddvCard : BaseAction
	{
		public ActAddvCard( PP_Computer Computer )
		{
			/// Default
			this.Primary = false;
			this.Default = false;
			this.RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			this.LicenseType = PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit = PP_MessageSplitEnum.No;

			this.Category = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE" );
			this.Constant = "ACT_VCARD";
			this.ConstantNum = 16;
			this.Name = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_ADDVCARD_NAME" );
			this.Desc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_ADDVCARD_DESC" );
			this.UnselectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_ADDVCARD_UNSELECTED_DESC" );
			this.SelectedDataDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString( "PP4_RULES_ACTIONS_ADDVCARD_SELECTED_DESC" );
			// NeedData is false because GetData never returns a value for this action.
			this.NeedData = false;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The panel is built only once, on first access, and the cached instance in
				// g_rulepad is returned on every later read.
				if( g_rulepad == null )
				{
					g_rulepad = new ucActAddvCard( this );
				}
				return g_rulepad;
			}
			set
			{
				// Assignments go to the base property, and the getter above keeps serving
				// g_rulepad.
				base.RuleDialog = value;
			}
		}
		public override PP_ConditionComponents ComponentsUsed
		{
			get { return PP_ConditionComponents.None; }
		}
	}
}
