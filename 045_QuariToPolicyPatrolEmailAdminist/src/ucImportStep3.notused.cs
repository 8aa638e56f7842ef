/*
 * A wizard page that asks whether junk e-mail folders should be set up for the users being
 * imported, then saves those users and any resolved groups into the PP4_USERS table, their extra
 * addresses into PP4_USERS_PROXY, and each newly seen directory server into PP4_AUTOLICENSE. State
 * is shared with the other pages through base.ItemDataList: the page reads USERS, RESOLVED_GROUPS,
 * TYPE, CONFIG_WIZARD and CONFIG_COMPLETE_STEP, and writes JUNKMAIL_ENABLE and JUNKMAIL_FOLDER.
 * Init prepares the controls, and ValidateData stores the operator's choice. GetNextStep then does
 * all the saving, and it takes the folder name from the JUNKMAIL_FOLDER value that ValidateData
 * wrote.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Remoting.Channels;
using Xceed.Grid;
using CodeBase;
using System.DirectoryServices;  
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using Xceed.Editors;
using Xceed.SmartUI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Each user item carries its grid DataRow under the "DATAROW" parameter, and the cells
	/// JUNKENABLE, MBX_SERVER, MBX_PATH, ACC_NAME, OTHER_MAILBOX and COMPUTER are read from that
	/// row.
	/// </summary>
	public class ucImportStep3_notused : BaseUCWizard
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Holds the folder name label and text box; chkJunkEnable_CheckedChanged turns it on and
		/// off to match the checkbox.
		/// </summary>
		private System.Windows.Forms.Panel panelJunkFolder;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Hidden at start; Init shows it with the MAPI note, or with the no-MAPI text when MAPI is
		/// not reported.
		/// </summary>
		private System.Windows.Forms.Label lblNote;
		/// <summary>
		/// Shown by Init only when MAPI is reported as installed; it opens a help topic.
		/// </summary>
		private System.Windows.Forms.LinkLabel linkFolderAccess;
		/// <summary>
		/// Init enables this only when some user row asks for junk mail and MAPI is installed, so a
		/// disabled box is never saved as checked.
		/// </summary>
		private Xceed.Editors.WinCheckBox chkJunkEnable;
		private Xceed.Editors.WinTextBox txtJunkFolder;
		/// <summary>
		/// Never shown; it only supplies the image that Init returns for the wizard and properties
		/// headers.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panel4;


		// Constructors  =========================================================================
		public ucImportStep3_notused()
		{
			// Any failure is shown in the exception dialog and not rethrown, so the control is
			// still built, perhaps only in part.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				
				// Update resource strings
				ResourceUtils.UpdateFont(this);
				// Restores a saved size; Dispose saves it back, so the two calls form a pair.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				                
				// Replaces the designer placeholder texts with localized strings.
				lblNote.Text = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_LBLNOTE");
				chkJunkEnable.Text = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_CHKENABLEJUNKMAIL");
				lblFolder.Text = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_LBLFOLDERNAME");
			}
			catch (Exception eAll)
			{
				frmException frm = new frmException(eAll);
				frm.ShowDialog();
			}
		}		
		// EO Constructors  =========================================================================

		
		
		// Methods  ==============================================================================				
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The size is saved and child components are released only on an explicit Dispose,
				// not from a finalizer.
				if ( disposing )
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) 
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(Exception eAll)
			{
				frmException frm = new frmException(eAll, base.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// All out values are assigned before the try block, so a failure inside it still returns a
		/// complete set of values.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// If in wizard mode, step index is different
			if (base.ItemDataList.GetItemValueBool("CONFIG_WIZARD", false))
			{
				// In configuration wizard mode the page reports no step position (-1 of 0);
				// otherwise it is step 3 of 3.
				StepIndex = -1;
				StepCount = 0;
			}
			else
			{
				StepIndex = 3;
				StepCount = 3;
			}
			Title = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			// Back is always disabled on this page, so the earlier steps cannot be reached from
			// here through the wizard buttons.
			EnableBack = false;
			EnableNext = true;

			// Disable junk checkbox by default
			chkJunkEnable.Enabled = false;

			// Finds the first user whose row has JUNKENABLE set; if no user has it, the checkbox
			// stays disabled and the note stays hidden.
			try
			{
				// Check if mapi setup
				foreach (PP_SelectedUserItem item in (PP_SelectedUserItems)base.ItemDataList.GetItemValue("USERS"))
				{
					// The cell value is cast straight to bool, so the JUNKENABLE column must hold
					// a boolean.
					if ((bool)((Xceed.Grid.CellRow)item.GetParam("DATAROW") as Xceed.Grid.DataRow).Cells["JUNKENABLE"].Value)
					{
						// The MAPI check uses a Monitoring instance created here, not the remote
						// connection that GetNextStep may open.
						QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring mon = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
						bool mapioutlook = mon.MapiInstalled();
						
						if (mapioutlook)
						{   
							chkJunkEnable.Enabled = true;
							lblNote.Visible = true;
							linkFolderAccess.Visible = true;
						}
						else
						{
							// Without MAPI the checkbox stays disabled and the help link stays
							// hidden; only the no-MAPI note is shown.
							lblNote.Text = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_LBLNOTE_NOMAPI");
							lblNote.Visible = true;
						}
						// One check is enough, so the loop stops after the first user that asks
						// for junk mail.
						break;
					}
				}
				
				// Show if junkenable is enabled and chosen (or, not in wizard mode)
				chkJunkEnable.Checked = chkJunkEnable.Enabled && base.ItemDataList.GetItemValueBool("JUNKMAIL_ENABLE", false);

				// always set junk mail folder name to system parameter
				txtJunkFolder.Text = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_JUNKFOLDER_NAME", "Junk E-mail");
			}
			catch(Exception eAll)
			{
				frmException frm = new frmException(eAll, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Both values are stored before validation, so they stay in the list even when
				// this method returns false.
				base.ItemDataList.UpdateItem("JUNKMAIL_ENABLE", chkJunkEnable.Checked);
				base.ItemDataList.UpdateItem("JUNKMAIL_FOLDER", txtJunkFolder.Text);

				// update the system parameter if junk mail is enabled
				if (chkJunkEnable.Checked)
				{
					// This runs before the empty-name check below, so the system parameter is
					// written even when validation then fails.
					DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_JUNKFOLDER_NAME", txtJunkFolder.Text);
				}
				// A name made only of whitespace counts as empty, but only while junk mail is
				// checked.
				if (chkJunkEnable.Checked && txtJunkFolder.Text.Trim().Length == 0)
				{
					if (ShowMessages)
						MessageBox.Show(base.FindForm(),ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_VALIDATION_NOFOLDERSPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK , MessageBoxIcon.Information);
					// The message is suppressed when ShowMessages is false; the result is false
					// either way.
					return false;
				}
			}
			catch(Exception eAll)
			{
				frmException frm = new frmException(eAll, this.Folder.Component);
				frm.ShowDialog();
			}
			// Also reached after an exception has been shown, so a failure here still reports the
			// data as valid.
			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				#region Move depending on the Type of the import
				// The previous page depends on the import TYPE, and a new instance is built on
				// every call; an unknown TYPE falls through and returns null.
				switch(base.ItemDataList.GetItemValueStr("TYPE",""))
				{
					case "AD":
						BaseUCWizard folder = new ucImportStep2_AD();
						return folder;
					case "EX55":
						folder = new ucImportStep2_Ex55();
						return folder;
					case "NOTES":
						BaseUCWizard folderNotes = new ucImportStep2_Notes();
						return folderNotes;
					case "MANUAL":
						BaseUCWizard folderService = new ucImportStep2_Manual();
						return folderService;
				}
				#endregion
			}
			catch(Exception eAll)
			{
				frmException frm = new frmException(eAll, this.Folder.Component);
				frm.ShowDialog();
			}
			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// The progress total is users plus resolved groups; a missing key counts as an
				// empty list. For example, 5 users and 2 groups give 7 steps, and each saved
				// record advances one step.
				ProgressFormEx outform = new ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), 
					(base.ItemDataList.GetItemValue("USERS", new PP_SelectedUserItems()) as PP_SelectedUserItems).Count
					+
					(base.ItemDataList.GetItemValue("RESOLVED_GROUPS", new PP_SelectedUserItems()) as PP_SelectedUserItems).Count, false);


				//Attempt to connect to the monitoring service
				#region ConnectToMonitor
				QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring monitorObject = null;
				// Stays null when the monitoring object is created locally; later code closes the
				// channel only when it is not null.
				IChannel tcpChannel = null;
				string strError = "";
				// A remote connection is made only when the computer is not local and
				// SYS_JUNKEMAIL_LOGON_REMOTLEY is set to a value other than 1; the default of 1
				// keeps it local.
				if (this.Folder.Component.Computer.IsLocal || DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase
					, "SYS_JUNKEMAIL_LOGON_REMOTLEY", 1) == 1)
				{
					// Create an instance of the monitoring object (it is a local server)
					monitorObject = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
				}
				else
				{
					// Attempt to connect to the monitoring service
					while (!RemotingUtils.GetRemoteMonitorObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out monitorObject, out tcpChannel, out strError))
					{
						// Retry closes the failed channel and tries to connect again, and Cancel
						// closes the progress form and stays on this page.
						if (MessageBox.Show(base.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", this.Folder.Component.Computer.IP, strError),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),	MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
						{
							// Cancel leaves before any table is opened, so there is nothing to
							// unlock.
							outform.CloseIt();
							return null;
						}
						// A failed attempt's channel is closed before the next try, so only the
						// channel of the successful attempt is kept.
						RemotingUtils.CloseMonitoringObject(tcpChannel, out strError);
					}
				}
				#endregion ConnectToMonitor

				// Open the database
				#region OpenDB
				// Open the PP4_USERS table
				Data4 guWork = new Data4(this.Folder.Component.Computer.Codebase, "PP4_USERS");
				// The Data4 constructor reports failure through Codebase.errorCode rather than an
				// exception, so the code checks it after each open.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)//if could not open the table
				{
					frmDataError msgbox = new frmDataError(this.Folder.Component.Computer.Codebase);
					msgbox.ShowDialog();
					msgbox.Dispose();
					return null;
				}
				
				// Open the PP4_USERS_PROXY table
				Data4 guProxyWork = new Data4(this.Folder.Component.Computer.Codebase, "PP4_USERS_PROXY");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)//if could not open the table
				{
					frmDataError msgbox = new frmDataError(this.Folder.Component.Computer.Codebase);
					msgbox.ShowDialog();
					msgbox.Dispose();
					return null; 
				}
				#endregion OpenDB


				// Declare the fields
				#region Fields
				Field4 fUSER_ID = new Field4(guWork, "USER_ID");
				// Each Field4 is bound to its table's record buffer; the assign calls below write
				// into whatever record is current.
				Field4 fType = new Field4(guWork, "TYPE");
				Field4 fName = new Field4(guWork, "NAME");
				Field4 fNAME_HASH = new Field4(guWork, "NAME_HASH");
				Field4 fNAME_AHASH = new Field4(guWork, "NAME_AHASH");
				Field4 fDOM_NAME = new Field4(guWork, "DOM_NAME");
				Field4 fGuid = new Field4(guWork, "GUID");
				Field4 fGUID_HASH = new Field4(guWork, "GUID_HASH");
				Field4 fGUID_AHASH = new Field4(guWork, "GUID_AHASH");
				Field4 fEmail = new Field4(guWork, "EMAIL");
				Field4 fEMAIL_HASH = new Field4(guWork, "EMAIL_HASH");
				Field4 fEMAIL_AHSH = new Field4(guWork, "EMAIL_AHSH");
				Field4 fMAN_NAME = new Field4(guWork, "MAN_NAME");
				Field4 fMAN_EMAIL = new Field4(guWork, "MAN_EMAIL");
				Field4 fPathType = new Field4(guWork, "PATH_TYPE");
				Field4 fPath = new Field4(guWork, "PATH");
				Field4 fPATH_HASH = new Field4(guWork, "PATH_HASH");
				Field4 fPATH_AHASH = new Field4(guWork, "PATH_AHASH");
				Field4 fACC_NAME = new Field4(guWork, "ACC_NAME");
				Field4 fMBX_SERVER = new Field4(guWork, "MBX_SERVER");
				Field4 fMBX_PATH = new Field4(guWork, "MBX_PATH");
				Field4 fJUNKENABLE = new Field4(guWork, "JUNKENABLE");
				Field4 fFOLDER_ID = new Field4(guWork, "FOLDER_ID");
				Field4 fDATE_ADDED = new Field4(guWork, "DATE_ADDED");
				Field4 fADDED_BY = new Field4(guWork, "ADDED_BY");

				// Fields of the proxy table, which holds one row for each extra address and is
				// keyed by the same USER_ID.
				Field4 fp_USER_ID = new Field4(guProxyWork, "USER_ID");
				Field4 fp_EMAIL_TYPE = new Field4(guProxyWork, "EMAIL_TYPE");
				Field4 fp_EMAIL = new Field4(guProxyWork, "EMAIL");
				Field4 fp_EMAIL_HASH = new Field4(guProxyWork, "EMAIL_HASH");
				Field4 fp_EMAIL_AHSH = new Field4(guProxyWork, "EMAIL_AHSH"); 
				#endregion Fields

				// Both tables stay locked for the whole save; every return after this point must
				// unlock and close both, as the Abort branch does. An exception during the save
				// unlocks and closes both, and closes the remoting channel and the progress form,
				// before it reaches the handler.
				guProxyWork.lockAll();
				// Both tables are locked before any record is appended, and they stay locked until
				// all users and groups are written.
				guWork.lockAll();
				try
				{

				// Save the users
				string Username = "";
				// Credentials start empty, so the first mailbox attempt runs without them; once
				// the operator enters them on Retry, they are reused for all later users.
				string Password = "";
				// GetNextUserPK is given the number of records about to be added plus 10. Keys
				// then rise by one per record, users first and then groups. For example, if it
				// returns 100 and there are 3 users and 2 groups, the users get 100 to 102 and the
				// groups get 103 and 104.
				int iNextUserPK = DataUtils.GetNextUserPK (this.Folder.Component.Computer.Codebase, guWork, (base.ItemDataList.GetItemValue("USERS", new PP_SelectedUserItems()) as PP_SelectedUserItems).Count + (base.ItemDataList.GetItemValue("RESOLVED_GROUPS", new PP_SelectedUserItems()) as PP_SelectedUserItems).Count + 10);
				foreach (PP_SelectedUserItem UserItem in (PP_SelectedUserItems)base.ItemDataList.GetItemValue("USERS"))
				{
					//Junk protection
					string strMBX_SERVER = ((System.Object)((Xceed.Grid.CellRow)(UserItem.GetParam("DATAROW") as Xceed.Grid.DataRow)).Cells["MBX_SERVER"].Value).ToString();
					string strMBX_PATH = ((System.Object)((Xceed.Grid.CellRow)(UserItem.GetParam("DATAROW") as Xceed.Grid.DataRow)).Cells["MBX_PATH"].Value).ToString();
					string strACC_NAME = ((System.Object)((Xceed.Grid.CellRow)(UserItem.GetParam("DATAROW") as Xceed.Grid.DataRow)).Cells["ACC_NAME"].Value).ToString();
					// OTHER_MAILBOX holds the user's extra addresses joined by '|'.
					string strOtherMailboxes = ((System.Object)((Xceed.Grid.CellRow)(UserItem.GetParam("DATAROW") as Xceed.Grid.DataRow)).Cells["OTHER_MAILBOX"].Value).ToString();
					// This is set to true only when EnableJunkMailFolder succeeds, and it is what
					// is written to JUNKENABLE. A user whose attempt failed or was skipped is
					// saved with 0.
					bool bEnableJunk = false;
					if (chkJunkEnable.Checked)
					{
						#region Junk handling
						// Junk handling needs both the page checkbox and the user's own JUNKENABLE
						// cell.
						if ((bool)((Xceed.Grid.CellRow)(UserItem.GetParam("DATAROW") as Xceed.Grid.DataRow)).Cells["JUNKENABLE"].Value)
						{
							outform.UpdateMessage(ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_ENABLEJUNKMAIL_ENABLING", UserItem.Email));
							bool bTryAgain = true;
							while (bTryAgain)
							{
								QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("Junk folder: User:"+UserItem.Email);
								QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile("Junk folder: Server:"+strMBX_SERVER);
								// The delete runs before every enable attempt, retries included.
								// Its result is not checked, and the enable call below overwrites
								// strError.
								monitorObject.DeleteJunkMailFolder(strMBX_SERVER, Username, Password
									, UserItem.Email
									, DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_JUNKMAIL_RULE_NAME", "Policy Patrol Anti-Spam"), out strError);

								// The rule name and condition come from system parameters with
								// defaults. The folder name comes from JUNKMAIL_FOLDER, which
								// ValidateData stored.
								if (monitorObject.EnableJunkMailFolder(strMBX_SERVER, Username, Password
									, UserItem.Email
									, base.ItemDataList.GetItemValueStr("JUNKMAIL_FOLDER", "Junk E-mail")
									, DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_JUNKMAIL_RULE_NAME", "Policy Patrol Anti-Spam")
									, DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_JUNKMAIL_RULE_CONDITION", "X-PPSPAM")
									, out strError))
								{
									bEnableJunk = true;
									break;
								}

								QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils.LogToFile(PP_LogTypeEnum.Warning, "Junk folder: Failed to enable. Error:"+strError);
								//Failed to connect
								// Ask to retry anything else
								outform.Hide();
								// Lets the hidden progress form repaint before the modal message
								// box opens.
								Application.DoEvents();
								MailBoxLogin frmLogin = new MailBoxLogin();
								switch (MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP2_ENABLEJUNKMAIL_ERR_FAILEDTOENABLE", UserItem.Email, strError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),	MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error))
								{
									// Abort unlocks and closes both tables and leaves the page.
									// Records already appended for earlier users stay in the
									// tables.
									case DialogResult.Abort:
										guProxyWork.unlock();
										guProxyWork.close();
										guWork.unlock();
										guWork.close();
										outform.CloseIt();
										return null;
									// Retry asks for credentials, with the current user name
									// filled in. OK loops back to another attempt, and Cancel
									// stops trying for this user.
									case DialogResult.Retry:
										frmLogin.UserName = Username;
										if (frmLogin.ShowDialog(base.FindForm()) == DialogResult.OK)
										{
											Username = frmLogin.UserName;
											Password = frmLogin.Password;
											outform.Show();//make show progress again
										}
										else
										{
											bTryAgain = false;
										}
										break;
									// Ignore saves the user without a junk folder.
									default:
										bTryAgain = false;
										break;
								}
							}
							// The progress form is shown again only on Retry with OK, so any other
							// way out of the loop must show it here.
							if (!bEnableJunk)
							{
								outform.Show();//make show progress again
								Application.DoEvents();
							}
							outform.UpdateMessage(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"));
						}
						#endregion
					}

					// Append the record	
					guWork.appendStart();
					// Blanking the buffer means any field this branch does not assign is saved
					// empty.
					guWork.blank();

					// Set the fields	
					fUSER_ID.assignInt(iNextUserPK);
					fType.assignInt((int)UserItem.Type);
					fName.assignUnicode(UserItem.Name);
					// Name, e-mail and path hashes are taken from the lowercased text, so two
					// values that differ only in case get the same hash.
					fNAME_HASH.assignInt(UserItem.Name.ToLower().GetHashCode());
					// Fields filled with assign get a trailing NUL character added, while
					// assignUnicode fields are passed as they are.
					fNAME_AHASH.assign(MiscUtils.GetAltHashCode(UserItem.Name.ToLower()) + "\x0000");
					fDOM_NAME.assign(UserItem.DomainName + "\x0000");
					fGuid.assign("\x0000");
					fGUID_HASH.assignInt(0);
					fGUID_AHASH.assign("\x0000");
					fEmail.assign(UserItem.Email.ToLower() + "\x0000");
					fEMAIL_HASH.assignInt(UserItem.Email.ToLower().GetHashCode());
					fEMAIL_AHSH.assign(MiscUtils.GetAltHashCode(UserItem.Email.ToLower())+ "\x0000");
					fMAN_NAME.assignUnicode("");
					fMAN_EMAIL.assign("\x0000");

					//set the path type
					switch(base.ItemDataList.GetItemValueStr("TYPE"))
					{
						// Path type codes are AD 1, EX55 2, NOTES 3, and 0 for anything else, such
						// as MANUAL. The same mapping appears in the group loop and the license
						// update and must stay the same in all three.
						case "AD":
							fPathType.assignInt(1);
							break;
						case "EX55":
							fPathType.assignInt(2);
							break;
						case "NOTES":
							fPathType.assignInt(3);
							break;
						default:
							fPathType.assignInt(0);
							break;
					}

					fPath.assignUnicode(UserItem.Path);
					fPATH_HASH.assignInt(UserItem.Path.ToLower().GetHashCode());
					fPATH_AHASH.assign(MiscUtils.GetAltHashCode(UserItem.Path.ToLower())+ "\x0000");
					fJUNKENABLE.assignInt((bEnableJunk) ? 1 : 0);
					fACC_NAME.assign(strACC_NAME + "\x0000");
					fMBX_SERVER.assign(strMBX_SERVER + "\x0000");
					fMBX_PATH.assignUnicode(strMBX_PATH);

					fFOLDER_ID.assignInt(this.Folder.FolderID);
					// Local time as 14 digits in year-month-day-hour-minute-second order.
					fDATE_ADDED.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\x0000");
					fADDED_BY.assignUnicode(this.Folder.Component.Computer.User.Username);

					// Save 
					guWork.append();
					
					//Proxy address
					if (strOtherMailboxes.Length > 0)
					{
						string[] strtmpOtherMailboxes = strOtherMailboxes.Split("|".ToCharArray());
						foreach  (string strOtherMailbox in strtmpOtherMailboxes)
						{
							if (strOtherMailbox.Length > 0)
							{
								guProxyWork.appendStart();
								guProxyWork.blank();
								fp_USER_ID.assignInt(iNextUserPK);
								fp_EMAIL_TYPE.assignInt(0); //SMTP Proxy
								fp_EMAIL.assign(strOtherMailbox.ToLower() + "\x0000");
								fp_EMAIL_HASH.assignInt(strOtherMailbox.ToLower().GetHashCode());
								fp_EMAIL_AHSH.assign(MiscUtils.GetAltHashCode(strOtherMailbox.ToLower())+ "\x0000");
								guProxyWork.append();
							}	   
						}
 					}
					// Advances the progress bar once per user, whether or not a junk folder was
					// made.
					outform.StepStatus();
					iNextUserPK++;
				}//pp user

				// Groups are optional; without the key only users are saved.
				if (base.ItemDataList.ValueExists("RESOLVED_GROUPS"))
				{
					// Save the resolved groups
					foreach (PP_SelectedUserItem UserItem in (PP_SelectedUserItems)base.ItemDataList.GetItemValue("RESOLVED_GROUPS"))
					{
						// Append the record	
						guWork.appendStart();
						guWork.blank();

						// Set the fields	
						fUSER_ID.assignInt(iNextUserPK);
						// Groups are always saved with type 1 and no e-mail; fields such as
						// JUNKENABLE, ACC_NAME and the mailbox columns stay blank from blank().
						fType.assignInt(1);
						fName.assignUnicode(UserItem.Name);
						fNAME_HASH.assignInt(UserItem.Name.ToLower().GetHashCode());
						fNAME_AHASH.assign(MiscUtils.GetAltHashCode(UserItem.Name.ToLower()) + "\x0000");
						fDOM_NAME.assign(UserItem.DomainName + "\x0000");
						fGuid.assign("\x0000");
						fGUID_HASH.assignInt(0);
						fGUID_AHASH.assign("\x0000");
						fEmail.assign("\x0000");
						fEMAIL_HASH.assignInt(0);
						fEMAIL_AHSH.assign("\x0000");

						//set the path type
						switch(base.ItemDataList.GetItemValueStr("TYPE"))
						{
							case "AD":
								fPathType.assignInt(1);
								break;
							case "EX55":
								fPathType.assignInt(2);
								break;
							case "NOTES":
								fPathType.assignInt(3);
								break;
							default:
								fPathType.assignInt(0);
								break;
						}
						fPath.assignUnicode(UserItem.Path);
						fPATH_HASH.assignInt(UserItem.Path.ToLower().GetHashCode());
						fPATH_AHASH.assign(MiscUtils.GetAltHashCode(UserItem.Path.ToLower()) + "\x0000");
						fFOLDER_ID.assignInt(this.Folder.FolderID);
						fDATE_ADDED.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\x0000");
						fADDED_BY.assignUnicode(this.Folder.Component.Computer.User.Username);

						// Save 
						guWork.append();

						outform.StepStatus();
						iNextUserPK++;
					}
				}
				}
				catch
				{
					// On any exception both tables are unlocked and closed, and the channel and
					// progress form are closed, before the error is rethrown to the outer handler.
					guProxyWork.unlock();
					guProxyWork.close();
					guWork.unlock();
					guWork.close();
					if (tcpChannel != null)
						RemotingUtils.CloseMonitoringObject(tcpChannel, out strError);
					outform.CloseIt();
					throw;
				}
				guProxyWork.unlock();
				guProxyWork.close();
				guWork.unlock();
				guWork.close();

				#region RemotingClose
				// The channel exists only when a remote connection was made.
				if (tcpChannel != null)
				{
					RemotingUtils.CloseMonitoringObject(tcpChannel, out strError);
				}
				#endregion RemotingClose

				#region updateAL_DB_LIST
				// Open the PP4_AUTOLICENSE table
				Data4 gu = new Data4(this.Folder.Component.Computer.Codebase, "PP4_AUTOLICENSE");
				// If the license table cannot be opened this part is skipped quietly, and the
				// users stay saved.
				if (this.Folder.Component.Computer.Codebase.errorCode == 0)//if the table could be opened
				{
					Field4 fALTYPE = new Field4(gu, "TYPE");
					Field4 fALSERVER = new Field4(gu, "SERVER");
					Field4 fALFAILED = new Field4(gu, "FAILED");
					Field4 fALPATH = new Field4(gu, "PATH");
					Relate4set r01 = new Relate4set(gu);
					// Tracks the server and naming context pairs already handled in this run, so
					// each pair is looked up in the table only once.
					PP_SelectedItems wkUniqueComp = new PP_SelectedItems();
					
					foreach (PP_SelectedUserItem UserItem in (PP_SelectedUserItems)base.ItemDataList.GetItemValue("USERS"))
					{
						int iType = 0;
						switch(base.ItemDataList.GetItemValueStr("TYPE"))
						{
							case "AD":
								iType = 1;
								break;
							case "EX55":
								iType = 2;
								break;
							case "NOTES":
								iType = 3;
								break;
						}
						// Import types without a code, such as MANUAL, add no license entry.
						if (iType != 0)
						{
							// The server name is lowercased so that it matches the stored SERVER
							// values, which are written in lower case.
							string strServer =((System.Object)((Xceed.Grid.CellRow)(UserItem.GetParam("DATAROW") as Xceed.Grid.DataRow)).Cells["COMPUTER"].Value).ToString().ToLower();
							string	strNamingContext = ADUtils.GetNamingContextEx(strServer);

							// The key combines type, server and naming context, for example type
							// 1, server "dc01" and its context give the hash of "1_dc01" followed
							// by the context.
							int iHashProc = Convert.ToString(iType.ToString() + "_" + strServer + strNamingContext).GetHashCode();
							if (wkUniqueComp.GetByID(iHashProc) == null)
							{
								wkUniqueComp.Add(iHashProc, "", "");
								bool bAddServer = true;
								// A full scan from the top looks for a row with the same type,
								// server and path; a match means the server is already listed.
								gu.top();
								while (gu.eof() == 0)
								{
									if (fALTYPE.getInt() == iType)
								{
								if (fALSERVER.str().Equals(strServer))
								{
								if (fALPATH.str().Equals(strNamingContext))
									{
										bAddServer = false;
										break;
									}
							}
						}
						gu.skip(1);
					}
					
					if (bAddServer)
					{
									//Add new record
						gu.lockAll();
						gu.appendStart();
						gu.blank();
						fALTYPE.assignInt(iType); 
						fALSERVER.assign(strServer+"\x0000");
						fALFAILED.assignInt(0); 

						// PATH is filled only for AD; for other types it stays blank.
						if (iType == 1)
							fALPATH.assign(strNamingContext + "\x0000"); 
									gu.append();
									gu.unlock();
								}
							}
						}
					}
					r01.free();
					gu.close();
				}
				#endregion updateAL_DB_LIST

				// The progress form is closed here only when the whole save succeeds.
				outform.CloseIt();
			}
			catch(Exception eAll)
			{
				frmException frm = new frmException(eAll, this.Folder.Component);
				frm.ShowDialog();
			}

			#region manage wizard in class object


			// After the save, or after an error has been shown, configuration wizard mode moves on
			// to the stored completion page. Otherwise, and on every early return above, null is
			// returned.
			if (base.ItemDataList.GetItemValueBool("CONFIG_WIZARD", false))
				return (BaseUCWizard) base.ItemDataList.GetItemValue("CONFIG_COMPLETE_STEP", null);
			#endregion manage wizard in class object
			
			return null;
		}
		// EO Methods  ==============================================================================

		#region event handlers
		private void chkJunkEnable_CheckedChanged(object sender, EventArgs e)
		{
			// The folder name can be edited only while junk mail is checked.
			panelJunkFolder.Enabled = chkJunkEnable.Checked;
		}
	#endregion event handlers

		private void linkFolderAccess_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the help topic on mailbox store access.
			HelpUtils.ShowHelp(this.FindForm(), "UsersWizard3AD.htm");	
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucImportStep3_notused));
			this.panelJunkFolder = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtJunkFolder = new Xceed.Editors.WinTextBox();
			this.lblFolder = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.linkFolderAccess = new System.Windows.Forms.LinkLabel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblNote = new System.Windows.Forms.Label();
			this.chkJunkEnable = new Xceed.Editors.WinCheckBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelJunkFolder.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtJunkFolder)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelJunkFolder
			// 
			this.panelJunkFolder.Controls.Add(this.panel3);
			this.panelJunkFolder.Controls.Add(this.lblFolder);
			this.panelJunkFolder.Controls.Add(this.panel2);
			this.panelJunkFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelJunkFolder.Enabled = false;
			this.panelJunkFolder.Location = new System.Drawing.Point(0, 54);
			this.panelJunkFolder.Name = "panelJunkFolder";
			this.panelJunkFolder.Size = new System.Drawing.Size(548, 48);
			this.panelJunkFolder.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.txtJunkFolder);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(12, 16);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(280, 32);
			this.panel3.TabIndex = 2;
			// 
			// txtJunkFolder
			// 
			this.txtJunkFolder.Controls.Add(this.txtJunkFolder.TextBoxArea);
			this.txtJunkFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtJunkFolder.DropDownButton = null;
			this.txtJunkFolder.Location = new System.Drawing.Point(0, 0);
			this.txtJunkFolder.Name = "txtJunkFolder";
			this.txtJunkFolder.Size = new System.Drawing.Size(280, 20);
			this.txtJunkFolder.TabIndex = 5;
			this.txtJunkFolder.TextBoxArea.Name = "";
			this.txtJunkFolder.TextBoxArea.SelectOnFocus = true;
			this.txtJunkFolder.TextBoxArea.TabIndex = 0;
			this.txtJunkFolder.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// lblFolder
			// 
			this.lblFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFolder.Location = new System.Drawing.Point(12, 0);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(536, 16);
			this.lblFolder.TabIndex = 1;
			this.lblFolder.Text = "folder name:";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 48);
			this.panel2.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.linkFolderAccess);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.lblNote);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(548, 34);
			this.panel1.TabIndex = 0;
			// 
			// linkFolderAccess
			// 
			this.linkFolderAccess.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkFolderAccess.Location = new System.Drawing.Point(32, 17);
			this.linkFolderAccess.Name = "linkFolderAccess";
			this.linkFolderAccess.Size = new System.Drawing.Size(516, 16);
			this.linkFolderAccess.TabIndex = 13;
			this.linkFolderAccess.TabStop = true;
			this.linkFolderAccess.Text = "Click here for instructions on how to set mailbox store access.";
			this.linkFolderAccess.Visible = false;
			this.linkFolderAccess.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFolderAccess_LinkClicked);
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 17);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(32, 17);
			this.panel4.TabIndex = 14;
			// 
			// lblNote
			// 
			this.lblNote.AutoSize = true;
			this.lblNote.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNote.Location = new System.Drawing.Point(0, 0);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(494, 17);
			this.lblNote.TabIndex = 12;
			this.lblNote.Text = "note: you need full access to the mailbox store to enable junk e-mail folders.";
			this.lblNote.Visible = false;
			// 
			// chkJunkEnable
			// 
			this.chkJunkEnable.Checked = false;
			this.chkJunkEnable.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkJunkEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkJunkEnable.Location = new System.Drawing.Point(0, 34);
			this.chkJunkEnable.Name = "chkJunkEnable";
			this.chkJunkEnable.Size = new System.Drawing.Size(548, 20);
			this.chkJunkEnable.TabIndex = 1;
			this.chkJunkEnable.Text = "junk enable";
			this.chkJunkEnable.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.chkJunkEnable.CheckedChanged += new System.EventHandler(this.chkJunkEnable_CheckedChanged);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(260, 98);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 8;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucImportStep3_notused
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelJunkFolder);
			this.Controls.Add(this.chkJunkEnable);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucImportStep3_notused";
			this.Size = new System.Drawing.Size(548, 228);
			this.panelJunkFolder.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtJunkFolder)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
