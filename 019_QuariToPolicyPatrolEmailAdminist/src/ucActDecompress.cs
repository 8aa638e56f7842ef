using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Settings of "decompress zip attachments": the password of protected archives, written as
	/// "P" + password the way the compress action writes it; no password gives empty data.
	/// </summary>
	public class ucActDecompress : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private Xceed.Editors.WinCheckBox chkPassword;
		private Xceed.Editors.WinTextBox txtPassword;
		private System.ComponentModel.Container components = null;
		private BaseAction Action = null;

		/// <summary>
		/// A failure here is shown in frmException and not rethrown, so the control can still be
		/// created without its label text or Action.
		/// </summary>
		public ucActDecompress(BaseAction Action)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				chkPassword.Text = ResourceUtils.GetString("PP4_RULES_FRMDECOMPRESSFILES_CHKPASSWORD");

				this.Action = Action;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing)
		{
			try
			{
				if ( disposing )
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override Image CaptionImage
		{
			get { return this.picCaption.Image; }
		}

		public override Image CategoryImage
		{
			get { return this.picCategory.Image; }
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			// Data starting with "P" means a password is set and the rest is the password: "Pabc"
			// gives "abc", and "" leaves the box unchecked and empty. A null Data throws here.
			chkPassword.Checked = Data.StartsWith("P");
			txtPassword.Text = (chkPassword.Checked ? Data.Substring(1) : "");
		}

		public override void GetData(out string Data, out string Description)
		{
			// An unchecked box drops any typed password. The "P" + text form is what SetData reads
			// back.
			Data = (chkPassword.Checked ? "P" + txtPassword.Text : "");
			Description = "";
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			// A checked box with an empty password is refused; otherwise a lone "P" would be
			// stored.
			if (chkPassword.Checked && txtPassword.Text.Length == 0)
			{
				if (ShowMessage)
				{
					MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_VALIDATION_NOPASSWORDSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return false;
			}
			return true;
		}

		private void chkPassword_CheckedChanged(object sender, System.EventArgs e)
		{
			// The designer starts the box unchecked with the text box disabled. SetData changing
			// Checked raises this handler, so the two stay in step.
			txtPassword.Enabled = chkPassword.Checked;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActDecompress));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.chkPassword = new Xceed.Editors.WinCheckBox();
			this.txtPassword = new Xceed.Editors.WinTextBox();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Name = "picCategory";
			this.picCategory.Visible = false;
			// 
			// chkPassword
			// 
			this.chkPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkPassword.Name = "chkPassword";
			this.chkPassword.Size = new System.Drawing.Size(368, 24);
			this.chkPassword.CheckedChanged += new System.EventHandler(this.chkPassword_CheckedChanged);
			// 
			// txtPassword
			// 
			this.txtPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPassword.Enabled = false;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.TextBoxArea.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(368, 21);
			// 
			// ucActDecompress
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.chkPassword);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.picCategory);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActDecompress";
			this.Size = new System.Drawing.Size(368, 128);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
