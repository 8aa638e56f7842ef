/*
 * Implements the first page of a two-step wizard that edits one POP3 mailbox entry: server, port,
 * credentials, forwarding address, optional tag template, polling interval and leave-copy flag.
 * LoadPropertyData reads one PP4_POP3 row, found by its key, into the shared ItemDataList. Init
 * copies ItemDataList into the controls, and ValidateData copies the controls back before checking
 * them. SavePropertyData writes ItemDataList into the same row, found by the PKID entry that
 * LoadPropertyData stored. Init shows whatever ItemDataList holds at that moment, so loaded values
 * appear only if LoadPropertyData ran first. The Test button checks the credentials through a
 * Monitoring object, which is created locally or obtained over remoting.
 */
#region Using directives

using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using CodeBase;
using Xceed.SmartUI;
using Xceed.Grid;

using Xceed.Editors;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep1 : BaseUCWizard
    {
		/// <summary>
		/// Kept hidden; Init hands its image to the wizard as both the wizard image and the
		/// properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinTextBox txtServer;
		/// <summary>
		/// Placed inside txtServer and docked to its right, so the host and port share one row.
		/// </summary>
		private Xceed.Editors.WinNumericTextBox txtPort;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lblPassword;
		private Xceed.Editors.WinTextBox txtUsername;
		private Xceed.Editors.WinTextBox txtPassword;
		private System.Windows.Forms.Panel panel23;
		private System.Windows.Forms.Panel panel24;
		private Xceed.Editors.WinButton btnTest;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinPanel winPanel3;
		private System.Windows.Forms.Label lblForward;
		private Xceed.Editors.WinTextBox txtTo;
		private Xceed.Editors.WinButton btnTo;
		private Xceed.Editors.WinCheckBox chkHeadDest;
		private System.Windows.Forms.Panel panel1;

		private Xceed.Editors.WinCheckBox chkTag;
		private Xceed.Editors.WinPanel winPanel4;
		private Xceed.Editors.WinPanel winPanel5;
		/// <summary>
		/// Read-only; its Tag holds the chosen template ID, and ValidateData and btnTag_Click read
		/// it from there.
		/// </summary>
		private Xceed.Editors.WinTextBox txtTemplate;
		private Xceed.Editors.WinButton btnTemplate;
		private System.Windows.Forms.Panel panel3;
		private Xceed.Editors.WinPanel winPanel6;
		private Xceed.Editors.WinNumericTextBox txtMin;
		private System.Windows.Forms.Panel panel5;
		private Xceed.Editors.WinCheckBox chkLeave;
		private Xceed.Editors.WinPanel winPanel7;
		private System.Windows.Forms.Label lblMinutes;
		private System.Windows.Forms.Label lblInterval;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

    #region Construction/Destruction

        /// <summary>
        /// Any exception during setup is shown in a frmException dialog instead of being thrown, so
        /// the control is still created, perhaps only partly set up.
        /// </summary>
        public ucStep1()
		{
			try
			{
				// Required designer variable.
				InitializeComponent();
	
				// Apply fonts to form/controls
				ResourceUtils.UpdateFont(this);
	
				// Load Size
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);		
	
				// Apply resources to controls
				lblServer.Text = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_LBLHOST");		
				// btnTest.Text is set again further down from a different resource key, and that
				// later value is the one that shows.
				btnTest.Text = ResourceUtils.GetString("BTN_TEST");		
				lblUser.Text = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_LBLUSERNAME");		
				lblPassword.Text = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_LBLPASSWORD");		
				chkTag.Text= ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_CHKADDTAG");		
				lblForward.Text= ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_LBLDESTINATION");		
				chkHeadDest.Text = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_CHKHEADDEST");		
				lblInterval.Text = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_LBLSCHEDULE");		
				lblMinutes.Text = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_LBLMINUTES");		
				chkLeave.Text = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_CHKLEAVECOPY");		
				btnTest.Text = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_BTNTEST");		

				// ensure correc width
				ResourceUtils.EnsureControlWidth(lblInterval);
			}
			catch(Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc);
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
					// The control size is saved before the child components are disposed, so the
					// next constructor call can restore it through LoadControlSize.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
	
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}
		}

    #endregion Construction/Destruction
	
    #region IUCWizard Interface Implementation

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage,
			out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Step 1 of 2, with Back disabled because no step comes before this one.
			StepIndex			= 1;
			StepCount			= 2;
			Title				= ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_TITLE");
			TitleDesc			= ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_TITLEDESC");
			InformationText		= "";
			WizardImage			= picCaption.Image;
			PropertiesImage		= picCaption.Image;
			EnableBack			= false;
			EnableNext			= true;

			try
			{
				txtServer.Text					= ItemDataList.GetItemValueStr("HOST", "");
				// A missing PORT entry shows 110, the same value the designer sets on the control.
				txtPort.Value					= ItemDataList.GetItemValueInt("PORT", 110);
				txtUsername.Text				= ItemDataList.GetItemValueStr("USER", "");
				txtPassword.Text				= ItemDataList.GetItemValueStr("PASSWORD", "");
				txtTo.Text						= ItemDataList.GetItemValueStr("DESTINATION", "");
				chkHeadDest.Checked				= ItemDataList.GetItemValueBool("HEAD_DEST", false);
				chkTag.Checked					= ItemDataList.GetItemValueBool("ADD_TAG", false);

				// Setting chkTag.Checked above fires chkTag_CheckedChanged whenever the value
				// changes, which enables the template box. The template name is looked up only
				// when tagging is on. For a TAG_ID of 5, the filter is "TMPL_ID=5", and the NAME
				// column of that PP4_TEMPLATES row is shown.
				if(chkTag.Checked)
				{
					txtTemplate.Tag				= ItemDataList.GetItemValueInt("TAG_ID", 0);
					txtTemplate.Text			= DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + txtTemplate.Tag.ToString(), "NAME");
				}

				// A missing interval shows 60 minutes, matching the designer default.
				txtMin.Value					= ItemDataList.GetItemValueInt("SCHEDULE_INTERVAL", 60);
				chkLeave.Checked				= ItemDataList.GetItemValueBool("LEAVE_COPY", false);
			}
			catch(Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}
		}


		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// All values are written to ItemDataList before any check runs, so the user's
				// edits are kept there even when validation then returns false.
				base.ItemDataList.UpdateItem("HOST", txtServer.Text, null);
				base.ItemDataList.UpdateItem("PORT", txtPort.Value, null);
				base.ItemDataList.UpdateItem("USER", txtUsername.Text, null);
				base.ItemDataList.UpdateItem("PASSWORD", txtPassword.Text, null);
				base.ItemDataList.UpdateItem("DESTINATION", txtTo.Text, null);
				base.ItemDataList.UpdateItem("HEAD_DEST", chkHeadDest.Checked);
				base.ItemDataList.UpdateItem("ADD_TAG", chkTag.Checked, null);
				base.ItemDataList.UpdateItem("TAG_ID", txtTemplate.Tag, null);
				// This step always turns scheduling on; no control on the page can clear it.
				base.ItemDataList.UpdateItem("USE_SCHEDULE", true, null);
				base.ItemDataList.UpdateItem("SCHEDULE_INTERVAL", txtMin.Value, null);
				base.ItemDataList.UpdateItem("LEAVE_COPY", chkLeave.Checked, null);

				// Validate data

				if(txtServer.Text.Length == 0) 
				{
					// Each check returns false only when ShowMessages is true. With it false, the
					// check shows nothing and the method goes on to the next check.
					if(ShowMessages)
					{
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_VALIDATION_NOHOSTSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}		

				if(txtUsername.Text.Length == 0) 
				{
					if(ShowMessages)
					{
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_VALIDATION_NOUSERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}		

				if(txtPassword.Text.Length == 0) 
				{
					if(ShowMessages)
					{
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_VALIDATION_NOPASSWORDSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}		

				if(this.txtTo.Text.Length == 0) 
				{
					if(ShowMessages)
					{
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_VALIDATION_NODESTINATIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}		

				// The interval is compared as an int, and only exactly 0 is refused here.
				// txtMin_Validating already limits typed values to 1 through 9999.
				if(Convert.ToInt32(txtMin.Value) == 0) 
				{
					if(ShowMessages)
					{
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_VALIDATION_INVALIDINTERVALSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}		

				// Tag stays null until a template is chosen in btnTag_Click or loaded in Init,
				// where a missing TAG_ID loads as 0, so a template never chosen reads as 0 here.
				if(chkTag.Checked == true && Convert.ToInt32(txtTemplate.Tag) == 0) 
				{
					if(ShowMessages)
					{
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_VALIDATION_NOTAGSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}		

				// The address check only looks for an '@': "ops@host" passes, while "ops" shows a
				// Yes/No/Cancel prompt that includes the typed text. Only Yes keeps the address,
				// and both No and Cancel return false.
				if(txtTo.Text.IndexOf("@") == -1) 
				{
					if(ShowMessages)
					{
						// Ask user if he really want to accept the invalid address
						if(MessageBox.Show(base.FindForm(), 
							ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_VALIDATION_INVALIDDESTINATIONSPECIFIED", this.txtTo.Text), 
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
						{
							return false;
						}
					}
				}
			}
			catch(Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}

			// Also reached after an exception has been shown, so a failure inside the try still
			// counts as valid.
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Each call builds a new ucStep2. If construction throws, the error is shown and
				// null is returned.
				return new ucStep2();
			}
			catch(Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}

			return null;
		}

		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				ProgressFormEx progFrm		= new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				// Select table from which to load data
				Data4 data					= new Data4(base.Folder.Component.Computer.Codebase, "PP4_POP3");
				// The Codebase error code is checked right after the table is opened. Any nonzero
				// value shows frmDataError and returns false without reading anything.
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					progFrm.CloseIt();
					frmDataError frmDataErr = new frmDataError(Folder.Component.Computer.Codebase);
					frmDataErr.ShowDialog();	
					frmDataErr.Dispose();
					return false;
				}

				// Select fields from which to load data
				Field4 fPOP3ID				= new Field4(data, "POP3_ID");
				Field4 fName				= new Field4(data, "NAME");
				Field4 fDesc				= new Field4(data, "DESC");
				Field4 fType				= new Field4(data, "TYPE");
				Field4 fEnable				= new Field4(data, "ENABLE");
				Field4 fHost				= new Field4(data, "HOST");
				Field4 fPort				= new Field4(data, "PORT");
				Field4 fUser				= new Field4(data, "USER");
				Field4 fPass				= new Field4(data, "PASS");
				Field4 fDest				= new Field4(data, "DEST");
				Field4 fHeadDest			= new Field4(data, "HEAD_DST");
				Field4 fAddTag				= new Field4(data, "ADD_TAG");
				Field4 fTagID				= new Field4(data, "TAG_ID");
				Field4 fUseSchedule			= new Field4(data, "SCHEDULE");
				Field4 fSchInt				= new Field4(data, "SCH_INT");
				Field4 fLeaveCopy			= new Field4(data, "LEAVE");
				Field4 fLastPoll			= new Field4(data, "LAST_POLL");
				Field4 fLastPollResult		= new Field4(data, "LAST_RES");
				Field4 fLastMessages		= new Field4(data, "LAST_MSG");
				Field4 fTotalMessages		= new Field4(data, "TOT_MSG");
				Field4 fFolderID			= new Field4(data, "FOLDER_ID");
				Field4 fCreationDate		= new Field4(data, "C_DATE");
				Field4 fCreationUser		= new Field4(data, "C_USER");
				Field4 fLastModificationDate= new Field4(data, "LM_DATE");
				Field4 fLastModificationUser= new Field4(data, "LM_USER");
				
				// Select index on which to search
				Tag4 tPOP3ID				= new Tag4(data, "TAG_PK");
				
				// Activate index on table: needed to seek!
				data.select(tPOP3ID);
				
				// Check if requested item exists
				if(data.seek((double)(Convert.ToInt32(ItemIdentifier))) == 0)
				{
					// Add all data of existing item to a property list

					ItemDataList.UpdateItem("DESC", fDesc.str(), null);
					// Reached only when the seek finds the key: ItemIdentifier "42" becomes 42.0
					// for the index search. When no row matches, the whole block is skipped and
					// only PKID is added to ItemDataList.
					ItemDataList.UpdateItem("HOST", fHost.str(), null);
					ItemDataList.UpdateItem("PORT", fPort.getInt(), null);
					
					// For TYPE 1 or 8, the stored user name and password are decrypted. For other
					// types, they are taken as stored. SavePropertyData always writes TYPE 1 with
					// encrypted values, so a row saved by this page reads back decrypted.
					if(fType.getInt() == 1 || fType.getInt() == 8)
					{
						ItemDataList.UpdateItem("USER", Security.DecryptString(fUser.str()), null);
						ItemDataList.UpdateItem("PASSWORD", Security.DecryptString(fPass.str()), null);
					}
					else
					{
						ItemDataList.UpdateItem("USER", fUser.str(), null);
						ItemDataList.UpdateItem("PASSWORD", fPass.str(), null);
					}

					ItemDataList.UpdateItem("DESTINATION", fDest.str(), null);
					// The integer columns store flags as 1 for true; any other stored value reads
					// as false.
					ItemDataList.UpdateItem("HEAD_DEST", fHeadDest.getInt()==1);
					ItemDataList.UpdateItem("ADD_TAG", fAddTag.getInt()==1, null);

					// TAG_ID is copied only when tagging is on. Otherwise the ItemDataList entry
					// keeps any earlier value or stays missing, and Init's default of 0 applies.
					if(fAddTag.getInt() == 1)
						ItemDataList.UpdateItem("TAG_ID", fTagID.getInt(), null);

					ItemDataList.UpdateItem("USE_SCHEDULE", fUseSchedule.getInt()==1, null);
					ItemDataList.UpdateItem("SCHEDULE_INTERVAL", fSchInt.getInt(), null);
					ItemDataList.UpdateItem("LEAVE_COPY", fLeaveCopy.getInt()==1, null);
					ItemDataList.UpdateItem("ENABLE", fEnable.getInt()==1, null);
					// Creation and last-change stamps are copied as raw strings, so the dialog can
					// show them; this page does not change the creation values.
					ItemDataList.UpdateItem("C_DATE", fCreationDate.str());
					ItemDataList.UpdateItem("C_USER", fCreationUser.str());
					ItemDataList.UpdateItem("LM_DATE", fLastModificationDate.str());
					ItemDataList.UpdateItem("LM_USER", fLastModificationUser.str());
				}

				// Add item identifier, just in case we need this when saving
				ItemDataList.UpdateItem("PKID", ItemIdentifier, null);

				// Close table to release memory
				data.close();
				progFrm.CloseIt();
			}
			catch(Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}

			// Returns true even after a caught exception; false comes only from a failure to open
			// the table.
			return true;
		}

		public override bool SavePropertyData()
		{
			// Declared outside the try so the block after the catch can still reach a table that
			// was opened before an exception.
			Data4 data = null;
			try
			{
				ProgressFormEx progFrm		= new ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				// Select table in which to save data
				data						= new Data4(base.Folder.Component.Computer.Codebase, "PP4_POP3");
				// Same open check as in LoadPropertyData: on error, nothing is written and false
				// is returned.
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					progFrm.CloseIt();
					frmDataError frmDataErr = new frmDataError(Folder.Component.Computer.Codebase);
					frmDataErr.ShowDialog();	
					frmDataErr.Dispose();
					return false;
				}

				// Select fields in which to save data
				Field4 fPOP3ID				= new Field4(data, "POP3_ID");
				Field4 fName				= new Field4(data, "NAME");
				Field4 fDesc				= new Field4(data, "DESC");
				Field4 fType				= new Field4(data, "TYPE");
				Field4 fEnable				= new Field4(data, "ENABLE");
				Field4 fHost				= new Field4(data, "HOST");
				Field4 fPort				= new Field4(data, "PORT");
				Field4 fUser				= new Field4(data, "USER");
				Field4 fPass				= new Field4(data, "PASS");
				Field4 fDest				= new Field4(data, "DEST");
				Field4 fHeadDest			= new Field4(data, "HEAD_DST");
				Field4 fAddTag				= new Field4(data, "ADD_TAG");
				Field4 fTagID				= new Field4(data, "TAG_ID");
				Field4 fUseSchedule			= new Field4(data, "SCHEDULE");
				Field4 fSchInt				= new Field4(data, "SCH_INT");
				Field4 fLeaveCopy			= new Field4(data, "LEAVE");
				Field4 fLastPoll			= new Field4(data, "LAST_POLL");
				Field4 fLastPollResult		= new Field4(data, "LAST_RES");
				Field4 fLastMessages		= new Field4(data, "LAST_MSG");
				Field4 fTotalMessages		= new Field4(data, "TOT_MSG");
				Field4 fFolderID			= new Field4(data, "FOLDER_ID");
				Field4 fCreationDate		= new Field4(data, "C_DATE");
				Field4 fCreationUser		= new Field4(data, "C_USER");
				Field4 fLastModificationDate= new Field4(data, "LM_DATE");
				Field4 fLastModificationUser= new Field4(data, "LM_USER");
				
				// Select index on which to search
				Tag4 tPOP3ID				= new Tag4(data, "TAG_PK");
				
				// Activate index on table: needed to seek!
				data.select(tPOP3ID);
				
				// Check if requested item exists
				if(data.seek((double)ItemDataList.GetItemValueInt("PKID", 0)) == 0)
				{
					// Lock all fields: all fields MUST be locked before the record can be changed! 
					data.lockAll();

					// Assign values to all fields
					fType.assignInt(1);
					// DESC goes through assignUnicode and ends with two "\0" characters, while the
					// plain assign calls below end each string with one.
					fDesc.assignUnicode(ItemDataList.GetItemValueStr("DESC", "") + "\0" + "\0"); 
					fHost.assign(ItemDataList.GetItemValueStr("HOST", "")  + "\0");
					fPort.assignInt(ItemDataList.GetItemValueInt("PORT", 110)); 
					// The user name and password are encrypted, and TYPE is set to 1 above, which
					// is one of the types LoadPropertyData decrypts, so a save followed by a load
					// gives back the plain text.
					fUser.assign(Security.EncryptString(ItemDataList.GetItemValueStr("USER", ""))  + "\0");
					fPass.assign(Security.EncryptString(ItemDataList.GetItemValueStr("PASSWORD", ""))  + "\0");
					fDest.assign(ItemDataList.GetItemValueStr("DESTINATION", "") + "\0");
					fHeadDest.assignInt(ItemDataList.GetItemValueBool("HEAD_DEST", false) ? 1 : 0);
					// Here a missing ADD_TAG counts as true, unlike Init, where it defaults to
					// false. ValidateData always writes the key before a save through this page.
					fAddTag.assignInt(ItemDataList.GetItemValueBool("ADD_TAG", true) ? 1 : 0);

					// With tagging off, TAG_ID is forced to 0 so the row keeps no template
					// reference.
					if(ItemDataList.GetItemValueBool("ADD_TAG", true))
					{
						fTagID.assignInt(ItemDataList.GetItemValueInt("TAG_ID", 0)); 
					}
					else
					{
						fTagID.assignInt(0); 
					}

					fUseSchedule.assignInt(ItemDataList.GetItemValueBool("USE_SCHEDULE", true) ? 1 : 0);
					fSchInt.assignInt(ItemDataList.GetItemValueInt("SCHEDULE_INTERVAL", 60));
					fLeaveCopy.assignInt(ItemDataList.GetItemValueBool("LEAVE_COPY", false) ? 1 : 0);
					// No control on this page sets ENABLE. Its value comes from LoadPropertyData,
					// and false is written if it was never loaded.
					fEnable.assignInt(ItemDataList.GetItemValueBool("ENABLE", false) ? 1 : 0);
					// The timestamp uses a sortable fixed-width form: 14:05:09 on some day gives a
					// 14-digit string ending in "140509".
					fLastModificationDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					fLastModificationUser.assignUnicode(Folder.Component.Computer.User.Username);

					// Unlock the record: because the record had been locked previously
					data.unlock();
				}

				// Close table to release memory
				data.close();
				// Clearing the reference after a normal close stops the cleanup after the catch
				// from unlocking and closing the table a second time.
				data = null;
				progFrm.CloseIt();
			}
			catch(Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}
			// A save that failed after the table was opened still unlocks and closes it.
			if(data != null)
			{
				data.unlock();
				data.close();
			}

			// As in LoadPropertyData, true is returned even when an exception was shown; only an
			// open error returns false.
			return true;
		}

    #endregion IUCWizard Interface Implementation
		
    #region Event Handlers

		/// <summary>
		/// The enabled state of txtTemplate also covers the template button inside it.
		/// chkHeadDest.CheckedChanged is wired here too, but the handler reads only chkTag, so
		/// toggling chkHeadDest leaves the state as chkTag sets it.
		/// </summary>
		private void chkTag_CheckedChanged(object sender, System.EventArgs e)
		{
			txtTemplate.Enabled = chkTag.Checked;
		}

		private void btnTest_Click(object sender, System.EventArgs e)
		{
			// try to login to check if the supplied information is correct

			if(txtServer.Text.Length == 0) 
			{
				// Runs the same host, user and password checks as ValidateData, but always shows
				// the message, and stops before any connection is tried.
				MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_VALIDATION_NOHOSTSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;	
			}		

			if(txtUsername.Text.Length == 0) 
			{
				MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_VALIDATION_NOUSERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;	
			}		

			if(txtPassword.Text.Length == 0) 
			{
				MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_VALIDATION_NOPASSWORDSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;	
			}		

			ProgressFormEx progFrm = new ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_TEST_PROGRESS"), false);

			Monitoring remObj = null;
			System.Runtime.Remoting.Channels.IChannel channel = null;
			string sError = "";
			// On the local machine, the Monitoring object is created in-process and channel stays
			// null. For a remote machine, a remoting channel is opened to the computer's IP and
			// RemotePort. If that fails, the progress form closes and the connection error is
			// shown.
			if(base.Folder.Component.Computer.IsLocal)
			{
				remObj = new Monitoring();
			}
			else
			{
				if(!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(base.Folder.Component.Computer.IP, base.Folder.Component.Computer.RemotePort,
					out remObj, out channel, out sError))
				{
					progFrm.CloseIt();
					MessageBox.Show(base.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", base.Folder.Component.Computer.IP, sError), 
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			bool bTestOk;
			try
			{
				// Sends the values as typed, not the ones stored in ItemDataList, so unsaved edits
				// can be tested.
				bTestOk = remObj.TestPOP3Settings(txtServer.Text, Convert.ToInt32(txtPort.Value), txtUsername.Text, txtPassword.Text, out sError);
			}
			catch(Exception exc)
			{
				// An exception from the call, local or remote, is turned into a failed test with
				// the exception message as the error text.
				bTestOk = false;
				sError = exc.Message;
			}
			if(!bTestOk)
			{
				// The remoting channel is closed on both the failure and the success path before
				// the result is shown; on the local path there is nothing to close.
				if(channel != null)
				{
					QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(channel, out sError);
				}
				progFrm.CloseIt();
				MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_TEST_FAILED", sError), 
					ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}		

			if(channel != null)
			{
				QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(channel, out sError);
			}
			progFrm.CloseIt();
			MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_POP3_WIZARD_STEP1_TEST_SUCCESSFUL"), 
				ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void btnTo_Click(object sender, System.EventArgs e)
		{
			try
			{
				// On OK, the chosen addresses replace the whole destination text, and Cancel
				// leaves it unchanged. The dialog is disposed in both cases.
				frmSelectUser frmSelUser = new frmSelectUser(false);
				frmSelUser.FillList(base.Folder, true);

				if(frmSelUser.ShowDialog(base.FindForm()) == DialogResult.OK )
				{
					this.txtTo.Text = frmSelUser.SelectedAddresses;
				}
				frmSelUser.Dispose();
			}
			catch(Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}

		}

		private void btnTag_Click(object sender, System.EventArgs e)
		{
			// The current template ID is passed from Tag, which is null before any choice, through
			// MiscUtils.ToInt32. On OK both the displayed name and the ID in Tag are replaced;
			// Cancel changes neither.
			frmSelectTemplate frmSelT = new frmSelectTemplate("TAG");
			frmSelT.FillListEx(base.Folder, MiscUtils.ToInt32(txtTemplate.Tag));
			if(frmSelT.ShowDialog(this) == DialogResult.OK)
			{
				this.txtTemplate.Text = frmSelT.SelectedItem.Name;
				this.txtTemplate.Tag = frmSelT.SelectedItem.ID;
			}
			frmSelT.Dispose();
		}

		/// <summary>
		/// Keeps the credentials column at a third of the page width, so a 644-pixel-wide winPanel2
		/// gives winPanel1 a width of 214. winPanel3 is docked to fill and takes the rest.
		/// </summary>
		private void winPanel2_Resize(object sender, System.EventArgs e)
		{
			this.winPanel1.Width = this.winPanel2.Width / 3;
		}

		/// <summary>
		/// Shared by txtPort and txtMin: it swallows the comma, period and minus keys so neither
		/// box gets a decimal or negative entry. All other keys reach the control unchanged.
		/// </summary>
		private void txtPort_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case ',':
				case '.':
				case '-':
					e.Handled = true;
					break;
			}
		}

		/// <summary>
		/// The port must be between 1 and 99999; MaxLength 5 already stops a longer entry.
		/// Cancelling keeps focus in the box, and the message is shown only while the box is
		/// enabled.
		/// </summary>
		private void txtPort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int iMin = 1;
				int iMax = 99999;
				
				// A Value that cannot be converted throws, and the empty catch swallows it, so
				// such input passes this check.
				if(Convert.ToInt32((sender as WinNumericTextBox).Value) < iMin || Convert.ToInt32((sender as WinNumericTextBox).Value) > iMax)
				{
					if((sender as WinNumericTextBox).Enabled)
					{
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID",iMin.ToString(), iMax.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					e.Cancel = true;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The interval must be between 1 and 9999 minutes. Cancelling holds focus in the box until
		/// the value is in range, and conversion errors are ignored as in txtPort_Validating.
		/// </summary>
		private void txtMin_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int iMin = 1;
				int iMax = 9999;
				
				if(Convert.ToInt32((sender as WinNumericTextBox).Value) < iMin || Convert.ToInt32((sender as WinNumericTextBox).Value) > iMax)
				{
					if((sender as WinNumericTextBox).Enabled)
					{
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID",iMin.ToString(), iMax.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					e.Cancel = true;
				}
			}
			catch
			{
			}
		}

    #endregion Event Handlers
		
    #region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.txtServer = new Xceed.Editors.WinTextBox();
			this.txtPort = new Xceed.Editors.WinNumericTextBox();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panel24 = new System.Windows.Forms.Panel();
			this.btnTest = new Xceed.Editors.WinButton();
			this.panel23 = new System.Windows.Forms.Panel();
			this.txtPassword = new Xceed.Editors.WinTextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.txtUsername = new Xceed.Editors.WinTextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblServer = new System.Windows.Forms.Label();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.winPanel3 = new Xceed.Editors.WinPanel();
			this.chkLeave = new Xceed.Editors.WinCheckBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.winPanel6 = new Xceed.Editors.WinPanel();
			this.lblMinutes = new System.Windows.Forms.Label();
			this.txtMin = new Xceed.Editors.WinNumericTextBox();
			this.lblInterval = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.winPanel4 = new Xceed.Editors.WinPanel();
			this.txtTemplate = new Xceed.Editors.WinTextBox();
			this.btnTemplate = new Xceed.Editors.WinButton();
			this.winPanel5 = new Xceed.Editors.WinPanel();
			this.chkTag = new Xceed.Editors.WinCheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkHeadDest = new Xceed.Editors.WinCheckBox();
			this.txtTo = new Xceed.Editors.WinTextBox();
			this.btnTo = new Xceed.Editors.WinButton();
			this.lblForward = new System.Windows.Forms.Label();
			this.winPanel7 = new Xceed.Editors.WinPanel();
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).BeginInit();
			this.txtServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPort)).BeginInit();
			this.winPanel1.SuspendLayout();
			this.panel24.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsername)).BeginInit();
			this.winPanel2.SuspendLayout();
			this.winPanel3.SuspendLayout();
			this.winPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMin)).BeginInit();
			this.winPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).BeginInit();
			this.txtTemplate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTo)).BeginInit();
			this.txtTo.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 220);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 17;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// txtServer
			// 
			this.txtServer.Controls.Add(this.txtServer.TextBoxArea);
			this.txtServer.Controls.Add(this.txtPort);
			this.txtServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtServer.DropDownButton = null;
			this.txtServer.Location = new System.Drawing.Point(0, 16);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(196, 20);
			this.txtServer.TabIndex = 18;
			this.txtServer.TextBoxArea.MaxLength = 100;
			this.txtServer.TextBoxArea.Name = "";
			this.txtServer.TextBoxArea.SelectOnFocus = true;
			this.txtServer.TextBoxArea.TabIndex = 0;
			this.txtServer.UIStyle = Xceed.UI.UIStyle.Microsoft;
			// 
			// txtPort
			// 
			this.txtPort.AllowDropDown = false;
			this.txtPort.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.txtPort.Controls.Add(this.txtPort.TextBoxArea);
			this.txtPort.DataType = typeof(int);
			this.txtPort.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtPort.DropDownButton = null;
			this.txtPort.DropDownControl.CausesValidation = false;
			this.txtPort.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtPort.DropDownControl.TabIndex = 0;
			this.txtPort.Location = new System.Drawing.Point(154, 0);
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new System.Drawing.Size(40, 18);
			this.txtPort.TabIndex = 19;
			this.txtPort.TextBoxArea.MaxLength = 5;
			this.txtPort.TextBoxArea.Name = "";
			this.txtPort.TextBoxArea.SelectOnFocus = true;
			this.txtPort.TextBoxArea.TabIndex = 0;
			this.txtPort.TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPort.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_TextBoxArea_KeyPress);
			this.txtPort.TextPadding = new Xceed.Editors.Margins(2, 2, 2, 2);
			this.txtPort.Value = 110;
			this.txtPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtPort_Validating);
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.panel24);
			this.winPanel1.Controls.Add(this.panel23);
			this.winPanel1.Controls.Add(this.txtPassword);
			this.winPanel1.Controls.Add(this.lblPassword);
			this.winPanel1.Controls.Add(this.panel4);
			this.winPanel1.Controls.Add(this.txtUsername);
			this.winPanel1.Controls.Add(this.lblUser);
			this.winPanel1.Controls.Add(this.panel2);
			this.winPanel1.Controls.Add(this.txtServer);
			this.winPanel1.Controls.Add(this.lblServer);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(196, 176);
			this.winPanel1.TabIndex = 19;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Microsoft;
			// 
			// panel24
			// 
			this.panel24.Controls.Add(this.btnTest);
			this.panel24.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel24.Location = new System.Drawing.Point(0, 120);
			this.panel24.Name = "panel24";
			this.panel24.Size = new System.Drawing.Size(196, 24);
			this.panel24.TabIndex = 26;
			// 
			// btnTest
			// 
			this.btnTest.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnTest.Location = new System.Drawing.Point(0, 0);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(120, 24);
			this.btnTest.TabIndex = 0;
			this.btnTest.Text = "test";
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// panel23
			// 
			this.panel23.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel23.Location = new System.Drawing.Point(0, 116);
			this.panel23.Name = "panel23";
			this.panel23.Size = new System.Drawing.Size(196, 4);
			this.panel23.TabIndex = 25;
			// 
			// txtPassword
			// 
			this.txtPassword.Controls.Add(this.txtPassword.TextBoxArea);
			this.txtPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPassword.DropDownButton = null;
			this.txtPassword.Location = new System.Drawing.Point(0, 96);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(196, 20);
			this.txtPassword.TabIndex = 24;
			this.txtPassword.TextBoxArea.Name = "";
			this.txtPassword.TextBoxArea.PasswordChar = '*';
			this.txtPassword.TextBoxArea.SelectOnFocus = true;
			this.txtPassword.TextBoxArea.TabIndex = 0;
			// 
			// lblPassword
			// 
			this.lblPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPassword.Location = new System.Drawing.Point(0, 80);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(196, 16);
			this.lblPassword.TabIndex = 23;
			this.lblPassword.Text = "password:";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 76);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(196, 4);
			this.panel4.TabIndex = 22;
			// 
			// txtUsername
			// 
			this.txtUsername.Controls.Add(this.txtUsername.TextBoxArea);
			this.txtUsername.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtUsername.DropDownButton = null;
			this.txtUsername.Location = new System.Drawing.Point(0, 56);
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.Size = new System.Drawing.Size(196, 20);
			this.txtUsername.TabIndex = 21;
			this.txtUsername.TextBoxArea.Name = "";
			this.txtUsername.TextBoxArea.SelectOnFocus = true;
			this.txtUsername.TextBoxArea.TabIndex = 0;
			// 
			// lblUser
			// 
			this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblUser.Location = new System.Drawing.Point(0, 40);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(196, 16);
			this.lblUser.TabIndex = 20;
			this.lblUser.Text = "user name:";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 36);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(196, 4);
			this.panel2.TabIndex = 19;
			// 
			// lblServer
			// 
			this.lblServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblServer.Location = new System.Drawing.Point(0, 0);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(196, 16);
			this.lblServer.TabIndex = 11;
			this.lblServer.Text = "pop3 server name and port:";
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.winPanel3);
			this.winPanel2.Controls.Add(this.winPanel1);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(0, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(644, 176);
			this.winPanel2.TabIndex = 20;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Microsoft;
			this.winPanel2.Resize += new System.EventHandler(this.winPanel2_Resize);
			// 
			// winPanel3
			// 
			this.winPanel3.Controls.Add(this.chkLeave);
			this.winPanel3.Controls.Add(this.panel5);
			this.winPanel3.Controls.Add(this.winPanel6);
			this.winPanel3.Controls.Add(this.panel3);
			this.winPanel3.Controls.Add(this.winPanel4);
			this.winPanel3.Controls.Add(this.chkTag);
			this.winPanel3.Controls.Add(this.panel1);
			this.winPanel3.Controls.Add(this.chkHeadDest);
			this.winPanel3.Controls.Add(this.txtTo);
			this.winPanel3.Controls.Add(this.lblForward);
			this.winPanel3.Controls.Add(this.winPanel7);
			this.winPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel3.Location = new System.Drawing.Point(196, 0);
			this.winPanel3.Name = "winPanel3";
			this.winPanel3.Size = new System.Drawing.Size(448, 176);
			this.winPanel3.TabIndex = 22;
			// 
			// chkLeave
			// 
			this.chkLeave.Checked = false;
			this.chkLeave.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkLeave.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkLeave.Location = new System.Drawing.Point(8, 128);
			this.chkLeave.Name = "chkLeave";
			this.chkLeave.Size = new System.Drawing.Size(440, 20);
			this.chkLeave.TabIndex = 92;
			this.chkLeave.Text = "attempt to extract from headers";
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(8, 124);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(440, 4);
			this.panel5.TabIndex = 91;
			// 
			// winPanel6
			// 
			this.winPanel6.Controls.Add(this.lblMinutes);
			this.winPanel6.Controls.Add(this.txtMin);
			this.winPanel6.Controls.Add(this.lblInterval);
			this.winPanel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel6.Location = new System.Drawing.Point(8, 104);
			this.winPanel6.Name = "winPanel6";
			this.winPanel6.Size = new System.Drawing.Size(440, 20);
			this.winPanel6.TabIndex = 90;
			// 
			// lblMinutes
			// 
			this.lblMinutes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMinutes.Location = new System.Drawing.Point(228, 0);
			this.lblMinutes.Name = "lblMinutes";
			this.lblMinutes.Size = new System.Drawing.Size(212, 20);
			this.lblMinutes.TabIndex = 92;
			this.lblMinutes.Text = "minutes";
			this.lblMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMin
			// 
			this.txtMin.Controls.Add(this.txtMin.TextBoxArea);
			this.txtMin.DataType = typeof(int);
			this.txtMin.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtMin.DropDownButton = null;
			this.txtMin.DropDownControl.CausesValidation = false;
			this.txtMin.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtMin.DropDownControl.TabIndex = 0;
			this.txtMin.Location = new System.Drawing.Point(192, 0);
			this.txtMin.Name = "txtMin";
			this.txtMin.Size = new System.Drawing.Size(36, 20);
			this.txtMin.TabIndex = 91;
			this.txtMin.TextBoxArea.Name = "";
			this.txtMin.TextBoxArea.SelectOnFocus = true;
			this.txtMin.TextBoxArea.TabIndex = 0;
			this.txtMin.TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMin.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_TextBoxArea_KeyPress);
			this.txtMin.Value = 60;
			this.txtMin.Validating += new System.ComponentModel.CancelEventHandler(this.txtMin_Validating);
			// 
			// lblInterval
			// 
			this.lblInterval.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblInterval.Location = new System.Drawing.Point(0, 0);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Size = new System.Drawing.Size(192, 20);
			this.lblInterval.TabIndex = 0;
			this.lblInterval.Text = "Check for new messages every";
			this.lblInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(8, 100);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(440, 4);
			this.panel3.TabIndex = 89;
			// 
			// winPanel4
			// 
			this.winPanel4.Controls.Add(this.txtTemplate);
			this.winPanel4.Controls.Add(this.winPanel5);
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel4.Location = new System.Drawing.Point(8, 80);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(440, 20);
			this.winPanel4.TabIndex = 88;
			// 
			// txtTemplate
			// 
			this.txtTemplate.Controls.Add(this.txtTemplate.TextBoxArea);
			this.txtTemplate.Controls.Add(this.btnTemplate);
			this.txtTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplate.DropDownButton = null;
			this.txtTemplate.Enabled = false;
			this.txtTemplate.Location = new System.Drawing.Point(20, 0);
			this.txtTemplate.Name = "txtTemplate";
			this.txtTemplate.Size = new System.Drawing.Size(420, 20);
			this.txtTemplate.TabIndex = 90;
			this.txtTemplate.TextBoxArea.Name = "";
			this.txtTemplate.TextBoxArea.ReadOnly = true;
			this.txtTemplate.TextBoxArea.TabIndex = 0;
			this.txtTemplate.TextBoxArea.TabStop = false;
			this.txtTemplate.UIStyle = Xceed.UI.UIStyle.Microsoft;
			// 
			// btnTemplate
			// 
			this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnTemplate.Location = new System.Drawing.Point(394, 0);
			this.btnTemplate.Name = "btnTemplate";
			this.btnTemplate.Size = new System.Drawing.Size(24, 18);
			this.btnTemplate.TabIndex = 1;
			this.btnTemplate.Text = "...";
			this.btnTemplate.Click += new System.EventHandler(this.btnTag_Click);
			// 
			// winPanel5
			// 
			this.winPanel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel5.Location = new System.Drawing.Point(0, 0);
			this.winPanel5.Name = "winPanel5";
			this.winPanel5.Size = new System.Drawing.Size(20, 20);
			this.winPanel5.TabIndex = 89;
			// 
			// chkTag
			// 
			this.chkTag.Checked = false;
			this.chkTag.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkTag.Location = new System.Drawing.Point(8, 60);
			this.chkTag.Name = "chkTag";
			this.chkTag.Size = new System.Drawing.Size(440, 20);
			this.chkTag.TabIndex = 87;
			this.chkTag.Text = "add tag";
			this.chkTag.CheckedChanged += new System.EventHandler(this.chkTag_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(8, 56);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(440, 4);
			this.panel1.TabIndex = 86;
			// 
			// chkHeadDest
			// 
			this.chkHeadDest.Checked = false;
			this.chkHeadDest.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkHeadDest.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkHeadDest.Location = new System.Drawing.Point(8, 36);
			this.chkHeadDest.Name = "chkHeadDest";
			this.chkHeadDest.Size = new System.Drawing.Size(440, 20);
			this.chkHeadDest.TabIndex = 85;
			this.chkHeadDest.Text = "attempt to extract from headers";
			this.chkHeadDest.CheckedChanged += new System.EventHandler(this.chkTag_CheckedChanged);
			// 
			// txtTo
			// 
			this.txtTo.Controls.Add(this.txtTo.TextBoxArea);
			this.txtTo.Controls.Add(this.btnTo);
			this.txtTo.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTo.DropDownButton = null;
			this.txtTo.Location = new System.Drawing.Point(8, 16);
			this.txtTo.Name = "txtTo";
			this.txtTo.Size = new System.Drawing.Size(440, 20);
			this.txtTo.TabIndex = 84;
			this.txtTo.TextBoxArea.Name = "";
			this.txtTo.TextBoxArea.SelectOnFocus = true;
			this.txtTo.TextBoxArea.TabIndex = 0;
			this.txtTo.UIStyle = Xceed.UI.UIStyle.Microsoft;
			// 
			// btnTo
			// 
			this.btnTo.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnTo.Location = new System.Drawing.Point(414, 0);
			this.btnTo.Name = "btnTo";
			this.btnTo.Size = new System.Drawing.Size(24, 18);
			this.btnTo.TabIndex = 1;
			this.btnTo.Text = "...";
			this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
			// 
			// lblForward
			// 
			this.lblForward.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblForward.Location = new System.Drawing.Point(8, 0);
			this.lblForward.Name = "lblForward";
			this.lblForward.Size = new System.Drawing.Size(440, 16);
			this.lblForward.TabIndex = 22;
			this.lblForward.Text = "forward all message(s) to:";
			// 
			// winPanel7
			// 
			this.winPanel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel7.Location = new System.Drawing.Point(0, 0);
			this.winPanel7.Name = "winPanel7";
			this.winPanel7.Size = new System.Drawing.Size(8, 176);
			this.winPanel7.TabIndex = 93;
			// 
			// ucStep1
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(644, 308);
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).EndInit();
			this.txtServer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtPort)).EndInit();
			this.winPanel1.ResumeLayout(false);
			this.panel24.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsername)).EndInit();
			this.winPanel2.ResumeLayout(false);
			this.winPanel3.ResumeLayout(false);
			this.winPanel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtMin)).EndInit();
			this.winPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).EndInit();
			this.txtTemplate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtTo)).EndInit();
			this.txtTo.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
