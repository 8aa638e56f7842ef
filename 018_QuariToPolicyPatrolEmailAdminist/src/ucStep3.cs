/*
 * Provides the name-and-description page of the category wizard, and the same control also serves
 * as a property tab. Init copies NAME and DESC from the shared ItemDataList into the text boxes.
 * ValidateData writes them back and, outside properties mode, rejects a blank name or one already
 * used in the current folder. GetNextStep turns the collected values into a new PP4_ASCATEGORIES
 * row, which also takes action settings that earlier steps left in ItemDataList under keys such as
 * PRI_ACT and SEC_HEAD. PropertiesMode switches the titles, hides the name box and drops the name
 * checks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep3 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Panel panelSep1;
		private Xceed.Editors.WinTextBox txtCategoryDesc;
		private System.Windows.Forms.Label lblCategoryDesc;
		private Xceed.Editors.WinTextBox txtCategoryName;
		private System.Windows.Forms.Label lblCateogryName;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Loads the saved control size, then replaces the designer's placeholder label texts with
		/// resource strings. Any exception is shown in an frmException dialog instead of being
		/// thrown, so the control can come back only partly set up.
		/// </summary>
		public ucStep3()
		{
			try 
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				lblCateogryName.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP3_LBLCATEGORYNAME");
				lblCategoryDesc.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP3_LBLCATEGORYDESC");
			}
			catch(Exception ex)
			{
				frmException ExceptionErr = new frmException(ex);
				ExceptionErr.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// The size is saved only on an explicit dispose, matching the LoadControlSize
					// call in the constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException ExceptionErr = new frmException(ex, Folder.Component);
				ExceptionErr.ShowDialog();
			}
		}

		#region Implementation of BaseUCWizard
		/// <summary>
		/// Reports step 3 of 3. All out parameters are set before the try block because the catch
		/// path also reaches the end of the method, and C# requires each out parameter to be
		/// assigned there.
		/// </summary>
		public override void Init(out String Title, out String TitleDesc, out String InformationText, 
			out Image WizardImage, out Image PropertiesImage, out Int32 StepIndex, out Int32 StepCount, 
			out Boolean EnableBack, out Boolean EnableNext)
		{
			StepIndex = 3;
			StepCount = 3;

			if(PropertiesMode == true)
			{
				// In properties mode, Title and TitleDesc both use ALLFORMS_TABDESC.
				Title = ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				Title = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP3_TITLE");
				TitleDesc = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP3_TITLEDESC");
			}
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;
			try 
			{
				// Missing NAME or DESC entries in ItemDataList show as empty text.
				this.txtCategoryName.Text = ItemDataList.GetItemValueStr("NAME", "");
				this.txtCategoryDesc.Text = ItemDataList.GetItemValueStr("DESC", "");

				this.txtCategoryName.Focus();

				// The name row and its separator are hidden in properties mode, and ValidateData
				// skips the name checks in that mode.
				if(PropertiesMode == true)
				{
					this.lblCateogryName.Visible = false;
					this.txtCategoryName.Visible = false;
					this.panelSep1.Visible = false;
				}
			}
			catch(Exception ex)
			{
				frmException ExceptionErr = new frmException(ex, Folder.Component);
				ExceptionErr.ShowDialog();
			}
		}

		/// <summary>
		/// Both texts go into ItemDataList first, so they are kept even when validation fails. The
		/// method returns false for a blank name (for example "   " trims to length 0) or for an
		/// existing name. Messages appear only when ShowMessages is true, while focus returns to
		/// the name box in both failure cases.
		/// </summary>
		public override Boolean ValidateData(Boolean ShowMessages)
		{
			try
			{
				ItemDataList.UpdateItem("NAME", this.txtCategoryName.Text);
				ItemDataList.UpdateItem("DESC", this.txtCategoryDesc.Text);

				if(PropertiesMode == false)
				{
					if(this.txtCategoryName.Text.Trim().Length == 0)
					{
						if(ShowMessages == true)
						{
							MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP3_VALIDATION_NONAMESPECIFIED"),
								ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						this.txtCategoryName.Focus();
						return(false);
					}

					// The lookup passes FOLDER_ID and this folder's ID along with the name, so the
					// duplicate check is made against the folder the wizard runs in.
					if(DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES", "NAME", this.txtCategoryName.Text, true, "FOLDER_ID", this.Folder.FolderID) == true)
					{
						if(ShowMessages == true)
						{
							MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP3_VALIDATION_ITEMEXISTS", this.txtCategoryName.Text),
								ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						this.txtCategoryName.Focus();
						return(false);
					}
				}
			}
			catch(Exception ex)
			{
				// An exception here counts as failed validation, so the wizard does not move on.
				frmException ExceptionErr = new frmException(ex, Folder.Component);
				ExceptionErr.ShowDialog();
				return(false);
			}
			return(true);
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return(new ucStep2());
			}
			catch(Exception ex)
			{
				frmException ExceptionErr = new frmException(ex, Folder.Component);
				ExceptionErr.ShowDialog();
			}
			return(null);
		}

		/// <summary>
		/// Appends one category row built from the text boxes and from values earlier steps stored
		/// in ItemDataList. Every path returns null, so no step follows this one. If the table
		/// cannot be opened, a data error dialog is shown and no row is written.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			CodeBase.Data4			PP4_ASCategories;
			CodeBase.Field4 		CAT_ID;
			CodeBase.Field4 		ACT_ID;
			CodeBase.Field4 		NAME;
			CodeBase.Field4 		DESC;
			CodeBase.Field4 		TYPE;
			CodeBase.Field4 		PRI_ACTION;
			CodeBase.Field4 		PRI_DATA;
			CodeBase.Field4 		ACT_HEAD;
			CodeBase.Field4 		HEAD_NAME;
			CodeBase.Field4 		HEAD_VALUE;
			CodeBase.Field4 		ACT_TAG;
			CodeBase.Field4 		TAG_ID;
			CodeBase.Field4 		ACT_SCL;
			CodeBase.Field4 		SCL_VALUE;
			CodeBase.Field4 		ACT_BLKLST;
			CodeBase.Field4 		NOT_SND;
			CodeBase.Field4 		SND_ID;
			CodeBase.Field4 		NOT_ADM;
			CodeBase.Field4 		ADM_ID;
			CodeBase.Field4 		NOT_OTH;
			CodeBase.Field4 		OTH_ID;
			CodeBase.Field4 		OTH_EMAIL;
			CodeBase.Field4 		NOT_RCP;
			CodeBase.Field4 		RCP_ID;
			CodeBase.Field4 		NOT_MAN;
			CodeBase.Field4 		MAN_ID;
			CodeBase.Field4 		ARCHIVE;
			CodeBase.Field4 		ARCHIVE_ID;
			CodeBase.Field4 		ARCH_ALL;
			CodeBase.Field4 		FOLDER_ID;
			CodeBase.Field4 		C_DATE;
			CodeBase.Field4 		C_USER;
			CodeBase.Field4 		LM_DATE;
			CodeBase.Field4 		LM_USER;

			Int32					NextCATID;

			try
			{
				PP4_ASCategories = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES");
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{	
					frmDataError DataErr = new frmDataError(Folder.Component.Computer.Codebase);
					DataErr.ShowDialog();
					DataErr.Dispose();
					return(null);
				}

				// Each handle is bound by column name, so these names must match the columns
				// defined in ComponentDescriptor.CreateTableStructure.
				CAT_ID = new CodeBase.Field4(PP4_ASCategories, "CAT_ID");
				ACT_ID = new CodeBase.Field4(PP4_ASCategories, "ACT_ID");
				NAME = new CodeBase.Field4(PP4_ASCategories, "NAME");
				DESC = new CodeBase.Field4(PP4_ASCategories, "DESC");
				TYPE = new CodeBase.Field4(PP4_ASCategories, "TYPE");
				PRI_ACTION = new CodeBase.Field4(PP4_ASCategories, "PRI_ACTION");
				PRI_DATA = new CodeBase.Field4(PP4_ASCategories, "PRI_DATA");
				ACT_HEAD = new CodeBase.Field4(PP4_ASCategories, "ACT_HEAD");
				HEAD_NAME = new CodeBase.Field4(PP4_ASCategories, "HEAD_NAME");
				HEAD_VALUE = new CodeBase.Field4(PP4_ASCategories, "HEAD_VALUE");
				ACT_TAG = new CodeBase.Field4(PP4_ASCategories, "ACT_TAG");
				TAG_ID = new CodeBase.Field4(PP4_ASCategories, "TAG_ID");
				ACT_SCL = new CodeBase.Field4(PP4_ASCategories, "ACT_SCL");
				SCL_VALUE = new CodeBase.Field4(PP4_ASCategories, "SCL_VALUE");
				ACT_BLKLST = new CodeBase.Field4(PP4_ASCategories, "ACT_BLKLST");
				NOT_SND = new CodeBase.Field4(PP4_ASCategories, "NOT_SND");
				SND_ID = new CodeBase.Field4(PP4_ASCategories, "SND_ID");
				NOT_ADM = new CodeBase.Field4(PP4_ASCategories, "NOT_ADM");
				ADM_ID = new CodeBase.Field4(PP4_ASCategories, "ADM_ID");
				NOT_OTH = new CodeBase.Field4(PP4_ASCategories, "NOT_OTH");
				OTH_ID = new CodeBase.Field4(PP4_ASCategories, "OTH_ID");
				OTH_EMAIL = new CodeBase.Field4(PP4_ASCategories, "OTH_EMAIL");
				NOT_RCP = new CodeBase.Field4(PP4_ASCategories, "NOT_RCP");
				RCP_ID = new CodeBase.Field4(PP4_ASCategories, "RCP_ID");
				NOT_MAN = new CodeBase.Field4(PP4_ASCategories, "NOT_MAN");
				MAN_ID = new CodeBase.Field4(PP4_ASCategories, "MAN_ID");
				ARCHIVE = new CodeBase.Field4(PP4_ASCategories, "ARCHIVE");
				ARCHIVE_ID = new CodeBase.Field4(PP4_ASCategories, "ARCHIVE_ID");
				ARCH_ALL = new CodeBase.Field4(PP4_ASCategories, "ARCH_ALL");
				FOLDER_ID = new CodeBase.Field4(PP4_ASCategories, "FOLDER_ID");
				C_DATE = new CodeBase.Field4(PP4_ASCategories, "C_DATE");
				C_USER = new CodeBase.Field4(PP4_ASCategories, "C_USER");
				LM_DATE = new CodeBase.Field4(PP4_ASCategories, "LM_DATE");
				LM_USER = new CodeBase.Field4(PP4_ASCategories, "LM_USER");

				// The table is locked before GetNextPKEx picks the new CAT_ID, so choosing the key
				// and appending the row happen under one lock.
				PP4_ASCategories.lockAll();
				try
				{
				PP4_ASCategories.appendStart();
				PP4_ASCategories.blank();

				NextCATID = DataUtils.GetNextPKEx(PP4_ASCategories, CAT_ID.name());
				CAT_ID.assignInt(NextCATID);

				// Unicode columns get two trailing '\0' characters and character columns get one.
				// C_USER and LM_USER are written without any.
				NAME.assignUnicode(this.txtCategoryName.Text + "\0\0");
				DESC.assignUnicode(this.txtCategoryDesc.Text + "\0\0");
				// TYPE is fixed at 1 for rows made here. When earlier steps stored nothing,
				// PRI_ACTION falls back to 4, and TAG_ID and SCL_VALUE fall back to 0.
				TYPE.assignInt(1);
				PRI_ACTION.assignInt(ItemDataList.GetItemValueInt("PRI_ACT", 4));
				PRI_DATA.assign(ItemDataList.GetItemValueStr("PRI_ACT_DATA", "") + "\0");
				// Boolean settings are stored as 1 for true and 0 for false.
				ACT_HEAD.assignInt(ItemDataList.GetItemValueBool("SEC_HEAD", false) == true ? 1 : 0);
				HEAD_NAME.assign(ItemDataList.GetItemValueStr("SEC_HEAD_NAME", "") + "\0");
				HEAD_VALUE.assign(ItemDataList.GetItemValueStr("SEC_HEAD_VALUE", "") + "\0");
				ACT_TAG.assignInt(ItemDataList.GetItemValueBool("SEC_TAG", false) == true ? 1 : 0);
				TAG_ID.assignInt(ItemDataList.GetItemValueInt("SEC_TAG_ID", 0));
				ACT_SCL.assignInt(ItemDataList.GetItemValueBool("SEC_SCL", false) == true ? 1 : 0);
				SCL_VALUE.assignInt(ItemDataList.GetItemValueInt("SEC_SCL_ID", 0));

				// The two blacklist flags are packed into ACT_BLKLST: email only gives 1, IP only
				// gives 2, both give 3, and neither gives 0. For example, SEC_BLACKLIST_EMAIL
				// false with SEC_BLACKLIST_IP true stores 2.
				if(ItemDataList.GetItemValueBool("SEC_BLACKLIST_EMAIL", false) == true
					&& ItemDataList.GetItemValueBool("SEC_BLACKLIST_IP", false) == false)
				{
					ACT_BLKLST.assignInt(1);
				}
				else if(ItemDataList.GetItemValueBool("SEC_BLACKLIST_EMAIL", false) == false
					&& ItemDataList.GetItemValueBool("SEC_BLACKLIST_IP", false) == true)
				{
					ACT_BLKLST.assignInt(2);
				}
				else if(ItemDataList.GetItemValueBool("SEC_BLACKLIST_EMAIL", false) == true
					&& ItemDataList.GetItemValueBool("SEC_BLACKLIST_IP", false) == true)
				{
					ACT_BLKLST.assignInt(3);
				}
				else
				{
					ACT_BLKLST.assignInt(0);
				}
				
				// The notification and archive columns start cleared, since this wizard collects
				// none of those values.
				NOT_SND.assignInt(0);
				SND_ID.assignInt(0);
				NOT_ADM.assignInt(0);
				ADM_ID.assignInt(0);
				NOT_OTH.assignInt(0);
				OTH_ID.assignInt(0);
				OTH_EMAIL.assign("\0");
				NOT_RCP.assignInt(0);
				RCP_ID.assignInt(0);
				NOT_MAN.assignInt(0);
				MAN_ID.assignInt(0);
				ARCHIVE.assignInt(0);
				ARCHIVE_ID.assignInt(0);
				ARCH_ALL.assignInt(0);
				// The folder ID written here is the value ValidateData's duplicate-name lookup
				// filters on.
				FOLDER_ID.assignInt(Folder.FolderID);
				// The format yields 14 digits plus '\0', which exactly fills the 15-wide C_DATE
				// and LM_DATE columns; both get the creation time.
				C_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				C_USER.assignUnicode(Folder.Component.Computer.User.Username);
				LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				LM_USER.assignUnicode(Folder.Component.Computer.User.Username);

				PP4_ASCategories.append();
				}
				finally
				{
				// Unlock and close run once the lock is taken, whether or not the append
				// succeeds.
				PP4_ASCategories.unlock();
				PP4_ASCategories.close();
				}
			}
			catch(Exception ex)
			{
				frmException ExceptionErr = new frmException(ex, Folder.Component);
				ExceptionErr.ShowDialog();
			}
			return(null);
		}
		#endregion

		#region Designer generated keys
		/// <summary>
		/// All editing controls dock to the top of winPanel1, with the name box limited to 100
		/// characters and the multiline description to 200. picCaption stays hidden because it only
		/// supplies the image that Init passes out. The label texts set here are replaced in the
		/// constructor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.txtCategoryDesc = new Xceed.Editors.WinTextBox();
			this.lblCategoryDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtCategoryName = new Xceed.Editors.WinTextBox();
			this.lblCateogryName = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCategoryDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCategoryName)).BeginInit();
			this.SuspendLayout();
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.txtCategoryDesc);
			this.winPanel1.Controls.Add(this.lblCategoryDesc);
			this.winPanel1.Controls.Add(this.panelSep1);
			this.winPanel1.Controls.Add(this.txtCategoryName);
			this.winPanel1.Controls.Add(this.lblCateogryName);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(492, 132);
			this.winPanel1.TabIndex = 29;
			this.winPanel1.UIStyle = ((Xceed.UI.UIStyle)(2));
			// 
			// txtCategoryDesc
			// 
			this.txtCategoryDesc.Controls.Add(this.txtCategoryDesc.TextBoxArea);
			this.txtCategoryDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtCategoryDesc.DropDownButton = null;
			this.txtCategoryDesc.Location = new System.Drawing.Point(0, 56);
			this.txtCategoryDesc.Name = "txtCategoryDesc";
			this.txtCategoryDesc.Size = new System.Drawing.Size(492, 52);
			this.txtCategoryDesc.TabIndex = 24;
			// 
			// txtCategoryDesc.TextBoxArea
			// 
			this.txtCategoryDesc.TextBoxArea.AcceptsReturn = true;
			this.txtCategoryDesc.TextBoxArea.MaxLength = 200;
			this.txtCategoryDesc.TextBoxArea.Multiline = true;
			this.txtCategoryDesc.TextBoxArea.Name = "";
			this.txtCategoryDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCategoryDesc.TextBoxArea.SelectOnFocus = true;
			this.txtCategoryDesc.TextBoxArea.TabIndex = 0;
			// 
			// lblCategoryDesc
			// 
			this.lblCategoryDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCategoryDesc.Location = new System.Drawing.Point(0, 40);
			this.lblCategoryDesc.Name = "lblCategoryDesc";
			this.lblCategoryDesc.Size = new System.Drawing.Size(492, 16);
			this.lblCategoryDesc.TabIndex = 23;
			this.lblCategoryDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 36);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 4);
			this.panelSep1.TabIndex = 22;
			// 
			// txtCategoryName
			// 
			this.txtCategoryName.Controls.Add(this.txtCategoryName.TextBoxArea);
			this.txtCategoryName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtCategoryName.DropDownButton = null;
			this.txtCategoryName.Location = new System.Drawing.Point(0, 16);
			this.txtCategoryName.Name = "txtCategoryName";
			this.txtCategoryName.Size = new System.Drawing.Size(492, 20);
			this.txtCategoryName.TabIndex = 20;
			// 
			// txtCategoryName.TextBoxArea
			// 
			this.txtCategoryName.TextBoxArea.MaxLength = 100;
			this.txtCategoryName.TextBoxArea.Name = "";
			this.txtCategoryName.TextBoxArea.SelectOnFocus = true;
			this.txtCategoryName.TextBoxArea.TabIndex = 0;
			// 
			// lblCateogryName
			// 
			this.lblCateogryName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCateogryName.Location = new System.Drawing.Point(0, 0);
			this.lblCateogryName.Name = "lblCateogryName";
			this.lblCateogryName.Size = new System.Drawing.Size(492, 16);
			this.lblCateogryName.TabIndex = 19;
			this.lblCateogryName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(20, 148);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 30;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep3
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep3";
			this.Size = new System.Drawing.Size(492, 196);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtCategoryDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCategoryName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
