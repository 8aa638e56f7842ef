/*
 * Implements the first page of a three-step agent wizard, where the user picks either a public
 * folder or a mailbox as the agent's location. Init fills the controls from the inherited
 * ItemDataList. The browse buttons sign in through a login form and a browse form, then leave the
 * chosen path in a text box's Tag and its display path in the Text. ValidateData checks the choice
 * and, outside properties mode, writes DISPLAY_PATH, PATH and AGENT_TYPE back to ItemDataList
 * before GetNextStep moves on to ucStep2. In properties mode the location controls are locked,
 * LoadPropertyData reads an existing row of the PP4_AGENTS table into ItemDataList, and
 * SavePropertyData writes the editable columns back to the row keyed by PKID.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Resources;
	using System.Reflection;
	using System.Runtime.Remoting.Channels;

	using QuariTo.PolicyPatrol.Email.Administration;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Remoting;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;
	using QuariTo.PolicyPatrol.Email.Administration.Components.AgentsTrees;

	public class ucStep1 : BaseUCWizard
	{
		private System.Windows.Forms.RadioButton radioFolder;
		private System.Windows.Forms.RadioButton radioMailbox;
		private System.Windows.Forms.Panel panelFolder;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panelMailbox;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.Label lblMailbox;
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Text holds the path shown to the user and Tag holds the path that ValidateData stores as
		/// PATH; both are set by Init or by btnPath_Click.
		/// </summary>
		private Xceed.Editors.WinTextBox txtPubFolder;
		private Xceed.Editors.WinButton btnPubFolder;
		/// <summary>
		/// Same Text and Tag split as txtPubFolder, filled by Init or by btnMailbox_Click.
		/// </summary>
		private Xceed.Editors.WinTextBox txtMailbox;
		private Xceed.Editors.WinButton btnMailbox;

		private System.ComponentModel.Container components = null;

		public ucStep1()
		{
			try 
			{
				// The controls must exist before the font, the saved size and the localized texts
				// below are applied to them.
				InitializeComponent();

				// apply active language to controls
				ResourceUtils.UpdateFont(this);
		
				// restore size of dialog
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// apply active language to controls
				this.radioFolder.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_RADIOPUBLICFOLDER");
				this.lblFolder.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_LBLFOLDERPATH");
				this.btnPubFolder.Text = ResourceUtils.GetString("BTN_BROWSE");
				this.radioMailbox.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_RADIOMAILBOX");
				this.lblMailbox.Text = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_LBLMAILBOXPATH");
				this.btnMailbox.Text = ResourceUtils.GetString("BTN_BROWSE");
			}
			catch(Exception Exc)
			{
				// Exception Msg
				frmException frmExc = new frmException(Exc);
				// A failure during setup is reported in the exception form and the page is still
				// created; any text not yet assigned keeps its designer value.
				frmExc.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try 
			{
				// The size is saved only on an explicit dispose, pairing with LoadControlSize in
				// the constructor so the page reopens at its last size.
				if(disposing) 
				{
					// save size of dialog
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				// Runs whether or not components was null, so base cleanup is not skipped when the
				// page has no designer container.
				base.Dispose( disposing );
			}
			catch(Exception Exc)
			{
				// Exception Msg
				frmException frmExc = new frmException(Exc, this.Folder.Component);
				frmExc.ShowDialog();
			}
		}

		/// <summary>
		/// Reports the page header to the wizard: step 1 of 3, Back disabled, and both images taken
		/// from the hidden picCaption. It then restores the location choice from ItemDataList.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 3;

			Title = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try
			{
				// A missing AGENT_TYPE falls back to EXFOLDER, so a fresh wizard starts with the
				// public folder option selected; a value matching no case leaves both radios as
				// they are.
				switch (this.ItemDataList.GetItemValueInt("AGENT_TYPE", (int)AGENT_TYPE.EXFOLDER))
				{
					case (int)AGENT_TYPE.EXFOLDER:
					case (int)AGENT_TYPE.WEBDAV:
						// Checking a radio fires radioFolder_CheckedChanged, which enables the
						// matching panel and disables the other.
						this.radioFolder.Checked = true;
						this.txtPubFolder.Text = this.ItemDataList.GetItemValueStr("DISPLAY_PATH", "");
						// PATH goes into Tag rather than Text so that ValidateData can store it
						// back unchanged when the WebDAV setting is on.
						this.txtPubFolder.Tag = this.ItemDataList.GetItemValueStr("PATH", "");
						break;
					case (int)AGENT_TYPE.MBX_TKTOURS:
					case 4:
						this.radioMailbox.Checked = true;
						this.txtMailbox.Text = this.ItemDataList.GetItemValueStr("DISPLAY_PATH", "");
						this.txtMailbox.Tag = this.ItemDataList.GetItemValueStr("PATH", "");
						break;
				}

				// we are in properties mode - disable controls
				if (this.PropertiesMode)
				{
					// Once the agent exists its location cannot change here; SavePropertyData
					// writes no PATH or TYPE column either.
					this.radioFolder.Enabled = false;
					this.radioMailbox.Enabled = false;
					this.panelFolder.Enabled = false;
					this.panelMailbox.Enabled = false;
				}
			}
			catch(Exception Exc)
			{
				// Exception Msg
				frmException frmExc = new frmException(Exc, this.Folder.Component);
				frmExc.ShowDialog();
			}
		}

		/// <summary>
		/// Returns false to keep the wizard on this page. ShowMessages silences only the two input
		/// checks; connection errors, domain lookup errors and the exception form are shown
		/// regardless.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			string strDomain = "";
			string strError = "";
			Monitoring objMonitor = null;
			IChannel objRemChannel = null;

			string strAdminPath = "";
			string strTreePath = "";

			try 
			{
				// The folder text area is read-only, so an empty text means no folder has been
				// browsed yet.
				if (this.radioFolder.Checked && this.txtPubFolder.Text.Length == 0)
				{
					if (ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_VALIDATION_INVALIDFOLDERPATH"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

					return false;
				}
				
				// A mailbox path without a slash, including an empty one, is rejected.
				if (this.radioMailbox.Checked && this.txtMailbox.Text.IndexOf("/") == -1)
				{
					if (ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_AGENTS_WIZARD_STEP1_VALIDATION_INVALIDMAILBOXPATH"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					
					return false;
				}

				// In properties mode validation ends after the two checks above and ItemDataList
				// is left untouched.
				if (!this.PropertiesMode)
				{
					// The setting defaults to 1 when it is absent; in that mode the path chosen in
					// the browse form, kept in Tag, is stored as it is.
					if (DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_REGISTER_USE_WEBDAV", 1) == 1)
					{
						// get agent path
						if (this.radioFolder.Checked)
						{
							this.ItemDataList.UpdateItem("DISPLAY_PATH", this.txtPubFolder.Text);
							// Tag is set only by Init or by a successful browse. If it is null,
							// ToString throws, the catch shows the exception form, and the method
							// returns false.
							this.ItemDataList.UpdateItem("PATH", this.txtPubFolder.Tag.ToString());
							this.ItemDataList.UpdateItem("AGENT_TYPE", (int)AGENT_TYPE.WEBDAV);
						}
						else
						{
							this.ItemDataList.UpdateItem("DISPLAY_PATH", this.txtMailbox.Text);
							this.ItemDataList.UpdateItem("PATH", this.txtMailbox.Tag.ToString());
							// Stores the literal 4, while the path-building branch below stores
							// MBX_TKTOURS; Init maps both back to the mailbox option.
							this.ItemDataList.UpdateItem("AGENT_TYPE", 4);
						}
					}
					else
					{
						// Otherwise PATH is built here from a domain name and configured tree
						// names. The domain lookup needs a monitoring object, created in-process
						// for a local computer or obtained through RemotingUtils for a remote one.
						strDomain = "";
						strError = "";
						objMonitor = null;

						// create new monitoring object...
						if (this.Folder.Component.Computer.IsLocal)
						{
							objMonitor = new Monitoring();
						}
						else
						{
							if (!RemotingUtils.GetRemoteMonitorObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out objMonitor, out objRemChannel, out strError))
							{
								// it failed...
								MessageBox.Show(
									this, 
									ResourceUtils.GetString(
										"REMOTING_ERR_FAILEDTOCONNECT", 
										this.Folder.Component.Computer.IP, 
										strError), 
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
									MessageBoxButtons.OK, 
									MessageBoxIcon.Error);
								return false;
							}
						}

						// get from system settings
						strDomain = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_AGENT_REG_OVERRIDE_EMAILDOMAIN", "").Trim();	
						// otherwise from AD
						if (strDomain.Length == 0 && !objMonitor.GetADODomainName(out strDomain, out strError))
						{
							// it failed...
							MessageBox.Show(
								this, 
								ResourceUtils.GetString(
									"PP4_AGENTS_WIZARD_STEP1_VALIDATION_FAILEDTOREADDOMAINNAME", 
									strError), 
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Error);
							// Reached only when SYS_AGENT_REG_OVERRIDE_EMAILDOMAIN is empty after
							// trimming and GetADODomainName also fails; a non-empty override skips
							// that lookup.
							return false;	
						}

						if (this.radioFolder.Checked)
						{
							strAdminPath = "file://./backofficestorage/";
							strAdminPath += DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase,"SYS_AGENT_ADMIN_PREFIX", "admin/");
							strAdminPath += strDomain.ToLower();
							strAdminPath += "/";
							strAdminPath += DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase,"SYS_AGENT_PUBLICFOLDER_TREE_NAME", "public folders");
							strAdminPath += "/";
							strAdminPath += this.txtPubFolder.Text;

							if (!strAdminPath.EndsWith("/"))
								strAdminPath += "/";

							this.ItemDataList.UpdateItem("DISPLAY_PATH", this.txtPubFolder.Text);
							this.ItemDataList.UpdateItem("PATH", strAdminPath);
							this.ItemDataList.UpdateItem("AGENT_TYPE", (int)AGENT_TYPE.EXFOLDER);
						}
						else
						{
							strTreePath = "file://./backofficestorage/";
							strTreePath += DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase,"SYS_AGENT_ADMIN_PREFIX", "admin/");
							strTreePath += strDomain.ToLower();
							strTreePath += "/";
							strTreePath += DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase,"SYS_AGENT_MAILBOX_TREE_NAME", "mbx");
							strTreePath += "/";
							strTreePath += this.txtMailbox.Text;

							if (!strTreePath.EndsWith("/"))
								strTreePath += "/";

							this.ItemDataList.UpdateItem("DISPLAY_PATH", this.txtMailbox.Text);
							this.ItemDataList.UpdateItem("PATH", strTreePath);
							this.ItemDataList.UpdateItem("AGENT_TYPE", (int)AGENT_TYPE.MBX_TKTOURS);
						}
					}
				}
			}
			catch(Exception Exc)
			{
				// Exception Msg
				frmException frmExc = new frmException(Exc, this.Folder.Component);
				frmExc.ShowDialog();
				// Any exception counts as a failed validation, so the wizard stays on this page.
				return false;
			}
			// Also reached in properties mode once the two input checks pass.
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			try 
			{
				// A new step 2 page is created on each call; if its construction throws, the
				// caller gets null after the exception form.
				return new ucStep2();
			}
			catch(Exception Exc)
			{
				// Exception Msg
				frmException frmExc = new frmException(Exc, this.Folder.Component);
				frmExc.ShowDialog();
				return null;
			}
		}

		/// <summary>
		/// Reads the row whose TAG_PK key matches ItemIdentifier and spreads its columns into
		/// ItemDataList entries, including the AGENT_TYPE, PATH and DISPLAY_PATH that Init reads
		/// and the PKID that SavePropertyData seeks with.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			CodeBase.Data4 objTable;
			frmDataError	frmErr;

			CodeBase.Field4 fDesc;
			CodeBase.Field4 fType;
			CodeBase.Field4 fPath;
			CodeBase.Field4 fDispPath;
			CodeBase.Field4 fAddFrom;
			CodeBase.Field4 fFromId;
			CodeBase.Field4 fAddTo;
			CodeBase.Field4 fToId;
			CodeBase.Field4 fBayes;
			CodeBase.Field4 fAutoDel;
			CodeBase.Field4 fCDate;
			CodeBase.Field4 fCUser;
			CodeBase.Field4 fLDate;
			CodeBase.Field4 fLUser;

			CodeBase.Field4 fName;

			try 
			{
				// create data object
				objTable = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_AGENTS");

				// check for db errors
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					// A non-zero errorCode after opening the table is shown in the data error
					// form, and loading fails.
					frmErr = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmErr.ShowDialog();
					frmErr.Dispose();
					return false;
				}

				// create fields
				new CodeBase.Field4(objTable, "AGENT_ID");
				// A Field4 is created for each column named here; only those kept in variables are
				// read below.
				fName = new CodeBase.Field4(objTable, "NAME");
				fDesc = new CodeBase.Field4(objTable, "DESC");
				fType = new CodeBase.Field4(objTable, "TYPE");
				new CodeBase.Field4(objTable, "ENABLE");
				fPath = new CodeBase.Field4(objTable, "PATH");
				fDispPath = new CodeBase.Field4(objTable, "DISP_PATH");
				fAddFrom = new CodeBase.Field4(objTable, "ADD_SENDER");
				fFromId = new CodeBase.Field4(objTable, "SENDER_ID");
				fAddTo = new CodeBase.Field4(objTable, "ADD_RECIP");
				fToId = new CodeBase.Field4(objTable, "RECIP_ID");
				fBayes = new CodeBase.Field4(objTable, "BAYESIAN");
				fAutoDel = new CodeBase.Field4(objTable, "AUTO_DEL");
				new CodeBase.Field4(objTable, "ARCHIVE");
				new CodeBase.Field4(objTable, "ARCHIVE_ID");
				new CodeBase.Field4(objTable, "FOLDER_ID");
				fCDate = new CodeBase.Field4(objTable, "C_DATE");
				fCUser = new CodeBase.Field4(objTable, "C_USER");
				fLDate = new CodeBase.Field4(objTable, "LM_DATE");
				fLUser = new CodeBase.Field4(objTable, "LM_USER");

				// setup index for search
				objTable.select("TAG_PK");

				// search... 
				if (objTable.seek((double) System.Convert.ToInt32(ItemIdentifier)) == 0)
				{
					// seek returned 0 for the key. ItemIdentifier must parse as an Int32;
					// otherwise Convert throws and the catch shows the exception form.
					this.ItemDataList.UpdateItem("AGENT_TYPE", fType.getInt());
					this.ItemDataList.UpdateItem("PATH", fPath.str());
					this.ItemDataList.UpdateItem("DISPLAY_PATH", fDispPath.str());
					// Flag columns count as true only when they hold exactly 1.
					this.ItemDataList.UpdateItem("ADD_FROM", (fAddFrom.getInt() == 1));
					this.ItemDataList.UpdateItem("FROM_ID", fFromId.getInt());
					this.ItemDataList.UpdateItem("ADD_TO", (fAddTo.getInt() == 1));
					this.ItemDataList.UpdateItem("TO_ID", fToId.getInt());
					// BAYESIAN packs two values: 0 means off, and n greater than 0 means on with
					// database index n minus 1. For example 3 gives ADD_BAYESIAN true and
					// BAYESIAN_DB 2, while 0 gives false and -1.
					this.ItemDataList.UpdateItem("ADD_BAYESIAN", (fBayes.getInt() > 0));
					this.ItemDataList.UpdateItem("BAYESIAN_DB", (fBayes.getInt() - 1));
					this.ItemDataList.UpdateItem("AUTO_DEL", (fAutoDel.getInt() == 1));

	
					// base properties - prepare
					this.ItemDataList.UpdateItem("PKID", ItemIdentifier);
					// PKID, stored just above, keeps the key string so that SavePropertyData can
					// seek the same row; these base fields are copied as raw strings, dates
					// included.
					this.ItemDataList.UpdateItem("NAME", fName.str());
					this.ItemDataList.UpdateItem("DESC", fDesc.str());
					this.ItemDataList.UpdateItem("C_DATE", fCDate.str());
					this.ItemDataList.UpdateItem("C_USER", fCUser.str());
					this.ItemDataList.UpdateItem("LM_DATE", fLDate.str());
					this.ItemDataList.UpdateItem("LM_USER", fLUser.str());
				}
				else
				{
					MessageBox.Show(this, 
						ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read agent entry"),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return false;
				}

				// close data object
				objTable.close();
			}
			catch(Exception Exc)
			{
				// Exception Msg
				frmException frmExc = new frmException(Exc, this.Folder.Component);
				frmExc.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Writes only the description, the sender and recipient options, the Bayesian setting,
		/// auto delete and the last-modified stamp to the row keyed by PKID. Name, type, path and
		/// the creation fields are left as they are.
		/// </summary>
		public override bool SavePropertyData()
		{
			CodeBase.Data4 objTable;
			frmDataError	frmErr;

			CodeBase.Field4 fDesc;
			CodeBase.Field4 fAddFrom;
			CodeBase.Field4 fFromId;
			CodeBase.Field4 fAddTo;
			CodeBase.Field4 fToId;
			CodeBase.Field4 fBayes;
			CodeBase.Field4 fAutoDel;

			CodeBase.Field4 fLDate;
			CodeBase.Field4 fLUser;

			try 
			{
				// create data object
				objTable = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_AGENTS");

				// check for db errors
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmErr = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmErr.ShowDialog();
					frmErr.Dispose();
					return false;
				}

				// create fields
				new CodeBase.Field4(objTable, "AGENT_ID");
				new CodeBase.Field4(objTable, "NAME");
				fDesc = new CodeBase.Field4(objTable, "DESC");
				new CodeBase.Field4(objTable, "TYPE");
				new CodeBase.Field4(objTable, "ENABLE");
				fAddFrom = new CodeBase.Field4(objTable, "ADD_SENDER");
				fFromId = new CodeBase.Field4(objTable, "SENDER_ID");
				fAddTo = new CodeBase.Field4(objTable, "ADD_RECIP");
				fToId = new CodeBase.Field4(objTable, "RECIP_ID");
				fBayes = new CodeBase.Field4(objTable, "BAYESIAN");
				fAutoDel = new CodeBase.Field4(objTable, "AUTO_DEL");
				new CodeBase.Field4(objTable, "ARCHIVE");
				new CodeBase.Field4(objTable, "ARCHIVE_ID");
				new CodeBase.Field4(objTable, "FOLDER_ID");
				new CodeBase.Field4(objTable, "C_DATE");
				new CodeBase.Field4(objTable, "C_USER");
				fLDate = new CodeBase.Field4(objTable, "LM_DATE");
				fLUser = new CodeBase.Field4(objTable, "LM_USER");

				// setup index for search
				objTable.select("TAG_PK");

				// search... 
				if (objTable.seek((double) this.ItemDataList.GetItemValueInt("PKID", 0)) == 0)
				{
					// lock record
					objTable.lockAll();

					// assign values
					fDesc.assignUnicode(this.ItemDataList.GetItemValueStr("DESC", ""));
					// Each on/off option is written as 1 or 0.
					fAddFrom.assignInt(this.ItemDataList.GetItemValueBool("ADD_FROM", false) ? 1 : 0);
					// The id is kept only while its option is on; with ADD_FROM false, SENDER_ID
					// is written as 0.
					fFromId.assignInt(this.ItemDataList.GetItemValueBool("ADD_FROM", false) ? this.ItemDataList.GetItemValueInt("FROM_ID", 0) : 0);	
					fAddTo.assignInt(this.ItemDataList.GetItemValueBool("ADD_TO", false) ? 1 : 0);
					fToId.assignInt(this.ItemDataList.GetItemValueBool("ADD_TO", false) ? this.ItemDataList.GetItemValueInt("TO_ID", 0) : 0);	
					// Inverse of the packing in LoadPropertyData: ADD_BAYESIAN true with
					// BAYESIAN_DB 2 stores 3, and ADD_BAYESIAN false stores 0.
					fBayes.assignInt(this.ItemDataList.GetItemValueBool("ADD_BAYESIAN", false) ? this.ItemDataList.GetItemValueInt("BAYESIAN_DB", 0) + 1 : 0);
					fAutoDel.assignInt(this.ItemDataList.GetItemValueBool("AUTO_DEL", false) ? 1 : 0);

					// The last-modified date is the local time as a 14-digit yyyyMMddHHmmss string
					// followed by a null character.
					fLDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					// The last-modified user is the Username of the computer's User object.
					fLUser.assignUnicode(this.Folder.Component.Computer.User.Username);

					// unlock record
					objTable.unlock();
				}
				else
				{
					MessageBox.Show(this, 
						ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write agent entry"),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return false;
				}

				// close data object
				objTable.close();
			}
			catch(Exception Exc)
			{
				// Exception Msg
				frmException frmExc = new frmException(Exc, this.Folder.Component);
				frmExc.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Browse handler for the public folder button. It asks a monitoring object for the server
		/// name, closes any remote channel right away, and shows the login form. It then lists
		/// folders with those credentials and, if both dialogs end with OK, stores the credentials
		/// and the chosen folder.
		/// </summary>
		private void btnPath_Click(object sender, System.EventArgs e)
		{
			frmMailBoxLoginEx frmMailBoxLogin;
			frmBrowseForPublicFolderWebDav frmFolders;
			ProgressFormEx frmProgress;
			string strError = "";
			Monitoring objMonitor = null;
			IChannel objRemChannel = null;

			// init. form
			frmMailBoxLogin = new frmMailBoxLoginEx(
				DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_SHOW_SERVER", 1) == 1, 
				false);

			// get local or remote monitoring object
			if (this.Folder.Component.Computer.IsLocal)
			{
				// The monitoring object is used here only to prefill the server name in the login
				// form.
				objMonitor = new Monitoring();
			}
			else
			{
				if (!RemotingUtils.GetRemoteMonitorObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out objMonitor, out objRemChannel, out strError))
				{
					// it failed...
					MessageBox.Show(
						this, 
						ResourceUtils.GetString(
							"REMOTING_ERR_FAILEDTOCONNECT", 
							this.Folder.Component.Computer.IP, 
							strError), 
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);
					return;
				}
			}
			// The server field starts with the monitored machine's fully qualified name, and the
			// form authentication option is hidden.
			frmMailBoxLogin.Server = objMonitor.GetFullyQualifiedComputerName();
			frmMailBoxLogin.ShowUseFormAuth = false;

			// destroy
			if (objRemChannel != null)
				RemotingUtils.CloseMonitoringObject(objRemChannel, out strError);

			// get login data
			if (frmMailBoxLogin.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				// init. form browse
				frmFolders = new frmBrowseForPublicFolderWebDav(this.Folder.Component.Computer, "", "");

				// show progress form
				frmProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
				// The progress form stays open while FillList runs and is closed on both outcomes
				// before any other dialog appears. The folder browse passes an empty mailbox and
				// true, while btnMailbox_Click passes the login mailbox and false.
				if (frmFolders.FillList(
					frmMailBoxLogin.Server,
					frmMailBoxLogin.UserDomain,
					frmMailBoxLogin.UserName,
					frmMailBoxLogin.Password,
					"",
					true,
					frmMailBoxLogin.UseSSL,
					frmMailBoxLogin.UseNTLM,
					out strError))
				{
					// dispose progress form
					frmProgress.CloseIt();

					// show form
					if (frmFolders.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						// get login data
						this.ItemDataList.UpdateItem("CRED_SERVER", frmMailBoxLogin.Server);
						// The CRED_* entries are written only when both dialogs end with OK;
						// cancelling either one leaves ItemDataList and the text box unchanged.
						this.ItemDataList.UpdateItem("CRED_MAILBOX", frmMailBoxLogin.Mailbox);
						this.ItemDataList.UpdateItem("CRED_USER", frmMailBoxLogin.UserName);
						this.ItemDataList.UpdateItem("CRED_DOMAIN", frmMailBoxLogin.UserDomain);
						this.ItemDataList.UpdateItem("CRED_PASSWORD", frmMailBoxLogin.Password);
						this.ItemDataList.UpdateItem("CRED_NTLM", frmMailBoxLogin.UseNTLM);
						this.ItemDataList.UpdateItem("CRED_SSL", frmMailBoxLogin.UseSSL);

					    // Tag and Text are set together so that ValidateData gets both the stored
					    // path and the display path.
					    this.txtPubFolder.Tag = frmFolders.Path;
						this.txtPubFolder.Text = frmFolders.DisplayPath;
					}
				}
				else
				{
					// dispose progress form
					frmProgress.CloseIt();

					MessageBox.Show(
						this, 
						ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_ERR_READLIST", strError), 
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Mailbox counterpart of btnPath_Click. It acts only when SYS_AGENT_REGISTER_USE_WEBDAV is
		/// 1, its default; otherwise the click has no effect.
		/// </summary>
		private void btnMailbox_Click(object sender, System.EventArgs e)
		{
			if (DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_REGISTER_USE_WEBDAV", 1) == 1)
			{
				frmMailBoxLoginEx frmMailBoxLogin;
				frmBrowseForPublicFolderWebDav frmMailbox;
				ProgressFormEx frmProgress;
				string strError = "";
				Monitoring objMonitor = null;
				IChannel objRemChannel = null;

				// init. form
				frmMailBoxLogin = new frmMailBoxLoginEx(
					DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AGENT_SHOW_SERVER", 1) == 1, 
					true);

				// get local or remote monitoring object
				if (this.Folder.Component.Computer.IsLocal)
				{
					objMonitor = new Monitoring();
				}
				else
				{
					if (!RemotingUtils.GetRemoteMonitorObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out objMonitor, out objRemChannel, out strError))
					{
						// it failed...
						MessageBox.Show(
							this, 
							ResourceUtils.GetString(
								"REMOTING_ERR_FAILEDTOCONNECT", 
								this.Folder.Component.Computer.IP, 
								strError), 
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
						return;
					}
				}
				frmMailBoxLogin.Server = objMonitor.GetFullyQualifiedComputerName();
				frmMailBoxLogin.ShowUseFormAuth = false;

				// destroy
				if (objRemChannel != null)
					RemotingUtils.CloseMonitoringObject(objRemChannel, out strError);

				// get login data
				if (frmMailBoxLogin.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					// init. form browse
					frmMailbox = new frmBrowseForPublicFolderWebDav(this.Folder.Component.Computer, "", "");

					// show progress form
					frmProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
					// Unlike the folder browse, this passes the mailbox entered at login and
					// false.
					if (frmMailbox.FillList(
						frmMailBoxLogin.Server,
						frmMailBoxLogin.UserDomain,
						frmMailBoxLogin.UserName,
						frmMailBoxLogin.Password,
						frmMailBoxLogin.Mailbox,
						false,
						frmMailBoxLogin.UseSSL,
						frmMailBoxLogin.UseNTLM,
						out strError))
					{
						// dispose progress form
						frmProgress.CloseIt();

						// show form
						if (frmMailbox.ShowDialog(this.FindForm()) == DialogResult.OK)
						{
							// get login data
							this.ItemDataList.UpdateItem("CRED_SERVER", frmMailBoxLogin.Server);
							this.ItemDataList.UpdateItem("CRED_MAILBOX", frmMailBoxLogin.Mailbox);
							this.ItemDataList.UpdateItem("CRED_USER", frmMailBoxLogin.UserName);
							this.ItemDataList.UpdateItem("CRED_DOMAIN", frmMailBoxLogin.UserDomain);
							this.ItemDataList.UpdateItem("CRED_PASSWORD", frmMailBoxLogin.Password);
							this.ItemDataList.UpdateItem("CRED_NTLM", frmMailBoxLogin.UseNTLM);
							this.ItemDataList.UpdateItem("CRED_SSL", frmMailBoxLogin.UseSSL);

							// The mailbox path from the browse form goes into Tag, where
							// ValidateData reads it as PATH.
							this.txtMailbox.Tag = frmMailbox.Path;
							this.txtMailbox.Text = frmMailbox.DisplayPath;
						}
					}
					else
					{
						// dispose progress form
						frmProgress.CloseIt();

						MessageBox.Show(
							this, 
							ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_ERR_READLIST", strError), 
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Shared handler for both radios, wired in InitializeComponent. A panel is enabled only
		/// when its radio is both checked and enabled, so once the radios are disabled this handler
		/// cannot re-enable a panel.
		/// </summary>
		private void radioFolder_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelFolder.Enabled = this.radioFolder.Enabled && this.radioFolder.Checked;
			this.panelMailbox.Enabled = this.radioMailbox.Enabled && this.radioMailbox.Checked;
		}

		#region Component Designer generated code
		/// <summary>
		/// The text areas are read-only, so a location enters only through the browse buttons or
		/// Init. picCaption is hidden and serves only as the image source for Init. The four
		/// top-docked controls are added in reverse order, which stacks them from the top as
		/// radioFolder, panelFolder, radioMailbox, panelMailbox.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.radioFolder = new System.Windows.Forms.RadioButton();
			this.radioMailbox = new System.Windows.Forms.RadioButton();
			this.panelFolder = new System.Windows.Forms.Panel();
			this.txtPubFolder = new Xceed.Editors.WinTextBox();
			this.btnPubFolder = new Xceed.Editors.WinButton();
			this.lblFolder = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panelMailbox = new System.Windows.Forms.Panel();
			this.txtMailbox = new Xceed.Editors.WinTextBox();
			this.btnMailbox = new Xceed.Editors.WinButton();
			this.lblMailbox = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelFolder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPubFolder)).BeginInit();
			this.txtPubFolder.SuspendLayout();
			this.panelMailbox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMailbox)).BeginInit();
			this.txtMailbox.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioFolder
			// 
			this.radioFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioFolder.Location = new System.Drawing.Point(0, 0);
			this.radioFolder.Name = "radioFolder";
			this.radioFolder.Size = new System.Drawing.Size(376, 20);
			this.radioFolder.TabIndex = 11;
			this.radioFolder.Text = "public folder";
			this.radioFolder.CheckedChanged += new System.EventHandler(this.radioFolder_CheckedChanged);
			// 
			// radioMailbox
			// 
			this.radioMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioMailbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioMailbox.Location = new System.Drawing.Point(0, 56);
			this.radioMailbox.Name = "radioMailbox";
			this.radioMailbox.Size = new System.Drawing.Size(376, 20);
			this.radioMailbox.TabIndex = 12;
			this.radioMailbox.Text = "mailbox";
			this.radioMailbox.CheckedChanged += new System.EventHandler(this.radioFolder_CheckedChanged);
			// 
			// panelFolder
			// 
			this.panelFolder.Controls.Add(this.txtPubFolder);
			this.panelFolder.Controls.Add(this.lblFolder);
			this.panelFolder.Controls.Add(this.panel4);
			this.panelFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFolder.Location = new System.Drawing.Point(0, 20);
			this.panelFolder.Name = "panelFolder";
			this.panelFolder.Size = new System.Drawing.Size(376, 36);
			this.panelFolder.TabIndex = 15;
			// 
			// txtPubFolder
			// 
			this.txtPubFolder.Controls.Add(this.txtPubFolder.TextBoxArea);
			this.txtPubFolder.Controls.Add(this.btnPubFolder);
			this.txtPubFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPubFolder.DropDownButton = null;
			this.txtPubFolder.Location = new System.Drawing.Point(12, 15);
			this.txtPubFolder.Name = "txtPubFolder";
			this.txtPubFolder.Size = new System.Drawing.Size(364, 20);
			this.txtPubFolder.TabIndex = 82;
			// 
			// txtPubFolder.TextBoxArea
			// 
			this.txtPubFolder.TextBoxArea.Name = "";
			this.txtPubFolder.TextBoxArea.ReadOnly = true;
			this.txtPubFolder.TextBoxArea.TabIndex = 0;
			this.txtPubFolder.TextBoxArea.TabStop = false;
			this.txtPubFolder.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnPubFolder
			// 
			this.btnPubFolder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPubFolder.Location = new System.Drawing.Point(338, 0);
			this.btnPubFolder.Name = "btnPubFolder";
			this.btnPubFolder.Size = new System.Drawing.Size(24, 18);
			this.btnPubFolder.TabIndex = 1;
			this.btnPubFolder.Text = "...";
			this.btnPubFolder.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// lblFolder
			// 
			this.lblFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFolder.Location = new System.Drawing.Point(12, 0);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(364, 15);
			this.lblFolder.TabIndex = 11;
			this.lblFolder.Text = "lblFolder";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(12, 36);
			this.panel4.TabIndex = 10;
			// 
			// panelMailbox
			// 
			this.panelMailbox.Controls.Add(this.txtMailbox);
			this.panelMailbox.Controls.Add(this.lblMailbox);
			this.panelMailbox.Controls.Add(this.panel6);
			this.panelMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMailbox.Location = new System.Drawing.Point(0, 76);
			this.panelMailbox.Name = "panelMailbox";
			this.panelMailbox.Size = new System.Drawing.Size(376, 40);
			this.panelMailbox.TabIndex = 16;
			// 
			// txtMailbox
			// 
			this.txtMailbox.Controls.Add(this.txtMailbox.TextBoxArea);
			this.txtMailbox.Controls.Add(this.btnMailbox);
			this.txtMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtMailbox.DropDownButton = null;
			this.txtMailbox.Location = new System.Drawing.Point(12, 15);
			this.txtMailbox.Name = "txtMailbox";
			this.txtMailbox.Size = new System.Drawing.Size(364, 20);
			this.txtMailbox.TabIndex = 83;
			// 
			// txtMailbox.TextBoxArea
			// 
			this.txtMailbox.TextBoxArea.Name = "";
			this.txtMailbox.TextBoxArea.ReadOnly = true;
			this.txtMailbox.TextBoxArea.TabIndex = 0;
			this.txtMailbox.TextBoxArea.TabStop = false;
			this.txtMailbox.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnMailbox
			// 
			this.btnMailbox.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnMailbox.Location = new System.Drawing.Point(338, 0);
			this.btnMailbox.Name = "btnMailbox";
			this.btnMailbox.Size = new System.Drawing.Size(24, 18);
			this.btnMailbox.TabIndex = 1;
			this.btnMailbox.Text = "...";
			this.btnMailbox.Click += new System.EventHandler(this.btnMailbox_Click);
			// 
			// lblMailbox
			// 
			this.lblMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMailbox.Location = new System.Drawing.Point(12, 0);
			this.lblMailbox.Name = "lblMailbox";
			this.lblMailbox.Size = new System.Drawing.Size(364, 15);
			this.lblMailbox.TabIndex = 11;
			this.lblMailbox.Text = "lblMailbox";
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(12, 40);
			this.panel6.TabIndex = 10;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(16, 128);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 17;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep1
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelMailbox);
			this.Controls.Add(this.radioMailbox);
			this.Controls.Add(this.panelFolder);
			this.Controls.Add(this.radioFolder);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(376, 168);
			this.panelFolder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtPubFolder)).EndInit();
			this.txtPubFolder.ResumeLayout(false);
			this.panelMailbox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtMailbox)).EndInit();
			this.txtMailbox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
