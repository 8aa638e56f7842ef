namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using CodeBase;
	using QuariTo.PolicyPatrol.UI;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	/// <summary>
	/// First page of the archive conditions: the mail of all users is archived (except the listed
	/// ones) or only the mail of the listed users. The list is kept in PP4_ARCHIVE_USERS.
	/// </summary>
	public class ucStep_Users : BaseUCWizard
	{
		#region Standard

		private System.ComponentModel.IContainer components=null;
		private System.Windows.Forms.RadioButton radioAllUsers;
		private System.Windows.Forms.RadioButton radioSelUsers;
		private System.Windows.Forms.ListBox lstUsers;
		private System.Windows.Forms.Panel panelButtons;
		private Xceed.Editors.WinButton btnAdd;
		private Xceed.Editors.WinButton btnRemove;
		private System.Windows.Forms.PictureBox picCaption;

		/// <summary>
		/// Ctor
		/// </summary>
		public ucStep_Users()
		{
			try
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

				radioAllUsers.Text=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_USERS_RADIOALLUSERS");
				radioSelUsers.Text=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_USERS_RADIOSELUSERS");
				btnAdd.Text=ResourceUtils.GetString("BTN_ADD");
				btnRemove.Text=ResourceUtils.GetString("BTN_REMOVE");
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex); ie.ShowDialog();
			}
		}

		/// <summary>
		/// Ressourcen typspezifisch freigeben
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

					if (components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		/// <summary>
		/// Init
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Step 0 is the first page, so Back is disabled.
			StepIndex=0;
			StepCount=2;
			Title=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_USERS_TITLE");
			TitleDesc=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_USERS_TITLEDESC");
			InformationText="";
			WizardImage=this.picCaption.Image;
			PropertiesImage=this.picCaption.Image;

			EnableBack=false;
			EnableNext=true;

			try
			{
				// The first page carries the description links for all pages.
				if (this.FindForm() is frmProperties)
				{
					(this.FindForm() as frmProperties).ShowDescription=true;
					(this.FindForm() as frmProperties).DescriptionControl.RangeClick+=new RangeClickEventHandler(ComponentArchiveRuleDescriptionUtils.Description_RangeClick);
				}

				lstUsers.Items.Clear();
				// Without SEL_USERS the list starts empty.
				foreach (PP_SelectedUserItem user in (PP_SelectedUserItems)base.ItemDataList.GetItemValue("SEL_USERS",new PP_SelectedUserItems()))
					lstUsers.Items.Add(user);
				radioAllUsers.Checked=base.ItemDataList.GetItemValueBool("ALL_USERS",true);
				radioSelUsers.Checked=!radioAllUsers.Checked;
				// Called directly because assigning Checked the value it already has raises no
				// CheckedChanged. Without this call the list and buttons could keep their designer
				// enable state.
				radioSelUsers_CheckedChanged(this,EventArgs.Empty);

				UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule,false);
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		/// <summary>
		/// ValidateData
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// The list and the radio state are written to ItemDataList before the check, so
				// the data list mirrors the page even when validation fails.
				PP_SelectedUserItems users=new PP_SelectedUserItems();
				foreach (PP_SelectedUserItem user in lstUsers.Items)
					users.Add(user.ID,user.Type,user.Name,user.Email,"",user.Path);
				base.ItemDataList.UpdateItem("SEL_USERS",users);
				base.ItemDataList.UpdateItem("ALL_USERS",radioAllUsers.Checked);

				// Only the listed users' mail is archived: the list must not be empty.
				if (radioSelUsers.Checked && lstUsers.Items.Count==0)
				{
					if (ShowMessages)
						MessageBox.Show(FindForm(),ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_USERS_VALIDATION_NOUSERSELECTED"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			return null;
		}

		public override BaseUCWizard GetPrevStep()
		{
			return null;
		}

		#endregion

		#region Data

		/// <summary>
		/// LoadPropertyData: the listed users with their names from PP4_USERS
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				Code4 cb=Folder.Component.Computer.Codebase;
				// A missing parameter counts as 1, meaning all users.
				base.ItemDataList.UpdateItem("ALL_USERS",DataUtils.GetSystemParameterInt(cb,"$SYS_BACKUP_ALL_USERS",1)==1);

				PP_SelectedUserItems users=new PP_SelectedUserItems();
				Data4 archiveUsers=new Data4(cb,"PP4_ARCHIVE_USERS");
				// If PP4_ARCHIVE_USERS cannot be opened, the error is shown and the load returns
				// false without touching SEL_USERS.
				if (cb.errorCode!=0)
				{
					frmDataError ie=new frmDataError(cb); ie.ShowDialog(); ie.Dispose(); return false;
				}
				Data4 allUsers=new Data4(cb,"PP4_USERS");
				// seek(userID) looks up the key of the selected tag, so TAG_PK must be selected
				// before the loop.
				allUsers.select("TAG_PK");
				for (archiveUsers.top(); archiveUsers.eof()==0; archiveUsers.skip(1))
				{
					int userID=new Field4(archiveUsers,"USER_ID").getInt();
					// A listed user is kept only if its archive row is not deleted, its USER_ID is
					// found in PP4_USERS and that user row is not deleted. Rows that fail are
					// dropped here, so the next save removes them from PP4_ARCHIVE_USERS.
					if (archiveUsers.deleted()==0 && allUsers.seek(userID)==0 && allUsers.deleted()==0)
						users.Add(userID,(PP_UserTypeEnum)new Field4(allUsers,"TYPE").getInt(),new Field4(allUsers,"NAME").str(),new Field4(allUsers,"EMAIL").str(),"",new Field4(allUsers,"PATH").str());
				}
				allUsers.close();
				archiveUsers.close();
				base.ItemDataList.UpdateItem("SEL_USERS",users);
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// SavePropertyData: PP4_ARCHIVE_USERS is emptied and rewritten with the listed users
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				Code4 cb=Folder.Component.Computer.Codebase;
				Data4 data=new Data4(cb,"PP4_ARCHIVE_USERS");
				if (cb.errorCode!=0)
				{
					frmDataError ie=new frmDataError(cb); ie.ShowDialog(); ie.Dispose(); return false;
				}
				// The table is locked before zap, so the emptying and the rewrite happen under one
				// lock. Afterwards it holds one row per listed user, in list order. Names are not
				// stored; the load reads them back from PP4_USERS.
				data.lockAll();
				data.zap();
				foreach (PP_SelectedUserItem item in (PP_SelectedUserItems)base.ItemDataList.GetItemValue("SEL_USERS",new PP_SelectedUserItems()))
				{
					data.appendStart();
					data.blank();
					new Field4(data,"USER_ID").assignInt(item.ID);
					new Field4(data,"USER_TYPE").assignInt((int)item.Type);
					new Field4(data,"USER_PATH").assignUnicode(item.Path);
					new Field4(data,"USER_EMAIL").assign(item.Email);
					data.append();
				}
				data.unlock();
				data.close();

				// Stored as "1" or "0" to match the ==1 test in LoadPropertyData. A missing
				// ALL_USERS value saves as all users.
				DataUtils.SetSystemParameter(cb,"$SYS_BACKUP_ALL_USERS",base.ItemDataList.GetItemValueBool("ALL_USERS",true)?"1":"0");
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
			return true;
		}

		#endregion

		#region Events

		private void radioSelUsers_CheckedChanged(object sender, System.EventArgs e)
		{
			panelButtons.Enabled=radioSelUsers.Checked;
			lstUsers.Enabled=radioSelUsers.Checked;
			if (!base.Loading)
			{
				// ValidateData(false) copies the page into ItemDataList without messages, so the
				// rule description below is built from the current state.
				ValidateData(false);
				UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule,false);
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				PP_SelectedUserItems current=new PP_SelectedUserItems();
				foreach (PP_SelectedUserItem user in lstUsers.Items)
					current.Add(user.ID,user.Type,user.Name,user.Email,"",user.Path);

				// The dialog gets a copy of the listed users. The list box changes only on OK, and
				// the dialog is disposed either way.
				frmRuleSelectUsers frm=new frmRuleSelectUsers(Folder);
				frm.FillList(current);
				if (frm.ShowDialog(FindForm())==DialogResult.OK)
				{
					foreach (PP_SelectedUserItem user in frm.SelectedUsers)
						lstUsers.Items.Add(user);
					ValidateData(false);
					UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule,false);
				}
				frm.Dispose();
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Does nothing when no row is selected.
			if (lstUsers.SelectedIndex>=0)
			{
				lstUsers.Items.RemoveAt(lstUsers.SelectedIndex);
				ValidateData(false);
				UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule,false);
			}
		}

		#endregion

		#region Designer - Component Initialization

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources=new System.Resources.ResourceManager(typeof(ucStep_Users));
			this.radioAllUsers=new System.Windows.Forms.RadioButton();
			this.radioSelUsers=new System.Windows.Forms.RadioButton();
			this.lstUsers=new System.Windows.Forms.ListBox();
			this.panelButtons=new System.Windows.Forms.Panel();
			this.btnAdd=new Xceed.Editors.WinButton();
			this.btnRemove=new Xceed.Editors.WinButton();
			this.picCaption=new System.Windows.Forms.PictureBox();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioAllUsers
			// 
			this.radioAllUsers.Dock=System.Windows.Forms.DockStyle.Top;
			this.radioAllUsers.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
			this.radioAllUsers.Name="radioAllUsers";
			this.radioAllUsers.Size=new System.Drawing.Size(612,20);
			this.radioAllUsers.TabIndex=0;
			this.radioAllUsers.Text="ALL USERS";
			// 
			// radioSelUsers
			// 
			this.radioSelUsers.Dock=System.Windows.Forms.DockStyle.Top;
			this.radioSelUsers.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
			this.radioSelUsers.Name="radioSelUsers";
			this.radioSelUsers.Size=new System.Drawing.Size(612,20);
			this.radioSelUsers.TabIndex=1;
			this.radioSelUsers.Text="SELECTED USERS";
			this.radioSelUsers.CheckedChanged+=new System.EventHandler(this.radioSelUsers_CheckedChanged);
			// 
			// lstUsers
			// 
			this.lstUsers.DisplayMember="Name";
			this.lstUsers.Dock=System.Windows.Forms.DockStyle.Fill;
			this.lstUsers.Name="lstUsers";
			this.lstUsers.TabIndex=2;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnRemove);
			this.panelButtons.Controls.Add(this.btnAdd);
			this.panelButtons.Dock=System.Windows.Forms.DockStyle.Right;
			this.panelButtons.Name="panelButtons";
			this.panelButtons.Size=new System.Drawing.Size(96,260);
			this.panelButtons.TabIndex=3;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock=System.Windows.Forms.DockStyle.Top;
			this.btnAdd.Name="btnAdd";
			this.btnAdd.Size=new System.Drawing.Size(96,24);
			this.btnAdd.TabIndex=0;
			this.btnAdd.Text="BTN_ADD";
			this.btnAdd.Click+=new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Dock=System.Windows.Forms.DockStyle.Top;
			this.btnRemove.Name="btnRemove";
			this.btnRemove.Size=new System.Drawing.Size(96,24);
			this.btnRemove.TabIndex=1;
			this.btnRemove.Text="BTN_REMOVE";
			this.btnRemove.Click+=new System.EventHandler(this.btnRemove_Click);
			// 
			// picCaption
			// 
			this.picCaption.Image=((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name="picCaption";
			this.picCaption.Size=new System.Drawing.Size(24,36);
			this.picCaption.TabStop=false;
			this.picCaption.Visible=false;
			// 
			// ucStep_Users
			// 
			this.BackColor=System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lstUsers);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.radioSelUsers);
			this.Controls.Add(this.radioAllUsers);
			this.Controls.Add(this.picCaption);
			this.Font=new System.Drawing.Font("Verdana",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
			this.Name="ucStep_Users";
			this.Size=new System.Drawing.Size(612,300);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
