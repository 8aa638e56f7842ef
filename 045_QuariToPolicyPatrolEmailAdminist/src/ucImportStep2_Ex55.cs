/*
 * Wizard page that imports mail-enabled directory entries, found by an LDAP search on a chosen
 * server, into the PP4_USERS table, with their smtp addresses in PP4_USERS_PROXY and one
 * PP4_AUTOLICENSE row per server. The user either picks entries by hand, moving rows between
 * gridAvailUsers (filled by FillEx55UserList) and gridSelUsers, or lets ValidateData search the
 * whole server straight into gridSelUsers, optionally with a typed LDAP filter. ValidateData then
 * drops entries whose e-mail hash already exists in PP4_USERS, checks the license and user limits
 * and stores the rows in ItemDataList under USERS. GetNextStep writes each row of gridSelUsers
 * while the tables are locked. Both grids share one column layout, and every row carries its
 * directory path in Tag and PATH, which is how already selected entries are recognized.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.DirectoryServices;
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using CodeBase;
using Xceed.Editors;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Overrides Init, ValidateData, GetNextStep and GetPrevStep of BaseUCWizard. GetNextStep
    /// writes whatever rows gridSelUsers holds, so the duplicate removal and limit checks of
    /// ValidateData only take effect if ValidateData ran on the same rows before it.
    /// </summary>
    public class ucImportStep2_Ex55 : BaseUCWizard
    {
        /// <summary>
        /// Prefix that is joined with a backslash before the uid to form DOMAINNAME cells. No
        /// method here assigns it, so it keeps its empty start value and a uid of jdoe yields
        /// \jdoe.
        /// </summary>
        private string DomainName = "";
        /// <summary>
        /// Container made by InitializeComponent; imagelistItems is created inside it, and Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Last server name that txtDC_Validated loaded into gridAvailUsers; a server name equal to
        /// it does not trigger another search.
        /// </summary>
        private string CurrentComputerName = "";

        private System.Windows.Forms.Panel panelUsers;
        /// <summary>
        /// Entries read by FillEx55UserList that are not yet selected, kept sorted ascending by
        /// NAME through colAvailName.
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
        /// Entries to be imported. In all-users mode ValidateData fills it directly; in selected
        /// mode the add and remove buttons move rows into it. Its rows are what GetNextStep writes
        /// to PP4_USERS.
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
        private Xceed.Grid.Column colAvailMbxServer;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column19;
        private Xceed.Grid.DataCell celldataRowTemplate1column19;
        private Xceed.Grid.Column colAvailJunkEnable;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column110;
        private Xceed.Grid.DataCell celldataRowTemplate1column110;
        private Xceed.Grid.Column colAvailAccName;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column111;
        private Xceed.Grid.DataCell celldataRowTemplate1column111;
        private Xceed.Grid.Column colSelMbxServer;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column16;
        private Xceed.Grid.DataCell celldataRow1column16;
        private Xceed.Grid.Column colSelAccName;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column17;
        private Xceed.Grid.DataCell celldataRow1column17;
        private Xceed.Grid.Column colSelJunkEnable;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column18;
        private Xceed.Grid.DataCell celldataRow1column18;
        private Xceed.Grid.Column colAvailOtherMailbox;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column112;
        private Xceed.Grid.DataCell celldataRowTemplate1column112;
        private Xceed.Grid.Column colSelOtherMailbox;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column19;
        private Xceed.Grid.DataCell celldataRow1column19;
        private Xceed.Grid.Column colAvailMbxPath;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column113;
        private Xceed.Grid.DataCell celldataRowTemplate1column113;
        private Xceed.Grid.Column colSelMbxPath;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column110;
        private Xceed.Grid.DataCell celldataRow1column110;
        /// <summary>
        /// Selected mode: enables the two grids and the move buttons and loads gridAvailUsers from
        /// the server named in txtServer.
        /// </summary>
        private System.Windows.Forms.RadioButton radioOnlyUsers;
        /// <summary>
        /// All-users mode: disables the grids and makes ValidateData read every matching entry of
        /// the server. Its state is the ALL_USERS item read in Init.
        /// </summary>
        private System.Windows.Forms.RadioButton radioAllUsers;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.Panel panelQuery;
        private System.Windows.Forms.Panel panelQueryLeft;
        private System.Windows.Forms.Panel panelQueryFilter;
        /// <summary>
        /// LDAP filter text that replaces the built-in filter only when chkQuery is checked in
        /// all-users mode. A malformed filter makes FindAll throw, which ValidateData reports as a
        /// failed read before returning false.
        /// </summary>
        private Xceed.Editors.WinTextBox txtQueryFilter;
        private System.Windows.Forms.Panel panel2;
        private Xceed.Editors.WinTextBox txtServer;
        private Xceed.Editors.WinButton btnServer;
        /// <summary>
        /// Images for the IMAGE column. The constructor hooks both grids' image columns to this
        /// list, so the 0 to 3 values set for each object class are indexes into it.
        /// </summary>
        private System.Windows.Forms.ImageList imagelistItems;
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
        private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
        private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor10;
        private Xceed.Grid.Editors.TextEditor textEditor11;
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
        private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer2;
        private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor2;
        private Xceed.Grid.Editors.TextEditor textEditor23;
        private Xceed.Grid.Editors.TextEditor textEditor24;
        /// <summary>
        /// Moves the selected rows of gridSelUsers back to the available grid;
        /// gridSelUsers_SelectedRowsChanged and FillEx55UserList keep it enabled only while a row
        /// is selected.
        /// </summary>
        private WinButton btnDelOne;
        /// <summary>
        /// Moves the selected rows of gridAvailUsers to the selected grid;
        /// gridAvailUsers_SelectedRowsChanged and FillEx55UserList keep it enabled only while a row
        /// is selected.
        /// </summary>
        private WinButton btnAddOne;
        /// <summary>
        /// Switches between the built-in filter and txtQueryFilter; chkQuery_CheckedChanged enables
        /// the filter box to match.
        /// </summary>
        private WinCheckBox chkQuery;
        /// <summary>
        /// Its Checked state is stored as IMPORT_RESOLVE by ValidateData; its container panel1
        /// starts hidden.
        /// </summary>
        private WinCheckBox chkResolveGroups;
        /// <summary>
        /// Hidden picture box that only holds an image: Init hands it out as the properties image,
        /// and also as the wizard image outside config-wizard mode.
        /// </summary>
        private PictureBox picCaption;
        /// <summary>
        /// Hidden picture box whose image Init hands out as the wizard image when CONFIG_WIZARD is
        /// true.
        /// </summary>
        private PictureBox picConfig;
        #region Construction
        /// <summary>
        /// Builds the controls, applies the font and the stored size, and replaces the placeholder
        /// texts with resource strings.
        /// </summary>
        public ucImportStep2_Ex55()
        {
            // Any failure while the page is set up is shown in frmException rather than thrown out
            // of the constructor, so the control can come back only partly set up.
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // Font and stored size are applied before the texts are set. Dispose saves the
                // size back with SaveControlSize, so this load and that save form a pair keyed by
                // the executing assembly.
                ResourceUtils.UpdateFont(this);
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // Every visible caption comes from a resource key; the texts set in
                // InitializeComponent are only placeholders.
                lblServer.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_LBLSERVER");

                radioAllUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_RADIOALLUSERS");
                radioOnlyUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_RADIOONLYUSERS");

                lblAvailUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_LBLAVAILABLEUSERS");
                chkQuery.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_LBLFILTER");//fb:33730
                lblSelUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_LBLSELECTEDUSERS");

                // Both image columns draw their IMAGE index through imagelistItems; only the NAME
                // and EMAIL columns get titles, because the designer settings keep all other
                // columns hidden.
                colAvailImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
                colAvailName.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_COLNAME");
                colAvailEmail.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_COLEMAIL");

                colSelImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
                colSelName.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_COLNAME");
                colSelEmail.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_COLEMAIL");

                chkResolveGroups.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_CHKRESOLVE");

				btnAddOne.Text=ResourceUtils.GetString("BTN_ADDONE");
				btnDelOne.Text=ResourceUtils.GetString("BTN_REMOVEONE");

            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc);
                fe.ShowDialog();
            }
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Errors during disposal are reported in a dialog instead of being passed on.
            try
            {
                if (disposing)
                {
                    // The size is saved only on an explicit dispose and before components are
                    // released, so the next constructor's LoadControlSize finds it.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                // Called for both values of disposing.
                base.Dispose(disposing);
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
        }
        #endregion

        #region overrides
        /// <summary>
        /// Fills the wizard frame's out values and loads the page defaults from ItemDataList.
        /// CONFIG_WIZARD true gives StepIndex -1 and StepCount 0 with picConfig's image; otherwise
        /// the page is step 2 of 2 with picCaption's image. Back is disabled and Next enabled in
        /// both modes.
        /// </summary>
        public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            if (ItemDataList.GetItemValueBool("CONFIG_WIZARD", false))
            {
                StepIndex = -1;
                StepCount = 0;
            }
            else
            {
                StepIndex = 2;
                StepCount = 2;
            }

            Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_TITLE");
            TitleDesc = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_TITLEDESC");
            InformationText = "";

            if (ItemDataList.GetItemValueBool("CONFIG_WIZARD", false))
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
            #region set defaults
            // Failures while loading defaults are reported but do not stop Init, because the out
            // values have already been assigned above.
            try
            {
                // The server text is set before the radio on purpose: checking a radio raises
                // radioAllUsers_CheckedChanged, which loads the available list only when txtServer
                // is not empty.
                txtServer.Text = ItemDataList.GetItemValueStr("EX55_SERVER", "");

                // ALL_USERS defaults to true, so a fresh page starts in all-users mode; with
                // ALL_USERS false and a saved server, the directory is already read during Init.
                if (ItemDataList.GetItemValueBool("ALL_USERS", true))
                {
                    radioAllUsers.Checked = true;
                }
                else
                {
                    radioOnlyUsers.Checked = true;
                }

            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Runs four stages and returns false at the first one that fails: in all-users mode it
        /// reads the whole server into gridSelUsers; it removes rows whose e-mail already exists in
        /// PP4_USERS once the user confirms; it checks license validity, the licensed count and
        /// SYS_MAX_USER_COUNT; and it rejects an empty selection. On success it stores
        /// IMPORT_RESOLVE and the rows as USERS. ShowMessages only silences the information and
        /// limit messages; read errors, the duplicates dialog and unexpected exceptions are shown
        /// in every case.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            try
            {
            #region Read Users
            // Only all-users mode reads the directory here. In selected mode gridSelUsers already
            // holds the rows the user moved across, and this region is skipped.
            if (radioAllUsers.Checked)
            {
                if (txtServer.Text.Length == 0)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_VALIDATION_NOSERVERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
                else
                {
                    // Progress form for the read; its Cancel flag is polled after each search
                    // result.
                    ProgressFormEx pfEx = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_READINGUSERS"), true);

                    // gridSelUsers stays in init mode while rows are added in bulk; every failure
                    // path below clears it and calls EndInit.
                    gridSelUsers.BeginInit();
                    DirectorySearcher searcher = null;
                    DirectoryEntry root = null;
                    SearchResultCollection allUsers = null;
                    try
                    {
                        // Both lists are emptied because in this mode all entries are read again
                        // into the selected grid.
                        gridAvailUsers.DataRows.Clear();
                        gridSelUsers.DataRows.Clear();
                        // Lets the cleared grids repaint before the blocking search starts on the
                        // UI thread.
                        Application.DoEvents();
                       
                        gridAvailUsers.BeginInit();

                        root = new DirectoryEntry();
                        // The server name forms the search root, and SearchScope.Subtree below
                        // makes the search cover everything beneath it.
                        root.Path = "LDAP://" + txtServer.Text;
                        searcher = new DirectorySearcher();
                		searcher.SearchRoot = root;
                        // A checked chkQuery replaces the built-in filter entirely, so the typed
                        // text alone decides which classes match and whether mail is required.
                        // Results still need cn, mail and distinguishedName to become rows.
                        if (chkQuery.Checked)
                        {
                            searcher.Filter = txtQueryFilter.Text;
                        }
						else
						{
							// Built-in filter: entries of class organizationalPerson,
							// Public-Folder, person, Remote-Address or groupOfNames that also have
							// any mail value.
							searcher.Filter = "(&(|(objectClass=organizationalPerson)";
							searcher.Filter+="(objectClass=Public-Folder)";
							searcher.Filter+="(objectClass=person)(objectClass=Remote-Address)";
							searcher.Filter+="(objectClass=groupOfNames))(mail=*))";
						}
                        // A non-zero PageSize turns on paged retrieval, so FindAll can return more
                        // results than one server page holds.
                        searcher.PageSize = 100000;
                        searcher.SearchScope = SearchScope.Subtree;
                        // Only these attributes are fetched. msExchHideFromAddressLists is
                        // requested here but not in FillEx55UserList, so hidden entries are
                        // filtered only in all-users mode.
                        searcher.PropertiesToLoad.Add("objectClass");
                        searcher.PropertiesToLoad.Add("cn");
                        searcher.PropertiesToLoad.Add("distinguishedName");
                        searcher.PropertiesToLoad.Add("mail");
                        searcher.PropertiesToLoad.Add("member");
                        searcher.PropertiesToLoad.Add("memberOf");
                        searcher.PropertiesToLoad.Add("OtherMailbox");
                        searcher.PropertiesToLoad.Add("uid");
						searcher.PropertiesToLoad.Add("msExchHideFromAddressLists");

                        Application.DoEvents();
                        allUsers = searcher.FindAll();

                        // The progress is given the raw result count, including results skipped
                        // later, because StepStatus runs once per result whether or not a row is
                        // added.
                        pfEx.ShowStatus(allUsers.Count, false);

						// Both system parameters must be exactly "1" to include hidden entries or
						// contacts; the default "0", or any other value, leaves them out.
						bool includehidden=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_SYNC_EX55_INCLUDE_HIDDEN", "0").Equals("1");
						bool includecontacts=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_SYNC_EX55_INCLUDE_CONTACTS", "0").Equals("1");

                        foreach (SearchResult searchRes in allUsers)
                        {
                            // Results missing cn, mail or distinguishedName are skipped without a
                            // message but still count as a progress step.
                            if (searchRes.Properties.Contains("cn") && searchRes.Properties.Contains("mail") && searchRes.Properties.Contains("distinguishedName"))
                            {
								// skip collects the decisions of both rules below; either rule
								// alone can set it.
								bool skip=false;
								// handle hidden users... fb 27512
								if (!includehidden)
								{
									// The hidden flag is the first value of
									// msExchHideFromAddressLists cast to bool; an entry without
									// the attribute is kept.
									if (searchRes.Properties.Contains("msExchHideFromAddressLists"))
									{
										skip=(bool)searchRes.Properties["msExchHideFromAddressLists"][0];
									}
								}

								// handle contacts... fb 27512
								if (!includecontacts)
								{
									// With contacts excluded, an entry is skipped when its last
									// objectClass value, lowercased, is contact, person or
									// remote-address. These are the names that get image 2 below,
									// so no image-2 row is added in this case.
									if (searchRes.Properties["objectClass"][searchRes.Properties["objectClass"].Count-1].ToString().ToLower().Equals("contact"))
									{
										skip=true;
									}
									if (searchRes.Properties["objectClass"][searchRes.Properties["objectClass"].Count-1].ToString().ToLower().Equals("person"))
									{
										skip=true;
									}
									if (searchRes.Properties["objectClass"][searchRes.Properties["objectClass"].Count-1].ToString().ToLower().Equals("remote-address"))
									{
										skip=true;
									}

								}
								// -- fb 27512
								if (!skip)
								{
									// AddNew opens the row for editing; EndEdit below commits it
									// only after every cell has been set.
									Xceed.Grid.DataRow dr = gridSelUsers.DataRows.AddNew();

									// Maps the last objectClass value, lowercased, to an icon
									// index: 0 for user or organizationalperson, 1 for group or
									// groupofnames, 2 for contact, person or remote-address, 3 for
									// publicfolder or public-folder. Any other class leaves IMAGE
									// unset. The same index is later cast to PP_UserTypeEnum.
									switch (searchRes.Properties["objectClass"][searchRes.Properties["objectClass"].Count - 1].ToString().ToLower()) // fb 6842, only assign user/group/contact if it matches exactly
									{
										case "user":
										case "organizationalperson":
											dr.Cells["IMAGE"].Value = 0;
											break;
										case "group":
										case "groupofnames":
											dr.Cells["IMAGE"].Value = 1;
											break;
										case "contact":
										case "person":
										case "remote-address":
											dr.Cells["IMAGE"].Value = 2;
											break;
										case "publicfolder":
										case "public-folder":
											dr.Cells["IMAGE"].Value = 3;
											break;
									}

									// Only first values are used: cn gives NAME and mail gives
									// EMAIL, even when an attribute holds several values.
									dr.Cells["NAME"].Value = searchRes.Properties["cn"][0].ToString();
									if (searchRes.Properties.Contains("uid"))
									{
										dr.Cells["DOMAINNAME"].Value = DomainName + "\\" +  searchRes.Properties["uid"][0].ToString();
									}
									else
									{
										dr.Cells["DOMAINNAME"].Value = "";
									}
									dr.Cells["EMAIL"].Value = searchRes.Properties["mail"][0].ToString();
									// TYPE keeps the last objectClass value in its original
									// casing, while the switch above compared it lowercased.
									dr.Cells["TYPE"].Value = searchRes.Properties["objectClass"][searchRes.Properties["objectClass"].Count - 1].ToString();
									// PATH and Tag both hold the ADsPath of the result;
									// GetNextStep stores PATH, and FillEx55UserList compares Tag.
									dr.Cells["PATH"].Value = searchRes.Path;
									// COMPUTER is read by GetNextStep to build the PP4_AUTOLICENSE
									// entry for this server.
									dr.Cells["COMPUTER"].Value = txtServer.Text;
									// Every row gets its directory path as Tag. FillEx55UserList
									// compares row tags with directory paths when it checks for
									// entries already selected.
									dr.Tag = searchRes.Path;
                                

									// Defaults for the mailbox cells, so that GetNextStep can call
									// ToString on each of them. MBX_PATH is not filled from the
									// directory and stays empty.
									dr.Cells["ACC_NAME"].Value = "";
									dr.Cells["MBX_SERVER"].Value = "";
									dr.Cells["MBX_PATH"].Value = "";
									dr.Cells["JUNKENABLE"].Value = false;

									// With a uid present, ACC_NAME gets it and MBX_SERVER gets the
									// server. JUNKENABLE is true only when both are non-empty;
									// because an empty server was rejected earlier, here it
									// depends only on the uid being non-empty.
									if (searchRes.Properties.Contains("uid"))
									{
										dr.Cells["ACC_NAME"].Value = searchRes.Properties["uid"][0].ToString();
										dr.Cells["MBX_SERVER"].Value = txtServer.Text;
										dr.Cells["JUNKENABLE"].Value = ((dr.Cells["ACC_NAME"].Value).ToString().Length > 0) && ((dr.Cells["MBX_SERVER"].Value).ToString().Length > 0);
									}

									// OTHER_MAILBOX joins every OtherMailbox value starting with
									// smtp, in any case, as formatted by
									// MiscUtils.FormatProxyAddressString, with "|" between them.
									// Two such values become one string with a single "|", which
									// GetNextStep splits back into two proxy rows. Values of other
									// address types are dropped.
									dr.Cells["OTHER_MAILBOX"].Value = "";
									if (searchRes.Properties.Contains("OtherMailbox"))
									{
										string addr = "";
										for (int i = 0; i < searchRes.Properties["OtherMailbox"].Count; i++)
										{
											if (searchRes.Properties["OtherMailbox"][i].ToString().ToLower().StartsWith("smtp"))
											{
												if (addr.Length > 0)
												{
													addr += "|";
												}

												addr += MiscUtils.FormatProxyAddressString(searchRes.Properties["OtherMailbox"][i].ToString());
											}
										}
										dr.Cells["OTHER_MAILBOX"].Value = addr;
									}
                                    string managerName = "";
                                    string managerEmail = "";
                                    // One extra directory lookup per added entry, against the same
                                    // server, fills the manager name and e-mail.
                                    ADUtils.GetManagerNameAndEmail(txtServer.Text, searchRes.Path, out managerName, out managerEmail);
                                    dr.Cells["MAN_NAME"].Value = managerName;
                                    dr.Cells["MAN_EMAIL"].Value = managerEmail;
									dr.EndEdit();
                                    // The detail line shows how many rows have been added so far,
                                    // not how many results have been read.
                                    pfEx.UpdateDetailMessage(ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_FOUNDUSERS", gridSelUsers.DataRows.Count.ToString()));
								}
                            }
                            pfEx.StepStatus();
                            // Cancel stops the read but keeps the rows already added, and
                            // validation goes on with that partial list.
                            if (pfEx.Cancel)
                            {
                                break;
                            }
                        }
                        pfEx.CloseIt();

                        // Zero rows (nothing matched, every result was skipped, or the read was
                        // cancelled before the first row) fails the step.
                        if (gridSelUsers.DataRows.Count == 0)
                        {
                            if (ShowMessages)
                            {
                                MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_VALIDATION_NOUSERFOUND"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            if (radioAllUsers.Checked)
                            {
                                gridSelUsers.DataRows.Clear();
                                gridSelUsers.EndInit();
                            }
                            return false;
                        }
                    }
                    catch (Exception exc)
                    {
                        if (pfEx != null)
                        {
                            pfEx.CloseIt();
                        }
                        // Any read error, such as an unreachable server or an invalid typed
                        // filter, is shown whatever ShowMessages says, and the partly filled grid
                        // is then cleared.
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_ERROR_FAILEDTOREADUSERS", exc.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (radioAllUsers.Checked)
                        {
                            gridSelUsers.DataRows.Clear();
                            gridSelUsers.EndInit();
                        }
                        return false;
                    }
                }

            }
            #endregion

            #region Read Duplicated Users
            // The duplicate check runs in both modes on whatever gridSelUsers holds at this point.
            if (gridSelUsers.DataRows.Count > 0)
            {
                // One progress step per selected row.
                ProgressFormEx pfEx = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_VALIDATING"), gridSelUsers.DataRows.Count, false);

                PP_SelectedUserItems selUsers = new PP_SelectedUserItems();
                // PP4_USERS is opened through the computer's Codebase; licensedUserCount is read
                // before anything is added and feeds both limit checks below.
                Data4 pp4_User = new Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                Relate4set relTable = new Relate4set(pp4_User);
                int licensedUserCount = DataUtils.GetLicensedUsersCount(pp4_User);

                foreach (Xceed.Grid.DataRow dr in gridSelUsers.DataRows)
                {
                    int iType = System.Convert.ToInt32(dr.Cells["IMAGE"].Value);
                    string name = dr.Cells["NAME"].Value.ToString();
                    string email = dr.Cells["EMAIL"].Value.ToString();
                    // The lookup key is the hash of the lowercased e-mail, computed the same way
                    // GetNextStep fills EMAIL_HASH, so addresses that differ only in case still
                    // match.
                    int email_hash = dr.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode();

                    if (dr.Cells["EMAIL"].Value != null)
                    {
                        // querySet narrows the relation to rows with this EMAIL_HASH and top moves
                        // to the first of them; eof()==0 means one exists. A match marked as
                        // deleted is not reported.
                        relTable.querySet("EMAIL_HASH=" + email_hash);
                        relTable.top();
                        if ((relTable.eof() == 0) && (pp4_User.deleted() == 0))
                        {
                            // Each match keeps its grid row as DATAROW, so that the row can be
                            // removed once the user confirms.
                            PP_SelectedUserItem selUser = selUsers.Add(email_hash, (PP_UserTypeEnum)iType, name, email, "", "");
                            selUser.AddParam("DATAROW", dr);
                        }
                    }
                    pfEx.StepStatus();
                }
                // The relation and the table are released before any dialog opens.
                relTable.free();
                pp4_User.close();

                // give details of found mail items
                if (selUsers.Count > 0)
                {
                    // The progress form is hidden while the duplicates dialog is modal and shown
                    // again after OK.
                    pfEx.Hide();
                    frmDuplicatedUsers fdUser = new frmDuplicatedUsers();
                    fdUser.FillUserList(selUsers);
                    // Any answer but OK aborts the step; in all-users mode the rows read are
                    // discarded, so the next attempt reads the server again.
                    if (fdUser.ShowDialog(this.FindForm()) != DialogResult.OK)
                    {
                        pfEx.CloseIt();
                        if (radioAllUsers.Checked)
                        {
                            gridSelUsers.DataRows.Clear();
                            gridSelUsers.EndInit();
                        }
                        return false;
                    }
                    pfEx.Show();

                    // remove duplicated
                    foreach (PP_SelectedUserItem selUser in selUsers)
                    {
                        ((selUser.GetParam("DATAROW") as Xceed.Grid.DataRow)).Remove();
                    }

                }

                // Check if license is correct
                if (!Folder.Component.Computer.HasValidLicense)
                {
                    // Reached when the computer reports no valid license; the step fails however
                    // many rows are selected.
                    pfEx.CloseIt();
                    if (ShowMessages)
                    {
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_NOVALIDLICENSEFOUND"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (radioAllUsers.Checked)
                    {
                        gridSelUsers.DataRows.Clear();
                        gridSelUsers.EndInit();
                    }
                    return false;
                }

                // Check number of new users
                if (licensedUserCount + gridSelUsers.DataRows.Count > Folder.Component.Computer.LicenseUserCount && Folder.Component.Computer.LicenseUserCount != -1)
                {
                    // Worked case: with 90 licensed users, 15 selected rows and a LicenseUserCount
                    // of 100, 105 > 100 fails and the message reports 15 requested against 10
                    // remaining. A LicenseUserCount of -1 skips this check.
                    pfEx.CloseIt();
                    if (ShowMessages)
                    {
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_TOOMANYUSERS", gridSelUsers.DataRows.Count.ToString(), Convert.ToString(Folder.Component.Computer.LicenseUserCount - licensedUserCount)), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (radioAllUsers.Checked)
                    {
                        gridSelUsers.DataRows.Clear();
                        gridSelUsers.EndInit();
                    }
                    return false;
                }

                // Check maximum allowded users
                int MaxUserCount = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MAX_USER_COUNT", 10000);
                // MaxUserCount uses 10000 as the default passed for SYS_MAX_USER_COUNT, and
                // MaxNewUserCount is the total after the import, shown in the message. With 9995
                // licensed and 10 selected, 10005 exceeds 10000 and the step fails even when the
                // license would allow more.
                int MaxNewUserCount = licensedUserCount + gridSelUsers.DataRows.Count;

                if (licensedUserCount + gridSelUsers.DataRows.Count > MaxUserCount)
                {
                    pfEx.CloseIt();
                    if (ShowMessages)
                    {
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_SYSTEMUSERLIMITEXCEEDED", MaxUserCount.ToString(), MaxNewUserCount.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (radioAllUsers.Checked)
                    {
                        gridSelUsers.DataRows.Clear();
                        gridSelUsers.EndInit();
                    }
                    return false;
                }

                // The progress form is closed here only when every limit passed; each failed check
                // above closes it itself.
                pfEx.CloseIt();
            }
            #endregion

            #region Check for Usercount
            // Covers selected mode with nothing moved across, and all-users mode after every row
            // read was removed as a duplicate.
            if (gridSelUsers.DataRows.Count == 0)
            {
                if (ShowMessages)
                {
                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_VALIDATION_NOUSERSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (radioAllUsers.Checked)
                {
                    gridSelUsers.DataRows.Clear();
                    gridSelUsers.EndInit();
                }
                return false;
            }
            #endregion

            #region populate itemdatalist
			// USERS holds the grid's DataRows collection at this point; GetNextStep replaces it
			// with a PP_SelectedUserItems list.
			ItemDataList.UpdateItem("IMPORT_RESOLVE", chkResolveGroups.Checked);
            ItemDataList.UpdateItem("USERS", gridSelUsers.DataRows);
            #endregion
            }
            catch (Exception exc)
            {
                // Unexpected errors are reported, and in all-users mode the rows read are dropped,
                // so the next attempt starts from an empty grid.
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
                if (radioAllUsers.Checked)
                {
                    gridSelUsers.DataRows.Clear();
                    gridSelUsers.EndInit();
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves gridSelUsers to the database. It rebuilds USERS as PP_SelectedUserItems, then
        /// appends one PP4_USERS row per entry, plus one PP4_USERS_PROXY row per stored smtp
        /// address, while both tables are locked. After that it makes sure PP4_AUTOLICENSE has an
        /// entry for each server and directory type. It returns CONFIG_COMPLETE_STEP in
        /// config-wizard mode, null otherwise, and null after any failure.
        /// </summary>
        public override BaseUCWizard GetNextStep()
        {
            #region save users
            try
            {
                PP_SelectedUserItems users = new PP_SelectedUserItems();

                foreach (Xceed.Grid.DataRow dr in gridSelUsers.DataRows)
                {
                    // The type, lowercase hash and string conversions match ValidateData. The grid
                    // row is attached as DATAROW because the mailbox and address cells are read
                    // from it below.
                    int iType = System.Convert.ToInt32(dr.Cells["IMAGE"].Value);
                    string name = dr.Cells["NAME"].Value.ToString();
                    string email = dr.Cells["EMAIL"].Value.ToString();
                    int email_hash = dr.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode();
                    string domainName = dr.Cells["DOMAINNAME"].Value.ToString();
                    string path = dr.Cells["PATH"].Value.ToString();

                    PP_SelectedUserItem user = users.Add(email_hash, (PP_UserTypeEnum)iType, name, email, domainName, path);
                    user.AddParam("DATAROW", dr);
                }

                ItemDataList.UpdateItem("USERS", users);

                // The progress total is the count of the item list just stored.
                ProgressFormEx pfEx = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), (ItemDataList.GetItemValue("USERS", new PP_SelectedUserItems()) as PP_SelectedUserItems).Count, false);

                Data4 pp4_User = new Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                // Each table open is followed by a check of the Codebase errorCode; a failure
                // shows frmDataError and returns null before anything is locked or written.
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError feDataError = new frmDataError(Folder.Component.Computer.Codebase); feDataError.ShowDialog(); feDataError.Dispose(); return null;
                }
                Data4 pp4_Proxy = new Data4(Folder.Component.Computer.Codebase, "PP4_USERS_PROXY");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError feDataError = new frmDataError(Folder.Component.Computer.Codebase); feDataError.ShowDialog(); feDataError.Dispose(); return null;
                }

                // fields
                Field4 fiUser_USER_ID = new Field4(pp4_User, "USER_ID");
                // Field4 handles bind columns of the open tables by name; assigning through them
                // fills the record that is being appended.
                Field4 fiUser_TYPE = new Field4(pp4_User, "TYPE");
                Field4 fiUser_NAME = new Field4(pp4_User, "NAME");
                Field4 fiUser_NAME_HASH = new Field4(pp4_User, "NAME_HASH");
                Field4 fiUser_NAME_AHASH = new Field4(pp4_User, "NAME_AHASH");
                Field4 fiUser_DOM_NAME = new Field4(pp4_User, "DOM_NAME");
                Field4 fiUser_GUID = new Field4(pp4_User, "GUID");
                Field4 fiUser_GUID_HASH = new Field4(pp4_User, "GUID_HASH");
                Field4 fiUser_GUID_AHASH = new Field4(pp4_User, "GUID_AHASH");
                Field4 fiUser_EMAIL = new Field4(pp4_User, "EMAIL");
                Field4 fiUser_EMAIL_HASH = new Field4(pp4_User, "EMAIL_HASH");
                Field4 fiUser_EMAIL_AHSH = new Field4(pp4_User, "EMAIL_AHSH");
                Field4 fiUser_MAN_NAME = new Field4(pp4_User, "MAN_NAME");
                Field4 fiUser_MAN_EMAIL = new Field4(pp4_User, "MAN_EMAIL");
                Field4 fiUser_PATH_TYPE = new Field4(pp4_User, "PATH_TYPE");
                Field4 fiUser_PATH = new Field4(pp4_User, "PATH");
                Field4 fiUser_PATH_HASH = new Field4(pp4_User, "PATH_HASH");
                Field4 fiUser_PATH_AHASH = new Field4(pp4_User, "PATH_AHASH");
                Field4 fiUser_ACC_NAME = new Field4(pp4_User, "ACC_NAME");
                Field4 fiUser_MBX_SERVER = new Field4(pp4_User, "MBX_SERVER");
                Field4 fiUser_MBX_PATH = new Field4(pp4_User, "MBX_PATH");
                Field4 fiUser_JUNKENABLE = new Field4(pp4_User, "JUNKENABLE");
                Field4 fiUser_FOLDER_ID = new Field4(pp4_User, "FOLDER_ID");
                Field4 fiUser_DATE_ADDED = new Field4(pp4_User, "DATE_ADDED");
                Field4 fiUser_ADDED_BY = new Field4(pp4_User, "ADDED_BY");

                Field4 fiPXY_USER_ID = new Field4(pp4_Proxy, "USER_ID");
                Field4 fiPXY_EMAIL_TYPE = new Field4(pp4_Proxy, "EMAIL_TYPE");
                Field4 fiPXY_EMAIL = new Field4(pp4_Proxy, "EMAIL");
                Field4 fiPXY_EMAIL_HASH = new Field4(pp4_Proxy, "EMAIL_HASH");
                Field4 fiPXY_EMAIL_AHSH = new Field4(pp4_Proxy, "EMAIL_AHSH");

                // Both tables stay locked for the whole append loop. The catch below unlocks and
                // closes them before rethrowing, and the outer catch then reports the error.
                pp4_Proxy.lockAll();
                pp4_User.lockAll();
                try
                {
                // UserPK starts at the key GetNextUserPK returns when passed the user count plus
                // 10. It then rises by one per user, and each user's proxy rows reuse that user's
                // key as USER_ID.
                int UserPK = DataUtils.GetNextUserPK(Folder.Component.Computer.Codebase, pp4_User, (ItemDataList.GetItemValue("USERS", new PP_SelectedUserItems()) as PP_SelectedUserItems).Count + 10);
                foreach (PP_SelectedUserItem user in ((PP_SelectedUserItems)ItemDataList.GetItemValue("USERS")))
                {
                    // Mailbox and address values come from the grid row and not from the item,
                    // because a PP_SelectedUserItem is built only from type, name, e-mail, domain
                    // name and path.
                    string computer = ((user.GetParam("DATAROW") as Xceed.Grid.DataRow)).Cells["MBX_SERVER"].Value.ToString();
                    string mailboxpath = ((user.GetParam("DATAROW") as Xceed.Grid.DataRow)).Cells["MBX_PATH"].Value.ToString();
                    string accountname = ((user.GetParam("DATAROW") as Xceed.Grid.DataRow)).Cells["ACC_NAME"].Value.ToString();
                    string otheraddresses = ((user.GetParam("DATAROW") as Xceed.Grid.DataRow)).Cells["OTHER_MAILBOX"].Value.ToString();

                    // appendStart followed by blank starts a new record with empty fields; append
                    // at the end of the block writes it.
                    pp4_User.appendStart(); pp4_User.blank();
                    fiUser_USER_ID.assignInt(UserPK);
                    fiUser_TYPE.assignInt((int)user.Type);
                    fiUser_NAME.assignUnicode(user.Name);
                    // Name, e-mail and path each get both a lowercase GetHashCode value and a
                    // MiscUtils.GetAltHashCode string, and EMAIL itself is stored lowercased.
                    fiUser_NAME_HASH.assignInt(user.Name.ToLower().GetHashCode());
                    // Plain assign calls get a trailing \0 appended; assignUnicode calls pass
                    // their text unchanged.
                    fiUser_NAME_AHASH.assign(MiscUtils.GetAltHashCode(user.Name.ToLower()) + "\0");
                    fiUser_DOM_NAME.assign(user.DomainName + "\0");
                    // The GUID fields are written empty and zero, and MAN_NAME and MAN_EMAIL are
                    // written empty even though the grid holds manager values.
                    fiUser_GUID.assign("\0");
                    fiUser_GUID_HASH.assignInt(0);
                    fiUser_GUID_AHASH.assign("\0");
                    fiUser_EMAIL.assign(user.Email.ToLower() + "\0");
                    fiUser_EMAIL_HASH.assignInt(user.Email.ToLower().GetHashCode());
                    fiUser_EMAIL_AHSH.assign(MiscUtils.GetAltHashCode(user.Email.ToLower()) + "\0");
                    fiUser_MAN_NAME.assignUnicode("");
                    fiUser_MAN_EMAIL.assign("\0");
                    // PATH_TYPE follows the wizard's TYPE item: AD gives 1, EX55 gives 2, NOTES
                    // gives 3 and anything else gives 0.
                    switch (ItemDataList.GetItemValueStr("TYPE"))
                    {
                        case "AD":
                            fiUser_PATH_TYPE.assignInt(1);
                            break;
                        case "EX55":
                            fiUser_PATH_TYPE.assignInt(2);
                            break;
                        case "NOTES":
                            fiUser_PATH_TYPE.assignInt(3);
                            break;
                        default:
                            fiUser_PATH_TYPE.assignInt(0);
                            break;
                    }
                    fiUser_PATH.assignUnicode(user.Path);
                    fiUser_PATH_HASH.assignInt(user.Path.ToLower().GetHashCode());
                    fiUser_PATH_AHASH.assign(MiscUtils.GetAltHashCode(user.Path.ToLower()) + "\0");
                    // JUNKENABLE is stored as 0 whatever the grid's JUNKENABLE cell holds.
                    fiUser_JUNKENABLE.assignInt(0);
                    fiUser_ACC_NAME.assign(accountname + "\0");
                    fiUser_MBX_SERVER.assign(computer + "\0");
                    fiUser_MBX_PATH.assignUnicode(mailboxpath);
                    fiUser_FOLDER_ID.assignInt(Folder.FolderID);
                    // DATE_ADDED is local time as a 14-digit yyyyMMddHHmmss string.
                    fiUser_DATE_ADDED.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    fiUser_ADDED_BY.assignUnicode(Folder.Component.Computer.User.Username);
                    pp4_User.append();

                    // OTHER_MAILBOX is split on "|" and empty pieces are skipped, so an empty
                    // string or a trailing "|" adds no proxy row.
                    if (otheraddresses.Length > 0)
                    {
                        string[] pxies = otheraddresses.Split("|".ToCharArray());

                        foreach (string pxy in pxies)
                        {
                            if (pxy.Length > 0)
                            {
                                pp4_Proxy.appendStart(); pp4_Proxy.blank();
                                // EMAIL_TYPE is 0 for every proxy row; the address is lowercased
                                // and hashed the same way as the user's EMAIL.
                                fiPXY_USER_ID.assignInt(UserPK);
                                fiPXY_EMAIL_TYPE.assignInt(0);
                                fiPXY_EMAIL.assign(pxy.ToLower() + "\0");
                                fiPXY_EMAIL_HASH.assignInt(pxy.ToLower().GetHashCode());
                                fiPXY_EMAIL_AHSH.assign(MiscUtils.GetAltHashCode(pxy.ToLower()) + "\0");
                                pp4_Proxy.append();
                            }
                        }
                    }
                    pfEx.StepStatus();
                    // The key advances only after this user's proxy rows have been written with
                    // its current value.
                    UserPK++;
                }
                }
                catch
                {
                    // On failure the locks are released, the tables closed and the progress
                    // closed, and the exception goes to the outer handler; rows appended before
                    // the failure stay in the tables.
                    pp4_Proxy.unlock(); pp4_Proxy.close();
                    pp4_User.unlock(); pp4_User.close();
                    pfEx.CloseIt();
                    throw;
                }

                // On the normal path the user and proxy tables are released before the license
                // table is opened.
                pp4_Proxy.unlock(); pp4_Proxy.close();
                pp4_User.unlock(); pp4_User.close();

                // try to set license 
                Data4 pp4_Lic = new Data4(Folder.Component.Computer.Codebase, "PP4_AUTOLICENSE");
                // If PP4_AUTOLICENSE cannot be opened, the license entries are skipped without a
                // message and the step still succeeds.
                if (Folder.Component.Computer.Codebase.errorCode == 0)
                {
                    Field4 fiLic_TYPE = new Field4(pp4_Lic, "TYPE");
                    Field4 fiLic_Server = new Field4(pp4_Lic, "SERVER");
                    Field4 fiLic_FAILED = new Field4(pp4_Lic, "FAILED");
                    Field4 fiLic_PATH = new Field4(pp4_Lic, "PATH");
                    Relate4set rels = new Relate4set(pp4_Lic);

                    // localEntries records which type, server and path combinations this run has
                    // already handled, so the table is scanned once per combination rather than
                    // once per user.
                    PP_SelectedItems localEntries = new PP_SelectedItems();

                    // go thru all users, find computer names and create local license entries
                    foreach (PP_SelectedUserItem user in ((PP_SelectedUserItems)ItemDataList.GetItemValue("USERS")))
                    {
                        // type repeats the PATH_TYPE mapping above; with an unknown TYPE it stays
                        // 0 and no license entry is made for that user.
                        int type = 0;
						//fb:35392
						switch (ItemDataList.GetItemValueStr("TYPE"))
						{
							case "AD":
								type = 1;
								break;
							case "EX55":
								type = 2;
								break;
							case "NOTES":
								type = 3;
								break;
							default:
								break;
						}

						if (type != 0)
						{
							// Server is the lowercased COMPUTER cell and Path is what
							// ADUtils.GetNamingContextEx returns for it. localID hashes type, "_",
							// server and path run together; for example type 2 and server srv1
							// hash the string 2_srv1 followed by the path.
							string Server = ((user.GetParam("DATAROW") as Xceed.Grid.DataRow)).Cells["COMPUTER"].Value.ToString().ToLower();
							string Path = ADUtils.GetNamingContextEx(Server);
							int localID = Convert.ToString(type.ToString() + "_" + Server + Path).GetHashCode();

							if (localEntries.GetByID(localID) == null)
							{
								localEntries.Add(localID, "", "");
								bool AddLEntry = true;

								// check if there is an entry already
								pp4_Lic.top();
								// A linear scan over the whole table for a row with the same TYPE,
								// SERVER and PATH; any match means no new row is added.
								while (pp4_Lic.eof() == 0)
								{
									if ((fiLic_TYPE.getInt() == type) && (fiLic_Server.str().Equals(Server)) && (fiLic_PATH.str().Equals(Path)))
									{
										AddLEntry = false;
										break;
									}
									pp4_Lic.skip(1);
								}

								// add a new entry
								if (AddLEntry)
								{
									// The license table is locked only around this single append.
									pp4_Lic.lockAll();
									pp4_Lic.appendStart(); pp4_Lic.blank();
									fiLic_TYPE.assignInt(type);
									fiLic_Server.assign(Server + "\0");
									fiLic_FAILED.assignInt(0);
									// PATH is written only for type 1; for other types the column
									// keeps the empty value set by blank().
									if (type == 1)
									{
										fiLic_PATH.assign(Path + "\0");
									}
									pp4_Lic.append(); pp4_Lic.unlock();
								}


							}
						}
                    }

                    // The relation and the license table are released before the progress closes.
                    rels.free();
                    pp4_Lic.close();
                }

				pfEx.CloseIt();
                // In config-wizard mode the next page is the one stored under
                // CONFIG_COMPLETE_STEP, and a null lookup result is passed on as is.
                if (ItemDataList.GetItemValueBool("CONFIG_WIZARD", false))
                {
                    return (BaseUCWizard)ItemDataList.GetItemValue("CONFIG_COMPLETE_STEP", null);
                }
                else
                {
                    return null;
                }

            }
            catch (Exception exc)
            {
                // Errors end here, including those rethrown from the append loop, and the method
                // then returns null.
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
            #endregion

            return null;
        }

        /// <summary>
        /// Going back always creates a new ucImportStep1 rather than reusing an earlier instance;
        /// null is returned only if creating it fails.
        /// </summary>
        public override BaseUCWizard GetPrevStep()
        {
            try
            {
                return new ucImportStep1();
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }

            return null;
        }


        #endregion

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucImportStep2_Ex55));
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
			this.colSelAccName = new Xceed.Grid.Column();
			this.colSelJunkEnable = new Xceed.Grid.Column();
			this.colSelOtherMailbox = new Xceed.Grid.Column();
			this.colSelMbxPath = new Xceed.Grid.Column();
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
			this.colAvailJunkEnable = new Xceed.Grid.Column();
			this.colAvailAccName = new Xceed.Grid.Column();
			this.colAvailOtherMailbox = new Xceed.Grid.Column();
			this.colAvailMbxPath = new Xceed.Grid.Column();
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
			this.chkResolveGroups = new Xceed.Editors.WinCheckBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.radioOnlyUsers = new System.Windows.Forms.RadioButton();
			this.panelQuery = new System.Windows.Forms.Panel();
			this.panelQueryFilter = new System.Windows.Forms.Panel();
			this.txtQueryFilter = new Xceed.Editors.WinTextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkQuery = new Xceed.Editors.WinCheckBox();
			this.panelQueryLeft = new System.Windows.Forms.Panel();
			this.radioAllUsers = new System.Windows.Forms.RadioButton();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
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
			this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.textEditor10 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor11 = new Xceed.Grid.Editors.TextEditor();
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
			this.checkBoxViewer2 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor2 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.textEditor23 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor24 = new Xceed.Grid.Editors.TextEditor();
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
			this.panelOptions.SuspendLayout();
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
			this.panelUsers.Controls.Add(this.panelSelUsers);
			this.panelUsers.Controls.Add(this.panelButtons);
			this.panelUsers.Controls.Add(this.panelAvailUsers);
			this.panelUsers.Controls.Add(this.panel5);
			this.panelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUsers.Location = new System.Drawing.Point(0, 124);
			this.panelUsers.Name = "panelUsers";
			this.panelUsers.Size = new System.Drawing.Size(696, 244);
			this.panelUsers.TabIndex = 1;
			// 
			// panelSelUsers
			// 
			this.panelSelUsers.Controls.Add(this.winPanel2);
			this.panelSelUsers.Controls.Add(this.lblSelUsers);
			this.panelSelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSelUsers.Location = new System.Drawing.Point(348, 0);
			this.panelSelUsers.Name = "panelSelUsers";
			this.panelSelUsers.Size = new System.Drawing.Size(348, 244);
			this.panelSelUsers.TabIndex = 3;
			// 
			// winPanel2
			// 
			this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Flat;
			this.winPanel2.Controls.Add(this.gridSelUsers);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(0, 16);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(348, 228);
			this.winPanel2.TabIndex = 4;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridSelUsers
			// 
			this.gridSelUsers.AllowCellNavigation = false;
			this.gridSelUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridSelUsers.Columns.Add(this.colSelImage);
			this.gridSelUsers.Columns.Add(this.colSelName);
			this.gridSelUsers.Columns.Add(this.colSelEmail);
			this.gridSelUsers.Columns.Add(this.colSelType);
			this.gridSelUsers.Columns.Add(this.colSelPath);
			this.gridSelUsers.Columns.Add(this.colSelDomainName);
			this.gridSelUsers.Columns.Add(this.colSelManName);
			this.gridSelUsers.Columns.Add(this.colSelManEmail);
			this.gridSelUsers.Columns.Add(this.colSelComputer);
			this.gridSelUsers.Columns.Add(this.colSelMbxServer);
			this.gridSelUsers.Columns.Add(this.colSelAccName);
			this.gridSelUsers.Columns.Add(this.colSelJunkEnable);
			this.gridSelUsers.Columns.Add(this.colSelOtherMailbox);
			this.gridSelUsers.Columns.Add(this.colSelMbxPath);
			this.gridSelUsers.DataRowTemplate = this.dataRow1;
			this.gridSelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSelUsers.FixedColumnSplitter.Visible = false;
			this.gridSelUsers.FixedHeaderRows.Add(this.columnManagerRow2);
			this.gridSelUsers.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridSelUsers.GridLineColor = System.Drawing.Color.Transparent;
			this.gridSelUsers.Location = new System.Drawing.Point(0, 0);
			this.gridSelUsers.Name = "gridSelUsers";
			this.gridSelUsers.ReadOnly = true;
			this.gridSelUsers.RowSelectorPane.Visible = false;
			this.gridSelUsers.ShowFocusRectangle = false;
			this.gridSelUsers.Size = new System.Drawing.Size(346, 226);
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
			// colSelMbxPath
			// 
			this.colSelMbxPath.Visible = false;
			this.colSelMbxPath.VisibleIndex = 10;
			this.colSelMbxPath.Initialize("MBX_PATH", typeof(string));
			// 
			// dataRow1
			// 
			this.dataRow1.Cells.Add(this.dataCell1);
			this.dataRow1.Cells.Add(this.dataCell2);
			this.dataRow1.Cells.Add(this.dataCell3);
			this.dataRow1.Cells.Add(this.celldataRow1column1);
			this.dataRow1.Cells.Add(this.celldataRow1column11);
			this.dataRow1.Cells.Add(this.celldataRow1column12);
			this.dataRow1.Cells.Add(this.celldataRow1column13);
			this.dataRow1.Cells.Add(this.celldataRow1column14);
			this.dataRow1.Cells.Add(this.celldataRow1column15);
			this.dataRow1.Cells.Add(this.celldataRow1column16);
			this.dataRow1.Cells.Add(this.celldataRow1column17);
			this.dataRow1.Cells.Add(this.celldataRow1column18);
			this.dataRow1.Cells.Add(this.celldataRow1column19);
			this.dataRow1.Cells.Add(this.celldataRow1column110);
			this.dataCell1.Initialize("IMAGE");
			this.dataCell2.Initialize("NAME");
			this.dataCell3.Initialize("EMAIL");
			this.celldataRow1column1.Initialize("TYPE");
			this.celldataRow1column11.Initialize("PATH");
			this.celldataRow1column12.Initialize("DOMAINNAME");
			this.celldataRow1column13.Initialize("MAN_NAME");
			this.celldataRow1column14.Initialize("MAN_EMAIL");
			this.celldataRow1column15.Initialize("COMPUTER");
			this.celldataRow1column16.Initialize("MBX_SERVER");
			this.celldataRow1column17.Initialize("ACC_NAME");
			this.celldataRow1column18.Initialize("JUNKENABLE");
			this.celldataRow1column19.Initialize("OTHER_MAILBOX");
			this.celldataRow1column110.Initialize("MBX_PATH");
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.AllowColumnReorder = false;
			this.columnManagerRow2.Cells.Add(this.columnManagerCell1);
			this.columnManagerRow2.Cells.Add(this.columnManagerCell2);
			this.columnManagerRow2.Cells.Add(this.columnManagerCell3);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column13);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column14);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column15);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column16);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column17);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column18);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column19);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column110);
			this.columnManagerRow2.Height = 16;
			this.columnManagerCell1.Initialize("IMAGE");
			this.columnManagerCell2.Initialize("NAME");
			this.columnManagerCell3.Initialize("EMAIL");
			this.cellcolumnManagerRow2column1.Initialize("TYPE");
			this.cellcolumnManagerRow2column11.Initialize("PATH");
			this.cellcolumnManagerRow2column12.Initialize("DOMAINNAME");
			this.cellcolumnManagerRow2column13.Initialize("MAN_NAME");
			this.cellcolumnManagerRow2column14.Initialize("MAN_EMAIL");
			this.cellcolumnManagerRow2column15.Initialize("COMPUTER");
			this.cellcolumnManagerRow2column16.Initialize("MBX_SERVER");
			this.cellcolumnManagerRow2column17.Initialize("ACC_NAME");
			this.cellcolumnManagerRow2column18.Initialize("JUNKENABLE");
			this.cellcolumnManagerRow2column19.Initialize("OTHER_MAILBOX");
			this.cellcolumnManagerRow2column110.Initialize("MBX_PATH");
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
			this.panelButtons.Controls.Add(this.btnDelOne);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnAddOne);
			this.panelButtons.Controls.Add(this.panelButtonsTop);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtons.Location = new System.Drawing.Point(292, 0);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(56, 244);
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
			this.btnDelOne.TabIndex = 24;
			this.btnDelOne.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.btnAddOne.TabIndex = 23;
			this.btnAddOne.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.panelAvailUsers.Controls.Add(this.winPanel1);
			this.panelAvailUsers.Controls.Add(this.lblAvailUsers);
			this.panelAvailUsers.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAvailUsers.Location = new System.Drawing.Point(16, 0);
			this.panelAvailUsers.Name = "panelAvailUsers";
			this.panelAvailUsers.Size = new System.Drawing.Size(276, 244);
			this.panelAvailUsers.TabIndex = 0;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Flat;
			this.winPanel1.Controls.Add(this.gridAvailUsers);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 16);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(276, 228);
			this.winPanel1.TabIndex = 5;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridAvailUsers
			// 
			this.gridAvailUsers.AllowCellNavigation = false;
			this.gridAvailUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridAvailUsers.Columns.Add(this.colAvailImage);
			this.gridAvailUsers.Columns.Add(this.colAvailName);
			this.gridAvailUsers.Columns.Add(this.colAvailEmail);
			this.gridAvailUsers.Columns.Add(this.colAvailType);
			this.gridAvailUsers.Columns.Add(this.colAvailPath);
			this.gridAvailUsers.Columns.Add(this.colAvailDomainName);
			this.gridAvailUsers.Columns.Add(this.colAvailManagerName);
			this.gridAvailUsers.Columns.Add(this.colAvailManEmail);
			this.gridAvailUsers.Columns.Add(this.colAvailComputer);
			this.gridAvailUsers.Columns.Add(this.colAvailMbxServer);
			this.gridAvailUsers.Columns.Add(this.colAvailJunkEnable);
			this.gridAvailUsers.Columns.Add(this.colAvailAccName);
			this.gridAvailUsers.Columns.Add(this.colAvailOtherMailbox);
			this.gridAvailUsers.Columns.Add(this.colAvailMbxPath);
			this.gridAvailUsers.DataRowTemplate = this.dataRowTemplate1;
			this.gridAvailUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAvailUsers.FixedColumnSplitter.Visible = false;
			this.gridAvailUsers.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridAvailUsers.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridAvailUsers.GridLineColor = System.Drawing.Color.Transparent;
			this.gridAvailUsers.Location = new System.Drawing.Point(0, 0);
			this.gridAvailUsers.Name = "gridAvailUsers";
			this.gridAvailUsers.ReadOnly = true;
			this.gridAvailUsers.RowSelectorPane.Visible = false;
			this.gridAvailUsers.ShowFocusRectangle = false;
			this.gridAvailUsers.Size = new System.Drawing.Size(274, 226);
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
			// colAvailJunkEnable
			// 
			this.colAvailJunkEnable.Visible = false;
			this.colAvailJunkEnable.VisibleIndex = 12;
			this.colAvailJunkEnable.Initialize("JUNKENABLE", typeof(bool));
			// 
			// colAvailAccName
			// 
			this.colAvailAccName.Visible = false;
			this.colAvailAccName.VisibleIndex = 11;
			this.colAvailAccName.Initialize("ACC_NAME", typeof(string));
			// 
			// colAvailOtherMailbox
			// 
			this.colAvailOtherMailbox.Visible = false;
			this.colAvailOtherMailbox.VisibleIndex = 13;
			this.colAvailOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
			// 
			// colAvailMbxPath
			// 
			this.colAvailMbxPath.Visible = false;
			this.colAvailMbxPath.VisibleIndex = 10;
			this.colAvailMbxPath.Initialize("MBX_PATH", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column16);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column17);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column18);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column19);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column110);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column111);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column112);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column113);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.Initialize("NAME");
			this.celldataRowTemplate1column12.Initialize("EMAIL");
			this.celldataRowTemplate1column13.Initialize("TYPE");
			this.celldataRowTemplate1column14.Initialize("PATH");
			this.celldataRowTemplate1column15.Initialize("DOMAINNAME");
			this.celldataRowTemplate1column16.Initialize("MAN_NAME");
            this.celldataRowTemplate1column17.Initialize("MAN_EMAIL");
			this.celldataRowTemplate1column18.Initialize("COMPUTER");
			this.celldataRowTemplate1column19.Initialize("MBX_SERVER");
			this.celldataRowTemplate1column110.Initialize("JUNKENABLE");
			this.celldataRowTemplate1column111.Initialize("ACC_NAME");
			this.celldataRowTemplate1column112.Initialize("OTHER_MAILBOX");
			this.celldataRowTemplate1column113.Initialize("MBX_PATH");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column17);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column18);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column19);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column110);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column111);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column112);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column113);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			this.cellcolumnManagerRow1column12.Initialize("EMAIL");
			this.cellcolumnManagerRow1column13.Initialize("TYPE");
			this.cellcolumnManagerRow1column14.Initialize("PATH");
			this.cellcolumnManagerRow1column15.Initialize("DOMAINNAME");
			this.cellcolumnManagerRow1column16.Initialize("MAN_NAME");
			this.cellcolumnManagerRow1column17.Initialize("MAN_EMAIL");
			this.cellcolumnManagerRow1column18.Initialize("COMPUTER");
			this.cellcolumnManagerRow1column19.Initialize("MBX_SERVER");
			this.cellcolumnManagerRow1column110.Initialize("JUNKENABLE");
			this.cellcolumnManagerRow1column111.Initialize("ACC_NAME");
			this.cellcolumnManagerRow1column112.Initialize("OTHER_MAILBOX");
			this.cellcolumnManagerRow1column113.Initialize("MBX_PATH");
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
			this.panel5.Size = new System.Drawing.Size(16, 244);
			this.panel5.TabIndex = 4;
			// 
			// panelComputer
			// 
			this.panelComputer.Controls.Add(this.picConfig);
			this.panelComputer.Controls.Add(this.picCaption);
			this.panelComputer.Controls.Add(this.panelDC);
			this.panelComputer.Controls.Add(this.lblServer);
			this.panelComputer.Controls.Add(this.panel3);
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
			this.panelDC.Controls.Add(this.txtServer);
			this.panelDC.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDC.Location = new System.Drawing.Point(0, 16);
			this.panelDC.Name = "panelDC";
			this.panelDC.Size = new System.Drawing.Size(228, 21);
			this.panelDC.TabIndex = 2;
			// 
			// txtServer
			// 
			this.txtServer.Controls.Add(this.txtServer.TextBoxArea);
			this.txtServer.Controls.Add(this.btnServer);
			this.txtServer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtServer.DropDownButton = null;
			this.txtServer.Location = new System.Drawing.Point(0, 0);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(228, 21);
			this.txtServer.TabIndex = 4;
			this.txtServer.TextBoxArea.Name = "";
			this.txtServer.TextBoxArea.SelectOnFocus = true;
			this.txtServer.TextBoxArea.TabIndex = 0;
			this.txtServer.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.panel1.Controls.Add(this.chkResolveGroups);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.DockPadding.Left = 2;
			this.panel1.Location = new System.Drawing.Point(0, 368);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(696, 20);
			this.panel1.TabIndex = 12;
			this.panel1.Visible = false;
			// 
			// chkResolveGroups
			// 
			this.chkResolveGroups.Checked = false;
			this.chkResolveGroups.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkResolveGroups.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkResolveGroups.Location = new System.Drawing.Point(2, 0);
			this.chkResolveGroups.Name = "chkResolveGroups";
			this.chkResolveGroups.Size = new System.Drawing.Size(326, 20);
			this.chkResolveGroups.TabIndex = 1;
			this.chkResolveGroups.Text = "resolve groups";
			this.chkResolveGroups.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.radioOnlyUsers);
			this.panelOptions.Controls.Add(this.panelQuery);
			this.panelOptions.Controls.Add(this.radioAllUsers);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Location = new System.Drawing.Point(0, 41);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(696, 83);
			this.panelOptions.TabIndex = 13;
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
			this.panelQuery.Controls.Add(this.panelQueryFilter);
			this.panelQuery.Controls.Add(this.chkQuery);
			this.panelQuery.Controls.Add(this.panelQueryLeft);
			this.panelQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelQuery.Enabled = false;
			this.panelQuery.Location = new System.Drawing.Point(0, 20);
			this.panelQuery.Name = "panelQuery";
			this.panelQuery.Size = new System.Drawing.Size(696, 44);
			this.panelQuery.TabIndex = 4;
			// 
			// panelQueryFilter
			// 
			this.panelQueryFilter.Controls.Add(this.txtQueryFilter);
			this.panelQueryFilter.Controls.Add(this.panel2);
			this.panelQueryFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelQueryFilter.Enabled = false;
			this.panelQueryFilter.Location = new System.Drawing.Point(16, 20);
			this.panelQueryFilter.Name = "panelQueryFilter";
			this.panelQueryFilter.Size = new System.Drawing.Size(680, 20);
			this.panelQueryFilter.TabIndex = 11;
			// 
			// txtQueryFilter
			// 
			this.txtQueryFilter.Controls.Add(this.txtQueryFilter.TextBoxArea);
			this.txtQueryFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtQueryFilter.DropDownButton = null;
			this.txtQueryFilter.Location = new System.Drawing.Point(16, 0);
			this.txtQueryFilter.Name = "txtQueryFilter";
			this.txtQueryFilter.Size = new System.Drawing.Size(664, 20);
			this.txtQueryFilter.TabIndex = 4;
			this.txtQueryFilter.TextBoxArea.Name = "";
			this.txtQueryFilter.TextBoxArea.SelectOnFocus = true;
			this.txtQueryFilter.TextBoxArea.TabIndex = 0;
			this.txtQueryFilter.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.chkQuery.TabIndex = 12;
			this.chkQuery.Text = "query";
			this.chkQuery.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// numericEditor1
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
			// textEditor1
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
			// textEditor2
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
			// textEditor3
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
			// textEditor4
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
			// textEditor5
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
			// textEditor6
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
			// textEditor7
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
			// textEditor8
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
			// textEditor9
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
			// checkBoxEditor1
			// 
			this.checkBoxEditor1.TemplateControl.Checked = false;
			this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor1.TemplateControl.Name = "";
			this.checkBoxEditor1.TemplateControl.TabIndex = 0;
			// 
			// textEditor10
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
			// textEditor11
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
			// textEditor12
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
			// numericEditor2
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
			// textEditor13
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
			// textEditor14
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
			// textEditor15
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
			// textEditor16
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
			// textEditor17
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
			// textEditor18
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
			// textEditor19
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
			// textEditor20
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
			// textEditor21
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
			// textEditor22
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
			// checkBoxEditor2
			// 
			this.checkBoxEditor2.TemplateControl.Checked = false;
			this.checkBoxEditor2.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor2.TemplateControl.Name = "";
			this.checkBoxEditor2.TemplateControl.TabIndex = 0;
			// 
			// textEditor23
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
			// textEditor24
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
			// picConfig
			// 
			this.picConfig.Image = ((System.Drawing.Image)(resources.GetObject("picConfig.Image")));
			this.picConfig.Location = new System.Drawing.Point(384, 8);
			this.picConfig.Name = "picConfig";
			this.picConfig.Size = new System.Drawing.Size(28, 32);
			this.picConfig.TabIndex = 15;
			this.picConfig.TabStop = false;
			this.picConfig.Visible = false;
			// 
			// ucImportStep2_Ex55
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelUsers);
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.panelComputer);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucImportStep2_Ex55";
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
			this.panelOptions.ResumeLayout(false);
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

        #region Control Functions

        /// <summary>
        /// Bound to Resize. Splits the user area so the available list takes half the width minus
        /// half the button column: with panelUsers 696 wide and panelButtons 56, panelAvailUsers
        /// becomes 348 - 28 = 320.
        /// </summary>
        private void ucImportStep2_AD_Resize(object sender, System.EventArgs e)
        {
            #region resize
            try
            {
                this.panelAvailUsers.Width = this.panelUsers.Width / 2 - this.panelButtons.Width / 2;
                // Centers the button pair vertically: with a 244-high panel the spacer is 122 - 30
                // = 92, so the add button spans 92 to 122, the separator 122 to 126 and the remove
                // button 126 to 156.
                this.panelButtonsTop.Height = this.panelButtons.Height / 2 - 30;
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Bound to btnAddOne. Moves every selected row of gridAvailUsers into gridSelUsers by
        /// copying its cells by field name, copying its Tag and then removing the source row. The
        /// loop always takes SelectedRows[0] and ends only because removing a row also drops it
        /// from the selection.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            #region move users from available to selected
            try
            {
                this.gridAvailUsers.BeginInit();
                this.gridSelUsers.BeginInit();

                while (this.gridAvailUsers.SelectedRows.Count > 0)
                {
                    Xceed.Grid.DataRow oldDr = (Xceed.Grid.DataRow)this.gridAvailUsers.SelectedRows[0];
                    Xceed.Grid.DataRow newDr = gridSelUsers.DataRows.AddNew();

                    // Both grids use the same field names, so every source cell has a counterpart.
                    // The Tag is copied as well because FillEx55UserList finds selected entries by
                    // it.
                    foreach (Xceed.Grid.DataCell dc in oldDr.Cells)
                    {
                        newDr.Cells[dc.FieldName].Value = oldDr.Cells[dc.FieldName].Value;
                    }
                    newDr.Tag = oldDr.Tag;
                    newDr.EndEdit();
                    this.gridAvailUsers.DataRows.Remove(oldDr);
                }

                this.gridAvailUsers.EndInit();
                this.gridSelUsers.EndInit();
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Same move as btnAdd_Click, but for every row of gridAvailUsers whatever the selection;
        /// each pass takes DataRows[0] until the grid is empty.
        /// </summary>
        private void btnAddAll_Click(object sender, System.EventArgs e)
        {
            #region move all users from available to selected
            try
            {
                this.gridAvailUsers.BeginInit();
                this.gridSelUsers.BeginInit();

                while (this.gridAvailUsers.DataRows.Count > 0)
                {
                    Xceed.Grid.DataRow oldDr = this.gridAvailUsers.DataRows[0];
                    Xceed.Grid.DataRow newDr = gridSelUsers.DataRows.AddNew();

                    foreach (Xceed.Grid.DataCell dc in oldDr.Cells)
                    {
                        newDr.Cells[dc.FieldName].Value = oldDr.Cells[dc.FieldName].Value;
                    }
                    newDr.Tag = oldDr.Tag;
                    newDr.EndEdit();
                    this.gridAvailUsers.DataRows.Remove(oldDr);
                }

                this.gridAvailUsers.EndInit();
                this.gridSelUsers.EndInit();
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Bound to btnDelOne. This is the reverse of btnAdd_Click: it moves the selected rows of
        /// gridSelUsers back to gridAvailUsers, with their Tag, until none is selected.
        /// </summary>
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            #region remove users from selected to available
            try
            {
                this.gridAvailUsers.BeginInit();
                this.gridSelUsers.BeginInit();

                while (this.gridSelUsers.SelectedRows.Count > 0)
                {
                    Xceed.Grid.DataRow oldDr = (Xceed.Grid.DataRow)this.gridSelUsers.SelectedRows[0];
                    Xceed.Grid.DataRow newDr = gridAvailUsers.DataRows.AddNew();

                    foreach (Xceed.Grid.DataCell dc in oldDr.Cells)
                    {
                        newDr.Cells[dc.FieldName].Value = oldDr.Cells[dc.FieldName].Value;
                    }
                    newDr.Tag = oldDr.Tag;
                    newDr.EndEdit();
                    this.gridSelUsers.DataRows.Remove(oldDr);
                }

                this.gridAvailUsers.EndInit();
                this.gridSelUsers.EndInit();
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Moves every row of gridSelUsers back to gridAvailUsers, taking DataRows[0] each time
        /// until the selected grid is empty.
        /// </summary>
        private void btnDelAll_Click(object sender, System.EventArgs e)
        {
            #region remove all users fromselected to available
            try
            {
                this.gridAvailUsers.BeginInit();
                this.gridSelUsers.BeginInit();

                while (this.gridSelUsers.DataRows.Count > 0)
                {
                    Xceed.Grid.DataRow oldDr = this.gridSelUsers.DataRows[0];
                    Xceed.Grid.DataRow newDr = gridAvailUsers.DataRows.AddNew();

                    foreach (Xceed.Grid.DataCell dc in oldDr.Cells)
                    {
                        newDr.Cells[dc.FieldName].Value = oldDr.Cells[dc.FieldName].Value;
                    }
                    newDr.Tag = oldDr.Tag;
                    newDr.EndEdit();
                    this.gridSelUsers.DataRows.Remove(oldDr);
                }

                this.gridAvailUsers.EndInit();
                this.gridSelUsers.EndInit();
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Keeps btnAddOne usable only while the available grid has a selection.
        /// </summary>
        private void gridAvailUsers_SelectedRowsChanged(object sender, System.EventArgs e)
        {
            #region check for available selection
            try
            {
                this.btnAddOne.Enabled = (this.gridAvailUsers.SelectedRows.Count > 0);
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Keeps btnDelOne usable only while the selected grid has a selection.
        /// </summary>
        private void gridSelUsers_SelectedRowsChanged(object sender, System.EventArgs e)
        {
            #region check for selected selection
            try
            {
                this.btnDelOne.Enabled = (this.gridSelUsers.SelectedRows.Count > 0);
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Bound to txtServer.Validated and also called by btnDC_Click. The server is read only in
        /// selected mode, only for a non-empty name and only when the name differs from
        /// CurrentComputerName in a case-sensitive compare, so leaving the box unchanged does not
        /// repeat the search.
        /// </summary>
        private void txtDC_Validated(object sender, System.EventArgs e)
        {
            #region automatically read users when changing the server
            if ((txtServer.Text.Length > 0) && !CurrentComputerName.Equals(txtServer.Text) && (radioOnlyUsers.Checked))
            {
                FillEx55UserList(txtServer.Text);
                // Recorded even when the read failed with a message, since FillEx55UserList
                // handles its own errors, so the same name is not tried again until it changes.
                CurrentComputerName = txtServer.Text;
            }
            #endregion

		}

        /// <summary>
        /// Bound to btnServer. The progress form covers only the filling of frmSelectComputer's
        /// list and is closed before the dialog opens. On OK the chosen name goes into txtServer,
        /// and txtDC_Validated is called directly because setting Text does not raise Validated.
        /// </summary>
        private void btnDC_Click(object sender, System.EventArgs e)
        {
            #region select server
            frmSelectComputer frmSC = new frmSelectComputer();
            ProgressFormEx pfEx = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

            frmSC.FillComputerList();

            pfEx.CloseIt();
            if (frmSC.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                txtServer.Text = frmSC.ComputerName;
                this.txtDC_Validated(sender, new EventArgs());
            }
            #endregion
        }

        /// <summary>
        /// Bound to both radio buttons, so one switch can raise it once from each; every call reads
        /// the current state of radioAllUsers.
        /// </summary>
        private void radioAllUsers_CheckedChanged(object sender, System.EventArgs e)
        {
            #region switch to only domain users
            // All-users mode disables the picker grids, greys their background and enables the
            // query options; the rows already in the grids are kept.
            if (radioAllUsers.Checked)
            {
                panelUsers.Enabled = false;
                gridAvailUsers.BackColor = Color.FromKnownColor(KnownColor.Control);
                gridSelUsers.BackColor = Color.FromKnownColor(KnownColor.Control);
                panelQuery.Enabled = true;
            }
            else
            {
                panelUsers.Enabled = true;
                gridAvailUsers.BackColor = Color.FromKnownColor(KnownColor.Window);
                gridSelUsers.BackColor = Color.FromKnownColor(KnownColor.Window);
                panelQuery.Enabled = false;
                // Back in selected mode, the available list is reloaded when a server is known,
                // leaving out rows already in gridSelUsers. CurrentComputerName is not updated
                // here.
                if (txtServer.Text.Length > 0)
                {
                    FillEx55UserList(txtServer.Text);
                }
            }
            #endregion
        }

        /// <summary>
        /// Bound to chkQuery. The filter box follows the checkbox, while panelQuery around both is
        /// enabled only in all-users mode.
        /// </summary>
        private void chkQuery_CheckedChanged(object sender, System.EventArgs e)
        {
            #region switch to query mode
            panelQueryFilter.Enabled = chkQuery.Checked;
            #endregion
        }
        #endregion

        #region private Functions
        /// <summary>
        /// Reloads gridAvailUsers from an LDAP search under ComputerName with the built-in filter,
        /// leaving out entries whose path equals the Tag of a row already in gridSelUsers. Rows get
        /// the same cells as in ValidateData, but the hidden-entry and contact rules do not apply
        /// here. Read errors show a message and return; in every case the grid leaves init mode,
        /// the directory objects are disposed and the move buttons are updated.
        /// </summary>
        void FillEx55UserList(string ComputerName)
        {
            #region Fill users
            try
            {
                DirectorySearcher searcher = null;
                DirectoryEntry root = null;
                SearchResultCollection allUsers = null;
                try
                {
                    // Only the available grid is cleared; the selected grid is kept and used below
                    // to leave out entries already chosen.
                    gridAvailUsers.DataRows.Clear();
                    Application.DoEvents();
                   
                    gridAvailUsers.BeginInit();

                    root = new DirectoryEntry();
                    // Every caller passes txtServer.Text, so ComputerName matches the COMPUTER and
                    // MBX_SERVER cells, which read txtServer.Text directly.
                    root.Path = "LDAP://" + ComputerName;
                    searcher = new DirectorySearcher();
                	searcher.SearchRoot = root;
					searcher.Filter = "(&(|(objectClass=organizationalPerson)";
					searcher.Filter+="(objectClass=Public-Folder)";
					searcher.Filter+="(objectClass=person)(objectClass=Remote-Address)";
					searcher.Filter+="(objectClass=groupOfNames))(mail=*))";
                    searcher.PageSize = 100000;
                    searcher.SearchScope = SearchScope.Subtree;
                    searcher.PropertiesToLoad.Add("objectClass");
                    searcher.PropertiesToLoad.Add("cn");
                    searcher.PropertiesToLoad.Add("distinguishedName");
                    searcher.PropertiesToLoad.Add("mail");
                    searcher.PropertiesToLoad.Add("member");
                    searcher.PropertiesToLoad.Add("memberOf");
                    searcher.PropertiesToLoad.Add("OtherMailbox");
                    searcher.PropertiesToLoad.Add("uid");

                    Application.DoEvents();
                    allUsers = searcher.FindAll();

                    ProgressFormEx pfEx = null;
                    int c = allUsers.Count;
                    // A progress form appears only for more than 10 results; with 10 or fewer it
                    // stays null and the loop runs with no progress and no way to cancel.
                    if (c > 10)
                    {
                        pfEx = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), c, true, false);
                    }
                    foreach (SearchResult searchRes in allUsers)
                    {
                        if (searchRes.Properties.Contains("cn") && searchRes.Properties.Contains("mail") && searchRes.Properties.Contains("distinguishedName"))
                        {
                            bool UserExists = false;
                            #region check if user exists
                            // Compares the Tag of each selected row with the result's path exactly
                            // and case-sensitively; with n results and m selected rows this takes
                            // n times m comparisons.
                            foreach (Xceed.Grid.DataRow dr in gridSelUsers.DataRows)
                            {
                                if (((dr.Tag).ToString().Equals(searchRes.Path)))
                                {
                                    UserExists = true;
                                }
                            }
                            #endregion
                       
                            if (!UserExists)
                            {
                                Xceed.Grid.DataRow dr = gridAvailUsers.DataRows.AddNew();

                                // Same class-to-icon mapping as in ValidateData, so rows moved
                                // between the grids show the same icon.
                                switch (searchRes.Properties["objectClass"][searchRes.Properties["objectClass"].Count - 1].ToString().ToLower()) // fb 6842, only assign user/group/contact if it matches exactly
                                {
                                    case "user":
                                    case "organizationalperson":
                                        dr.Cells["IMAGE"].Value = 0;
                                        break;
                                    case "group":
                                    case "groupofnames":
                                        dr.Cells["IMAGE"].Value = 1;
                                        break;
                                    case "contact":
                                    case "person":
                                    case "remote-address":
                                        dr.Cells["IMAGE"].Value = 2;
                                        break;
                                    case "publicfolder":
                                    case "public-folder":
                                        dr.Cells["IMAGE"].Value = 3;
                                        break;
                                }

                                dr.Cells["NAME"].Value = searchRes.Properties["cn"][0].ToString();
                                if (searchRes.Properties.Contains("uid"))
                                {
                                    // With DomainName empty, the cell becomes a backslash followed
                                    // by the first uid.
                                    dr.Cells["DOMAINNAME"].Value = DomainName + "\\" + searchRes.Properties["uid"][0].ToString();
                                }
                                else
                                {
                                    dr.Cells["DOMAINNAME"].Value = "";
                                }

                                dr.Cells["EMAIL"].Value = searchRes.Properties["mail"][0].ToString();
                                dr.Cells["TYPE"].Value = searchRes.Properties["objectClass"][searchRes.Properties["objectClass"].Count - 1].ToString();
                                dr.Cells["PATH"].Value = searchRes.Path;
                                dr.Cells["COMPUTER"].Value = txtServer.Text;
                                dr.Tag = searchRes.Path;

                                dr.Cells["ACC_NAME"].Value = "";
                                dr.Cells["MBX_SERVER"].Value = "";
                                dr.Cells["MBX_PATH"].Value = "";
                                dr.Cells["JUNKENABLE"].Value = false;

                                if (searchRes.Properties.Contains("uid"))
                                {
                                    dr.Cells["ACC_NAME"].Value = searchRes.Properties["uid"][0].ToString();
                                    dr.Cells["MBX_SERVER"].Value = txtServer.Text;
                                    // JUNKENABLE is true only when the uid and the server text are
                                    // both non-empty.
                                    dr.Cells["JUNKENABLE"].Value = ((dr.Cells["ACC_NAME"].Value).ToString().Length > 0) && ((dr.Cells["MBX_SERVER"].Value).ToString().Length > 0);
                                }

                                dr.Cells["OTHER_MAILBOX"].Value = "";
                                if (searchRes.Properties.Contains("OtherMailbox"))
                                {
                                    string addr = "";
                                    for (int i = 0; i < searchRes.Properties["OtherMailbox"].Count; i++)
                                    {
                                        if (searchRes.Properties["OtherMailbox"][i].ToString().ToLower().StartsWith("smtp"))
                                        {
                                            if (addr.Length > 0)
                                            {
                                                addr += "|";
                                            }

                                            // The same smtp-only, "|"-joined format as in
                                            // ValidateData, which GetNextStep splits back into
                                            // proxy rows.
                                            addr += MiscUtils.FormatProxyAddressString(searchRes.Properties["OtherMailbox"][i].ToString());
                                        }
                                    }
                                    dr.Cells["OTHER_MAILBOX"].Value = addr;
                                }

                                string managerName = "";
                                string managerEmail = "";
                                // One extra directory lookup per row added, against the server
                                // named in txtServer.
                                ADUtils.GetManagerNameAndEmail(txtServer.Text, searchRes.Path, out managerName, out managerEmail);
                                dr.Cells["MAN_NAME"].Value = managerName;
                                dr.Cells["MAN_EMAIL"].Value = managerEmail;

                                dr.EndEdit();

                            }
                        }
                        if (pfEx != null)
                        {
                            pfEx.StepStatus();
                            // Cancel keeps the rows added so far in the available grid.
                            if (pfEx.Cancel)
                            {
                                break;
                            }
                        }
                    }
                    if (pfEx != null)
                    {
                        pfEx.CloseIt();
                    }
                    // Clearing the selection makes btnAddOne start disabled once the finally block
                    // recomputes the button states.
                    gridAvailUsers.SelectedRows.Clear();
                    gridAvailUsers.Scroll(Xceed.Grid.ScrollDirection.Down);
                }
                catch (Exception exc)
                {
                    // The message is shown and the method returns, but the finally block below
                    // still ends the grid's init mode and disposes the search objects.
                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_ERROR_FAILEDTOREADUSERS", exc.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    gridAvailUsers.EndInit();
                    this.gridAvailUsers.Width += 1; // display noextra rows
                    // The result collection, the search root and the searcher are each disposed
                    // only if they were created; the root is closed before it is disposed.
                    if (allUsers != null)
                        allUsers.Dispose();
                    if (root != null)
                    {
                        root.Close();
                        root.Dispose();
                    }
                    if (searcher != null)
                        searcher.Dispose();
                    // The button states are recomputed from the current selections after the
                    // reload, whether or not it succeeded.
                    btnAddOne.Enabled = (this.gridAvailUsers.SelectedRows.Count > 0);
                    btnDelOne.Enabled = (this.gridSelUsers.SelectedRows.Count > 0);
                }
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Adds an empty child tagged ~~REMOVE~~ to parentnode; RemoveDummyNode and HasDummyNode
        /// find such children by that tag.
        /// </summary>
        void CreateDummyNode(Xceed.SmartUI.Controls.TreeView.Node parentnode)
        {
            #region insert dummy node
            try
            {
                Xceed.SmartUI.Controls.TreeView.Node dummynode = new Xceed.SmartUI.Controls.TreeView.Node();
                dummynode.Text = "";
                dummynode.Tag = "~~REMOVE~~";
                parentnode.Items.Add(dummynode);
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Removes the first child of parentnode tagged ~~REMOVE~~ and leaves any later ones in
        /// place.
        /// </summary>
        void RemoveDummyNode(Xceed.SmartUI.Controls.TreeView.Node parentnode)
        {
            #region remove dummy node
            try
            {
                foreach (Xceed.SmartUI.Controls.TreeView.Node cnode in parentnode.Items)
                {
                    if (((cnode.Tag).ToString().Equals("~~REMOVE~~")))
                    {
                        // The break follows the Remove at once, so the foreach does not go on
                        // through the collection it has just changed.
                        parentnode.Items.Remove(cnode);
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Reports whether any direct child of parentnode has the ~~REMOVE~~ tag; it also returns
        /// false when the scan throws, after the error dialog.
        /// </summary>
        bool HasDummyNode(Xceed.SmartUI.Controls.TreeView.Node parentnode)
        {
            #region has dummy node
            try
            {
                foreach (Xceed.SmartUI.Controls.TreeView.Node cnode in parentnode.Items)
                {
                    if (((cnode.Tag).ToString().Equals("~~REMOVE~~")))
                    {
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                frmException fe = new frmException(exc, Folder.Component);
                fe.ShowDialog();
            }

            return false;
            #endregion
        }
        #endregion
    }
}
