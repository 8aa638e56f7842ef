using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using Xceed.Editors;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondFileExists : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinComboBox comboCheck;
		private Xceed.Editors.WinButton btnCheck;
		private System.Windows.Forms.Label lblExists;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel1;
		private QuariTo.PolicyPatrol.Email.Administration.Components.BaseCondition Condition = null;

		public ucCondFileExists(QuariTo.PolicyPatrol.Email.Administration.Components.BaseCondition condition)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Every puter requires this call to fix up fonts.
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this );
				// Restores a saved size for this control; Dispose saves it again with
				// SaveControlSize, so the two calls bracket the control's life.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// Initialize
				this.Condition = condition;
				// Items can only be added after InitializeComponent has created comboCheck, and
				// their order fixes indexes 0, 1 and 2, which SetData and GetData translate to and
				// from the data string.
				this.comboCheck.Items.Add(new Object[]{QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_ANYATTACHMANET")});
				this.comboCheck.Items.Add(new Object[]{QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_INLINEATTACHMENT")});
				this.comboCheck.Items.Add(new Object[]{QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_STANDARDATTACHMENT")});
				this.lblExists.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEEXISTS_LBLEXISTS");
			}
			catch (Exception ex)
			{
				// The error is shown and not rethrown, so the caller still gets a constructed
				// control even if setup stopped part way.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex );
				dlg.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The size is saved before base.Dispose runs, while the control still has its
					// final dimensions.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex );
				dlg.ShowDialog();
			}
		}

		public override Image CaptionImage
		{
			get
			{ 
				// picCaption and picCategory are hidden in the designer; they only hold resource
				// images for these two overrides.
				return this.picCaption.Image;
			}
		}

		public override Image CategoryImage 
		{
			get
			{
				return this.picCategory.Image;
			}
		}

		public override Size MinimumSize
		{
			get
			{ 
				return new Size(360, 180);
			}
		}

		public override void SetData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, string Data)
		{
			try
			{
				if (Data.IndexOf("I")!=-1 && Data.IndexOf("N")==-1)
				{ 
					this.comboCheck.SelectedIndex = 1;
				}
				else
				{
					if (Data.IndexOf("I")==-1 && Data.IndexOf("N")!=-1)
					{ 
						this.comboCheck.SelectedIndex = 2;
					}
					else
					{
						this.comboCheck.SelectedIndex = 0;
					}
				}
			}
			catch (Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex );
				dlg.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			// Both outputs are set before the try, so a failure still returns empty strings rather
			// than leaving them unassigned.
			Data		= "";
			Description = "";
			
			try
			{
				// Index 1 gives "I" and index 2 gives "N"; index 0 or any other value, including
				// -1 for no selection, gives "I|N". SetData reads "I", "N" and "I|N" back as 1, 2
				// and 0.
				switch (this.comboCheck.SelectedIndex)
				{
					case 1:
						Data		+= "I";
						Description = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEEXISTS_DESCRIPTION_INLINE");
						break;
					case 2:
						Data		+= "N"; 
						Description = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEEXISTS_DESCRIPTION_NONINLINE");
						break;
					default:
						Data		+= "I|N"; 
						Description = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEEXISTS_DESCRIPTION_ANY");
						break;
				}
			}
			catch (Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex );
				dlg.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{ 
			try
			{
				// Only a missing selection fails, and with ShowMessage false the check is silent.
				// If the check itself throws, the dialog is shown and true is still returned.
				if (this.comboCheck.SelectedIndex == -1)
				{ 
					if (ShowMessage)
					{
						MessageBox.Show(this.FindForm(), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEEXISTS_VALIDATION_NOOPTIONSPECIFIED"),
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}
					return false;
				}
			}
			catch (Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex );
				dlg.ShowDialog();
			}
			return true;
		}
		#region Event handlers
		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps the combo row vertically centred. panelOptions is docked left, so its
				// height follows the control, and panelOptionsTop sits above panel2. At a height
				// of 100 the top panel becomes 100/2-10 = 40, so the 20-pixel row spans 40 to 60,
				// centred on 50.
				this.panelOptionsTop.Height = this.panelOptions.Height/2-10;
			}
			catch (Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex );
				dlg.ShowDialog();
			}
		
		}
		private void comboCheck_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The text area is read-only, so clicking it toggles the list the same way the
			// drop-down button does.
			this.comboCheck.DroppedDown	= !this.comboCheck.DroppedDown;
		}


		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondFileExists));
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.comboCheck = new Xceed.Editors.WinComboBox();
            this.btnCheck = new Xceed.Editors.WinButton();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.lblExists = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelOptions.SuspendLayout();
            this.panel2.SuspendLayout();
            this.winPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCheck.DropDownControl)).BeginInit();
            this.comboCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(4, 56);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(28, 56);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.panel2,
                                                                                       this.panelOptionsTop,
                                                                                       this.picCategory,
                                                                                       this.picCaption});
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOptions.Location = new System.Drawing.Point(0, 0);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(288, 100);
            this.panelOptions.TabIndex = 18;
            // 
            // panel2
            // 
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.lblExists,
                                                                                 this.panel1,
                                                                                 this.winPanel2});
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(288, 20);
            this.panel2.TabIndex = 24;
            // 
            // winPanel2
            // 
            this.winPanel2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.comboCheck});
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel2.Location = new System.Drawing.Point(0, 0);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(180, 20);
            this.winPanel2.TabIndex = 2;
            // 
            // comboCheck
            // 
            this.comboCheck.AllowFreeText = false;
            this.comboCheck.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
                                                                                new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.comboCheck.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.comboCheck.TextBoxArea,
                                                                                     this.btnCheck});
            this.comboCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboCheck.DropDownButton = this.btnCheck;
            this.comboCheck.DropDownControl.Size = new System.Drawing.Size(178, 48);
            this.comboCheck.DropDownControl.TabIndex = 0;
            this.comboCheck.DropDownResizable = false;
            this.comboCheck.Location = new System.Drawing.Point(0, 0);
            this.comboCheck.Name = "comboCheck";
            this.comboCheck.Size = new System.Drawing.Size(180, 20);
            this.comboCheck.TabIndex = 2;
            this.comboCheck.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboCheck.TextBoxArea.HideCaret = true;
            this.comboCheck.TextBoxArea.Name = "";
            this.comboCheck.TextBoxArea.ReadOnly = true;
            this.comboCheck.TextBoxArea.SelectOnFocus = true;
            this.comboCheck.TextBoxArea.TabIndex = 0;
            this.comboCheck.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboCheck_TextBoxArea_MouseDown);
            this.comboCheck.UIStyle = ((Xceed.UI.UIStyle)(2));
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.SystemColors.Control;
            this.btnCheck.ButtonType = new Xceed.Editors.ButtonType(((Xceed.Editors.ButtonBackgroundImageType)(2)), ((Xceed.Editors.ButtonImageType)(41)));
            this.btnCheck.CanSelect = false;
            this.btnCheck.CausesValidation = false;
            this.btnCheck.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCheck.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCheck.Location = new System.Drawing.Point(162, 0);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(16, 18);
            this.btnCheck.TabIndex = 1;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(288, 20);
            this.panelOptionsTop.TabIndex = 0;
            // 
            // lblExists
            // 
            this.lblExists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExists.Location = new System.Drawing.Point(184, 0);
            this.lblExists.Name = "lblExists";
            this.lblExists.Size = new System.Drawing.Size(104, 20);
            this.lblExists.TabIndex = 3;
            this.lblExists.Text = "exists";
            this.lblExists.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(180, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(4, 20);
            this.panel1.TabIndex = 4;
            // 
            // ucCondFileExists
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.panelOptions});
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucCondFileExists";
            this.Size = new System.Drawing.Size(308, 100);
            this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
            this.panelOptions.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.winPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboCheck.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCheck)).EndInit();
            this.comboCheck.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
