using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Notification page of an anti-spam / anti-virus action (opened from ucStep_ActionEx): the
	/// sender address and, per recipient kind, whether to notify and with which e-mail template.
	/// It edits the "NOTIFICATIONS" item of its item list in place; the action step writes it.
	/// </summary>
	public class ucStep_Notification : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard 
	{
		// Row order: sender, sender manager, administrator, other, recipient, recipient manager
		private static readonly string[] RowNames = new string[] { "SENDER", "SENDERMANAGER", "ADMINISTRATOR", "OTHER", "RECIPIENT", "RECIPIENTMANAGER" };

		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.TextBox txtFrom;
		private System.Windows.Forms.Label lblOtherAddress;
		private System.Windows.Forms.TextBox txtOtherAddress;
		/// <summary>
		/// Both arrays are indexed in RowNames order: 0 sender, 1 sender manager, 2 administrator,
		/// 3 other, 4 recipient, 5 recipient manager. A template box's Tag holds the chosen
		/// template ID; 0 means none.
		/// </summary>
		private System.Windows.Forms.CheckBox[] chkNotify;
		private System.Windows.Forms.TextBox[] txtTemplate;
		private System.Windows.Forms.PictureBox picCaption;

		private System.ComponentModel.Container components = null;

		public ucStep_Notification()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);

				lblFrom.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_LBLFROM");
				lblOtherAddress.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_LBLTO");
				// The key is built from the row name, e.g. "PP4_RULES_FRMSENDNOTIFICATION_CHK" +
				// "SENDER".
				for (int i = 0; i < RowNames.Length; i++)
					chkNotify[i].Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHK" + RowNames[i]);
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e);
				frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) 
		{
			Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_NOTIFICATIONS_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_NOTIFICATIONS_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			StepIndex = -1; 
			StepCount = 0;
			EnableBack = false;
			EnableNext = true;

			try
			{
				PP4_AntiSpamActionInformationEx info = (PP4_AntiSpamActionInformationEx)this.ItemDataList.GetItemValue("NOTIFICATIONS", null);
				// With no stored item, the controls keep their designer defaults: unchecked, and
				// Tag 0.
				if (info != null)
				{
					txtFrom.Text = info.NotFrom;
					txtOtherAddress.Text = info.NotOtherAddress;
					// The row indexes here must follow RowNames order.
					SetRow(0, info.NotSender, info.NotSenderID);
					SetRow(1, info.NotSenderManager, info.NotSenderManagerID);
					SetRow(2, info.NotAdmin, info.NotAdminID);
					SetRow(3, info.NotOther, info.NotOtherID);
					SetRow(4, info.NotRecipient, info.NotRecipientID);
					SetRow(5, info.NotRecipientManager, info.NotRecipientManagerID);
				}
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		private void SetRow(int Row, bool Notify, int TemplateID)
		{
			chkNotify[Row].Checked = Notify;
			txtTemplate[Row].Tag = TemplateID;
			// Only an ID above 0 is looked up in PP4_TEMPLATES; 0 or less leaves the name blank.
			txtTemplate[Row].Text = TemplateID > 0 ? DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + TemplateID.ToString(), "NAME") : "";
		}

		public override bool LoadPropertyData(string ItemIdentifier)
		{
			return true;
		}

		public override bool SavePropertyData()
		{
			return true;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				bool notifyAny = false;
				for (int i = 0; i < RowNames.Length; i++)
				{
					notifyAny |= chkNotify[i].Checked;
					// A checked row needs a template ID above 0. The first such row in RowNames
					// order stops validation, e.g. the key "...VALIDATION_ACCEPT" +
					// "ADMINISTRATOR" + "EMPTY".
					if (chkNotify[i].Checked && MiscUtils.ToInt32(txtTemplate[i].Tag) <= 0)
					{
						if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPT" + RowNames[i] + "EMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}
				// The sender address is only required once some row notifies; this check runs only
				// after every row has passed.
				if (notifyAny && txtFrom.Text.Length == 0)
				{
					if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_EMPTYFROM"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// Row 3 is OTHER, which also needs its own target address.
				if (chkNotify[3].Checked && txtOtherAddress.Text.Length == 0)
				{
					if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTOTHERADDRESSEMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				// The action step shares one object for its action and notification data; a new
				// action has none yet.
				PP4_AntiSpamActionInformationEx info = (PP4_AntiSpamActionInformationEx)this.ItemDataList.GetItemValue("NOTIFICATIONS", null);
				// The new object is put in the list before it is filled, so the assignments below
				// land in the shared item.
				if (info == null)
				{
					info = new PP4_AntiSpamActionInformationEx("", 0, 0, "", "", 0, "", false, false, false, false, "", "", false, 0, "", false, 0, false, false);
					this.ItemDataList.UpdateItem("NOTIFICATIONS", info);
				}
				info.NotFrom = txtFrom.Text;
				info.NotOtherAddress = txtOtherAddress.Text;
				// Name is stored beside the ID, taken from the text the template box shows.
				info.NotSender = chkNotify[0].Checked;				info.NotSenderID = MiscUtils.ToInt32(txtTemplate[0].Tag);				info.NotSenderName = txtTemplate[0].Text;
				info.NotSenderManager = chkNotify[1].Checked;		info.NotSenderManagerID = MiscUtils.ToInt32(txtTemplate[1].Tag);		info.NotSenderManagerName = txtTemplate[1].Text;
				info.NotAdmin = chkNotify[2].Checked;				info.NotAdminID = MiscUtils.ToInt32(txtTemplate[2].Tag);				info.NotAdminName = txtTemplate[2].Text;
				info.NotOther = chkNotify[3].Checked;				info.NotOtherID = MiscUtils.ToInt32(txtTemplate[3].Tag);				info.NotOtherName = txtTemplate[3].Text;
				info.NotRecipient = chkNotify[4].Checked;			info.NotRecipientID = MiscUtils.ToInt32(txtTemplate[4].Tag);			info.NotRecipientName = txtTemplate[4].Text;
				info.NotRecipientManager = chkNotify[5].Checked;	info.NotRecipientManagerID = MiscUtils.ToInt32(txtTemplate[5].Tag);		info.NotRecipientManagerName = txtTemplate[5].Text;
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e, this.Folder.Component);
				frm.ShowDialog();
			}
			return true;
		}

		private void btnTemplate_Click(object sender, System.EventArgs e)
		{
			// Each template button's Tag holds its row index, set in InitializeComponent.
			TextBox txt = txtTemplate[(int)((Control)sender).Tag];
			frmSelectTemplate objForm = new frmSelectTemplate("EMAIL");
			// The row's current template ID is passed to the picker.
			objForm.FillListEx(this.Folder, MiscUtils.ToInt32(txt.Tag));
			if (objForm.ShowDialog(this) == DialogResult.OK)
			{
				txt.Text = objForm.SelectedItem.Name;
				txt.Tag = objForm.SelectedItem.ID;
			}
			// A form shown with ShowDialog is not disposed on close, so it is disposed here.
			objForm.Dispose();
		}

		#region Component Designer generated code
		/// <summary>
		/// The arrays are sized from RowNames. Because rows are added bottom-up, adding the
		/// other-address box just before row 3 places it below the OTHER row. The From label and
		/// box, added last, end up on top.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Notification));
			this.lblFrom = new System.Windows.Forms.Label();
			this.txtFrom = new System.Windows.Forms.TextBox();
			this.lblOtherAddress = new System.Windows.Forms.Label();
			this.txtOtherAddress = new System.Windows.Forms.TextBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.chkNotify = new System.Windows.Forms.CheckBox[RowNames.Length];
			this.txtTemplate = new System.Windows.Forms.TextBox[RowNames.Length];
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			this.Controls.Add(this.picCaption);
			// 
			// one row per notification kind: check box, template name and the template picker;
			// controls docked to the top are added bottom-up
			// 
			for (int i = RowNames.Length - 1; i >= 0; i--)
			{
				if (i == 3)
				{
					this.txtOtherAddress.Dock = System.Windows.Forms.DockStyle.Top;
					this.txtOtherAddress.Name = "txtOtherAddress";
					this.Controls.Add(this.txtOtherAddress);
					this.lblOtherAddress.Dock = System.Windows.Forms.DockStyle.Top;
					this.lblOtherAddress.Name = "lblOtherAddress";
					this.lblOtherAddress.Size = new System.Drawing.Size(456, 18);
					this.Controls.Add(this.lblOtherAddress);
				}

				System.Windows.Forms.Panel row = new System.Windows.Forms.Panel();
				row.Dock = System.Windows.Forms.DockStyle.Top;
				row.Size = new System.Drawing.Size(456, 24);
				this.chkNotify[i] = new System.Windows.Forms.CheckBox();
				this.chkNotify[i].Dock = System.Windows.Forms.DockStyle.Left;
				this.chkNotify[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.chkNotify[i].Name = "chkNotify" + RowNames[i];
				this.chkNotify[i].Size = new System.Drawing.Size(200, 24);
				this.txtTemplate[i] = new System.Windows.Forms.TextBox();
				this.txtTemplate[i].Dock = System.Windows.Forms.DockStyle.Fill;
				this.txtTemplate[i].Name = "txtTemplate" + RowNames[i];
				this.txtTemplate[i].ReadOnly = true;
				this.txtTemplate[i].Tag = 0;
				Xceed.Editors.WinButton btnTemplate = new Xceed.Editors.WinButton();
				btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
				btnTemplate.Name = "btnTemplate" + RowNames[i];
				btnTemplate.Size = new System.Drawing.Size(25, 24);
				btnTemplate.Tag = i;
				btnTemplate.Text = "...";
				btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
				row.Controls.Add(this.txtTemplate[i]);
				row.Controls.Add(btnTemplate);
				row.Controls.Add(this.chkNotify[i]);
				this.Controls.Add(row);
			}
			// 
			// txtFrom
			// 
			this.txtFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFrom.Name = "txtFrom";
			this.Controls.Add(this.txtFrom);
			// 
			// lblFrom
			// 
			this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(456, 18);
			this.Controls.Add(this.lblFrom);
			// 
			// ucStep_Notification
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_Notification";
			this.Size = new System.Drawing.Size(456, 304);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
