namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;
	using Xceed.Editors;
	
	public class ucActSaveAddAttach : ucBaseRuleDialog {
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.PictureBox picCategory;
		private Xceed.Editors.WinTextBox txtPath;
		private Xceed.Editors.WinButton btnPath;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private BaseAction Action = null;
		private PP_Folder Folder = null;
		public ucActSaveAddAttach(BaseAction Action) {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				lblFolder.Text = ResourceUtils.GetString("PP4_RULES_FRMSAVEATTACHMENTS_LBLFOLDER");
				btnPath.Text = ResourceUtils.GetString("BTN_BROWSE");
				this.Action = Action;
			}
			catch (Exception ex) {
				frmException ef = new frmException(ex);
				ef.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try {
				if( disposing ) {
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null) {
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex) {
				frmException ef = new frmException(ex);
				ef.ShowDialog();
			}
		}

		public override Image CaptionImage {
			get {
				return picCaption.Image;
			}
		}

		public override Image CategoryImage {
			get {
				return picCategory.Image;
			}
		}

		public override Size MinimumSize {
			get {
				return new Size(470, 200);
			}
		}

		public override void SetData(PP_Folder Folder, string Data) {
			try {
				this.Folder = Folder;
				btnPath.Visible = this.Folder.Component.Computer.IsLocal;
				txtPath.Text = Data;
			}
			catch (Exception ex) {
				frmException ef = new frmException(ex);
				ef.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description){
			Data = "";
			Description = "";
			try {
				Data = txtPath.Text;
				Description = txtPath.Text;
			}
			catch (Exception ex) {
				frmException ef = new frmException(ex);
				ef.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage) {
			
			try {
				if (txtPath.Text.Length == 0) {
					if (ShowMessage) {
						MessageBox.Show(
							base.FindForm(),
							ResourceUtils.GetString("PP4_RULES_FRMSAVEATTACHMENTS_VALIDATION_NOFOLDERSPECIFIED"),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
					}
					return false;
				}

				if (this.Folder.Component.Computer.IsLocal) {
					try {
						if (!System.IO.Directory.Exists(txtPath.Text)) {
							System.IO.Directory.CreateDirectory(txtPath.Text);
						}
					}
					catch {
						if (ShowMessage) {
							MessageBox.Show(
								base.FindForm(),
								ResourceUtils.GetString("PP4_RULES_FRMSAVEATTACHMENTS_VALIDATION_INVALIDFOLDER", txtPath.Text),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Hand);
						}
						return false;
					}
				}
			}
			catch (Exception ex) {
				frmException ef = new frmException(ex);
				ef.ShowDialog();
			}
			return true;
		}

		private void btnPath_Click(object sender, System.EventArgs e) {
			FolderBrowserDialog FolderBrowserDialog = new FolderBrowserDialog();
			FolderBrowserDialog.Description = ResourceUtils.GetString("PP4_RULES_FRMSAVEATTACHMENTS_BROWSEFOLDER_DESC");
			if (FolderBrowserDialog.ShowDialog(base.FindForm()) == DialogResult.OK) {
				txtPath.Text = FolderBrowserDialog.SelectedPath;
			}
			FolderBrowserDialog.Dispose();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActSaveAddAttach));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.lblFolder = new System.Windows.Forms.Label();
			this.txtPath = new Xceed.Editors.WinTextBox();
			this.btnPath = new Xceed.Editors.WinButton();
			this.panelOptionsTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPath)).BeginInit();
			this.txtPath.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(48, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Controls.Add(this.picCaption);
			this.panelOptionsTop.Controls.Add(this.picCategory);
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(24, 0);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 34;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// lblFolder
			// 
			this.lblFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFolder.Location = new System.Drawing.Point(0, 16);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(368, 16);
			this.lblFolder.TabIndex = 32;
			this.lblFolder.Text = "folder";
			// 
			// txtPath
			// 
			this.txtPath.Controls.Add(((System.Windows.Forms.Control)this.txtPath.TextBoxArea));
			this.txtPath.Controls.Add(this.btnPath);
			this.txtPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPath.DropDownButton = null;
			this.txtPath.Location = new System.Drawing.Point(0, 32);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(368, 20);
			this.txtPath.TabIndex = 33;
			// 
			// txtPath.TextBoxArea
			// 
			this.txtPath.TextBoxArea.Name = "";
			this.txtPath.TextBoxArea.SelectOnFocus = true;
			this.txtPath.TextBoxArea.TabIndex = 0;
			this.txtPath.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnPath
			// 
			this.btnPath.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPath.Location = new System.Drawing.Point(342, 0);
			this.btnPath.Name = "btnPath";
			this.btnPath.Size = new System.Drawing.Size(24, 18);
			this.btnPath.TabIndex = 1;
			this.btnPath.Text = "...";
			this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// ucActSaveAddAttach
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.txtPath);
			this.Controls.Add(this.lblFolder);
			this.Controls.Add(this.panelOptionsTop);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActSaveAddAttach";
			this.Size = new System.Drawing.Size(368, 88);
			this.panelOptionsTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtPath)).EndInit();
			this.txtPath.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
