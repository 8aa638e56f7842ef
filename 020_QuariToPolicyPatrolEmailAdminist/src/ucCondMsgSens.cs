/*
 * Provides the option editor for the message-sensitivity condition as four checkboxes. A selection
 * is stored as a string of letters, N, P, R and C, one per checkbox, and described as the
 * lowercased checkbox captions joined by commas. SetData reads the letters into the checkboxes and
 * GetData builds them back in a fixed order. ValidateSelection rejects an empty selection. The
 * control's saved size is loaded when it is built and saved when it is disposed, and errors are
 * shown in frmException.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondMsgSens : ucBaseRuleDialog
	{
        private System.Windows.Forms.PictureBox picCategory;
        private Xceed.Editors.WinCheckBox chkNormal;
        private Xceed.Editors.WinCheckBox chkPersonal;
        private Xceed.Editors.WinCheckBox chkPrivate;
        private Xceed.Editors.WinCheckBox chkConfidential;
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.Panel panelOptionsTop;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		private BaseCondition Condition = null;
		/// <summary>
		/// InitializeComponent must run first, because the font update, the size load and the
		/// caption assignments all touch the controls it creates.
		/// </summary>
		public ucCondMsgSens(BaseCondition condition) 
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(),this);
				Condition = condition;

				// The designer captions are replaced with resource strings, and GetData later
				// lowercases these into the description.
				chkNormal.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFSENSITIVITY_CHKNORMAL");
				chkPersonal.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFSENSITIVITY_CHKPERSONAL");
				chkPrivate.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFSENSITIVITY_CHKPRIVATE");
				chkConfidential.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFSENSITIVITY_CHKCONFIDENTIAL");
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saving the size here pairs with LoadControlSize in the constructor. It runs
					// only when disposing is true.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(),this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Gets the caption image for the rule.
		/// </summary>
		public override Image CaptionImage
		{
			// picCaption is hidden and serves only to carry this image resource.
			get { return picCaption.Image; }
		}

		/// <summary>
		/// Gets the category image for the rule.
		/// </summary>
		public override Image CategoryImage
		{
			get { return picCategory.Image; }
		}

		/// <summary>
		/// Gets the minimum size for the usercontrol.
		/// </summary>
		public override Size MinimumSize
		{
			// Fixed at 480x220, which is larger than the designer size of 368x164.
			get { return new Size(480,220); }
		}

		/// <summary>
		/// A checkbox is checked when its letter appears anywhere in Data, so order and other
		/// characters do not matter. For example, "CN" checks Normal and Confidential. A null Data
		/// throws, and the error goes to frmException.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				chkNormal.Checked = (Data.IndexOf("N") != -1);
				chkPersonal.Checked = (Data.IndexOf("P") != -1);
				chkPrivate.Checked = (Data.IndexOf("R") != -1);
				chkConfidential.Checked = (Data.IndexOf("C") != -1);
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Letters are always appended in the order N, P, R, C. With Normal and Confidential
		/// checked, Data is "NC" and Description is the two lowercased captions joined as
		/// "normal,confidential", with no space.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			try
			{
				if (chkNormal.Checked == true)
				{
					Data += "N";
					// A comma is added only before the second and later entries.
					if (Description.Length > 0)
						Description += ",";
					Description = Description + chkNormal.Text.ToLower();
				}
				if (chkPersonal.Checked == true)
				{
					Data += "P";
					if (Description.Length > 0)
						Description += ",";
					Description = Description + chkPersonal.Text.ToLower();
				}
				if (chkPrivate.Checked == true)
				{
					Data += "R";
					if (Description.Length > 0)
						Description += ",";
					Description = Description + chkPrivate.Text.ToLower();
				}
				if (chkConfidential.Checked == true)
				{
					Data += "C";
					if (Description.Length > 0)
						Description += ",";
					Description = Description + chkConfidential.Text.ToLower();
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// Fails only when all four are unchecked. The error box appears only when
				// ShowMessage is true.
				if ((!chkNormal.Checked)&&(!chkPersonal.Checked)&&(!chkPrivate.Checked)&&(!chkConfidential.Checked))
				{
					if (ShowMessage)
						MessageBox.Show(FindForm(),ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFSENSITIVITY_VALIDATION_NOOPTIONSPECIFIED"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
			// Also reached after a caught exception, so a failure counts as valid.
			return true;
		}

		/// <summary>
		/// panelOptions is docked Left, so its height follows the control. The checkboxes are
		/// docked Top below panelOptionsTop, so setting its height pushes them down. For example, a
		/// height of 164 gives 164 / 2 - 40 = 42.
		/// </summary>
		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
                panelOptionsTop.Height = panelOptions.Height / 2 - 40;
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgSens));
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.chkNormal = new Xceed.Editors.WinCheckBox();
            this.chkPersonal = new Xceed.Editors.WinCheckBox();
            this.chkPrivate = new Xceed.Editors.WinCheckBox();
            this.chkConfidential = new Xceed.Editors.WinCheckBox();
            this.panelOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(8, 132);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(36, 132);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.chkConfidential);
            this.panelOptions.Controls.Add(this.chkPrivate);
            this.panelOptions.Controls.Add(this.chkPersonal);
            this.panelOptions.Controls.Add(this.chkNormal);
            this.panelOptions.Controls.Add(this.panelOptionsTop);
            this.panelOptions.Controls.Add(this.picCategory);
            this.panelOptions.Controls.Add(this.picCaption);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOptions.Location = new System.Drawing.Point(0, 0);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(348, 164);
            this.panelOptions.TabIndex = 18;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(348, 20);
            this.panelOptionsTop.TabIndex = 0;
            // 
            // chkNormal
            // 
            this.chkNormal.Checked = false;
            this.chkNormal.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkNormal.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkNormal.Location = new System.Drawing.Point(0, 20);
            this.chkNormal.Name = "chkNormal";
            this.chkNormal.Size = new System.Drawing.Size(348, 20);
            this.chkNormal.TabIndex = 19;
            this.chkNormal.Text = "normal";
            this.chkNormal.UIStyle = Xceed.UI.UIStyle.Excel2003;
            // 
            // chkPersonal
            // 
            this.chkPersonal.Checked = false;
            this.chkPersonal.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkPersonal.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPersonal.Location = new System.Drawing.Point(0, 40);
            this.chkPersonal.Name = "chkPersonal";
            this.chkPersonal.Size = new System.Drawing.Size(348, 20);
            this.chkPersonal.TabIndex = 20;
            this.chkPersonal.Text = "personal";
            this.chkPersonal.UIStyle = Xceed.UI.UIStyle.Excel2003;
            // 
            // chkPrivate
            // 
            this.chkPrivate.Checked = false;
            this.chkPrivate.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkPrivate.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPrivate.Location = new System.Drawing.Point(0, 60);
            this.chkPrivate.Name = "chkPrivate";
            this.chkPrivate.Size = new System.Drawing.Size(348, 20);
            this.chkPrivate.TabIndex = 21;
            this.chkPrivate.Text = "private";
            this.chkPrivate.UIStyle = Xceed.UI.UIStyle.Excel2003;
            // 
            // chkConfidential
            // 
            this.chkConfidential.Checked = false;
            this.chkConfidential.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkConfidential.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkConfidential.Location = new System.Drawing.Point(0, 80);
            this.chkConfidential.Name = "chkConfidential";
            this.chkConfidential.Size = new System.Drawing.Size(348, 20);
            this.chkConfidential.TabIndex = 22;
            this.chkConfidential.Text = "confidential";
            this.chkConfidential.UIStyle = Xceed.UI.UIStyle.Excel2003;
            // 
            // ucCondMsgSens
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelOptions);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucCondMsgSens";
            this.Size = new System.Drawing.Size(368, 164);
            this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
            this.panelOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
