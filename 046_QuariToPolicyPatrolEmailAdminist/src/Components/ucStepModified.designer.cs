using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStepModified : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Label lblCDate;
		private Xceed.Editors.WinTextBox txtCDate;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblCUser;
		private Xceed.Editors.WinTextBox txtCUser;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblLMDate;
		private Xceed.Editors.WinTextBox txtLMDate;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblLMUser;
		private Xceed.Editors.WinTextBox txtLMUser;
		private System.ComponentModel.Container components = null;

		public ucStepModified()
			: base()
		{
			InitializeComponent();
			Resources.ResourceUtils.UpdateFont(this);
			lblCDate.Text = Resources.ResourceUtils.GetString("ALLFORMS_LBLCDATE");
			lblCUser.Text = Resources.ResourceUtils.GetString("ALLFORMS_LBLCUSER");
			lblLMDate.Text = Resources.ResourceUtils.GetString("ALLFORMS_LBLLMDATE");
			lblLMUser.Text = Resources.ResourceUtils.GetString("ALLFORMS_LBLLMUSER");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
				this.components.Dispose();

			base.Dispose(disposing);
		}

		public override void Init
			(
				out string Title,
				out string TitleDesc,
				out string InformationText,
				out System.Drawing.Image WizardImage,
				out System.Drawing.Image PropertiesImage,
				out int StepIndex,
				out int StepCount,
				out bool EnableBack,
				out bool EnableNext
			)
		{
			Title = Resources.ResourceUtils.GetString("ALLFORMS_TABMODIFIED");
			TitleDesc = Resources.ResourceUtils.GetString("ALLFORMS_TABMODIFIED");

			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			StepIndex = 1;
			StepCount = 1;
			EnableBack = true;
			EnableNext = true;

			try
			{
				this.txtCUser.Text = ItemDataList.GetItemValueStr("C_USER", Resources.ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN"));
				if ((ItemDataList.GetItemValueStr("C_DATE", "")).Length > 0)
				{
					DateTime DateVal = Utils.MiscUtils.StrDateToDate(ItemDataList.GetItemValueStr("C_DATE", DateTime.Now.ToString("yyyyMMddHHmmss")));
					this.txtCDate.Text = DateVal.ToShortDateString() + " " + DateVal.ToLongTimeString();
				}
				else
					txtCDate.Text = Resources.ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN");

				this.txtLMUser.Text = ItemDataList.GetItemValueStr("LM_USER", Resources.ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN"));
				if ((ItemDataList.GetItemValueStr("LM_DATE", "")).Length > 0)
				{
					DateTime DateVal = Utils.MiscUtils.StrDateToDate(ItemDataList.GetItemValueStr("LM_DATE", DateTime.Now.ToString("yyyyMMddHHmmss")));
					this.txtLMDate.Text = DateVal.ToShortDateString() + " " + DateVal.ToLongTimeString();
				}
				else
					txtLMDate.Text = Resources.ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN");
			}
			catch (Exception ex)
			{
				Utils.frmException ExceptionFrm = new Utils.frmException(ex, this.Folder.Component);
				ExceptionFrm.ShowDialog();
			}
		}

		public override bool ValidateData(System.Boolean ShowMessages)
		{
			return true;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStepModified));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.txtLMUser = new Xceed.Editors.WinTextBox();
			this.lblLMUser = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtLMDate = new Xceed.Editors.WinTextBox();
			this.lblLMDate = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtCUser = new Xceed.Editors.WinTextBox();
			this.lblCUser = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtCDate = new Xceed.Editors.WinTextBox();
			this.lblCDate = new System.Windows.Forms.Label();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtLMUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLMDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCDate)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(8, 196);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.txtLMUser);
			this.winPanel1.Controls.Add(this.lblLMUser);
			this.winPanel1.Controls.Add(this.panel3);
			this.winPanel1.Controls.Add(this.txtLMDate);
			this.winPanel1.Controls.Add(this.lblLMDate);
			this.winPanel1.Controls.Add(this.panel2);
			this.winPanel1.Controls.Add(this.txtCUser);
			this.winPanel1.Controls.Add(this.lblCUser);
			this.winPanel1.Controls.Add(this.panel1);
			this.winPanel1.Controls.Add(this.txtCDate);
			this.winPanel1.Controls.Add(this.lblCDate);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(464, 168);
			this.winPanel1.TabIndex = 60;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// txtLMUser
			// 
			this.txtLMUser.DropDownButton = null;
			this.txtLMUser.TextBoxArea.HideCaret = true;
			this.txtLMUser.TextBoxArea.Name = "";
			this.txtLMUser.TextBoxArea.ReadOnly = true;
			this.txtLMUser.TextBoxArea.SelectOnFocus = true;
			this.txtLMUser.TextBoxArea.TabIndex = 0;
			this.txtLMUser.Controls.Add(this.txtLMUser.TextBoxArea);
			this.txtLMUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtLMUser.Location = new System.Drawing.Point(0, 136);
			this.txtLMUser.Name = "txtLMUser";
			this.txtLMUser.Size = new System.Drawing.Size(464, 20);
			this.txtLMUser.TabIndex = 64;
			// 
			// lblLMUser
			// 
			this.lblLMUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLMUser.Location = new System.Drawing.Point(0, 120);
			this.lblLMUser.Name = "lblLMUser";
			this.lblLMUser.Size = new System.Drawing.Size(464, 16);
			this.lblLMUser.TabIndex = 63;
			this.lblLMUser.Text = "ALLFORMS_LBLLMUSER";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 116);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(464, 4);
			this.panel3.TabIndex = 62;
			// 
			// txtLMDate
			// 
			this.txtLMDate.DropDownButton = null;
			this.txtLMDate.TextBoxArea.HideCaret = true;
			this.txtLMDate.TextBoxArea.Name = "";
			this.txtLMDate.TextBoxArea.ReadOnly = true;
			this.txtLMDate.TextBoxArea.SelectOnFocus = true;
			this.txtLMDate.TextBoxArea.TabIndex = 0;
			this.txtLMDate.Controls.Add(this.txtLMDate.TextBoxArea);
			this.txtLMDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtLMDate.Location = new System.Drawing.Point(0, 96);
			this.txtLMDate.Name = "txtLMDate";
			this.txtLMDate.Size = new System.Drawing.Size(464, 20);
			this.txtLMDate.TabIndex = 61;
			// 
			// lblLMDate
			// 
			this.lblLMDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLMDate.Location = new System.Drawing.Point(0, 80);
			this.lblLMDate.Name = "lblLMDate";
			this.lblLMDate.Size = new System.Drawing.Size(464, 16);
			this.lblLMDate.TabIndex = 60;
			this.lblLMDate.Text = "ALLFORMS_LBLLMDATE";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 76);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(464, 4);
			this.panel2.TabIndex = 59;
			// 
			// txtCUser
			// 
			this.txtCUser.DropDownButton = null;
			this.txtCUser.TextBoxArea.HideCaret = true;
			this.txtCUser.TextBoxArea.Name = "";
			this.txtCUser.TextBoxArea.ReadOnly = true;
			this.txtCUser.TextBoxArea.SelectOnFocus = true;
			this.txtCUser.TextBoxArea.TabIndex = 0;
			this.txtCUser.Controls.Add(this.txtCUser.TextBoxArea);
			this.txtCUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtCUser.Location = new System.Drawing.Point(0, 56);
			this.txtCUser.Name = "txtCUser";
			this.txtCUser.Size = new System.Drawing.Size(464, 20);
			this.txtCUser.TabIndex = 58;
			// 
			// lblCUser
			// 
			this.lblCUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCUser.Location = new System.Drawing.Point(0, 40);
			this.lblCUser.Name = "lblCUser";
			this.lblCUser.Size = new System.Drawing.Size(464, 16);
			this.lblCUser.TabIndex = 57;
			this.lblCUser.Text = "ALLFORMS_LBLCUSER";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(464, 4);
			this.panel1.TabIndex = 56;
			// 
			// txtCDate
			// 
			this.txtCDate.DropDownButton = null;
			this.txtCDate.TextBoxArea.HideCaret = true;
			this.txtCDate.TextBoxArea.Name = "";
			this.txtCDate.TextBoxArea.ReadOnly = true;
			this.txtCDate.TextBoxArea.SelectOnFocus = true;
			this.txtCDate.TextBoxArea.TabIndex = 0;
			this.txtCDate.Controls.Add(this.txtCDate.TextBoxArea);
			this.txtCDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtCDate.Location = new System.Drawing.Point(0, 16);
			this.txtCDate.Name = "txtCDate";
			this.txtCDate.Size = new System.Drawing.Size(464, 20);
			this.txtCDate.TabIndex = 55;
			// 
			// lblCDate
			// 
			this.lblCDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCDate.Location = new System.Drawing.Point(0, 0);
			this.lblCDate.Name = "lblCDate";
			this.lblCDate.Size = new System.Drawing.Size(464, 16);
			this.lblCDate.TabIndex = 54;
			this.lblCDate.Text = "ALLFORMS_LBLCDATE";
			// 
			// ucStepModified
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStepModified";
			this.Size = new System.Drawing.Size(464, 236);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtLMUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLMDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCDate)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
