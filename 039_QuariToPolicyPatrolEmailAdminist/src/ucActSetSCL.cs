/*
 * Provides the settings panel for the ACT_SCL action: a read-only drop-down of twenty resource
 * captions whose selected index is the stored data. The rule editor loads a saved value with
 * SetData, checks that an item is chosen with ValidateSelection, and reads the index and caption
 * back with GetData. The constructor restores the panel's saved size and Dispose saves it again.
 * The constructor, Dispose and the data methods show any exception in frmException instead of
 * throwing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using System.Reflection;
using Xceed.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{	
	using Resources;
	using Utils;
	
	public class ucActSetSCL : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelTag;
		private System.Windows.Forms.Panel panelOptionsTop;
		private Xceed.Editors.WinComboBox comboSCL;
		private Xceed.Editors.WinButton btnComboSCL;
		private System.Windows.Forms.Label lblSCL;

		private BaseAction Action = null;
		private PP_Folder Folder = null;

		private System.ComponentModel.Container components = null;

		public ucActSetSCL( BaseAction Action )
        {
            try
            {
                InitializeComponent();

                // Font
                ResourceUtils.UpdateFont(this);

                // Load saved size
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), (Control) this);

                // Controls
                this.lblSCL.Text = ResourceUtils.GetString("PP4_RULES_FRMSETSCL_LBLSCL");
                
                // Item order defines the stored value, because Data is the list index. Index 0
                // holds the COMBO_-1 caption, indexes 1 to 10 hold COMBO_0 to COMBO_9, and 11 to
                // 19 hold PLUS_1 to PLUS_9, so reordering these lines changes what saved rules
                // select.
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_-1"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_0"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_1"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_2"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_3"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_4"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_5"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_6"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_7"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_8"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_9"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_PLUS_1"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_PLUS_2"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_PLUS_3"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_PLUS_4"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_PLUS_5"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_PLUS_6"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_PLUS_7"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_PLUS_8"));
                this.comboSCL.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_PLUS_9"));
                
                // Store Action
                this.Action = Action;
        }
            catch (Exception ex)
            { frmException f = new frmException(ex); f.ShowDialog(); }
        }
		
		protected override void Dispose( bool disposing )
		{
            try
            {
                // Saving the size here pairs with LoadControlSize in the constructor, so the panel
                // reopens at its last size.
                if (disposing) // We do not need to explicitly destroy the controls however we must optionally destroy any other .NET objects used for the design view.
                {
                    // Save current position/size
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), (Control)this);

                    if (components != null)
                        components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            { frmException f = new frmException(ex); f.ShowDialog(); }
		}

		#region Properties
		public override System.Drawing.Image CaptionImage
		{ get { return this.picCaption.Image; } }

		public override System.Drawing.Image CategoryImage
		{ get { return this.picCategory.Image; } }

		/// <summary>
		/// Reports a fixed 500 by 200 minimum, larger than the designed 368 by 156 size.
		/// </summary>
		public override System.Drawing.Size MinimumSize
		{ get { return new Size(500, 200); } }		
		#endregion

		#region Public Methods
		/// <summary>
		/// Index 1 is selected first, so an empty Data shows the COMBO_0 caption. Otherwise Data is
		/// parsed as the index itself; for example "3" selects the fourth item (COMBO_2).
		/// Non-numeric Data makes Convert.ToInt32 throw, the error is shown, and index 1 stays
		/// selected.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
            try
            {
                //Store
                this.Folder = Folder;

                //Defaults
                this.comboSCL.SelectedIndex = 1;

                //SetData - tag
                if (Data.Length > 0)
                    this.comboSCL.SelectedIndex = Convert.ToInt32(Data);
            }
            catch (Exception ex)
            { frmException f = new frmException(ex); f.ShowDialog(); }
		}

		public override void GetData( out string Data, out string Description )
		{
			//Dummy variables
			Data = ""; Description = "";

            try
            {
                // Data is assigned before Description, so if reading the caption fails, Data keeps
                // the index string and Description stays empty. The caption is the first value of
                // the selected item's single column.
                Data = comboSCL.SelectedIndex.ToString();
                Description = ((object[])comboSCL.SelectedItem.Values)[0].ToString();
            }
            catch (Exception ex)
            { frmException f = new frmException(ex); f.ShowDialog(); }
        }

		public override bool ValidateSelection( bool ShowMessage )
		{
            try
            {
                // Only an empty selection fails; an exception falls through to return true.
                if (this.comboSCL.SelectedIndex == -1)
                {
                    if (ShowMessage)
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSETSCL_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception ex)
            { frmException f = new frmException(ex); f.ShowDialog(); }

            return true;
		}
		#endregion

		#region Events
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
            // Keeps the top spacer at half the panel height less 20; for example, a height of 156
            // gives 58. This pushes the label and list down as the panel grows.
            try
            { this.panelOptionsTop.Height = (this.Height / 2) - 20; }
            catch (Exception ex)
            { frmException f = new frmException(ex); f.ShowDialog(); }
		}

		/// <summary>
		/// Clicking the read-only text area toggles the list, so the whole field acts as a
		/// drop-down button.
		/// </summary>
		private void comboSCL_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{ this.comboSCL.DroppedDown = !this.comboSCL.DroppedDown; }
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Docked controls are laid out in reverse order of addition: panelOptionsTop at the top,
		/// lblSCL below it, then panelTag on the left under both. The two hidden pictures only
		/// supply CaptionImage and CategoryImage.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActSetSCL));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelTag = new System.Windows.Forms.Panel();
			this.comboSCL = new Xceed.Editors.WinComboBox();
			this.btnComboSCL = new Xceed.Editors.WinButton();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.lblSCL = new System.Windows.Forms.Label();
			this.panelTag.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboSCL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSCL.DropDownControl)).BeginInit();
			this.comboSCL.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 112);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(12, 112);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// panelTag
			// 
			this.panelTag.Controls.Add(this.comboSCL);
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTag.Location = new System.Drawing.Point(0, 31);
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(128, 125);
			this.panelTag.TabIndex = 26;
			// 
			// comboSCL
			// 
			this.comboSCL.AllowFreeText = false;
			this.comboSCL.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
																			   new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.Ascending, true)});
			this.comboSCL.Controls.Add(this.comboSCL.TextBoxArea);
			this.comboSCL.Controls.Add(this.btnComboSCL);
			this.comboSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboSCL.DropDownButton = this.btnComboSCL;
			// 
			// comboSCL.DropDownControl
			// 
			this.comboSCL.DropDownControl.Size = new System.Drawing.Size(126, 144);
			this.comboSCL.DropDownControl.TabIndex = 0;
			this.comboSCL.DropDownResizable = false;
			this.comboSCL.Location = new System.Drawing.Point(0, 0);
			this.comboSCL.Name = "comboSCL";
			this.comboSCL.Size = new System.Drawing.Size(128, 21);
			this.comboSCL.TabIndex = 28;
			// 
			// comboSCL.TextBoxArea
			// 
			this.comboSCL.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboSCL.TextBoxArea.HideCaret = true;
			this.comboSCL.TextBoxArea.Name = "";
			this.comboSCL.TextBoxArea.ReadOnly = true;
			this.comboSCL.TextBoxArea.SelectOnFocus = true;
			this.comboSCL.TextBoxArea.TabIndex = 0;
			this.comboSCL.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboSCL_TextBoxArea_MouseDown);
			this.comboSCL.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// btnComboSCL
			// 
			this.btnComboSCL.BackColor = System.Drawing.SystemColors.Control;
			this.btnComboSCL.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.WindowsXPThemeImage, Xceed.Editors.ButtonImageType.DropDown);
			this.btnComboSCL.CanSelect = false;
			this.btnComboSCL.CausesValidation = false;
			this.btnComboSCL.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnComboSCL.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnComboSCL.Location = new System.Drawing.Point(110, 0);
			this.btnComboSCL.Name = "btnComboSCL";
			this.btnComboSCL.Size = new System.Drawing.Size(16, 19);
			this.btnComboSCL.TabIndex = 1;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// lblSCL
			// 
			this.lblSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSCL.Location = new System.Drawing.Point(0, 16);
			this.lblSCL.Name = "lblSCL";
			this.lblSCL.Size = new System.Drawing.Size(368, 15);
			this.lblSCL.TabIndex = 27;
			this.lblSCL.Text = "scl:";
			// 
			// ucActSetSCL
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelTag);
			this.Controls.Add(this.lblSCL);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActSetSCL";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelTag.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboSCL.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSCL)).EndInit();
			this.comboSCL.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
