/*
 * Validates the directory-import step of a wizard and, when the all-users option is on, first
 * fills the selected-users grid from an LDAP search before checking it. The method reads directory
 * entries that have a mail address and skips hidden objects and contacts unless system parameters
 * allow them. It adds one grid row per kept entry, with mailbox server, proxy addresses and
 * manager details. It then looks up each row's e-mail in the PP4_USERS table and lets the user
 * confirm removal of matches. Finally it checks the license and system user limits and returns
 * true only if rows remain.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Xceed.Grid;
using Xceed.Editors;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucImportStep2_AD : BaseUCWizard
	{
		/// <summary>
		/// Returns false on any failed check, empty result, cancelled duplicate dialog or
		/// exception, and true otherwise. ShowMessages suppresses the informational and limit
		/// dialogs, but error dialogs for read failures and unexpected exceptions are shown
		/// regardless.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
            try
            {
                // Only in all-users mode is the grid rebuilt from the directory; otherwise the
                // rows already in gridSelUsers are validated as they stand.
                if (radioAllUsers.Checked)
                {
                    ProgressFormEx pf = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_READINGUSERS"), true);

                    // Every failure path in all-users mode clears the grid and calls EndInit so
                    // this BeginInit is closed before returning false.
                    gridSelUsers.BeginInit();
                    System.DirectoryServices.DirectorySearcher search = null; System.DirectoryServices.DirectoryEntry root = null; System.DirectoryServices.SearchResultCollection results = null;

                    try
                    {
                        bool bIncHidden, bIncContacts;
                        // In this mode every entry is read again into the selected grid.
                        gridSelUsers.DataRows.Clear();

                        root = new System.DirectoryServices.DirectoryEntry();
                        if (chkSearchRoot.Checked && (txtSearchRoot.Text.Length > 0))
                        {
                            if (radioDefaultDC.Checked)
                                root.Path = "LDAP://" + txtSearchRoot.Text;
                            else
                                root.Path = "LDAP://" + txtDC.Text + "/" + txtSearchRoot.Text;
                        }
                        else
                        {
                            // Without a custom root the search starts at the naming context
                            // returned by ADUtils, for the typed controller or an empty string
                            // when the default controller is selected.
                            root.Path = ADUtils.GetNamingContextEx(radioDC.Checked ? txtDC.Text : "");
                        }

                        search = new System.DirectoryServices.DirectorySearcher();
                        search.SearchRoot = root;
                        // A custom filter replaces the default one entirely, so it must itself
                        // limit results to mail-enabled objects if that is wanted.
                        if (chkQuery.Checked && (txtQueryFilter.Text.Length > 0))
                            search.Filter = txtQueryFilter.Text;
                        else
                            search.Filter = "(&(|(objectClass=user)(objectClass=publicFolder)(objectClass=contact)(objectClass=group)(objectClass=msExchDynamicDistributionList))(mail=*))";
                        // A non-zero page size makes the searcher page through results, so the
                        // result count can go beyond the server's single-response size limit.
                        search.PageSize = 100000;
                        search.SearchScope = System.DirectoryServices.SearchScope.Subtree;
                        // Only these attributes come back with each result; reading any other
                        // property name from item.Properties would not find it.
                        search.PropertiesToLoad.Add("objectClass");
                        search.PropertiesToLoad.Add("displayName");
                        search.PropertiesToLoad.Add("sAMAccountName");
                        search.PropertiesToLoad.Add("mail");
                        search.PropertiesToLoad.Add("distinguishedName");
                        search.PropertiesToLoad.Add("manager");
                        search.PropertiesToLoad.Add("homeMDB");
                        search.PropertiesToLoad.Add("proxyAddresses");
                        search.PropertiesToLoad.Add("msExchHideFromAddressLists");
                        search.PropertiesToLoad.Add("primaryGroupID");
                        // FindAll runs the query; Count then enumerates the results, and the
                        // progress form is sized to that count so each StepStatus below advances
                        // one entry.
                        results = search.FindAll();

                        pf.ShowStatus(results.Count,false);

                        // Both flags are true only when the parameter text is exactly "1"; a
                        // missing parameter defaults to "0" and leaves hidden entries and contacts
                        // out.
                        bIncHidden = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_SYNC_AD_INCLUDE_HIDDEN", "0").Equals("1");
                        bIncContacts = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_SYNC_AD_INCLUDE_CONTACTS", "0").Equals("1");

                        // The short domain name is read once and prefixed to every account name
                        // below.
                        ActiveDs.ADSystemInfo oADInfo = new ActiveDs.ADSystemInfoClass();
                        string sDomainName = oADInfo.DomainShortName;

                        foreach (System.DirectoryServices.SearchResult item in results)
                        {
                            // Entries lacking a display name, mail or distinguished name are
                            // skipped but still step the progress bar.
                            if ((item.Properties.Contains("displayName")) && (item.Properties.Contains("mail")) && (item.Properties.Contains("distinguishedName")))
                            {
                                bool bInclude = false;

                                // bInclude set to true means the entry is not added. Here an entry
                                // is left out when hidden entries are not wanted and its
                                // msExchHideFromAddressLists flag is true.
                                if ((!bIncHidden) && (item.Properties.Contains("msExchHideFromAddressLists")) && ((bool)(item.Properties["msExchHideFromAddressLists"][0])))
                                    bInclude = true;

                                // The last objectClass value is taken as the entry's class; a
                                // contact's values such as top, person, organizationalPerson,
                                // contact end in "contact".
                                if ((!bIncContacts) && ((item.Properties["objectClass"][item.Properties["objectClass"].Count - 1].ToString().ToLower().Equals("contact"))))
                                    bInclude = true;

                                if (!bInclude)
                                {
                                    DataRow dr = gridSelUsers.DataRows.AddNew();
                                    // The class picks the IMAGE index. A class not listed leaves
                                    // IMAGE unset, which matters because later Convert.ToInt32
                                    // calls read it.
                                    switch (item.Properties["objectClass"][item.Properties["objectClass"].Count - 1].ToString().ToLower())
                                    {
                                        case "user": dr.Cells["IMAGE"].Value = 0; break;
                                        case "group": dr.Cells["IMAGE"].Value = 1; break;
                                        case "contact": dr.Cells["IMAGE"].Value = 2; break;
                                        case "publicfolder": dr.Cells["IMAGE"].Value = 3; break;
                                        case "msexchdynamicdistributionlist": dr.Cells["IMAGE"].Value = 6; break;
                                    }
                                    dr.Cells["NAME"].Value = item.Properties["displayName"][0].ToString();
                                    dr.Cells["ACC_NAME"].Value = "";
                                    dr.Cells["DOMAINNAME"].Value = "";
                                    if (item.Properties.Contains("sAMAccountName"))
                                    {
                                        dr.Cells["ACC_NAME"].Value = item.Properties["sAMAccountName"][0].ToString();
                                        dr.Cells["DOMAINNAME"].Value = sDomainName + "\\" + item.Properties["sAMAccountName"][0].ToString();
                                    }
                                    dr.Cells["EMAIL"].Value = item.Properties["mail"][0].ToString();
                                    dr.Cells["TYPE"].Value = item.Properties["objectClass"][item.Properties["objectClass"].Count - 1].ToString();
                                    dr.Cells["PATH"].Value = item.Path;
                                    dr.Cells["COMPUTER"].Value = txtDC.Text;
                                    dr.Cells["MBX_PATH"].Value = "";
                                    dr.Cells["MBX_SERVER"].Value = "";
                                    dr.Cells["JUNKENABLE"].Value = false;

                                    // Mailbox server and JUNKENABLE are worked out only for
                                    // entries with homeMDB; others keep the empty server and false
                                    // set above.
                                    if (item.Properties.Contains("homeMDB"))
                                    {
                                        dr.Cells["MBX_PATH"].Value = item.Properties["homeMDB"][0].ToString();
                                        // Only user rows (IMAGE 0) with a non-empty mailbox path
                                        // and e-mail get a server lookup.
                                        if ((dr.Cells["MBX_PATH"].Value.ToString().Length > 0) && (dr.Cells["EMAIL"].Value.ToString().Length > 0) && (Convert.ToInt32(dr.Cells["IMAGE"].Value) == 0))
                                        {
                                            bool bFound = false;
                                            foreach (DataRow dr1 in gridSelUsers.DataRows)
                                            {
                                                // The new row is still being edited, since EndEdit
                                                // runs later, so the IsBeingEdited test keeps it
                                                // from matching its own MBX_PATH. A finished row
                                                // with the same database path lends its server name,
                                                // so the directory is queried once per database
                                                // path.
                                                if ((dr1.IsBeingEdited == false) && (dr1.Cells["MBX_PATH"].Value.ToString().Equals(dr.Cells["MBX_PATH"].Value.ToString())))
                                                {
                                                    dr.Cells["MBX_SERVER"].Value = dr1.Cells["MBX_SERVER"].Value.ToString();
                                                    bFound = true;
                                                    break;
                                                }
                                            }
                                            if (!bFound)
                                            {
                                                string MbxServerName = "";
                                                // No earlier row shares this database path, so the
                                                // server name is asked from ADUtils using the chosen
                                                // controller or the default one.
                                                ADUtils.GetMbxServerName((radioDC.Checked ? txtDC.Text : ""), dr.Cells["MBX_PATH"].Value.ToString(), out MbxServerName);
                                                dr.Cells["MBX_SERVER"].Value = MbxServerName;
                                            }
                                        }
                                        // JUNKENABLE is true only for a user row that has an
                                        // account name, a mailbox server and an e-mail all
                                        // non-empty.
                                        dr.Cells["JUNKENABLE"].Value = ((dr.Cells["ACC_NAME"].Value.ToString().Length > 0) && (dr.Cells["MBX_SERVER"].Value.ToString().Length > 0) && (dr.Cells["EMAIL"].Value.ToString().Length > 0) && (Convert.ToInt32(dr.Cells["IMAGE"].Value) == 0));
                                    }
                                    dr.Tag = item.Path;
                                    dr.Cells["OTHER_MAILBOX"].Value = "";
                                    // Only proxy addresses whose prefix is "smtp" in any case are
                                    // kept, joined by "|"; e.g. SMTP:a@x, X400:..., smtp:b@x
                                    // yields two formatted entries separated by one "|".
                                    if (item.Properties.Contains("proxyAddresses"))
                                    {
                                        string pAddress = "";
                                        for (int idx = 0; idx < (item.Properties["proxyAddresses"].Count); idx++)
                                        {
                                            if (item.Properties["proxyAddresses"][idx].ToString().ToLower().StartsWith("smtp"))
                                            {
                                                if (pAddress.Length > 0) { pAddress += "|"; }
                                                pAddress += MiscUtils.FormatProxyAddressString(item.Properties["proxyAddresses"][idx].ToString());
                                            }
                                        }
                                        dr.Cells["OTHER_MAILBOX"].Value = pAddress;
                                    }
                                    string ManName = "", ManEmail = "";
                                    // Manager name and e-mail are looked up per entry from its
                                    // ADsPath, one extra directory call for every added row.
                                    ADUtils.GetManagerNameAndEmail((radioDC.Checked ? txtDC.Text : ""), item.Path, out ManName, out ManEmail);
                                    dr.Cells["MAN_NAME"].Value = ManName;
                                    dr.Cells["MAN_EMAIL"].Value = ManEmail;

                                    // Any conversion failure of primaryGroupID stores 0 instead of
                                    // aborting the import; entries without the attribute leave the
                                    // cell untouched.
                                    if (item.Properties.Contains("primaryGroupID"))
                                    {
                                        try
                                        {
                                            dr.Cells["PRI_GROUP_ID"].Value = Convert.ToInt32(item.Properties["primaryGroupID"][0]);
                                            if (dr.Cells["PRI_GROUP_ID"].Value == null)
                                                dr.Cells["PRI_GROUP_ID"].Value = 0;
                                        }
                                        catch
                                        {
                                            dr.Cells["PRI_GROUP_ID"].Value = 0;
                                        }
                                    }

                                    // EndEdit commits the row, which also makes it visible to the
                                    // IsBeingEdited test for later rows.
                                    dr.EndEdit();
                                    pf.UpdateDetailMessage(ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_FOUNDUSERS", gridSelUsers.DataRows.Count.ToString()));
                                }
                            }
                            pf.StepStatus();
                            // Cancelling stops the loop but keeps the rows read so far, and
                            // validation continues with them.
                            if (pf.Cancel) { break; }
                        }
                        pf.CloseIt();

                        // An empty grid here means nothing passed the filters, so the step fails
                        // with a not-found message.
                        if (gridSelUsers.DataRows.Count == 0)
                        {
                            if (ShowMessages)
                            {
                                System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_VALIDATION_NOUSERFOUND"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                        // Read errors are always shown, ignoring ShowMessages, and the half-filled
                        // grid is cleared.
                        if (pf != null) { pf.CloseIt(); }
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_ERROR_FAILEDTOREADUSERS", exc.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (radioAllUsers.Checked)
                        {
                            gridSelUsers.DataRows.Clear();
                            gridSelUsers.EndInit();
                        }
                        return false;
                    }
                }

                // This stage runs in both modes. It checks the grid's rows against stored users
                // and against the license and system limits.
                if (gridSelUsers.DataRows.Count > 0)
                {
                    ProgressFormEx pf = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_VALIDATING"), gridSelUsers.DataRows.Count, false);
                    PP_SelectedUserItems oUsers = new PP_SelectedUserItems();

                    // PP4_USERS is opened here and freed and closed after the loop, before any
                    // dialog can return early.
                    CodeBase.Data4 d4Users = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                    CodeBase.Relate4set r4set = new CodeBase.Relate4set(d4Users);
                    // iCount is the number of users already counted against the license, taken
                    // from the open table.
                    int iCount = DataUtils.GetLicensedUsersCount(d4Users);
                    foreach (DataRow dr in gridSelUsers.DataRows)
                    {
                        int iType = Convert.ToInt32(dr.Cells["IMAGE"].Value);
                        string sName = dr.Cells["NAME"].Value.ToString();
                        string sEmail = dr.Cells["EMAIL"].Value.ToString();
                        // Matching uses the hash of the lower-cased e-mail, so addresses that
                        // differ only in case are treated as the same user.
                        int iHash = dr.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode();
                        if (dr.Cells["EMAIL"].Value != null)
                        {
                            // The query selects records with this hash; the loop walks them from
                            // the top until it finds one not marked deleted.
                            r4set.querySet("EMAIL_HASH=" + iHash.ToString());
                            r4set.top();
                            while (r4set.eof() == 0)
                            {
                                // At most one duplicate entry is added per grid row because of the
                                // break, and the row itself is stored so it can be removed later.
                                if (d4Users.deleted() == 0)
                                {
                                    PP_SelectedUserItem newUser = oUsers.Add(iHash, (PP_UserTypeEnum)iType, sName, sEmail, "", "");
                                    newUser.AddParam("DATAROW", dr);
                                    break;
                                }
                                r4set.skip(1);
                            }
                        }
                        pf.StepStatus();
                    }
                    r4set.free();
                    d4Users.close();

                    // Duplicates are shown in a separate dialog; the progress form is hidden
                    // meanwhile and shown again if the user confirms.
                    if (oUsers.Count > 0)
                    {
                        pf.Hide();
                        frmDuplicatedUsers frmDupUsers = new frmDuplicatedUsers();
                        frmDupUsers.FillUserList(oUsers);
                        // Anything but OK cancels the whole step, leaving the grid untouched in
                        // manual mode and cleared in all-users mode.
                        if (frmDupUsers.ShowDialog(FindForm()) != DialogResult.OK)
                        {
                            pf.CloseIt();
                            if (radioAllUsers.Checked)
                            {
                                gridSelUsers.DataRows.Clear();
                                gridSelUsers.EndInit();
                            }
                            return false;
                            
                        }
                        else
                        {
                            pf.Show();
                            // Confirming removes every duplicate row, so the grid may become empty
                            // and then fails the final check below.
                            foreach (PP_SelectedUserItem itm in oUsers)
                            {
                                (itm.GetParam("DATAROW") as DataRow).Remove();
                            }
                        }
                    }

                    // The license check follows duplicate removal so that only new rows count. A
                    // LicenseUserCount of -1 skips the user-count test; e.g. 40 existing plus 15
                    // rows against a limit of 50 gives 55, which fails, and the message reports 15
                    // and the 10 places left.
                    if (!Folder.Component.Computer.HasValidLicense)
                    {
                        pf.CloseIt();
                        if (ShowMessages)
                        {
                            System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_NOVALIDLICENSEFOUND"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        if (radioAllUsers.Checked)
                        {
                            gridSelUsers.DataRows.Clear();
                            gridSelUsers.EndInit();
                        }
                        return false;
                    }
                    else if (((iCount + gridSelUsers.DataRows.Count) > (Folder.Component.Computer.LicenseUserCount)) && (Folder.Component.Computer.LicenseUserCount != -1))
                    {
                        pf.CloseIt();
                        if (ShowMessages)
                        {
                            System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_TOOMANYUSERS", gridSelUsers.DataRows.Count.ToString(), Convert.ToString(Folder.Component.Computer.LicenseUserCount - iCount)), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        if (radioAllUsers.Checked)
                        {
                            gridSelUsers.DataRows.Clear();
                            gridSelUsers.EndInit();
                        }
                        return false;
                    }

                    // The system limit defaults to 10000 when the parameter is missing and applies
                    // even when the license allows more; existing plus new rows must not exceed
                    // it.
                    int iSysUserLimit = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MAX_USER_COUNT", 10000);
                    int iNewTotUserCount = iCount + gridSelUsers.DataRows.Count;
                    if ((iCount + gridSelUsers.DataRows.Count) > iSysUserLimit)
                    {
                        pf.CloseIt();
                        if (ShowMessages)
                        {
                            System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_SYSTEMUSERLIMITEXCEEDED", iSysUserLimit.ToString(), iNewTotUserCount.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        if (radioAllUsers.Checked)
                        {
                            gridSelUsers.DataRows.Clear();
                            gridSelUsers.EndInit();
                        }
                        return false;
                    }

                    pf.CloseIt();
                }

                // Reached in both modes when no rows remain, such as when nothing was selected or
                // every row was removed as a duplicate.
                if (gridSelUsers.DataRows.Count == 0)
                {
                    if (ShowMessages)
                    {
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_VALIDATION_NOUSERSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                // Unexpected errors are shown in a dialog. Validation then reports failure.
                frmException frm = new frmException(exc, Folder.Component);
                // Any exception not handled above ends here, including failures in the duplicate
                // check or limit checks, and validation fails.
                frm.ShowDialog();
                return false;
            }

            // True means the grid holds at least one row, none matches a stored user, and both
            // limits allow the new total.
            return true;
		}
	}
}
