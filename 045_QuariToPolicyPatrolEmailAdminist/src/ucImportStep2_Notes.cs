/*
 * Lets an operator pick directory people and groups, found over LDAP on a named server, and add
 * them as users to the PP4_USERS tables as one page of a wizard. Init restores the server name and
 * the chosen mode from the wizard's shared ItemDataList. In all-users mode, ValidateData queries
 * the whole directory straight into the selected grid. In selected-users mode, FillNotesUserList
 * fills the available grid and the operator moves rows across. ValidateData then checks the rows
 * against existing users and license limits and stores them. GetNextStep reads the selected grid
 * again and appends user, proxy-address and auto-license records, so in all-users mode it relies
 * on the rows ValidateData loaded.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard page driven by BaseUCWizard. It shares state with the other pages only through
	/// base.ItemDataList, using the keys CONFIG_WIZARD, NOTES_SERVER, ALL_USERS, USERS,
	/// IMPORT_RESOLVE, TYPE and CONFIG_COMPLETE_STEP.
	/// </summary>
	public class ucImportStep2_Notes : BaseUCWizard
	{
		#region member vars
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelUsers;
		/// <summary>
		/// Directory entries not yet chosen. Only FillNotesUserList fills it, and the add and
		/// remove handlers move rows between it and gridSelUsers.
		/// </summary>
		private Xceed.Grid.GridControl gridAvailUsers;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colAvailEmail;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colAvailName;
		private Xceed.Grid.Column colAvailImage;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtonsTop;
		private System.Windows.Forms.Panel panelButtonsSep1;
		/// <summary>
		/// Entries to be imported. Its fourteen fields have the same names as gridAvailUsers'
		/// fields, because the move handlers copy cells by FieldName.
		/// </summary>
		private Xceed.Grid.GridControl gridSelUsers;
		private Xceed.Grid.Column colSelImage;
		private Xceed.Grid.Column colSelName;
		private Xceed.Grid.Column colSelEmail;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.DataCell dataCell3;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell3;
		private System.Windows.Forms.Panel panelSelUsers;
		private System.Windows.Forms.Label lblSelUsers;
		private System.Windows.Forms.Panel panelAvailUsers;
		private System.Windows.Forms.Label lblAvailUsers;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colAvailType;
		private Xceed.Grid.Column colAvailPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.Column colAvailDomainName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.Column colSelType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRow1column1;
		private Xceed.Grid.Column colSelPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
		private Xceed.Grid.DataCell celldataRow1column11;
		private Xceed.Grid.Column colSelDomainName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell celldataRow1column12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
		private Xceed.Grid.DataCell celldataRowTemplate1column17;
		private Xceed.Grid.Column colAvailManagerName;
		private Xceed.Grid.Column colAvailManEmail;
		private Xceed.Grid.Column colSelManName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column13;
		private Xceed.Grid.DataCell celldataRow1column13;
		private Xceed.Grid.Column colSelManEmail;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column14;
		private Xceed.Grid.DataCell celldataRow1column14;
		private System.Windows.Forms.Panel panelComputer;
		private System.Windows.Forms.Panel panelDC;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblServer;
		private Xceed.Grid.Column colAvailComputer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column18;
		private Xceed.Grid.DataCell celldataRowTemplate1column18;
		private Xceed.Grid.Column colSelComputer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column15;
		private Xceed.Grid.DataCell celldataRow1column15;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Its value is stored under IMPORT_RESOLVE in ValidateData. The designer hides its host
		/// panel1.
		/// </summary>
		private System.Windows.Forms.CheckBox chkResolve;
		private Xceed.Grid.Column colAvailMbxServer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column19;
		private Xceed.Grid.DataCell celldataRowTemplate1column19;
		private Xceed.Grid.Column colAvailMbxPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column110;
		private Xceed.Grid.DataCell celldataRowTemplate1column110;
		private Xceed.Grid.Column colAvailAccName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column111;
		private Xceed.Grid.DataCell celldataRowTemplate1column111;
		private Xceed.Grid.Column colAvailJunkEnable;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column112;
		private Xceed.Grid.DataCell celldataRowTemplate1column112;
		private Xceed.Grid.Column colAvailOtherMailbox;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column113;
		private Xceed.Grid.DataCell celldataRowTemplate1column113;
		private Xceed.Grid.Column colSelMbxServer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column16;
		private Xceed.Grid.DataCell celldataRow1column16;
		private Xceed.Grid.Column colSelMbxPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column17;
		private Xceed.Grid.DataCell celldataRow1column17;
		private Xceed.Grid.Column colSelAccName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column18;
		private Xceed.Grid.DataCell celldataRow1column18;
		private Xceed.Grid.Column colSelJunkEnable;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column19;
		private Xceed.Grid.DataCell celldataRow1column19;
		private Xceed.Grid.Column colSelOtherMailbox;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column110;
		private Xceed.Grid.DataCell celldataRow1column110;
		private System.Windows.Forms.RadioButton radioOnlyUsers;
		private System.Windows.Forms.RadioButton radioAllUsers;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panelUserOptions;
		private System.Windows.Forms.Panel panelQuery;
		private System.Windows.Forms.Panel panelQueryLeft;
		private Xceed.Editors.WinTextBox txtServer;
		private Xceed.Editors.WinButton btnServer;
		/// <summary>
		/// When checked in all-users mode, ValidateData uses txtQueryFilter's text as the LDAP
		/// filter instead of the built-in one.
		/// </summary>
		private Xceed.Editors.WinCheckBox chkQuery;
		private System.Windows.Forms.Panel panelQueryFilter;
		private Xceed.Editors.WinTextBox txtQueryFilter;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Grid.Editors.TextEditor textEditor5;
		private Xceed.Grid.Editors.TextEditor textEditor6;
		private Xceed.Grid.Editors.TextEditor textEditor7;
		private Xceed.Grid.Editors.TextEditor textEditor8;
		private Xceed.Grid.Editors.TextEditor textEditor9;
		private Xceed.Grid.Editors.TextEditor textEditor10;
		private Xceed.Grid.Editors.TextEditor textEditor11;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor12;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor13;
		private Xceed.Grid.Editors.TextEditor textEditor14;
		private Xceed.Grid.Editors.TextEditor textEditor15;
		private Xceed.Grid.Editors.TextEditor textEditor16;
		private Xceed.Grid.Editors.TextEditor textEditor17;
		private Xceed.Grid.Editors.TextEditor textEditor18;
		private Xceed.Grid.Editors.TextEditor textEditor19;
		private Xceed.Grid.Editors.TextEditor textEditor20;
		private Xceed.Grid.Editors.TextEditor textEditor21;
		private Xceed.Grid.Editors.TextEditor textEditor22;
		private Xceed.Grid.Editors.TextEditor textEditor23;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer2;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor24;
		private Xceed.Editors.WinButton btnDelOne;
		private Xceed.Editors.WinButton btnAddOne;
		/// <summary>
		/// The IMAGE cell holds an index into this list: 0 for a user or dominoPerson, 1 for a
		/// group or dominoGroup, 2 for a contact, 3 for a public folder. ValidateData and
		/// GetNextStep cast the same integer to PP_UserTypeEnum.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		/// <summary>
		/// Hidden picture boxes that only hold the images Init hands back to the wizard.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picConfig;
		/// <summary>
		/// Joined with a backslash to sAMAccountName to build the DOMAINNAME cell. It starts empty
		/// and this class never assigns it.
		/// </summary>
		private string DomainName = "";
		/// <summary>
		/// Last server loaded into gridAvailUsers by txtDC_Validated. It stops a reload when focus
		/// leaves the box with the text unchanged.
		/// </summary>
		private string CurrentComputerName = "";
		#endregion

		#region C:tors / D:tors
		/// <summary>
		/// Builds the controls and applies localized texts. Any failure is shown in frmException
		/// instead of thrown, so the page is still created after an error.
		/// </summary>
		public ucImportStep2_Notes()
		{
			try
			{
				// Must run first, since every control touched below is created here.
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				// Restores the size that Dispose saved through SaveControlSize for this assembly.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				lblServer.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_LBLSERVER");

				radioAllUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_RADIOALLUSERS");
				radioOnlyUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_RADIOONLYUSERS");
				lblAvailUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_LBLAVAILABLEUSERS");
				chkQuery.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_LBLFILTER");
				lblSelUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_LBLSELECTEDUSERS");

				// Makes the integer IMAGE cell display the matching icon from imagelistItems
				// instead of a number.
				colAvailImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colAvailName.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_COLNAME");
				colAvailEmail.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_COLEMAIL");

				colSelImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colSelName.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_COLNAME");
				colSelEmail.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_COLEMAIL");
				
				chkResolve.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_CHKRESOLVE");
				btnAddOne.Text = ResourceUtils.GetString("BTN_ADDONE");
				btnDelOne.Text = ResourceUtils.GetString("BTN_REMOVEONE");
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// Saves the control size and releases designer components only on an explicit dispose.
		/// Errors are shown, not rethrown.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
		}
		#endregion

		#region Implement BaseUCWizard
		/// <summary>
		/// Fills the wizard's header values, then restores the saved server and mode. In the
		/// configuration wizard the page reports StepIndex -1 and StepCount 0 and shows picConfig's
		/// image; otherwise it reports step 2 of 2. Back is always disabled here.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			if (base.ItemDataList.GetItemValueBool("CONFIG_WIZARD", false))
			{
				StepIndex = -1;
				StepCount = 0;
			}
			else
			{
				StepIndex = 2;
				StepCount = 2;
			}
			Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_TITLEDESC");
			InformationText = "";
			if (base.ItemDataList.GetItemValueBool("CONFIG_WIZARD", false))
			{
				WizardImage = picConfig.Image;
			}
			else
			{
				WizardImage = picCaption.Image;
			}
			PropertiesImage = picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try
			{
				// Set before the radio buttons, because checking a radio raises
				// radioAllUsers_CheckedChanged, which loads the available list only when txtServer
				// already has text.
				txtServer.Text = base.ItemDataList.GetItemValueStr("NOTES_SERVER", "");
				// A missing ALL_USERS key defaults to true, so a fresh wizard opens in all-users
				// mode.
				if (base.ItemDataList.GetItemValueBool("ALL_USERS", true))
				{
					radioAllUsers.Checked = true;
				}
				else
				{
					radioOnlyUsers.Checked = true;
				}
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// Returns true only when at least one row survives every check, after storing
		/// IMPORT_RESOLVE and USERS. In all-users mode it first rebuilds gridSelUsers from the
		/// directory; both modes then check duplicates, license validity, the licensed user count
		/// and the system user limit. ShowMessages silences only the informational and limit boxes.
		/// The read-error box and the duplicates dialog appear regardless.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				if (radioAllUsers.Checked)
				{
					// An empty server name fails before any directory access is tried.
					if (txtServer.Text.Length == 0)
					{
						if (ShowMessages)
						{
							MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_VALIDATION_NOSERVERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						return false;
					}
					ProgressFormEx progress = new ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_READINGUSERS"), true);
					// Paired with the EndInit calls in the failure branches below that test
					// radioAllUsers.Checked.
					this.gridSelUsers.BeginInit();
					System.DirectoryServices.DirectorySearcher search = null;
					System.DirectoryServices.DirectoryEntry ADEntry = null;
					System.DirectoryServices.SearchResultCollection coll = null;
					try
					{
						// Both grids are emptied, so any rows picked by hand earlier are discarded
						// in all-users mode.
						gridAvailUsers.DataRows.Clear();
						gridSelUsers.DataRows.Clear();
						// Lets the cleared grids and the progress form repaint before FindAll
						// blocks the UI thread.
						Application.DoEvents();
						gridAvailUsers.BeginInit();

						ADEntry = new System.DirectoryServices.DirectoryEntry();
						ADEntry.Path = "LDAP://" + txtServer.Text;

						search = new System.DirectoryServices.DirectorySearcher();
						search.SearchRoot = ADEntry;
						// The custom filter text is passed to the searcher unchanged. The default
						// filter matches dominoPerson or dominoGroup entries that have any mail
						// value.
						if (chkQuery.Checked)
						{
							search.Filter = txtQueryFilter.Text;
						}
						else
						{
							search.Filter = "(&(|(objectClass=dominoPerson)(objectClass=dominoGroup))(mail=*))";
						}
						search.SearchScope = System.DirectoryServices.SearchScope.Subtree;
						// Only these attributes come back in each SearchResult's Properties. The
						// cn and mail checks below depend on them.
						search.PropertiesToLoad.Add("objectClass");
						search.PropertiesToLoad.Add("cn");
						search.PropertiesToLoad.Add("mail");
						search.PropertiesToLoad.Add("member");
						search.PropertiesToLoad.Add("memberOf");

						Application.DoEvents();
						coll = search.FindAll();

						// Sets the progress total to the number of results. StepStatus runs once
						// per result, including results that are skipped.
						progress.ShowStatus(coll.Count, false);

						// Contacts are kept only when the system parameter is exactly "1". A
						// missing parameter defaults to "0", which excludes them.
						bool IncludeContacts = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_SYNC_NOTES_INCLUDE_CONTACTS", "0").Equals("1");

						foreach (System.DirectoryServices.SearchResult sr in coll)
						{
							// Entries without a cn or a mail value add no row but still advance
							// the progress.
							if (sr.Properties.Contains("cn") && sr.Properties.Contains("mail"))
							{	
								// objectClass has several values. When the first is "top", the
								// last one is used instead. Example:
								// ["top","person","dominoPerson"] gives "dominoperson", which maps
								// to IMAGE 0.
								string objectClass = sr.Properties["objectClass"][0].ToString().ToLower();
								if (objectClass.Equals("top"))
								{
									objectClass = sr.Properties["objectClass"][sr.Properties["objectClass"].Count-1].ToString().ToLower();
								}

								bool Exclude = false;
								if (IncludeContacts == false && objectClass.ToLower().Equals("contact"))
								{
									Exclude = true;
								}

								if (Exclude == false)
								{
									Xceed.Grid.DataRow objNewRow = gridSelUsers.DataRows.AddNew();
								
									// Classes not listed here leave the IMAGE cell at its template
									// default.
									switch (objectClass)
									{
											case "user":
										case "dominoperson":
											objNewRow.Cells["IMAGE"].Value = 0;
											break;
											case "group":
										case "dominogroup":
											objNewRow.Cells["IMAGE"].Value = 1;
											break;
											case "contact":
											objNewRow.Cells["IMAGE"].Value = 2;
											break;
											case "publicfolder":
											objNewRow.Cells["IMAGE"].Value = 3;
											break;
									}
									objNewRow.Cells["NAME"].Value = sr.Properties["cn"][0].ToString();
									if (sr.Properties.Contains("sAMAccountName"))
									{
										objNewRow.Cells["DOMAINNAME"].Value = DomainName + @"\" + sr.Properties["sAMAccountName"][0].ToString();
									}
									else
									{
										objNewRow.Cells["DOMAINNAME"].Value = "";
									}
									// Only the first mail value is kept. Other addresses of the
									// entry are not read here.
									objNewRow.Cells["EMAIL"].Value = sr.Properties["mail"][0].ToString();
									objNewRow.Cells["TYPE"].Value = objectClass;
									objNewRow.Cells["PATH"].Value = sr.Path;
									// Records which server the row came from. GetNextStep
									// lowercases it to build the PP4_AUTOLICENSE key.
									objNewRow.Cells["COMPUTER"].Value = txtServer.Text;
									objNewRow.Cells["MBX_SERVER"].Value = "";
									objNewRow.Cells["MBX_PATH"].Value = "";
									objNewRow.Cells["ACC_NAME"].Value = "";
									objNewRow.Cells["JUNKENABLE"].Value = false;
									// GetNextStep calls ToString on this cell. An empty value
									// means no PP4_USERS_PROXY rows are written for the entry.
									objNewRow.Cells["OTHER_MAILBOX"].Value = "";
									string ManNameTemp = "";
									string ManEmailTemp = "";
									// One more directory lookup per entry, using the server and
									// the entry's path. The results fill the MAN_NAME and
									// MAN_EMAIL cells.
									ADUtils.GetManagerNameAndEmail(this.txtServer.Text, sr.Path, out ManNameTemp, out ManEmailTemp);
									objNewRow.Cells["MAN_NAME"].Value = ManNameTemp;
									objNewRow.Cells["MAN_EMAIL"].Value = ManEmailTemp;

									// The directory path in Tag lets FillNotesUserList skip
									// entries that are already selected.
									objNewRow.Tag = sr.Path;
									objNewRow.EndEdit();

									progress.UpdateDetailMessage(ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_FOUNDUSERS", System.Convert.ToString(this.gridSelUsers.DataRows.Count)));
								}
							}

							progress.StepStatus();	
							// Cancelling stops the search loop, but the rows added so far stay and
							// go through the checks below.
							if (progress.Cancel == true)
							{
								break;
							}
						}	
			
						progress.CloseIt();

						// No matching entries means nothing to import, so the step fails.
						if (this.gridSelUsers.DataRows.Count == 0)
						{
							if (ShowMessages)
							{
								MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_VALIDATION_NOUSERFOUND"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							if (radioAllUsers.Checked)
							{
								this.gridSelUsers.DataRows.Clear();
								this.gridSelUsers.EndInit();
							}
							return false;
						}
					}
					catch(Exception ex)
					{
						// Any read failure closes the progress form and always shows an error box
						// with the exception text, whatever ShowMessages is.
						if (progress != null)
						{
							progress.CloseIt();
						}
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_ERROR_FAILEDTOREADUSERS", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						if (radioAllUsers.Checked)
						{
							this.gridSelUsers.DataRows.Clear();
							this.gridSelUsers.EndInit();
						}
						return false;
					}
				}

				// Shared by both modes from here on. In selected-users mode the rows are the ones
				// the operator moved across.
				if (this.gridSelUsers.DataRows.Count > 0)
				{	
					// The progress total equals the row count, with one StepStatus per row.
					ProgressFormEx progress = new ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_VALIDATING"), this.gridSelUsers.DataRows.Count, false);

					// check duplicated users
					Utils.PP_SelectedUserItems SelectedUsers = new QuariTo.PolicyPatrol.Email.Administration.Utils.PP_SelectedUserItems();
					CodeBase.Data4 PPUsers = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
					CodeBase.Relate4set PPUsersSet = new CodeBase.Relate4set(PPUsers);

					// Counted before the duplicate rows are removed. The limit checks below add
					// the remaining grid rows to this number.
					int PPUsersCount = DataUtils.GetLicensedUsersCount(PPUsers);

					foreach (Xceed.Grid.DataRow row in gridSelUsers.DataRows)
					{
						int image = Convert.ToInt32(row.Cells["IMAGE"].Value);
						string name = row.Cells["NAME"].Value.ToString();
						string email = row.Cells["EMAIL"].Value.ToString();
						// Lowercasing the address before string.GetHashCode gives the same value
						// GetNextStep writes to EMAIL_HASH, so addresses that differ only in case
						// match.
						int email_hash = row.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode();
						if (row.Cells["EMAIL"].Value != null)
						{
							// Selects PP4_USERS records with the same hash. Only the first record
							// not marked deleted counts as a duplicate, and the match is on the
							// hash alone.
							PPUsersSet.querySet("EMAIL_HASH=" + email_hash.ToString());
							PPUsersSet.top();
							while (PPUsersSet.eof() == 0)
							{
								if (PPUsers.deleted() == 0)
								{
									// Keeps the grid row under DATAROW so the row can be removed
									// if the operator accepts the duplicates dialog.
									Utils.PP_SelectedUserItem SelectedUser = SelectedUsers.Add(email_hash, (Utils.PP_UserTypeEnum)image, name, email, "", "");
									SelectedUser.AddParam("DATAROW", row);
									break;
								}
								PPUsersSet.skip(1);
							}
						}
						progress.StepStatus();
					}
					// The relation and table are released before any dialog opens. The later
					// checks read only the count taken earlier.
					PPUsersSet.free();
					PPUsers.close();
					
					// Any duplicate opens frmDuplicatedUsers. Anything but OK fails the step. OK
					// removes every listed row from gridSelUsers, so existing users are not added
					// again.
					if (SelectedUsers.Count > 0)
					{
						progress.Hide();
						frmDuplicatedUsers dlg = new frmDuplicatedUsers();
						dlg.FillUserList(SelectedUsers);
						if (dlg.ShowDialog(base.FindForm()) != DialogResult.OK)
						{
							progress.CloseIt();
							if (radioAllUsers.Checked)
							{
								this.gridSelUsers.DataRows.Clear();
								this.gridSelUsers.EndInit();
							}
							return false;
						}
						progress.Show();
						foreach (Utils.PP_SelectedUserItem SelectedUser in SelectedUsers)
						{
							(SelectedUser.GetParam("DATAROW") as Xceed.Grid.DataRow).Remove();
						}
					}

					// check licensing
					if (Folder.Component.Computer.HasValidLicense == false)
					{
						progress.CloseIt();
						if (ShowMessages)
						{
							MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_NOVALIDLICENSEFOUND"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						if (radioAllUsers.Checked)
						{
							this.gridSelUsers.DataRows.Clear();
							this.gridSelUsers.EndInit();
						}
						return false;
					}
					// A LicenseUserCount of -1 means no license limit. Example: 90 existing users
					// plus 15 rows against a limit of 100 gives 105, which fails, and the message
					// shows 15 and 10.
					if (PPUsersCount + this.gridSelUsers.DataRows.Count > Folder.Component.Computer.LicenseUserCount && Folder.Component.Computer.LicenseUserCount != -1)
					{
						progress.CloseIt();
						if (ShowMessages)
						{
							MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_TOOMANYUSERS", System.Convert.ToString(this.gridSelUsers.DataRows.Count), System.Convert.ToString(Folder.Component.Computer.LicenseUserCount - PPUsersCount)), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						if (radioAllUsers.Checked)
						{
							this.gridSelUsers.DataRows.Clear();
							this.gridSelUsers.EndInit();
						}
						return false;
					}
					// System-wide cap, 10000 when the parameter is absent. Example: 9990 existing
					// users plus 20 rows gives 10010, which fails.
					int nMaxUsers = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MAX_USER_COUNT", 10000);		
					int iCurrentUsers = PPUsersCount + System.Convert.ToInt32(this.gridSelUsers.DataRows.Count);
					if (PPUsersCount + this.gridSelUsers.DataRows.Count > nMaxUsers)
					{
						progress.CloseIt();
						if (ShowMessages)
						{
							MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_SYSTEMUSERLIMITEXCEEDED", nMaxUsers.ToString(), iCurrentUsers.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						if (radioAllUsers.Checked)
						{
							this.gridSelUsers.DataRows.Clear();
							this.gridSelUsers.EndInit();
						}
						return false;
					}

					progress.CloseIt();
				}

				// The grid can be empty here after the duplicate removal, or in selected-users
				// mode when nothing was moved.
				if (this.gridSelUsers.DataRows.Count == 0)
				{
					if (ShowMessages)
					{
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_VALIDATION_NOUSERSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					if (radioAllUsers.Checked)
					{
						this.gridSelUsers.DataRows.Clear();
						this.gridSelUsers.EndInit();
					}
					return false;
				}

				base.ItemDataList.UpdateItem("IMPORT_RESOLVE", chkResolve.Checked);
				// Stores the grid's DataRows collection itself. GetNextStep later replaces this
				// value with a PP_SelectedUserItems list.
				base.ItemDataList.UpdateItem("USERS", gridSelUsers.DataRows);
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Turns the selected rows into PP4_USERS records, with matching PP4_USERS_PROXY rows and
		/// PP4_AUTOLICENSE entries. It returns the stored completion step in the configuration
		/// wizard and null otherwise. Any exception is shown in frmException and also gives null.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				Utils.PP_SelectedUserItems SelectedUsers = new QuariTo.PolicyPatrol.Email.Administration.Utils.PP_SelectedUserItems();
				foreach (Xceed.Grid.DataRow row in gridSelUsers.DataRows)
				{
					int image = Convert.ToInt32(row.Cells["IMAGE"].Value);
					string name = row.Cells["NAME"].Value.ToString();
					string email = row.Cells["EMAIL"].Value.ToString();
					// Same lowercase hash as in ValidateData. The record's own EMAIL_HASH is
					// computed again below from SelectedUser.Email.
					int email_hash = row.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode();
					string domainname = row.Cells["DOMAINNAME"].Value.ToString();
					string path = row.Cells["PATH"].Value.ToString();
					Utils.PP_SelectedUserItem SelectedUser = SelectedUsers.Add(email_hash, (Utils.PP_UserTypeEnum)image, name, email, domainname, path);
					SelectedUser.AddParam("DATAROW", row);
				}
				// Replaces the USERS value set by ValidateData. From here on the list, not the
				// grid, drives the writes, and each item reaches its grid row through DATAROW.
				base.ItemDataList.UpdateItem("USERS", SelectedUsers);

				int UsersToImport = (base.ItemDataList.GetItemValue("USERS", new Utils.PP_SelectedUserItems()) as Utils.PP_SelectedUserItems).Count;
				ProgressFormEx progress = new ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), UsersToImport, false);
				CodeBase.Data4 PPUsers = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
				// The Codebase error code is checked after each table opens. On failure the data
				// error dialog is shown and the method returns null before anything is written.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError dlgError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					dlgError.ShowDialog();
					dlgError.Dispose();
					return null;
				}
				CodeBase.Data4 PPUsersProxy = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS_PROXY");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError dlgError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					dlgError.ShowDialog();
					dlgError.Dispose();
					return null;
				}

				// Each Field4 is bound to the open table. Assigning to it changes the record
				// buffer that append writes.
				CodeBase.Field4 USER_ID = new CodeBase.Field4(PPUsers, "USER_ID");
				CodeBase.Field4 TYPE = new CodeBase.Field4(PPUsers, "TYPE");
				CodeBase.Field4 NAME = new CodeBase.Field4(PPUsers, "NAME");
				CodeBase.Field4 NAME_HASH = new CodeBase.Field4(PPUsers, "NAME_HASH");
				CodeBase.Field4 NAME_AHASH = new CodeBase.Field4(PPUsers, "NAME_AHASH");
				CodeBase.Field4 DOM_NAME = new CodeBase.Field4(PPUsers, "DOM_NAME");
				CodeBase.Field4 GUID = new CodeBase.Field4(PPUsers, "GUID");
				CodeBase.Field4 GUID_HASH = new CodeBase.Field4(PPUsers, "GUID_HASH");
				CodeBase.Field4 GUID_AHASH = new CodeBase.Field4(PPUsers, "GUID_AHASH");
				CodeBase.Field4 EMAIL = new CodeBase.Field4(PPUsers, "EMAIL");
				CodeBase.Field4 EMAIL_HASH = new CodeBase.Field4(PPUsers, "EMAIL_HASH");
				CodeBase.Field4 EMAIL_AHSH = new CodeBase.Field4(PPUsers, "EMAIL_AHSH");
				CodeBase.Field4 MAN_NAME = new CodeBase.Field4(PPUsers, "MAN_NAME");
				CodeBase.Field4 MAN_EMAIL = new CodeBase.Field4(PPUsers, "MAN_EMAIL");
				CodeBase.Field4 PATH_TYPE = new CodeBase.Field4(PPUsers, "PATH_TYPE");
				CodeBase.Field4 PATH = new CodeBase.Field4(PPUsers, "PATH");
				CodeBase.Field4 PATH_HASH = new CodeBase.Field4(PPUsers, "PATH_HASH");
				CodeBase.Field4 PATH_AHASH = new CodeBase.Field4(PPUsers, "PATH_AHASH");
				CodeBase.Field4 ACC_NAME = new CodeBase.Field4(PPUsers, "ACC_NAME");
				CodeBase.Field4 MBX_SERVER = new CodeBase.Field4(PPUsers, "MBX_SERVER");
				CodeBase.Field4 MBX_PATH = new CodeBase.Field4(PPUsers, "MBX_PATH");
				CodeBase.Field4 JUNKENABLE = new CodeBase.Field4(PPUsers, "JUNKENABLE");
				CodeBase.Field4 FOLDER_ID = new CodeBase.Field4(PPUsers, "FOLDER_ID");
				CodeBase.Field4 DATE_ADDED = new CodeBase.Field4(PPUsers, "DATE_ADDED");
				CodeBase.Field4 ADDED_BY = new CodeBase.Field4(PPUsers, "ADDED_BY");

				CodeBase.Field4 PX_USER_ID = new CodeBase.Field4(PPUsersProxy, "USER_ID");
				CodeBase.Field4 PX_EMAIL_TYPE = new CodeBase.Field4(PPUsersProxy, "EMAIL_TYPE");
				CodeBase.Field4 PX_EMAIL = new CodeBase.Field4(PPUsersProxy, "EMAIL");
				CodeBase.Field4 PX_EMAIL_HASH = new CodeBase.Field4(PPUsersProxy, "EMAIL_HASH");
				CodeBase.Field4 PX_EMAIL_AHSH = new CodeBase.Field4(PPUsersProxy, "EMAIL_AHSH");

				int iGetNextPK = 1;
				// Both tables are locked before the next primary key is fetched and for the whole
				// write loop. The lock-free paths are in the catch and after the loop.
				PPUsersProxy.lockAll();
				PPUsers.lockAll();
				try
				{
				// GetNextUserPK is passed the number of selected users plus 10.
				iGetNextPK = DataUtils.GetNextUserPK(Folder.Component.Computer.Codebase, PPUsers, (base.ItemDataList.GetItemValue("USERS", new Utils.PP_SelectedUserItems()) as Utils.PP_SelectedUserItems).Count + 10);
				foreach (PP_SelectedUserItem SelectedUser in (Utils.PP_SelectedUserItems)base.ItemDataList.GetItemValue("USERS"))
				{
					string others = ((Xceed.Grid.DataRow)SelectedUser.GetParam("DATAROW")).Cells["OTHER_MAILBOX"].Value.ToString();

					PPUsers.appendStart();
					// appendStart followed by blank clears the buffer, so fields that are not
					// assigned are stored empty.
					PPUsers.blank();
					
					USER_ID.assignInt(iGetNextPK);
					TYPE.assignInt((int)SelectedUser.Type);
					NAME.assignUnicode(SelectedUser.Name);
					NAME_HASH.assignInt(SelectedUser.Name.ToLower().GetHashCode());
					// Plain assign calls get a trailing "\0". Fields written with assignUnicode or
					// assignInt do not.
					NAME_AHASH.assign(MiscUtils.GetAltHashCode(SelectedUser.Name.ToLower()) + "\0");
					DOM_NAME.assign(SelectedUser.DomainName + "\0");
					// No GUID is known for these entries, so the GUID field, its hash and its
					// alternate hash are written empty or zero.
					GUID.assign("\0");
					GUID_HASH.assignInt(0);
					GUID_AHASH.assign("\0");
					// The address is stored lowercased, and all its hashes are taken on that
					// lowercase text.
					EMAIL.assign(SelectedUser.Email.ToLower() + "\0");
					EMAIL_HASH.assignInt(SelectedUser.Email.ToLower().GetHashCode());
					EMAIL_AHSH.assign(MiscUtils.GetAltHashCode(SelectedUser.Email.ToLower()) + "\0");
					// The manager fields are written empty. The grid's MAN_NAME and MAN_EMAIL
					// cells are not read here.
					MAN_NAME.assignUnicode("");
					MAN_EMAIL.assign("\0");
					PATH_TYPE.assignInt(3);
					PATH.assignUnicode(SelectedUser.Path);
					PATH_HASH.assignInt(SelectedUser.Path.ToLower().GetHashCode());
					PATH_AHASH.assign(MiscUtils.GetAltHashCode(SelectedUser.Path.ToLower()) + "\0");
					JUNKENABLE.assignInt(0);
					ACC_NAME.assign("\0");
					MBX_SERVER.assign("\0");
					MBX_PATH.assignUnicode("");
					FOLDER_ID.assignInt(base.Folder.FolderID);
					DATE_ADDED.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					// Records the folder the users are added to and the logged-in console user.
					// DATE_ADDED above uses local time in yyyyMMddHHmmss form.
					ADDED_BY.assignUnicode(base.Folder.Component.Computer.User.Username);

					PPUsers.append();

					// OTHER_MAILBOX holds addresses separated by "|", and empty pieces are
					// skipped. Example: "a@x|b@x|" adds two proxy rows whose USER_ID equals the
					// user just appended.
					if (others != null && others.Length > 0)
					{
						string[] otherslist = others.Split("|".ToCharArray());
						foreach (string proxy in otherslist)
						{
							if (proxy.Length > 0)
							{
								PPUsersProxy.appendStart();
								PPUsersProxy.blank();

								PX_USER_ID.assignInt(iGetNextPK);
								PX_EMAIL_TYPE.assignInt(0);
								PX_EMAIL.assign(proxy.ToLower() + "\0");
								PX_EMAIL_HASH.assignInt(proxy.ToLower().GetHashCode());
								PX_EMAIL_AHSH.assign(MiscUtils.GetAltHashCode(proxy.ToLower()) + "\0");

								PPUsersProxy.append();
							}
						}
					}

					progress.StepStatus();
					// Keys are handed out one after another from the value GetNextUserPK returned,
					// one per user.
					iGetNextPK++;
				}
				}
				catch
				{
					PPUsersProxy.unlock();
					PPUsersProxy.close();
					PPUsers.unlock();
					PPUsers.close();
					progress.CloseIt();
					throw;
				}
				PPUsersProxy.unlock();
				PPUsersProxy.close();
				PPUsers.unlock();
				PPUsers.close();

				// Auto-license entries are skipped when this table cannot be opened. The users
				// written above remain.
				CodeBase.Data4 PPAutoLicense = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_AUTOLICENSE");
				if (Folder.Component.Computer.Codebase.errorCode == 0)
				{
					CodeBase.Field4 PAL_TYPE = new CodeBase.Field4(PPAutoLicense, "TYPE");
					CodeBase.Field4 PAL_SERVER = new CodeBase.Field4(PPAutoLicense, "SERVER");
					CodeBase.Field4 PAL_FAILED = new CodeBase.Field4(PPAutoLicense, "FAILED");
					CodeBase.Field4 PAL_PATH = new CodeBase.Field4(PPAutoLicense, "PATH");
					CodeBase.Relate4set PPAutoLicenseSet = new CodeBase.Relate4set(PPAutoLicense);

					// Tracks the type, server and naming-context combinations already handled in
					// this run, so each one is checked against the table only once.
					Utils.PP_SelectedItems IDs = new PP_SelectedItems();
					foreach (PP_SelectedUserItem SelectedUser in (Utils.PP_SelectedUserItems)base.ItemDataList.GetItemValue("USERS"))
					{
						int TypeID = 0;
						// The TYPE key chosen by an earlier step gives AD 1, EX55 2 and NOTES 3.
						// Any other value gives 0, and no auto-license entry is made.
						switch (base.ItemDataList.GetItemValueStr("TYPE"))
						{
							case "AD":
								TypeID = 1;
								break;
							case "EX55":
								TypeID = 2;
								break;
							case "NOTES":
								TypeID = 3;
								break;
						}
						if (TypeID > 0)
						{
							string Server = ((Xceed.Grid.DataRow)SelectedUser.GetParam("DATAROW")).Cells["COMPUTER"].Value.ToString().ToLower();
							string Path = Utils.ADUtils.GetNamingContextEx(Server);
							// Example: TypeID 3, server "srv1" and naming context "o=org" give the
							// string "3_srv1o=org", whose hash becomes the key.
							int HashID = Convert.ToString(TypeID.ToString() + "_" + Server + Path).GetHashCode();
							if (IDs.GetByID(HashID) == null)
							{
								IDs.Add(HashID, "", "");
								bool ADD = true;
								PPAutoLicense.top();
								// Linear scan of the whole table. An existing record with the same
								// type, server and path means nothing is appended.
								while (PPAutoLicense.eof() == 0)
								{
									if (PAL_TYPE.getInt() == TypeID && PAL_SERVER.str().Equals(Server) && PAL_PATH.str().Equals(Path))
									{
										ADD = false;
										break;
									}
									PPAutoLicense.skip(1);
								}
								if (ADD)
								{
									// The table is locked only around the single append.
									PPAutoLicense.lockAll();
									PPAutoLicense.appendStart();
									PPAutoLicense.blank();
									PAL_TYPE.assignInt(TypeID);
									PAL_SERVER.assign(Server + "\0");
									PAL_FAILED.assignInt(0);
									// The naming context is stored only for type 1. For other
									// types PATH stays blank.
									if (TypeID == 1)
									{
										PAL_PATH.assign(Path + "\0");
									}
									PPAutoLicense.append();
									PPAutoLicense.unlock();									
								}
							}
						}
					}
					PPAutoLicenseSet.free();
					PPAutoLicense.close();					
				}
				
				progress.CloseIt();

				if (base.ItemDataList.GetItemValueBool("CONFIG_WIZARD", false))
				{
					// In the configuration wizard the next page is the completion step stored in
					// ItemDataList. Null is returned if that key is missing.
					return (BaseUCWizard)base.ItemDataList.GetItemValue("CONFIG_COMPLETE_STEP", null);
				}
				else
				{
					return null;
				}
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Creates a new first step on every call. Init keeps Back disabled on this page.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucImportStep1();
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
			return null;
		}
		#endregion

		#region Control Events
		#region Control 'ucImportStep2_AD'
		/// <summary>
		/// Splits the user area between the two grids. Example: panelUsers 696 wide and
		/// panelButtons 56 wide give panelAvailUsers 348 - 28 = 320, and a 240-high button panel
		/// gives a top spacer of 120 - 56 = 64.
		/// </summary>
		private void ucImportStep2_AD_Resize(object sender, System.EventArgs e)
		{
			try
			{
				this.panelAvailUsers.Width = (this.panelUsers.Width / 2) - (this.panelButtons.Width / 2);
				this.panelButtonsTop.Height = (this.panelButtons.Height / 2) - 56;
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
		}
		#endregion
		#region Panel 'panelAvailUsers'
		/// <summary>
		/// Moves every selected available row to gridSelUsers. The loop always takes
		/// SelectedRows[0], so it ends only because removing a row also takes it out of
		/// SelectedRows.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.gridAvailUsers.BeginInit();
				this.gridSelUsers.BeginInit();
				while (gridAvailUsers.SelectedRows.Count > 0)
				{
					Xceed.Grid.DataRow SourceRow = (Xceed.Grid.DataRow)gridAvailUsers.SelectedRows[0];
					Xceed.Grid.DataRow DestRow = gridSelUsers.DataRows.AddNew();
					foreach (Xceed.Grid.DataCell SourceCell in SourceRow.Cells)
					{
						// Copies by field name, so both grids need the same set of fields.
						DestRow.Cells[SourceCell.FieldName].Value = SourceRow.Cells[SourceCell.FieldName].Value;
					}
					// Carries the directory path across so FillNotesUserList can still recognize
					// entries that are already selected.
					DestRow.Tag = SourceRow.Tag;
					DestRow.EndEdit();
					gridAvailUsers.DataRows.Remove(SourceRow);
				}
				this.gridAvailUsers.EndInit();
				this.gridSelUsers.EndInit();
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// Moves every available row, selected or not, taking index 0 each time until the grid is
		/// empty.
		/// </summary>
		private void btnAddAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.gridAvailUsers.BeginInit();
				this.gridSelUsers.BeginInit();
				while (this.gridAvailUsers.DataRows.Count > 0)
				{
					Xceed.Grid.DataRow SourceRow = this.gridAvailUsers.DataRows[0];
					Xceed.Grid.DataRow DestRow = this.gridSelUsers.DataRows.AddNew();
					foreach (Xceed.Grid.DataCell SourceCell in SourceRow.Cells)
					{
						DestRow.Cells[SourceCell.FieldName].Value = SourceRow.Cells[SourceCell.FieldName].Value;
					}
					DestRow.Tag = SourceRow.Tag;
					DestRow.EndEdit();
					gridAvailUsers.DataRows.Remove(SourceRow);
				}
				gridAvailUsers.EndInit();
				gridSelUsers.EndInit();
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// Reverse of btnAdd_Click. Selected rows go back to gridAvailUsers with their cells and
		/// Tag.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.gridAvailUsers.BeginInit();
				this.gridSelUsers.BeginInit();
				while (this.gridSelUsers.SelectedRows.Count > 0)
				{
					Xceed.Grid.DataRow SourceRow = (Xceed.Grid.DataRow)gridSelUsers.SelectedRows[0];
					Xceed.Grid.DataRow DestRow = gridAvailUsers.DataRows.AddNew();
					foreach (Xceed.Grid.DataCell SourceCell in SourceRow.Cells)
					{
						DestRow.Cells[SourceCell.FieldName].Value = SourceRow.Cells[SourceCell.FieldName].Value;
					}
					DestRow.Tag = SourceRow.Tag;
					DestRow.EndEdit();
					gridSelUsers.DataRows.Remove(SourceRow);
				}
				gridAvailUsers.EndInit();
				gridSelUsers.EndInit();
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// Moves every selected row back to the available grid until gridSelUsers is empty.
		/// </summary>
		private void btnDelAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.gridAvailUsers.BeginInit();
				this.gridSelUsers.BeginInit();
				while (this.gridSelUsers.DataRows.Count > 0)
				{
					Xceed.Grid.DataRow SourceRow = gridSelUsers.DataRows[0];
					Xceed.Grid.DataRow DestRow = gridAvailUsers.DataRows.AddNew();
					foreach (Xceed.Grid.DataCell SourceCell in SourceRow.Cells)
					{
						DestRow.Cells[SourceCell.FieldName].Value = SourceRow.Cells[SourceCell.FieldName].Value;
					}
					DestRow.Tag = SourceRow.Tag;
					DestRow.EndEdit();
					gridSelUsers.DataRows.Remove(SourceRow);
				}
				gridAvailUsers.EndInit();
				gridSelUsers.EndInit();
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// The add button is usable only while at least one available row is selected.
		/// </summary>
		private void gridAvailUsers_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.btnAddOne.Enabled = (this.gridAvailUsers.SelectedRows.Count > 0);
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
		}
		#endregion
		#region Panel 'panelSelUsers'
		/// <summary>
		/// The remove button is usable only while at least one selected row is selected.
		/// </summary>
		private void gridSelUsers_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.btnDelOne.Enabled = (this.gridSelUsers.SelectedRows.Count > 0);
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
		}
		#endregion
		#region Control 'panelDC'
		/// <summary>
		/// Reloads the available list only in selected-users mode, for a non-empty name that
		/// differs from the last one loaded. CurrentComputerName is updated even if the load
		/// reported an error.
		/// </summary>
		private void txtDC_Validated(object sender, System.EventArgs e)
		{
			if (this.txtServer.Text.Length > 0 && CurrentComputerName.Equals(this.txtServer.Text) == false && radioOnlyUsers.Checked == true)
			{
				FillNotesUserList(this.txtServer.Text);
				CurrentComputerName = this.txtServer.Text;
			}
		}

		/// <summary>
		/// Shows a loading form while the computer list is gathered, then the picker. Setting Text
		/// in code does not raise Validated, so the handler is called directly to reload the list.
		/// </summary>
		private void btnDC_Click(object sender, System.EventArgs e)
		{
			Utils.frmSelectComputer dlg = new Utils.frmSelectComputer();
			ProgressFormEx p = new ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			dlg.FillComputerList();
			p.CloseIt();
			if (dlg.ShowDialog(base.FindForm()) == DialogResult.OK)
			{
				this.txtServer.Text = dlg.ComputerName;
				this.txtDC_Validated(sender, new System.EventArgs());
			}
		}
		#endregion
		#region RadioButton 'radioAllUsers'
		/// <summary>
		/// Both radio buttons raise this handler, and it branches only on radioAllUsers. One switch
		/// to selected-users mode can therefore run the else branch, and its directory load, once
		/// per button.
		/// </summary>
		private void radioAllUsers_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioAllUsers.Checked)
			{
				// In all-users mode the manual grids are disabled and greyed, and only the query
				// options are editable.
				panelUsers.Enabled = false;
				gridAvailUsers.BackColor = Color.FromKnownColor(KnownColor.Control);
				gridSelUsers.BackColor = Color.FromKnownColor(KnownColor.Control);
				this.panelQuery.Enabled = true;
			}
			else
			{
				panelUsers.Enabled = true;
				gridAvailUsers.BackColor = Color.FromKnownColor(KnownColor.Window);
				gridSelUsers.BackColor = Color.FromKnownColor(KnownColor.Window);
				this.panelQuery.Enabled = false;
				if (this.txtServer.Text.Length > 0)
				{
					// Reloads from the current server but does not update CurrentComputerName.
					FillNotesUserList(this.txtServer.Text);
				}
			}
		}
		#endregion
		#region Panel 'panelQuery'
		/// <summary>
		/// The filter box is editable only while the checkbox is ticked, and ValidateData reads its
		/// text only in that state.
		/// </summary>
		private void chkQuery_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelQueryFilter.Enabled = chkQuery.Checked;
		}
		#endregion
		#endregion
		#region Misc Functions
		/// <summary>
		/// Rebuilds gridAvailUsers from the directory with the fixed dominoPerson/dominoGroup
		/// filter; the custom query is not used here. Entries whose path matches a selected row's
		/// Tag are left out, and gridSelUsers is not changed. Read errors appear in a message box,
		/// and the finally block always ends the grid update and releases the directory objects.
		/// </summary>
		private void FillNotesUserList(string ComputerName)
		{
			try
			{
				System.DirectoryServices.DirectorySearcher search = null;
				System.DirectoryServices.DirectoryEntry ADEntry = null;
				System.DirectoryServices.SearchResultCollection coll = null;
				try
				{
					gridAvailUsers.DataRows.Clear();
					Application.DoEvents();
					gridAvailUsers.BeginInit();

					ADEntry = new System.DirectoryServices.DirectoryEntry();
					ADEntry.Path = "LDAP://" + ComputerName;

					search = new System.DirectoryServices.DirectorySearcher();
					search.SearchRoot = ADEntry;
					search.Filter = "(&(|(objectClass=dominoPerson)(objectClass=dominoGroup))(mail=*))";
					search.SearchScope = System.DirectoryServices.SearchScope.Subtree;
					search.PropertiesToLoad.Add("objectClass");
					search.PropertiesToLoad.Add("cn");
					search.PropertiesToLoad.Add("mail");
					search.PropertiesToLoad.Add("member");
					search.PropertiesToLoad.Add("memberOf");

					Application.DoEvents();
					coll = search.FindAll();

					ProgressFormEx progress = null;
					// A cancellable progress form appears only for more than 100 results. With 100
					// or fewer there is no progress display and no way to cancel.
					int ProgressSteps = coll.Count;
					if (ProgressSteps > 100)
					{
						progress = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), ProgressSteps, true, false);
					}

					foreach (System.DirectoryServices.SearchResult sr in coll)
					{
						if (sr.Properties.Contains("cn") && sr.Properties.Contains("mail"))
						{	
							bool Skip = false;
							// Scans every selected row for each result, so the cost grows with
							// results times selected rows.
							foreach (Xceed.Grid.DataRow row in gridSelUsers.DataRows)
							{
								if (row.Tag != null && row.Tag.ToString().Equals(sr.Path))
								{
									Skip = true;
								}
							}
							if (Skip == false)
							{
								Xceed.Grid.DataRow objNewRow = gridAvailUsers.DataRows.AddNew();

								string objectClass = sr.Properties["objectClass"][0].ToString().ToLower();
								if (objectClass.Equals("top"))
								{
									objectClass = sr.Properties["objectClass"][sr.Properties["objectClass"].Count-1].ToString().ToLower();
								}

								switch (objectClass)
								{
									case "user":
									case "dominoperson":
										objNewRow.Cells["IMAGE"].Value = 0;
										break;
									case "group":
									case "dominogroup":
										objNewRow.Cells["IMAGE"].Value = 1;
										break;
									case "contact":
										objNewRow.Cells["IMAGE"].Value = 2;
										break;
									case "publicfolder":
										objNewRow.Cells["IMAGE"].Value = 3;
										break;
								}
								objNewRow.Cells["NAME"].Value = sr.Properties["cn"][0].ToString();
								if (sr.Properties.Contains("sAMAccountName"))
								{
									objNewRow.Cells["DOMAINNAME"].Value = DomainName + @"\" + sr.Properties["sAMAccountName"][0].ToString();
								}
								else
								{
									objNewRow.Cells["DOMAINNAME"].Value = "";
								}
								objNewRow.Cells["EMAIL"].Value = sr.Properties["mail"][0].ToString();
								objNewRow.Cells["TYPE"].Value = objectClass;
								objNewRow.Cells["PATH"].Value = sr.Path;
								objNewRow.Cells["COMPUTER"].Value = txtServer.Text;
								objNewRow.Cells["MBX_SERVER"].Value = "";
								objNewRow.Cells["MBX_PATH"].Value = "";
								objNewRow.Cells["ACC_NAME"].Value = "";
								objNewRow.Cells["JUNKENABLE"].Value = false;
								objNewRow.Cells["OTHER_MAILBOX"].Value = "";
								string ManNameTemp = "";
								string ManEmailTemp = "";
								ADUtils.GetManagerNameAndEmail(this.txtServer.Text, sr.Path, out ManNameTemp, out ManEmailTemp);
								objNewRow.Cells["MAN_NAME"].Value = ManNameTemp;
								objNewRow.Cells["MAN_EMAIL"].Value = ManEmailTemp;
								
								objNewRow.Tag = sr.Path;

								objNewRow.EndEdit();
							}
						}
						if (progress != null)
						{
							progress.StepStatus();
							if (progress.Cancel == true)
							{
								break;
							}
						}	
					}			
			
					if (progress != null)
					{
						progress.CloseIt();
					}

					// Clears any selection left from the load and shows the list from the top.
					this.gridAvailUsers.SelectedRows.Clear();
					this.gridAvailUsers.Scroll(Xceed.Grid.ScrollDirection.Top);
				}
				catch(Exception ex)
				{
					MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_NOTES_ERROR_FAILEDTOREADUSERS", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					this.gridAvailUsers.EndInit();

					this.gridAvailUsers.Width += 1;

					// Runs even when the search fails. Each object is released only if it was
					// created.
					if (coll != null) 
					{
						coll.Dispose();
					}
					if (ADEntry != null) 
					{
						ADEntry.Close();
						ADEntry.Dispose();
					}
					if (search != null) 
					{
						search.Dispose();
					}

					// Refreshes both buttons, since the selection was cleared above or the load
					// was interrupted.
					this.btnAddOne.Enabled = (this.gridAvailUsers.SelectedRows.Count > 0);
					this.btnDelOne.Enabled = (this.gridSelUsers.SelectedRows.Count > 0);
				}
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
		}

		/// <summary>
		/// Adds a blank child node marked with the Tag "~~REMOVE~~". RemoveDummyNode and
		/// HasDummyNode find placeholders by this same marker string.
		/// </summary>
		private void CreateDummyNode(Xceed.SmartUI.Controls.TreeView.Node parentnode)
		{
			try
			{
				Xceed.SmartUI.Controls.TreeView.Node tmpnode = new Xceed.SmartUI.Controls.TreeView.Node();
				tmpnode.Text = "";
				tmpnode.Tag = "~~REMOVE~~";
				parentnode.Items.Add(tmpnode);
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
		}

		private void RemoveDummyNode(Xceed.SmartUI.Controls.TreeView.Node parentnode)
		{
			try
			{
				foreach (Xceed.SmartUI.Controls.TreeView.Node curnode in parentnode.Items)
				{
					// A child whose Tag is null throws here, and the catch below reports it.
					if (curnode.Tag.ToString().Equals("~~REMOVE~~"))
					{
						parentnode.Items.Remove(curnode);
						// Stops right after removing, since changing Items would break the foreach
						// enumeration if it went on.
						break;
					}
				}
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
		}

		private bool HasDummyNode(Xceed.SmartUI.Controls.TreeView.Node parentnode)
		{
			try
			{
				foreach (Xceed.SmartUI.Controls.TreeView.Node curnode in parentnode.Items)
				{
					if (curnode.Tag.ToString().Equals("~~REMOVE~~"))
					{
						// True as soon as any child carries the placeholder marker. The method
						// returns false when none does or when the check throws.
						return true;
					}
				}
			}
			catch(Exception ex)
			{
				Utils.frmException ex1 = new Utils.frmException(ex, base.Folder.Component);
				ex1.ShowDialog();
			}
			return false;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Builds the layout: the server box and picker button, the two mode radios with the query
		/// panel, the two grids with the move buttons, and the hidden resolve checkbox. Both grids
		/// define IMAGE, NAME, EMAIL and eleven hidden fields in the same order, and the available
		/// grid sorts by NAME. It also connects the move, server, radio, query and resize handlers.
		/// panelQuery and panelQueryFilter start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucImportStep2_Notes));
			this.panelUsers = new System.Windows.Forms.Panel();
			this.panelSelUsers = new System.Windows.Forms.Panel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.gridSelUsers = new Xceed.Grid.GridControl();
			this.colSelImage = new Xceed.Grid.Column();
			this.colSelName = new Xceed.Grid.Column();
			this.colSelEmail = new Xceed.Grid.Column();
			this.colSelType = new Xceed.Grid.Column();
			this.colSelPath = new Xceed.Grid.Column();
			this.colSelDomainName = new Xceed.Grid.Column();
			this.colSelManName = new Xceed.Grid.Column();
			this.colSelManEmail = new Xceed.Grid.Column();
			this.colSelComputer = new Xceed.Grid.Column();
			this.colSelMbxServer = new Xceed.Grid.Column();
			this.colSelMbxPath = new Xceed.Grid.Column();
			this.colSelAccName = new Xceed.Grid.Column();
			this.colSelJunkEnable = new Xceed.Grid.Column();
			this.colSelOtherMailbox = new Xceed.Grid.Column();
			this.dataRow1 = new Xceed.Grid.DataRow();
			this.dataCell1 = new Xceed.Grid.DataCell();
			this.dataCell2 = new Xceed.Grid.DataCell();
			this.dataCell3 = new Xceed.Grid.DataCell();
			this.celldataRow1column1 = new Xceed.Grid.DataCell();
			this.celldataRow1column11 = new Xceed.Grid.DataCell();
			this.celldataRow1column12 = new Xceed.Grid.DataCell();
			this.celldataRow1column13 = new Xceed.Grid.DataCell();
			this.celldataRow1column14 = new Xceed.Grid.DataCell();
			this.celldataRow1column15 = new Xceed.Grid.DataCell();
			this.celldataRow1column16 = new Xceed.Grid.DataCell();
			this.celldataRow1column17 = new Xceed.Grid.DataCell();
			this.celldataRow1column18 = new Xceed.Grid.DataCell();
			this.celldataRow1column19 = new Xceed.Grid.DataCell();
			this.celldataRow1column110 = new Xceed.Grid.DataCell();
			this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
			this.columnManagerCell1 = new Xceed.Grid.ColumnManagerCell();
			this.columnManagerCell2 = new Xceed.Grid.ColumnManagerCell();
			this.columnManagerCell3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column15 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column16 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column17 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column18 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column19 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column110 = new Xceed.Grid.ColumnManagerCell();
			this.lblSelUsers = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnDelOne = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnAddOne = new Xceed.Editors.WinButton();
			this.panelButtonsTop = new System.Windows.Forms.Panel();
			this.panelAvailUsers = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridAvailUsers = new Xceed.Grid.GridControl();
			this.colAvailImage = new Xceed.Grid.Column();
			this.colAvailName = new Xceed.Grid.Column();
			this.colAvailEmail = new Xceed.Grid.Column();
			this.colAvailType = new Xceed.Grid.Column();
			this.colAvailPath = new Xceed.Grid.Column();
			this.colAvailDomainName = new Xceed.Grid.Column();
			this.colAvailManagerName = new Xceed.Grid.Column();
			this.colAvailManEmail = new Xceed.Grid.Column();
			this.colAvailComputer = new Xceed.Grid.Column();
			this.colAvailMbxServer = new Xceed.Grid.Column();
			this.colAvailMbxPath = new Xceed.Grid.Column();
			this.colAvailAccName = new Xceed.Grid.Column();
			this.colAvailJunkEnable = new Xceed.Grid.Column();
			this.colAvailOtherMailbox = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column17 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column18 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column19 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column110 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column111 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column112 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column113 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column18 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column19 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column110 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column111 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column112 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column113 = new Xceed.Grid.ColumnManagerCell();
			this.lblAvailUsers = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panelComputer = new System.Windows.Forms.Panel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelDC = new System.Windows.Forms.Panel();
			this.txtServer = new Xceed.Editors.WinTextBox();
			this.btnServer = new Xceed.Editors.WinButton();
			this.lblServer = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkResolve = new System.Windows.Forms.CheckBox();
			this.panelUserOptions = new System.Windows.Forms.Panel();
			this.radioOnlyUsers = new System.Windows.Forms.RadioButton();
			this.panelQuery = new System.Windows.Forms.Panel();
			this.panelQueryFilter = new System.Windows.Forms.Panel();
			this.txtQueryFilter = new Xceed.Editors.WinTextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkQuery = new Xceed.Editors.WinCheckBox();
			this.panelQueryLeft = new System.Windows.Forms.Panel();
			this.radioAllUsers = new System.Windows.Forms.RadioButton();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor5 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor6 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor7 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor8 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor9 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor10 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor11 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.textEditor12 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor13 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor14 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor15 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor16 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor17 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor18 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor19 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor20 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor21 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor22 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor23 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer2 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor2 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.textEditor24 = new Xceed.Grid.Editors.TextEditor();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.picConfig = new System.Windows.Forms.PictureBox();
			this.panelUsers.SuspendLayout();
			this.panelSelUsers.SuspendLayout();
			this.winPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSelUsers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panelAvailUsers.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAvailUsers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelComputer.SuspendLayout();
			this.panelDC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).BeginInit();
			this.txtServer.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelUserOptions.SuspendLayout();
			this.panelQuery.SuspendLayout();
			this.panelQueryFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtQueryFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor7.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor8.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor9.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor10.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor11.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor12.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor13.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor14.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor15.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor16.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor17.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor18.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor19.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor20.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor21.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor22.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor23.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor24.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelUsers
			// 
			this.panelUsers.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelSelUsers,
            this.panelButtons,
            this.panelAvailUsers,
            this.panel5});
			this.panelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUsers.Location = new System.Drawing.Point(0, 124);
			this.panelUsers.Name = "panelUsers";
			this.panelUsers.Size = new System.Drawing.Size(696, 240);
			this.panelUsers.TabIndex = 1;
			// 
			// panelSelUsers
			// 
			this.panelSelUsers.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.winPanel2,
            this.lblSelUsers});
			this.panelSelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSelUsers.Location = new System.Drawing.Point(348, 0);
			this.panelSelUsers.Name = "panelSelUsers";
			this.panelSelUsers.Size = new System.Drawing.Size(348, 240);
			this.panelSelUsers.TabIndex = 3;
			// 
			// winPanel2
			// 
			this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Inset3D;
			this.winPanel2.Controls.Add(this.gridSelUsers);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(0, 16);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(348, 224);
			this.winPanel2.TabIndex = 4;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2007;
			// 
			// gridSelUsers
			// 
			this.gridSelUsers.AllowCellNavigation = false;
			this.gridSelUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridSelUsers.Columns.AddRange(new Xceed.Grid.Column[] {
            this.colSelImage,
            this.colSelName,
            this.colSelEmail,
            this.colSelType,
            this.colSelPath,
            this.colSelDomainName,
            this.colSelManName,
            this.colSelManEmail,
            this.colSelComputer,
            this.colSelMbxServer,
            this.colSelMbxPath,
            this.colSelAccName,
            this.colSelJunkEnable,
            this.colSelOtherMailbox});
			this.gridSelUsers.DataRowTemplate = this.dataRow1;
			this.gridSelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSelUsers.FixedColumnSplitter.Visible = false;
			this.gridSelUsers.FixedHeaderRows.AddRange(new Xceed.Grid.Row[] {
            this.columnManagerRow2});
			this.gridSelUsers.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridSelUsers.GridLineColor = System.Drawing.Color.Transparent;
			this.gridSelUsers.Location = new System.Drawing.Point(0, 0);
			this.gridSelUsers.Name = "gridSelUsers";
			this.gridSelUsers.ReadOnly = true;
			this.gridSelUsers.RowSelectorPane.Visible = false;
			this.gridSelUsers.ShowFocusRectangle = false;
			this.gridSelUsers.Size = new System.Drawing.Size(346, 222);
			this.gridSelUsers.SynchronizeDetailGrids = false;
			this.gridSelUsers.TabIndex = 2;
			this.gridSelUsers.SelectedRowsChanged += new System.EventHandler(this.gridSelUsers_SelectedRowsChanged);
			// 
			// colSelImage
			// 
			this.colSelImage.CanBeSorted = false;
			this.colSelImage.Title = "";
			this.colSelImage.VisibleIndex = 0;
			this.colSelImage.Width = 18;
			this.colSelImage.Initialize("IMAGE", typeof(int));
			// 
			// colSelName
			// 
			this.colSelName.VisibleIndex = 1;
			this.colSelName.Width = 150;
			this.colSelName.Initialize("NAME", typeof(string));
			// 
			// colSelEmail
			// 
			this.colSelEmail.VisibleIndex = 2;
			this.colSelEmail.Width = 150;
			this.colSelEmail.Initialize("EMAIL", typeof(string));
			// 
			// colSelType
			// 
			this.colSelType.Visible = false;
			this.colSelType.VisibleIndex = 3;
			this.colSelType.Initialize("TYPE", typeof(string));
			// 
			// colSelPath
			// 
			this.colSelPath.Visible = false;
			this.colSelPath.VisibleIndex = 4;
			this.colSelPath.Initialize("PATH", typeof(string));
			// 
			// colSelDomainName
			// 
			this.colSelDomainName.Visible = false;
			this.colSelDomainName.VisibleIndex = 5;
			this.colSelDomainName.Initialize("DOMAINNAME", typeof(string));
			// 
			// colSelManName
			// 
			this.colSelManName.Visible = false;
			this.colSelManName.VisibleIndex = 6;
			this.colSelManName.Initialize("MAN_NAME", typeof(string));
			// 
			// colSelManEmail
			// 
			this.colSelManEmail.Visible = false;
			this.colSelManEmail.VisibleIndex = 7;
			this.colSelManEmail.Initialize("MAN_EMAIL", typeof(string));
			// 
			// colSelComputer
			// 
			this.colSelComputer.Visible = false;
			this.colSelComputer.VisibleIndex = 8;
			this.colSelComputer.Initialize("COMPUTER", typeof(string));
			// 
			// colSelMbxServer
			// 
			this.colSelMbxServer.Visible = false;
			this.colSelMbxServer.VisibleIndex = 9;
			this.colSelMbxServer.Initialize("MBX_SERVER", typeof(string));
			// 
			// colSelMbxPath
			// 
			this.colSelMbxPath.Visible = false;
			this.colSelMbxPath.VisibleIndex = 10;
			this.colSelMbxPath.Initialize("MBX_PATH", typeof(string));
			// 
			// colSelAccName
			// 
			this.colSelAccName.Visible = false;
			this.colSelAccName.VisibleIndex = 11;
			this.colSelAccName.Initialize("ACC_NAME", typeof(string));
			// 
			// colSelJunkEnable
			// 
			this.colSelJunkEnable.Visible = false;
			this.colSelJunkEnable.VisibleIndex = 12;
			this.colSelJunkEnable.Initialize("JUNKENABLE", typeof(bool));
			// 
			// colSelOtherMailbox
			// 
			this.colSelOtherMailbox.Visible = false;
			this.colSelOtherMailbox.VisibleIndex = 13;
			this.colSelOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
			// 
			// dataRow1
			// 
			this.dataRow1.Cells.AddRange(new Xceed.Grid.Cell[] {
            this.dataCell1,
            this.dataCell2,
            this.dataCell3,
            this.celldataRow1column1,
            this.celldataRow1column11,
            this.celldataRow1column12,
            this.celldataRow1column13,
            this.celldataRow1column14,
            this.celldataRow1column15,
            this.celldataRow1column16,
            this.celldataRow1column17,
            this.celldataRow1column18,
            this.celldataRow1column19,
            this.celldataRow1column110});
			// 
			// dataCell1
			// 
			this.dataCell1.Initialize("IMAGE");
			// 
			// dataCell2
			// 
			this.dataCell2.Initialize("NAME");
			// 
			// dataCell3
			// 
			this.dataCell3.Initialize("EMAIL");
			// 
			// celldataRow1column1
			// 
			this.celldataRow1column1.Initialize("TYPE");
			// 
			// celldataRow1column11
			// 
			this.celldataRow1column11.Initialize("PATH");
			// 
			// celldataRow1column12
			// 
			this.celldataRow1column12.Initialize("DOMAINNAME");
			// 
			// celldataRow1column13
			// 
			this.celldataRow1column13.Initialize("MAN_NAME");
			// 
			// celldataRow1column14
			// 
			this.celldataRow1column14.Initialize("MAN_EMAIL");
			// 
			// celldataRow1column15
			// 
			this.celldataRow1column15.Initialize("COMPUTER");
			// 
			// celldataRow1column16
			// 
			this.celldataRow1column16.Initialize("MBX_SERVER");
			// 
			// celldataRow1column17
			// 
			this.celldataRow1column17.Initialize("MBX_PATH");
			// 
			// celldataRow1column18
			// 
			this.celldataRow1column18.Initialize("ACC_NAME");
			// 
			// celldataRow1column19
			// 
			this.celldataRow1column19.Initialize("JUNKENABLE");
			// 
			// celldataRow1column110
			// 
			this.celldataRow1column110.Initialize("OTHER_MAILBOX");
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.AllowColumnReorder = false;
			this.columnManagerRow2.Cells.AddRange(new Xceed.Grid.Cell[] {
            this.columnManagerCell1,
            this.columnManagerCell2,
            this.columnManagerCell3,
            this.cellcolumnManagerRow2column1,
            this.cellcolumnManagerRow2column11,
            this.cellcolumnManagerRow2column12,
            this.cellcolumnManagerRow2column13,
            this.cellcolumnManagerRow2column14,
            this.cellcolumnManagerRow2column15,
            this.cellcolumnManagerRow2column16,
            this.cellcolumnManagerRow2column17,
            this.cellcolumnManagerRow2column18,
            this.cellcolumnManagerRow2column19,
            this.cellcolumnManagerRow2column110});
			this.columnManagerRow2.Height = 16;
			// 
			// columnManagerCell1
			// 
			this.columnManagerCell1.Initialize("IMAGE");
			// 
			// columnManagerCell2
			// 
			this.columnManagerCell2.Initialize("NAME");
			// 
			// columnManagerCell3
			// 
			this.columnManagerCell3.Initialize("EMAIL");
			// 
			// cellcolumnManagerRow2column1
			// 
			this.cellcolumnManagerRow2column1.Initialize("TYPE");
			// 
			// cellcolumnManagerRow2column11
			// 
			this.cellcolumnManagerRow2column11.Initialize("PATH");
			// 
			// cellcolumnManagerRow2column12
			// 
			this.cellcolumnManagerRow2column12.Initialize("DOMAINNAME");
			// 
			// cellcolumnManagerRow2column13
			// 
			this.cellcolumnManagerRow2column13.Initialize("MAN_NAME");
			// 
			// cellcolumnManagerRow2column14
			// 
			this.cellcolumnManagerRow2column14.Initialize("MAN_EMAIL");
			// 
			// cellcolumnManagerRow2column15
			// 
			this.cellcolumnManagerRow2column15.Initialize("COMPUTER");
			// 
			// cellcolumnManagerRow2column16
			// 
			this.cellcolumnManagerRow2column16.Initialize("MBX_SERVER");
			// 
			// cellcolumnManagerRow2column17
			// 
			this.cellcolumnManagerRow2column17.Initialize("MBX_PATH");
			// 
			// cellcolumnManagerRow2column18
			// 
			this.cellcolumnManagerRow2column18.Initialize("ACC_NAME");
			// 
			// cellcolumnManagerRow2column19
			// 
			this.cellcolumnManagerRow2column19.Initialize("JUNKENABLE");
			// 
			// cellcolumnManagerRow2column110
			// 
			this.cellcolumnManagerRow2column110.Initialize("OTHER_MAILBOX");
			// 
			// lblSelUsers
			// 
			this.lblSelUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSelUsers.Location = new System.Drawing.Point(0, 0);
			this.lblSelUsers.Name = "lblSelUsers";
			this.lblSelUsers.Size = new System.Drawing.Size(348, 16);
			this.lblSelUsers.TabIndex = 3;
			this.lblSelUsers.Text = "Sel users:";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnDelOne,
            this.panelButtonsSep1,
            this.btnAddOne,
            this.panelButtonsTop});
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtons.Location = new System.Drawing.Point(292, 0);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(56, 240);
			this.panelButtons.TabIndex = 1;
			// 
			// btnDelOne
			// 
			this.btnDelOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDelOne.Image = ((System.Drawing.Image)(resources.GetObject("btnDelOne.Image")));
			this.btnDelOne.Location = new System.Drawing.Point(0, 102);
			this.btnDelOne.Margins = new Xceed.Editors.Margins(0, 0, 1, 0);
			this.btnDelOne.Name = "btnDelOne";
			this.btnDelOne.Size = new System.Drawing.Size(56, 30);
			this.btnDelOne.TabIndex = 26;
			this.btnDelOne.UIStyle = Xceed.UI.UIStyle.Office2007;
			this.btnDelOne.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsSep1.Location = new System.Drawing.Point(0, 98);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(56, 4);
			this.panelButtonsSep1.TabIndex = 2;
			// 
			// btnAddOne
			// 
			this.btnAddOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAddOne.Image = ((System.Drawing.Image)(resources.GetObject("btnAddOne.Image")));
			this.btnAddOne.Location = new System.Drawing.Point(0, 68);
			this.btnAddOne.Margins = new Xceed.Editors.Margins(0, 0, 1, 0);
			this.btnAddOne.Name = "btnAddOne";
			this.btnAddOne.Size = new System.Drawing.Size(56, 30);
			this.btnAddOne.TabIndex = 25;
			this.btnAddOne.UIStyle = Xceed.UI.UIStyle.Office2007;
			this.btnAddOne.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// panelButtonsTop
			// 
			this.panelButtonsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop.Name = "panelButtonsTop";
			this.panelButtonsTop.Size = new System.Drawing.Size(56, 68);
			this.panelButtonsTop.TabIndex = 0;
			// 
			// panelAvailUsers
			// 
			this.panelAvailUsers.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.winPanel1,
            this.lblAvailUsers});
			this.panelAvailUsers.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAvailUsers.Location = new System.Drawing.Point(16, 0);
			this.panelAvailUsers.Name = "panelAvailUsers";
			this.panelAvailUsers.Size = new System.Drawing.Size(276, 240);
			this.panelAvailUsers.TabIndex = 0;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Inset3D;
			this.winPanel1.Controls.Add(this.gridAvailUsers);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 16);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(276, 224);
			this.winPanel1.TabIndex = 5;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2007;
			// 
			// gridAvailUsers
			// 
			this.gridAvailUsers.AllowCellNavigation = false;
			this.gridAvailUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridAvailUsers.Columns.AddRange(new Xceed.Grid.Column[] {
            this.colAvailImage,
            this.colAvailName,
            this.colAvailEmail,
            this.colAvailType,
            this.colAvailPath,
            this.colAvailDomainName,
            this.colAvailManagerName,
            this.colAvailManEmail,
            this.colAvailComputer,
            this.colAvailMbxServer,
            this.colAvailMbxPath,
            this.colAvailAccName,
            this.colAvailJunkEnable,
            this.colAvailOtherMailbox});
			this.gridAvailUsers.DataRowTemplate = this.dataRowTemplate1;
			this.gridAvailUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAvailUsers.FixedColumnSplitter.Visible = false;
			this.gridAvailUsers.FixedHeaderRows.AddRange(new Xceed.Grid.Row[] {
            this.columnManagerRow1});
			this.gridAvailUsers.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridAvailUsers.GridLineColor = System.Drawing.Color.Transparent;
			this.gridAvailUsers.Location = new System.Drawing.Point(0, 0);
			this.gridAvailUsers.Name = "gridAvailUsers";
			this.gridAvailUsers.ReadOnly = true;
			this.gridAvailUsers.RowSelectorPane.Visible = false;
			this.gridAvailUsers.ShowFocusRectangle = false;
			this.gridAvailUsers.Size = new System.Drawing.Size(274, 222);
			this.gridAvailUsers.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colAvailName});
			this.gridAvailUsers.SynchronizeDetailGrids = false;
			this.gridAvailUsers.TabIndex = 0;
			this.gridAvailUsers.SelectedRowsChanged += new System.EventHandler(this.gridAvailUsers_SelectedRowsChanged);
			// 
			// colAvailImage
			// 
			this.colAvailImage.CanBeSorted = false;
			this.colAvailImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAvailImage.Title = "";
			this.colAvailImage.VisibleIndex = 0;
			this.colAvailImage.Width = 18;
			this.colAvailImage.Initialize("IMAGE", typeof(int));
			// 
			// colAvailName
			// 
			this.colAvailName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colAvailName.VisibleIndex = 1;
			this.colAvailName.Width = 150;
			this.colAvailName.Initialize("NAME", typeof(string));
			// 
			// colAvailEmail
			// 
			this.colAvailEmail.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAvailEmail.VisibleIndex = 2;
			this.colAvailEmail.Width = 150;
			this.colAvailEmail.Initialize("EMAIL", typeof(string));
			// 
			// colAvailType
			// 
			this.colAvailType.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAvailType.Visible = false;
			this.colAvailType.VisibleIndex = 3;
			this.colAvailType.Initialize("TYPE", typeof(string));
			// 
			// colAvailPath
			// 
			this.colAvailPath.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAvailPath.Visible = false;
			this.colAvailPath.VisibleIndex = 4;
			this.colAvailPath.Initialize("PATH", typeof(string));
			// 
			// colAvailDomainName
			// 
			this.colAvailDomainName.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAvailDomainName.Visible = false;
			this.colAvailDomainName.VisibleIndex = 5;
			this.colAvailDomainName.Initialize("DOMAINNAME", typeof(string));
			// 
			// colAvailManagerName
			// 
			this.colAvailManagerName.Visible = false;
			this.colAvailManagerName.VisibleIndex = 6;
			this.colAvailManagerName.Initialize("MAN_NAME", typeof(string));
			// 
			// colAvailManEmail
			// 
			this.colAvailManEmail.Visible = false;
			this.colAvailManEmail.VisibleIndex = 7;
			this.colAvailManEmail.Initialize("MAN_EMAIL", typeof(string));
			// 
			// colAvailComputer
			// 
			this.colAvailComputer.Visible = false;
			this.colAvailComputer.VisibleIndex = 8;
			this.colAvailComputer.Initialize("COMPUTER", typeof(string));
			// 
			// colAvailMbxServer
			// 
			this.colAvailMbxServer.Visible = false;
			this.colAvailMbxServer.VisibleIndex = 9;
			this.colAvailMbxServer.Initialize("MBX_SERVER", typeof(string));
			// 
			// colAvailMbxPath
			// 
			this.colAvailMbxPath.Visible = false;
			this.colAvailMbxPath.VisibleIndex = 10;
			this.colAvailMbxPath.Initialize("MBX_PATH", typeof(string));
			// 
			// colAvailAccName
			// 
			this.colAvailAccName.Visible = false;
			this.colAvailAccName.VisibleIndex = 11;
			this.colAvailAccName.Initialize("ACC_NAME", typeof(string));
			// 
			// colAvailJunkEnable
			// 
			this.colAvailJunkEnable.Visible = false;
			this.colAvailJunkEnable.VisibleIndex = 12;
			this.colAvailJunkEnable.Initialize("JUNKENABLE", typeof(bool));
			// 
			// colAvailOtherMailbox
			// 
			this.colAvailOtherMailbox.Visible = false;
			this.colAvailOtherMailbox.VisibleIndex = 13;
			this.colAvailOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.AddRange(new Xceed.Grid.Cell[] {
            this.celldataRowTemplate1column1,
            this.celldataRowTemplate1column11,
            this.celldataRowTemplate1column12,
            this.celldataRowTemplate1column13,
            this.celldataRowTemplate1column14,
            this.celldataRowTemplate1column15,
            this.celldataRowTemplate1column16,
            this.celldataRowTemplate1column17,
            this.celldataRowTemplate1column18,
            this.celldataRowTemplate1column19,
            this.celldataRowTemplate1column110,
            this.celldataRowTemplate1column111,
            this.celldataRowTemplate1column112,
            this.celldataRowTemplate1column113});
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.Initialize("NAME");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.Initialize("EMAIL");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.Initialize("TYPE");
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.Initialize("PATH");
			// 
			// celldataRowTemplate1column15
			// 
			this.celldataRowTemplate1column15.Initialize("DOMAINNAME");
			// 
			// celldataRowTemplate1column16
			// 
			this.celldataRowTemplate1column16.Initialize("MAN_NAME");
			// 
			// celldataRowTemplate1column17
			// 
			this.celldataRowTemplate1column17.Initialize("MAN_EMAIL");
			// 
			// celldataRowTemplate1column18
			// 
			this.celldataRowTemplate1column18.Initialize("COMPUTER");
			// 
			// celldataRowTemplate1column19
			// 
			this.celldataRowTemplate1column19.Initialize("MBX_SERVER");
			// 
			// celldataRowTemplate1column110
			// 
			this.celldataRowTemplate1column110.Initialize("MBX_PATH");
			// 
			// celldataRowTemplate1column111
			// 
			this.celldataRowTemplate1column111.Initialize("ACC_NAME");
			// 
			// celldataRowTemplate1column112
			// 
			this.celldataRowTemplate1column112.Initialize("JUNKENABLE");
			// 
			// celldataRowTemplate1column113
			// 
			this.celldataRowTemplate1column113.Initialize("OTHER_MAILBOX");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.AddRange(new Xceed.Grid.Cell[] {
            this.cellcolumnManagerRow1column1,
            this.cellcolumnManagerRow1column11,
            this.cellcolumnManagerRow1column12,
            this.cellcolumnManagerRow1column13,
            this.cellcolumnManagerRow1column14,
            this.cellcolumnManagerRow1column15,
            this.cellcolumnManagerRow1column16,
            this.cellcolumnManagerRow1column17,
            this.cellcolumnManagerRow1column18,
            this.cellcolumnManagerRow1column19,
            this.cellcolumnManagerRow1column110,
            this.cellcolumnManagerRow1column111,
            this.cellcolumnManagerRow1column112,
            this.cellcolumnManagerRow1column113});
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("EMAIL");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("TYPE");
			// 
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("PATH");
			// 
			// cellcolumnManagerRow1column15
			// 
			this.cellcolumnManagerRow1column15.Initialize("DOMAINNAME");
			// 
			// cellcolumnManagerRow1column16
			// 
			this.cellcolumnManagerRow1column16.Initialize("MAN_NAME");
			// 
			// cellcolumnManagerRow1column17
			// 
			this.cellcolumnManagerRow1column17.Initialize("MAN_EMAIL");
			// 
			// cellcolumnManagerRow1column18
			// 
			this.cellcolumnManagerRow1column18.Initialize("COMPUTER");
			// 
			// cellcolumnManagerRow1column19
			// 
			this.cellcolumnManagerRow1column19.Initialize("MBX_SERVER");
			// 
			// cellcolumnManagerRow1column110
			// 
			this.cellcolumnManagerRow1column110.Initialize("MBX_PATH");
			// 
			// cellcolumnManagerRow1column111
			// 
			this.cellcolumnManagerRow1column111.Initialize("ACC_NAME");
			// 
			// cellcolumnManagerRow1column112
			// 
			this.cellcolumnManagerRow1column112.Initialize("JUNKENABLE");
			// 
			// cellcolumnManagerRow1column113
			// 
			this.cellcolumnManagerRow1column113.Initialize("OTHER_MAILBOX");
			// 
			// lblAvailUsers
			// 
			this.lblAvailUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAvailUsers.Location = new System.Drawing.Point(0, 0);
			this.lblAvailUsers.Name = "lblAvailUsers";
			this.lblAvailUsers.Size = new System.Drawing.Size(276, 16);
			this.lblAvailUsers.TabIndex = 4;
			this.lblAvailUsers.Text = "Avail users:";
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(16, 240);
			this.panel5.TabIndex = 5;
			// 
			// panelComputer
			// 
			this.panelComputer.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.picConfig,
            this.picCaption,
            this.panelDC,
            this.lblServer,
            this.panel3});
			this.panelComputer.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelComputer.Location = new System.Drawing.Point(0, 0);
			this.panelComputer.Name = "panelComputer";
			this.panelComputer.Size = new System.Drawing.Size(696, 41);
			this.panelComputer.TabIndex = 11;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(334, 4);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 8;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelDC
			// 
			this.panelDC.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtServer});
			this.panelDC.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDC.Location = new System.Drawing.Point(0, 16);
			this.panelDC.Name = "panelDC";
			this.panelDC.Size = new System.Drawing.Size(228, 21);
			this.panelDC.TabIndex = 2;
			// 
			// txtServer
			// 
			this.txtServer.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtServer.TextBoxArea,
            this.btnServer});
			this.txtServer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtServer.DropDownButton = null;
			this.txtServer.Location = new System.Drawing.Point(0, 0);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(228, 21);
			this.txtServer.TabIndex = 5;
			this.txtServer.TextBoxArea.Name = "";
			this.txtServer.TextBoxArea.SelectOnFocus = true;
			this.txtServer.TextBoxArea.TabIndex = 0;
			this.txtServer.UIStyle = Xceed.UI.UIStyle.Office2007;
			this.txtServer.Validated += new System.EventHandler(this.txtDC_Validated);
			// 
			// btnServer
			// 
			this.btnServer.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnServer.Location = new System.Drawing.Point(202, 0);
			this.btnServer.Name = "btnServer";
			this.btnServer.Size = new System.Drawing.Size(24, 19);
			this.btnServer.TabIndex = 1;
			this.btnServer.Text = "...";
			this.btnServer.Click += new System.EventHandler(this.btnDC_Click);
			// 
			// lblServer
			// 
			this.lblServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblServer.Location = new System.Drawing.Point(0, 0);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(696, 16);
			this.lblServer.TabIndex = 4;
			this.lblServer.Text = "server name";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 37);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(696, 4);
			this.panel3.TabIndex = 3;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.chkResolve});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.DockPadding.Left = 2;
			this.panel1.Location = new System.Drawing.Point(0, 364);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(696, 24);
			this.panel1.TabIndex = 12;
			this.panel1.Visible = false;
			// 
			// chkResolve
			// 
			this.chkResolve.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkResolve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkResolve.Location = new System.Drawing.Point(2, 0);
			this.chkResolve.Name = "chkResolve";
			this.chkResolve.Size = new System.Drawing.Size(694, 24);
			this.chkResolve.TabIndex = 0;
			this.chkResolve.Text = "groups";
			// 
			// panelUserOptions
			// 
			this.panelUserOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.radioOnlyUsers,
            this.panelQuery,
            this.radioAllUsers});
			this.panelUserOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUserOptions.Location = new System.Drawing.Point(0, 41);
			this.panelUserOptions.Name = "panelUserOptions";
			this.panelUserOptions.Size = new System.Drawing.Size(696, 83);
			this.panelUserOptions.TabIndex = 14;
			// 
			// radioOnlyUsers
			// 
			this.radioOnlyUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioOnlyUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioOnlyUsers.Location = new System.Drawing.Point(0, 64);
			this.radioOnlyUsers.Name = "radioOnlyUsers";
			this.radioOnlyUsers.Size = new System.Drawing.Size(696, 20);
			this.radioOnlyUsers.TabIndex = 2;
			this.radioOnlyUsers.Text = "import selected users:";
			this.radioOnlyUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
			// 
			// panelQuery
			// 
			this.panelQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelQueryFilter,
            this.chkQuery,
            this.panelQueryLeft});
			this.panelQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelQuery.Enabled = false;
			this.panelQuery.Location = new System.Drawing.Point(0, 20);
			this.panelQuery.Name = "panelQuery";
			this.panelQuery.Size = new System.Drawing.Size(696, 44);
			this.panelQuery.TabIndex = 5;
			// 
			// panelQueryFilter
			// 
			this.panelQueryFilter.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtQueryFilter,
            this.panel2});
			this.panelQueryFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelQueryFilter.Enabled = false;
			this.panelQueryFilter.Location = new System.Drawing.Point(16, 20);
			this.panelQueryFilter.Name = "panelQueryFilter";
			this.panelQueryFilter.Size = new System.Drawing.Size(680, 20);
			this.panelQueryFilter.TabIndex = 14;
			// 
			// txtQueryFilter
			// 
			this.txtQueryFilter.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtQueryFilter.TextBoxArea});
			this.txtQueryFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtQueryFilter.DropDownButton = null;
			this.txtQueryFilter.Location = new System.Drawing.Point(16, 0);
			this.txtQueryFilter.Name = "txtQueryFilter";
			this.txtQueryFilter.Size = new System.Drawing.Size(664, 20);
			this.txtQueryFilter.TabIndex = 4;
			this.txtQueryFilter.TextBoxArea.Name = "";
			this.txtQueryFilter.TextBoxArea.SelectOnFocus = true;
			this.txtQueryFilter.TextBoxArea.TabIndex = 0;
			this.txtQueryFilter.UIStyle = Xceed.UI.UIStyle.Office2007;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(16, 20);
			this.panel2.TabIndex = 3;
			// 
			// chkQuery
			// 
			this.chkQuery.Checked = false;
			this.chkQuery.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkQuery.Location = new System.Drawing.Point(16, 0);
			this.chkQuery.Name = "chkQuery";
			this.chkQuery.Size = new System.Drawing.Size(680, 20);
			this.chkQuery.TabIndex = 13;
			this.chkQuery.Text = "query";
			this.chkQuery.UIStyle = Xceed.UI.UIStyle.Office2007;
			this.chkQuery.CheckedChanged += new System.EventHandler(this.chkQuery_CheckedChanged);
			// 
			// panelQueryLeft
			// 
			this.panelQueryLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelQueryLeft.Location = new System.Drawing.Point(0, 0);
			this.panelQueryLeft.Name = "panelQueryLeft";
			this.panelQueryLeft.Size = new System.Drawing.Size(16, 44);
			this.panelQueryLeft.TabIndex = 3;
			// 
			// radioAllUsers
			// 
			this.radioAllUsers.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAllUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAllUsers.Location = new System.Drawing.Point(0, 0);
			this.radioAllUsers.Name = "radioAllUsers";
			this.radioAllUsers.Size = new System.Drawing.Size(696, 20);
			this.radioAllUsers.TabIndex = 1;
			this.radioAllUsers.Text = "import all users in ad";
			this.radioAllUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
			// 
			// numericEditor1.TemplateControl
			// 
			this.numericEditor1.TemplateControl.AllowDropDown = false;
			this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor1.TemplateControl.Controls.Add(this.numericEditor1.TemplateControl.TextBoxArea);
			this.numericEditor1.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor1.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor1.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor1.TemplateControl.Name = "";
			this.numericEditor1.TemplateControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor1.TemplateControl
			// 
			this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor1.TemplateControl.Controls.Add(this.textEditor1.TemplateControl.TextBoxArea);
			this.textEditor1.TemplateControl.DropDownButton = null;
			this.textEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor1.TemplateControl.Name = "";
			this.textEditor1.TemplateControl.TabIndex = 0;
			this.textEditor1.TemplateControl.TextBoxArea.Name = "";
			this.textEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor2.TemplateControl
			// 
			this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor2.TemplateControl.Controls.Add(this.textEditor2.TemplateControl.TextBoxArea);
			this.textEditor2.TemplateControl.DropDownButton = null;
			this.textEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor2.TemplateControl.Name = "";
			this.textEditor2.TemplateControl.TabIndex = 0;
			this.textEditor2.TemplateControl.TextBoxArea.Name = "";
			this.textEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor3.TemplateControl
			// 
			this.textEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor3.TemplateControl.Controls.Add(this.textEditor3.TemplateControl.TextBoxArea);
			this.textEditor3.TemplateControl.DropDownButton = null;
			this.textEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor3.TemplateControl.Name = "";
			this.textEditor3.TemplateControl.TabIndex = 0;
			this.textEditor3.TemplateControl.TextBoxArea.Name = "";
			this.textEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor4.TemplateControl
			// 
			this.textEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor4.TemplateControl.Controls.Add(this.textEditor4.TemplateControl.TextBoxArea);
			this.textEditor4.TemplateControl.DropDownButton = null;
			this.textEditor4.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor4.TemplateControl.Name = "";
			this.textEditor4.TemplateControl.TabIndex = 0;
			this.textEditor4.TemplateControl.TextBoxArea.Name = "";
			this.textEditor4.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor4.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor5.TemplateControl
			// 
			this.textEditor5.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor5.TemplateControl.Controls.Add(this.textEditor5.TemplateControl.TextBoxArea);
			this.textEditor5.TemplateControl.DropDownButton = null;
			this.textEditor5.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor5.TemplateControl.Name = "";
			this.textEditor5.TemplateControl.TabIndex = 0;
			this.textEditor5.TemplateControl.TextBoxArea.Name = "";
			this.textEditor5.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor5.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor5.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor6.TemplateControl
			// 
			this.textEditor6.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor6.TemplateControl.Controls.Add(this.textEditor6.TemplateControl.TextBoxArea);
			this.textEditor6.TemplateControl.DropDownButton = null;
			this.textEditor6.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor6.TemplateControl.Name = "";
			this.textEditor6.TemplateControl.TabIndex = 0;
			this.textEditor6.TemplateControl.TextBoxArea.Name = "";
			this.textEditor6.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor6.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor6.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor7.TemplateControl
			// 
			this.textEditor7.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor7.TemplateControl.Controls.Add(this.textEditor7.TemplateControl.TextBoxArea);
			this.textEditor7.TemplateControl.DropDownButton = null;
			this.textEditor7.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor7.TemplateControl.Name = "";
			this.textEditor7.TemplateControl.TabIndex = 0;
			this.textEditor7.TemplateControl.TextBoxArea.Name = "";
			this.textEditor7.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor7.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor7.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor8.TemplateControl
			// 
			this.textEditor8.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor8.TemplateControl.Controls.Add(this.textEditor8.TemplateControl.TextBoxArea);
			this.textEditor8.TemplateControl.DropDownButton = null;
			this.textEditor8.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor8.TemplateControl.Name = "";
			this.textEditor8.TemplateControl.TabIndex = 0;
			this.textEditor8.TemplateControl.TextBoxArea.Name = "";
			this.textEditor8.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor8.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor8.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor9.TemplateControl
			// 
			this.textEditor9.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor9.TemplateControl.Controls.Add(this.textEditor9.TemplateControl.TextBoxArea);
			this.textEditor9.TemplateControl.DropDownButton = null;
			this.textEditor9.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor9.TemplateControl.Name = "";
			this.textEditor9.TemplateControl.TabIndex = 0;
			this.textEditor9.TemplateControl.TextBoxArea.Name = "";
			this.textEditor9.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor9.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor9.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor10.TemplateControl
			// 
			this.textEditor10.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor10.TemplateControl.Controls.Add(this.textEditor10.TemplateControl.TextBoxArea);
			this.textEditor10.TemplateControl.DropDownButton = null;
			this.textEditor10.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor10.TemplateControl.Name = "";
			this.textEditor10.TemplateControl.TabIndex = 0;
			this.textEditor10.TemplateControl.TextBoxArea.Name = "";
			this.textEditor10.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor10.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor10.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor11.TemplateControl
			// 
			this.textEditor11.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor11.TemplateControl.Controls.Add(this.textEditor11.TemplateControl.TextBoxArea);
			this.textEditor11.TemplateControl.DropDownButton = null;
			this.textEditor11.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor11.TemplateControl.Name = "";
			this.textEditor11.TemplateControl.TabIndex = 0;
			this.textEditor11.TemplateControl.TextBoxArea.Name = "";
			this.textEditor11.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor11.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor11.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// checkBoxEditor1.TemplateControl
			// 
			this.checkBoxEditor1.TemplateControl.Checked = false;
			this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor1.TemplateControl.Name = "";
			this.checkBoxEditor1.TemplateControl.TabIndex = 0;
			// 
			// textEditor12.TemplateControl
			// 
			this.textEditor12.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor12.TemplateControl.Controls.Add(this.textEditor12.TemplateControl.TextBoxArea);
			this.textEditor12.TemplateControl.DropDownButton = null;
			this.textEditor12.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor12.TemplateControl.Name = "";
			this.textEditor12.TemplateControl.TabIndex = 0;
			this.textEditor12.TemplateControl.TextBoxArea.Name = "";
			this.textEditor12.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor12.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor12.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// numericEditor2.TemplateControl
			// 
			this.numericEditor2.TemplateControl.AllowDropDown = false;
			this.numericEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor2.TemplateControl.Controls.Add(this.numericEditor2.TemplateControl.TextBoxArea);
			this.numericEditor2.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor2.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor2.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor2.TemplateControl.Name = "";
			this.numericEditor2.TemplateControl.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor13.TemplateControl
			// 
			this.textEditor13.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor13.TemplateControl.Controls.Add(this.textEditor13.TemplateControl.TextBoxArea);
			this.textEditor13.TemplateControl.DropDownButton = null;
			this.textEditor13.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor13.TemplateControl.Name = "";
			this.textEditor13.TemplateControl.TabIndex = 0;
			this.textEditor13.TemplateControl.TextBoxArea.Name = "";
			this.textEditor13.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor13.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor13.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor14.TemplateControl
			// 
			this.textEditor14.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor14.TemplateControl.Controls.Add(this.textEditor14.TemplateControl.TextBoxArea);
			this.textEditor14.TemplateControl.DropDownButton = null;
			this.textEditor14.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor14.TemplateControl.Name = "";
			this.textEditor14.TemplateControl.TabIndex = 0;
			this.textEditor14.TemplateControl.TextBoxArea.Name = "";
			this.textEditor14.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor14.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor14.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor15.TemplateControl
			// 
			this.textEditor15.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor15.TemplateControl.Controls.Add(this.textEditor15.TemplateControl.TextBoxArea);
			this.textEditor15.TemplateControl.DropDownButton = null;
			this.textEditor15.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor15.TemplateControl.Name = "";
			this.textEditor15.TemplateControl.TabIndex = 0;
			this.textEditor15.TemplateControl.TextBoxArea.Name = "";
			this.textEditor15.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor15.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor15.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor16.TemplateControl
			// 
			this.textEditor16.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor16.TemplateControl.Controls.Add(this.textEditor16.TemplateControl.TextBoxArea);
			this.textEditor16.TemplateControl.DropDownButton = null;
			this.textEditor16.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor16.TemplateControl.Name = "";
			this.textEditor16.TemplateControl.TabIndex = 0;
			this.textEditor16.TemplateControl.TextBoxArea.Name = "";
			this.textEditor16.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor16.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor16.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor17.TemplateControl
			// 
			this.textEditor17.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor17.TemplateControl.Controls.Add(this.textEditor17.TemplateControl.TextBoxArea);
			this.textEditor17.TemplateControl.DropDownButton = null;
			this.textEditor17.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor17.TemplateControl.Name = "";
			this.textEditor17.TemplateControl.TabIndex = 0;
			this.textEditor17.TemplateControl.TextBoxArea.Name = "";
			this.textEditor17.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor17.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor17.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor18.TemplateControl
			// 
			this.textEditor18.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor18.TemplateControl.Controls.Add(this.textEditor18.TemplateControl.TextBoxArea);
			this.textEditor18.TemplateControl.DropDownButton = null;
			this.textEditor18.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor18.TemplateControl.Name = "";
			this.textEditor18.TemplateControl.TabIndex = 0;
			this.textEditor18.TemplateControl.TextBoxArea.Name = "";
			this.textEditor18.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor18.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor18.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor19.TemplateControl
			// 
			this.textEditor19.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor19.TemplateControl.Controls.Add(this.textEditor19.TemplateControl.TextBoxArea);
			this.textEditor19.TemplateControl.DropDownButton = null;
			this.textEditor19.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor19.TemplateControl.Name = "";
			this.textEditor19.TemplateControl.TabIndex = 0;
			this.textEditor19.TemplateControl.TextBoxArea.Name = "";
			this.textEditor19.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor19.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor19.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor20.TemplateControl
			// 
			this.textEditor20.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor20.TemplateControl.Controls.Add(this.textEditor20.TemplateControl.TextBoxArea);
			this.textEditor20.TemplateControl.DropDownButton = null;
			this.textEditor20.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor20.TemplateControl.Name = "";
			this.textEditor20.TemplateControl.TabIndex = 0;
			this.textEditor20.TemplateControl.TextBoxArea.Name = "";
			this.textEditor20.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor20.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor20.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor21.TemplateControl
			// 
			this.textEditor21.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor21.TemplateControl.Controls.Add(this.textEditor21.TemplateControl.TextBoxArea);
			this.textEditor21.TemplateControl.DropDownButton = null;
			this.textEditor21.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor21.TemplateControl.Name = "";
			this.textEditor21.TemplateControl.TabIndex = 0;
			this.textEditor21.TemplateControl.TextBoxArea.Name = "";
			this.textEditor21.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor21.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor21.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor22.TemplateControl
			// 
			this.textEditor22.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor22.TemplateControl.Controls.Add(this.textEditor22.TemplateControl.TextBoxArea);
			this.textEditor22.TemplateControl.DropDownButton = null;
			this.textEditor22.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor22.TemplateControl.Name = "";
			this.textEditor22.TemplateControl.TabIndex = 0;
			this.textEditor22.TemplateControl.TextBoxArea.Name = "";
			this.textEditor22.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor22.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor22.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor23.TemplateControl
			// 
			this.textEditor23.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor23.TemplateControl.Controls.Add(this.textEditor23.TemplateControl.TextBoxArea);
			this.textEditor23.TemplateControl.DropDownButton = null;
			this.textEditor23.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor23.TemplateControl.Name = "";
			this.textEditor23.TemplateControl.TabIndex = 0;
			this.textEditor23.TemplateControl.TextBoxArea.Name = "";
			this.textEditor23.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor23.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor23.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// checkBoxEditor2.TemplateControl
			// 
			this.checkBoxEditor2.TemplateControl.Checked = false;
			this.checkBoxEditor2.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor2.TemplateControl.Name = "";
			this.checkBoxEditor2.TemplateControl.TabIndex = 0;
			// 
			// textEditor24.TemplateControl
			// 
			this.textEditor24.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor24.TemplateControl.Controls.Add(this.textEditor24.TemplateControl.TextBoxArea);
			this.textEditor24.TemplateControl.DropDownButton = null;
			this.textEditor24.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor24.TemplateControl.Name = "";
			this.textEditor24.TemplateControl.TabIndex = 0;
			this.textEditor24.TemplateControl.TextBoxArea.Name = "";
			this.textEditor24.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor24.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor24.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// picConfig
			// 
			this.picConfig.Image = ((System.Drawing.Image)(resources.GetObject("picConfig.Image")));
			this.picConfig.Location = new System.Drawing.Point(400, 4);
			this.picConfig.Name = "picConfig";
			this.picConfig.Size = new System.Drawing.Size(28, 32);
			this.picConfig.TabIndex = 15;
			this.picConfig.TabStop = false;
			this.picConfig.Visible = false;
			// 
			// ucImportStep2_Notes
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelUsers,
            this.panelUserOptions,
            this.panelComputer,
            this.panel1});
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucImportStep2_Notes";
			this.Size = new System.Drawing.Size(696, 388);
			this.Resize += new System.EventHandler(this.ucImportStep2_AD_Resize);
			this.panelUsers.ResumeLayout(false);
			this.panelSelUsers.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSelUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.panelAvailUsers.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridAvailUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelComputer.ResumeLayout(false);
			this.panelDC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtServer)).EndInit();
			this.txtServer.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelUserOptions.ResumeLayout(false);
			this.panelQuery.ResumeLayout(false);
			this.panelQueryFilter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtQueryFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor7.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor8.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor9.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor10.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor11.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor12.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor13.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor14.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor15.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor16.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor17.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor18.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor19.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor20.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor21.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor22.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor23.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor24.TemplateControl)).EndInit();
			this.ResumeLayout(false);
			
		}
		#endregion
	}
}
