/*
 * Provides the final wizard page and the property page for a recipient-verification entry that is
 * checked against a directory. The entry's settings are the domain scope (any domain or one named
 * domain), the domain controller (the default one or a named one), a directory path, and whether
 * sub containers are searched. Init copies values from the shared ItemDataList into the controls,
 * and ValidateData writes the control values back before checking them. GetNextStep inserts a new
 * PP4_RECIPVER record built from ItemDataList. LoadPropertyData and SavePropertyData read and
 * update an existing record located through the TAG_PK tag by the PKID key.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    using QuariTo.PolicyPatrol.Email.Administration.Resources;
    using QuariTo.PolicyPatrol.Email.Administration.Utils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using Xceed.Editors;
    using Xceed.Grid;
    using Xceed.UI;

    /// <summary>
    /// Step 2 of 2 in its wizard. Values pass between steps only through base.ItemDataList, under
    /// the keys ANY_DOMAIN, DOMAIN, USE_DEFAULT_DC, DC_NAME, PATH and SEARCH_SUB, along with TYPE
    /// and the archiving keys that other steps supply.
    /// </summary>
    public class ucStep2_RECIP_AD : BaseUCWizard
    {
        private VisualGridElementStyle visualGridElementStyle2;
        private RadioButton radioDefaultDC;
        private RadioButton radioOtherDC;
        private Panel panel4;
        private Label lblPath;
        private Panel panelDC;
        private RadioButton radioAnyDomain;
        private RadioButton radioDomain;
        private Panel panel7;
        private Panel panelDomain;
        private WinTextBox txtDomain;
        private WinTextBox txtServer;
        private WinButton btnServer;
        private Panel panelPath;
        private WinCheckBox chkSearchSub;
        private WinTextBox txtPath;
        private WinButton btnPath;
        private PictureBox picCaption;
        private Panel panel2;
        private Container components = null;

        /// <summary>
        /// InitializeComponent must run first so every control exists before the font, the saved
        /// size and the localized texts are applied. The resource strings replace the designer's
        /// placeholder texts. Any exception is shown in a dialog instead of being thrown, so the
        /// control can be returned only partly set up.
        /// </summary>
        public ucStep2_RECIP_AD()
        {
            try
            {
                this.InitializeComponent();
                ResourceUtils.UpdateFont(this);
                // Restores a size stored earlier by SaveControlSize in Dispose, using this
                // assembly and this control.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
                this.radioAnyDomain.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_RADIOANYDOMAIN");
                this.radioDomain.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_RADIODOMAIN");
                this.radioDefaultDC.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_RADIODEFAULTSERVER");
                this.radioOtherDC.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_RADIOOTHERSERVER");
                this.btnServer.Text = ResourceUtils.GetString("BTN_BROWSE");
                this.lblPath.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_LBLPATH");
                this.btnPath.Text = ResourceUtils.GetString("BTN_BROWSE");
                this.chkSearchSub.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_CHKSEARCHSUBCONTAINERS");
            }
            catch (Exception exception)
            {
                new frmException(exception).ShowDialog();
            }
        }

        /// <summary>
        /// The control size is saved only on an explicit dispose and before the child components
        /// are released. Failures are reported through a dialog tied to the folder's component
        /// rather than rethrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception exception)
            {
                new frmException(exception, base.Folder.Component).ShowDialog();
            }
        }

        /// <summary>
        /// StepIndex 2 of StepCount 2 marks this as the last page. Both images come from the hidden
        /// picCaption, and InformationText is always empty. Missing keys fall back to "any domain"
        /// and "default controller". Setting a radio's Checked fires its CheckedChanged handler,
        /// which enables or disables the matching input panel.
        /// </summary>
        public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            StepIndex = 2;
            StepCount = 2;
            Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_TITLE");
            TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_TITLEDESC");
            InformationText = "";
            WizardImage = this.picCaption.Image;
            PropertiesImage = this.picCaption.Image;
            EnableBack = true;
            EnableNext = true;
            try
            {
                // When ANY_DOMAIN is false, the stored DOMAIN is shown. When it is true or absent,
                // txtDomain keeps its current text and its panel stays disabled.
                if (base.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
                {
                    this.radioAnyDomain.Checked = true;
                }
                else
                {
                    this.radioDomain.Checked = true;
                    this.txtDomain.Text = base.ItemDataList.GetItemValueStr("DOMAIN", "");
                }
                // Same pattern as the domain choice: DC_NAME is loaded into txtServer only when a
                // named controller was chosen.
                if (base.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", true))
                {
                    this.radioDefaultDC.Checked = true;
                }
                else
                {
                    this.radioOtherDC.Checked = true;
                    this.txtServer.Text = base.ItemDataList.GetItemValueStr("DC_NAME", "");
                }
                this.txtPath.Text = base.ItemDataList.GetItemValueStr("PATH", "");
                // SEARCH_SUB defaults to true here. GetNextStep and SavePropertyData read it with
                // a false default, but ValidateData writes it before either of them runs in the
                // normal flow.
                this.chkSearchSub.Checked = base.ItemDataList.GetItemValueBool("SEARCH_SUB", true);
            }
            catch (Exception exception)
            {
                new frmException(exception, base.Folder.Component).ShowDialog();
            }
        }

        /// <summary>
        /// All six values are written to ItemDataList before any check runs, so the list holds the
        /// current entries even when validation fails. The checks run in order (domain, then
        /// server, then path), and the first one that fails returns false. ShowMessages false
        /// suppresses the message box but not the failure. If an exception is raised, it is shown
        /// and the method falls through to return true.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            try
            {
                base.ItemDataList.UpdateItem("ANY_DOMAIN", this.radioAnyDomain.Checked);
                base.ItemDataList.UpdateItem("DOMAIN", this.txtDomain.Text);
                base.ItemDataList.UpdateItem("USE_DEFAULT_DC", this.radioDefaultDC.Checked);
                base.ItemDataList.UpdateItem("DC_NAME", this.txtServer.Text);
                base.ItemDataList.UpdateItem("PATH", this.txtPath.Text);
                base.ItemDataList.UpdateItem("SEARCH_SUB", this.chkSearchSub.Checked);
                // An empty domain matters only when a specific domain is selected. Only the length
                // is tested, so a text of a single space passes.
                if (this.radioDomain.Checked && (this.txtDomain.Text.Length == 0))
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_VALIDATION_NODOMAINSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return false;
                }
                // The server name is required only when the named-controller radio is selected.
                if (this.radioOtherDC.Checked && (this.txtServer.Text.Length == 0))
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_VALIDATION_NOSERVERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return false;
                }
                // A path is required whatever the radios say. Because txtPath is read only, the
                // path normally comes from the browse dialog or from Init.
                if (this.txtPath.Text.Length == 0)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_VALIDATION_NOPATHSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return false;
                }
            }
            catch (Exception exception)
            {
                new frmException(exception, base.Folder.Component).ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// Going back creates a fresh ucStep1_RECIP on each call. Returns null only if that
        /// construction throws.
        /// </summary>
        public override BaseUCWizard GetPrevStep()
        {
            try
            {
                return new ucStep1_RECIP();
            }
            catch (Exception exception)
            {
                new frmException(exception, base.Folder.Component).ShowDialog();
            }
            return null;
        }

        /// <summary>
        /// As the last step, this writes the new entry to the database and returns null, so no
        /// further page follows. If the table cannot be opened (a nonzero Codebase errorCode after
        /// opening), a data-error dialog is shown and nothing is inserted.
        /// </summary>
        public override BaseUCWizard GetNextStep()
        {
            try
            {
                CodeBase.Data4 data = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
                if (base.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError dataError = new frmDataError(base.Folder.Component.Computer.Codebase);
                    dataError.ShowDialog();
                    dataError.Dispose();
                    return null;
                }
                // Each Field4 binds one named column of PP4_RECIPVER to the table's current record
                // buffer. Assignments below fill the record that append writes.
                CodeBase.Field4 fldRecipId = new CodeBase.Field4(data, "RECIP_ID");
                CodeBase.Field4 fldType = new CodeBase.Field4(data, "TYPE");
                CodeBase.Field4 fldEnable = new CodeBase.Field4(data, "ENABLE");
                CodeBase.Field4 fldAnyDomain = new CodeBase.Field4(data, "ANY_DOMAIN");
                CodeBase.Field4 fldDomain = new CodeBase.Field4(data, "DOMAIN");
                CodeBase.Field4 fldDomHash = new CodeBase.Field4(data, "DOM_HASH");
                CodeBase.Field4 fldDomAltHash = new CodeBase.Field4(data, "DOM_AHASH");
                CodeBase.Field4 fldHasWildcard = new CodeBase.Field4(data, "HAS_WLDCRD");
                CodeBase.Field4 fldDomRegex = new CodeBase.Field4(data, "DOM_REGEX");
                CodeBase.Field4 fldDefServer = new CodeBase.Field4(data, "DEF_SERVER");
                CodeBase.Field4 fldServer = new CodeBase.Field4(data, "SERVER");
                CodeBase.Field4 fldPath = new CodeBase.Field4(data, "PATH");
                CodeBase.Field4 fldSearchSub = new CodeBase.Field4(data, "SEARCH_SUB");
                CodeBase.Field4 fldOrderId = new CodeBase.Field4(data, "ORDER_ID");
                CodeBase.Field4 fldArchive = new CodeBase.Field4(data, "ARCHIVE");
                CodeBase.Field4 fldArchiveId = new CodeBase.Field4(data, "ARCHIVE_ID");
                CodeBase.Field4 fldArchAll = new CodeBase.Field4(data, "ARCH_ALL");
                CodeBase.Field4 fldFolderId = new CodeBase.Field4(data, "FOLDER_ID");
                CodeBase.Field4 fldCDate = new CodeBase.Field4(data, "C_DATE");
                CodeBase.Field4 fldCUser = new CodeBase.Field4(data, "C_USER");
                CodeBase.Field4 fldLmDate = new CodeBase.Field4(data, "LM_DATE");
                CodeBase.Field4 fldLmUser = new CodeBase.Field4(data, "LM_USER");
                // The lock is taken before the keys are computed and released only after append,
                // so the key lookup and the insert both happen while the table is locked.
                data.lockAll();
                data.appendStart();
                // blank clears the record buffer, so any column not assigned below is written
                // blank.
                data.blank();
                // The next RECIP_ID and ORDER_ID come from GetNextPKEx on their own columns, so
                // the two values are found independently.
                int recipId = DataUtils.GetNextPKEx(data, fldRecipId.name());
                int orderId = DataUtils.GetNextPKEx(data, fldOrderId.name());
                fldRecipId.assignInt(recipId);
                fldType.assignInt(base.ItemDataList.GetItemValueInt("TYPE", 0));
                // A newly created entry is always enabled.
                fldEnable.assignInt(1);
                // For "any domain", every domain-matching column is cleared: the strings become
                // "\0" and the numbers become 0.
                if (base.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
                {
                    fldAnyDomain.assignInt(1);
                    fldDomain.assign("\0");
                    fldDomHash.assignInt(0);
                    fldDomAltHash.assign("\0");
                    fldHasWildcard.assignInt(0);
                    fldDomRegex.assign("\0");
                }
                else
                {
                    fldAnyDomain.assignInt(0);
                    // Strings passed to assign get an explicit "\0" terminator appended. Unicode
                    // columns below use assignUnicode without one.
                    fldDomain.assign(base.ItemDataList.GetItemValueStr("DOMAIN", "") + "\0");
                    // The domain is lowercased before hashing, so "Example.COM" and "example.com"
                    // store the same DOM_HASH and DOM_AHASH values.
                    fldDomHash.assignInt(base.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
                    fldDomAltHash.assign(MiscUtils.GetAltHashCode(base.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\0");
                    // The wildcard test uses the domain as typed, not lowercased. Only a wildcard
                    // domain gets a regex mask in DOM_REGEX together with HAS_WLDCRD = 1.
                    if (MiscUtils.StringHasWildcard(base.ItemDataList.GetItemValueStr("DOMAIN", "")))
                    {
                        fldHasWildcard.assignInt(1);
                        fldDomRegex.assign(MiscUtils.CreateAttachEmailRegexMask(base.ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
                    }
                    else
                    {
                        fldHasWildcard.assignInt(0);
                        fldDomRegex.assign("\0");
                    }
                }
                fldDefServer.assignInt(base.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) ? 1 : 0);
                // DC_NAME is stored even when the default controller is chosen. SavePropertyData,
                // by contrast, blanks SERVER in that case.
                fldServer.assignUnicode(base.ItemDataList.GetItemValueStr("DC_NAME", ""));
                fldPath.assignUnicode(base.ItemDataList.GetItemValueStr("PATH", ""));
                fldSearchSub.assignInt(base.ItemDataList.GetItemValueBool("SEARCH_SUB", false) ? 1 : 0);
                fldOrderId.assignInt(orderId);
                fldArchive.assignInt(base.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0);
                fldArchiveId.assignInt(base.ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
                // ARCH_ALL is the inverse of ARCHIVE_TRIGGERED: true gives 0, while false or
                // missing gives 1. LoadPropertyData reverses this mapping.
                fldArchAll.assignInt(base.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1);
                fldFolderId.assignInt(base.Folder.FolderID);
                // Local time as a 14-digit yyyyMMddHHmmss string. The creation and last-modified
                // stamps come from two separate DateTime.Now calls, so they can differ if a second
                // boundary passes between them.
                fldCDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                fldCUser.assignUnicode(base.Folder.Component.Computer.User.Username);
                fldLmDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                fldLmUser.assignUnicode(base.Folder.Component.Computer.User.Username);
                // append writes the filled buffer as a new record. The table is then unlocked and
                // closed.
                data.append();
                data.unlock();
                data.close();
            }
            catch (Exception exception)
            {
                new frmException(exception, base.Folder.Component).ShowDialog();
            }
            // Always null, whether the insert succeeded or failed, which ends the wizard.
            return null;
        }

        /// <summary>
        /// ItemIdentifier must be the numeric primary key. A non-numeric value makes
        /// Convert.ToInt32 throw, which is reported and returns false. NAME is filled from the
        /// DOMAIN column and DESC is always empty. The archiving keys are written while the record
        /// is current, and the remaining values after the table is closed.
        /// </summary>
        public override bool LoadPropertyData(string ItemIdentifier)
        {
            try
            {
                // The progress form stays up until each successful or failing return path in the
                // try block closes it.
                ProgressFormEx progress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
                string name = "";
                string description = "";
                bool anyDomain = false;
                string domain = "";
                bool useDefaultDC = false;
                string dcName = "";
                string path = "";
                bool searchSub = false;
                bool enabled = false;
                string cDate = "";
                string cUser = "";
                string lmDate = "";
                string lmUser = "";
                CodeBase.Data4 data = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
                if (base.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    progress.CloseIt();
                    frmDataError dataError = new frmDataError(base.Folder.Component.Computer.Codebase);
                    dataError.ShowDialog();
                    dataError.Dispose();
                    return false;
                }
                new CodeBase.Field4(data, "RECIP_ID");
                new CodeBase.Field4(data, "TYPE");
                CodeBase.Field4 fldEnable = new CodeBase.Field4(data, "ENABLE");
                CodeBase.Field4 fldAnyDomain = new CodeBase.Field4(data, "ANY_DOMAIN");
                CodeBase.Field4 fldDomain = new CodeBase.Field4(data, "DOMAIN");
                CodeBase.Field4 fldDefServer = new CodeBase.Field4(data, "DEF_SERVER");
                CodeBase.Field4 fldServer = new CodeBase.Field4(data, "SERVER");
                CodeBase.Field4 fldPath = new CodeBase.Field4(data, "PATH");
                CodeBase.Field4 fldSearchSub = new CodeBase.Field4(data, "SEARCH_SUB");
                new CodeBase.Field4(data, "ORDER_ID");
                CodeBase.Field4 fldArchive = new CodeBase.Field4(data, "ARCHIVE");
                CodeBase.Field4 fldArchiveId = new CodeBase.Field4(data, "ARCHIVE_ID");
                CodeBase.Field4 fldArchAll = new CodeBase.Field4(data, "ARCH_ALL");
                new CodeBase.Field4(data, "FOLDER_ID");
                CodeBase.Field4 fldCDate = new CodeBase.Field4(data, "C_DATE");
                CodeBase.Field4 fldCUser = new CodeBase.Field4(data, "C_USER");
                CodeBase.Field4 fldLmDate = new CodeBase.Field4(data, "LM_DATE");
                CodeBase.Field4 fldLmUser = new CodeBase.Field4(data, "LM_USER");
                data.select("TAG_PK");
                // Looks up the record through the TAG_PK tag. A return value of 0 is treated as
                // found, and anything else shows a read-failure message and returns false.
                if (data.seek((double)Convert.ToInt32(ItemIdentifier)) == 0)
                {
                    name = fldDomain.str();
                    anyDomain = fldAnyDomain.getInt() == 1;
                    domain = fldDomain.str();
                    useDefaultDC = fldDefServer.getInt() == 1;
                    dcName = fldServer.str();
                    path = fldPath.str();
                    searchSub = fldSearchSub.getInt() == 1;
                    enabled = fldEnable.getInt() == 1;
                    cDate = fldCDate.str();
                    cUser = fldCUser.str();
                    lmDate = fldLmDate.str();
                    lmUser = fldLmUser.str();
                    base.ItemDataList.UpdateItem("ENABLE_ARCHIVING", fldArchive.getInt() == 1);
                    base.ItemDataList.UpdateItem("ARCHIVE_ID", fldArchiveId.getInt());
                    // ARCH_ALL 0 maps back to ARCHIVE_TRIGGERED true, mirroring the write in
                    // GetNextStep and SavePropertyData.
                    base.ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", fldArchAll.getInt() == 0);
                }
                else
                {
                    data.close();
                    progress.CloseIt();
                    MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                data.close();
                // PKID is kept so that SavePropertyData can seek the same record later. For
                // example, ItemIdentifier "17" stores PKID 17.
                base.ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
                base.ItemDataList.UpdateItem("NAME", name);
                base.ItemDataList.UpdateItem("DESC", description);
                base.ItemDataList.UpdateItem("ANY_DOMAIN", anyDomain);
                base.ItemDataList.UpdateItem("DOMAIN", domain);
                base.ItemDataList.UpdateItem("USE_DEFAULT_DC", useDefaultDC);
                base.ItemDataList.UpdateItem("DC_NAME", dcName);
                base.ItemDataList.UpdateItem("PATH", path);
                base.ItemDataList.UpdateItem("SEARCH_SUB", searchSub);
                base.ItemDataList.UpdateItem("ENABLED", enabled);
                base.ItemDataList.UpdateItem("C_DATE", cDate);
                base.ItemDataList.UpdateItem("C_USER", cUser);
                base.ItemDataList.UpdateItem("LM_DATE", lmDate);
                base.ItemDataList.UpdateItem("LM_USER", lmUser);
                progress.CloseIt();
            }
            catch (Exception exception)
            {
                new frmException(exception, base.Folder.Component).ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Seeks the record stored under PKID (0 if the key is missing) and locks the table. It
        /// then assigns the domain, controller, path, search, archiving and last-modified columns.
        /// RECIP_ID, TYPE, ORDER_ID, FOLDER_ID and the creation columns are not assigned. An
        /// exception is shown in a dialog and the method still returns true.
        /// </summary>
        public override bool SavePropertyData()
        {
            try
            {
                ProgressFormEx progress = new ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
                CodeBase.Data4 data = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
                if (base.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    progress.CloseIt();
                    frmDataError dataError = new frmDataError(base.Folder.Component.Computer.Codebase);
                    dataError.ShowDialog();
                    dataError.Dispose();
                    return false;
                }
                new CodeBase.Field4(data, "ENABLE");
                CodeBase.Field4 fldAnyDomain = new CodeBase.Field4(data, "ANY_DOMAIN");
                CodeBase.Field4 fldDomain = new CodeBase.Field4(data, "DOMAIN");
                CodeBase.Field4 fldDomHash = new CodeBase.Field4(data, "DOM_HASH");
                CodeBase.Field4 fldDomAltHash = new CodeBase.Field4(data, "DOM_AHASH");
                CodeBase.Field4 fldHasWildcard = new CodeBase.Field4(data, "HAS_WLDCRD");
                CodeBase.Field4 fldDomRegex = new CodeBase.Field4(data, "DOM_REGEX");
                CodeBase.Field4 fldDefServer = new CodeBase.Field4(data, "DEF_SERVER");
                CodeBase.Field4 fldServer = new CodeBase.Field4(data, "SERVER");
                CodeBase.Field4 fldPath = new CodeBase.Field4(data, "PATH");
                CodeBase.Field4 fldSearchSub = new CodeBase.Field4(data, "SEARCH_SUB");
                CodeBase.Field4 fldArchive = new CodeBase.Field4(data, "ARCHIVE");
                CodeBase.Field4 fldArchiveId = new CodeBase.Field4(data, "ARCHIVE_ID");
                CodeBase.Field4 fldArchAll = new CodeBase.Field4(data, "ARCH_ALL");
                CodeBase.Field4 fldLmDate = new CodeBase.Field4(data, "LM_DATE");
                CodeBase.Field4 fldLmUser = new CodeBase.Field4(data, "LM_USER");
                data.select("TAG_PK");
                // The seek happens before the lock is taken. If no record matches, the method
                // reports a write failure and returns false without changing anything.
                if (data.seek((double)base.ItemDataList.GetItemValueInt("PKID", 0)) == 0)
                {
                    data.lockAll();
                    // The domain columns are derived exactly as in GetNextStep, so a changed
                    // domain updates its hashes, wildcard flag and regex together.
                    if (base.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
                    {
                        fldAnyDomain.assignInt(1);
                        fldDomain.assign("\0");
                        fldDomHash.assignInt(0);
                        fldDomAltHash.assign("\0");
                        fldHasWildcard.assignInt(0);
                        fldDomRegex.assign("\0");
                    }
                    else
                    {
                        fldAnyDomain.assignInt(0);
                        fldDomain.assign(base.ItemDataList.GetItemValueStr("DOMAIN", "") + "\0");
                        fldDomHash.assignInt(base.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
                        fldDomAltHash.assign(MiscUtils.GetAltHashCode(base.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\0");
                        if (MiscUtils.StringHasWildcard(base.ItemDataList.GetItemValueStr("DOMAIN", "")))
                        {
                            fldHasWildcard.assignInt(1);
                            fldDomRegex.assign(MiscUtils.CreateAttachEmailRegexMask(base.ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
                        }
                        else
                        {
                            fldHasWildcard.assignInt(0);
                            fldDomRegex.assign("\0");
                        }
                    }
                    fldDefServer.assignInt(base.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) ? 1 : 0);
                    // The server name is cleared when the default controller is chosen. For
                    // example, USE_DEFAULT_DC true with DC_NAME "dc01" stores an empty SERVER.
                    fldServer.assignUnicode(base.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) ? "" : base.ItemDataList.GetItemValueStr("DC_NAME", ""));
                    fldPath.assignUnicode(base.ItemDataList.GetItemValueStr("PATH", ""));
                    fldSearchSub.assignInt(base.ItemDataList.GetItemValueBool("SEARCH_SUB", false) ? 1 : 0);
                    fldArchive.assignInt(base.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0);
                    fldArchiveId.assignInt(base.ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
                    fldArchAll.assignInt(base.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1);
                    fldLmDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    fldLmUser.assignUnicode(base.Folder.Component.Computer.User.Username);
                    // The lock is released after all assignments and before the close that
                    // follows.
                    data.unlock();
                }
                else
                {
                    data.close();
                    progress.CloseIt();
                    MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                data.close();
                progress.CloseIt();
            }
            catch (Exception exception)
            {
                new frmException(exception, base.Folder.Component).ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// panelDC starts disabled in the designer and is usable only while "other controller" is
        /// checked.
        /// </summary>
        private void radioOtherDC_CheckedChanged(object sender, EventArgs e)
        {
            this.panelDC.Enabled = this.radioOtherDC.Checked;
        }

        /// <summary>
        /// The domain-controller list is read while a progress form is shown, and that form is
        /// closed before the picker opens. Only an OK result copies the chosen ComputerName into
        /// txtServer. The picker is disposed either way.
        /// </summary>
        private void btnDCBrowse_Click(object sender, EventArgs e)
        {
            frmSelectComputer computer = new frmSelectComputer();
            ProgressFormEx progress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
            computer.ReadDomainControllerComputerList();
            progress.CloseIt();
            if (computer.ShowDialog(this) == DialogResult.OK)
            {
                this.txtServer.Text = computer.ComputerName;
            }
            computer.Dispose();
        }

        private void btnPathBrowse_Click(object sender, EventArgs e)
        {
            // The browser gets the typed server only when a named controller is selected,
            // otherwise an empty string. Only an OK result replaces txtPath with RootNode, which
            // is the usual way the read-only path gets set.
            frmBrowseForADRoot root = new frmBrowseForADRoot(this.radioOtherDC.Checked ? this.txtServer.Text : "", "", "");
            ProgressFormEx progress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
            root.FillADList();
            progress.CloseIt();
            if (root.ShowDialog(this) == DialogResult.OK)
            {
                this.txtPath.Text = root.RootNode;
            }
            root.Dispose();
        }

        /// <summary>
        /// panelDomain starts disabled and is usable only while the specific-domain radio is
        /// checked.
        /// </summary>
        private void radioDomain_CheckedChanged(object sender, EventArgs e)
        {
            this.panelDomain.Enabled = this.radioDomain.Checked;
        }

        /// <summary>
        /// Builds the layout. Most controls dock to the top, and WinForms stacks them in reverse
        /// order of their Controls.Add calls, so the last one added (panel7) sits at the top.
        /// Reordering the Add calls therefore reorders the page. panelDC and panelDomain start
        /// disabled, txtPath's text area is read only, and picCaption is hidden and serves only as
        /// the image source for Init. The base size 0x1d8 by 0xf8 is 472 by 248 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(ucStep2_RECIP_AD));
            this.visualGridElementStyle2 = new VisualGridElementStyle();
            this.radioDefaultDC = new RadioButton();
            this.radioOtherDC = new RadioButton();
            this.panelDC = new Panel();
            this.txtServer = new WinTextBox();
            this.btnServer = new WinButton();
            this.panel4 = new Panel();
            this.lblPath = new Label();
            this.panelPath = new Panel();
            this.txtPath = new WinTextBox();
            this.btnPath = new WinButton();
            this.radioAnyDomain = new RadioButton();
            this.radioDomain = new RadioButton();
            this.panel7 = new Panel();
            this.panelDomain = new Panel();
            this.txtDomain = new WinTextBox();
            this.panel2 = new Panel();
            this.chkSearchSub = new WinCheckBox();
            this.picCaption = new PictureBox();
            this.panelDC.SuspendLayout();
            this.txtServer.BeginInit();
            this.txtServer.SuspendLayout();
            this.panelPath.SuspendLayout();
            this.txtPath.BeginInit();
            this.txtPath.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panelDomain.SuspendLayout();
            this.txtDomain.BeginInit();
            base.SuspendLayout();
            this.radioDefaultDC.Dock = DockStyle.Top;
            this.radioDefaultDC.FlatStyle = FlatStyle.Flat;
            this.radioDefaultDC.Location = new Point(0, 0x40);
            this.radioDefaultDC.Name = "radioDefaultDC";
            this.radioDefaultDC.Size = new Size(0x1d8, 20);
            this.radioDefaultDC.TabIndex = 1;
            this.radioDefaultDC.Text = "use default domain controller";
            this.radioOtherDC.Dock = DockStyle.Top;
            this.radioOtherDC.FlatStyle = FlatStyle.Flat;
            this.radioOtherDC.Location = new Point(0, 0x54);
            this.radioOtherDC.Name = "radioOtherDC";
            this.radioOtherDC.Size = new Size(0x1d8, 20);
            this.radioOtherDC.TabIndex = 2;
            this.radioOtherDC.Text = "use the following domain controller:";
            this.radioOtherDC.CheckedChanged += new EventHandler(this.radioOtherDC_CheckedChanged);
            this.panelDC.Controls.Add(this.txtServer);
            this.panelDC.Controls.Add(this.panel4);
            this.panelDC.Dock = DockStyle.Top;
            this.panelDC.Enabled = false;
            this.panelDC.Location = new Point(0, 0x68);
            this.panelDC.Name = "panelDC";
            this.panelDC.Size = new Size(0x1d8, 0x18);
            this.panelDC.TabIndex = 3;
            this.txtServer.Controls.Add(this.txtServer.TextBoxArea);
            this.txtServer.Controls.Add(this.btnServer);
            this.txtServer.Dock = DockStyle.Top;
            this.txtServer.DropDownButton = null;
            this.txtServer.Location = new Point(12, 0);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new Size(460, 20);
            this.txtServer.TabIndex = 0x62;
            this.txtServer.TextBoxArea.Name = "";
            this.txtServer.TextBoxArea.SelectOnFocus = true;
            this.txtServer.TextBoxArea.TabIndex = 0;
            this.txtServer.UIStyle = UIStyle.Office2003;
            this.btnServer.Dock = DockStyle.Right;
            this.btnServer.Location = new Point(0x1b2, 0);
            this.btnServer.Name = "btnServer";
            this.btnServer.Size = new Size(0x18, 0x12);
            this.btnServer.TabIndex = 1;
            this.btnServer.Text = "...";
            this.btnServer.Click += new EventHandler(this.btnDCBrowse_Click);
            this.panel4.Dock = DockStyle.Left;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(12, 0x18);
            this.panel4.TabIndex = 2;
            this.lblPath.Dock = DockStyle.Top;
            this.lblPath.Location = new Point(0, 0x80);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(0x1d8, 0x10);
            this.lblPath.TabIndex = 4;
            this.lblPath.Text = "path:";
            this.panelPath.Controls.Add(this.txtPath);
            this.panelPath.Dock = DockStyle.Top;
            this.panelPath.Location = new Point(0, 0x90);
            this.panelPath.Name = "panelPath";
            this.panelPath.Size = new Size(0x1d8, 0x18);
            this.panelPath.TabIndex = 5;
            this.txtPath.Controls.Add(this.txtPath.TextBoxArea);
            this.txtPath.Controls.Add(this.btnPath);
            this.txtPath.Dock = DockStyle.Top;
            this.txtPath.DropDownButton = null;
            this.txtPath.Location = new Point(0, 0);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(0x1d8, 20);
            this.txtPath.TabIndex = 0x52;
            this.txtPath.TextBoxArea.Name = "";
            this.txtPath.TextBoxArea.ReadOnly = true;
            this.txtPath.TextBoxArea.TabIndex = 0;
            this.txtPath.TextBoxArea.TabStop = false;
            this.txtPath.UIStyle = UIStyle.Office2003;
            this.btnPath.Dock = DockStyle.Right;
            this.btnPath.Location = new Point(0x1be, 0);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new Size(0x18, 0x12);
            this.btnPath.TabIndex = 1;
            this.btnPath.Text = "...";
            this.btnPath.Click += new EventHandler(this.btnPathBrowse_Click);
            this.radioAnyDomain.Dock = DockStyle.Top;
            this.radioAnyDomain.FlatStyle = FlatStyle.Flat;
            this.radioAnyDomain.Location = new Point(0, 0);
            this.radioAnyDomain.Name = "radioAnyDomain";
            this.radioAnyDomain.Size = new Size(0x1d8, 0x13);
            this.radioAnyDomain.TabIndex = 0;
            this.radioAnyDomain.Text = "any domain";
            this.radioDomain.Dock = DockStyle.Top;
            this.radioDomain.FlatStyle = FlatStyle.Flat;
            this.radioDomain.Location = new Point(0, 0x13);
            this.radioDomain.Name = "radioDomain";
            this.radioDomain.Size = new Size(0x1d8, 0x13);
            this.radioDomain.TabIndex = 1;
            this.radioDomain.Text = "the following domain:";
            this.radioDomain.CheckedChanged += new EventHandler(this.radioDomain_CheckedChanged);
            this.panel7.Controls.Add(this.panelDomain);
            this.panel7.Controls.Add(this.radioDomain);
            this.panel7.Controls.Add(this.radioAnyDomain);
            this.panel7.Dock = DockStyle.Top;
            this.panel7.Location = new Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(0x1d8, 0x40);
            this.panel7.TabIndex = 0;
            this.panelDomain.Controls.Add(this.txtDomain);
            this.panelDomain.Controls.Add(this.panel2);
            this.panelDomain.Dock = DockStyle.Top;
            this.panelDomain.Enabled = false;
            this.panelDomain.Location = new Point(0, 0x26);
            this.panelDomain.Name = "panelDomain";
            this.panelDomain.Size = new Size(0x1d8, 0x15);
            this.panelDomain.TabIndex = 2;
            this.txtDomain.Controls.Add(this.txtDomain.TextBoxArea);
            this.txtDomain.Dock = DockStyle.Top;
            this.txtDomain.DropDownButton = null;
            this.txtDomain.Location = new Point(12, 0);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new Size(460, 20);
            this.txtDomain.TabIndex = 0x63;
            this.txtDomain.TextBoxArea.Name = "";
            this.txtDomain.TextBoxArea.SelectOnFocus = true;
            this.txtDomain.TextBoxArea.TabIndex = 0;
            this.txtDomain.UIStyle = UIStyle.Office2003;
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(12, 0x15);
            this.panel2.TabIndex = 0;
            this.chkSearchSub.Checked = false;
            this.chkSearchSub.CheckState = CheckState.Unchecked;
            this.chkSearchSub.Dock = DockStyle.Top;
            this.chkSearchSub.Location = new Point(0, 0xa8);
            this.chkSearchSub.Name = "chkSearchSub";
            this.chkSearchSub.Size = new Size(0x1d8, 20);
            this.chkSearchSub.TabIndex = 0x11;
            this.chkSearchSub.Text = "search sub containers";
            this.chkSearchSub.UIStyle = UIStyle.Office2003;
            this.picCaption.Image = (System.Drawing.Image) manager.GetObject("picCaption.Image");
            this.picCaption.Location = new Point(8, 0xd0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new Size(0x1c, 0x20);
            this.picCaption.TabIndex = 0x12;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            this.BackColor = SystemColors.Window;
            base.Controls.Add(this.picCaption);
            base.Controls.Add(this.chkSearchSub);
            base.Controls.Add(this.panelPath);
            base.Controls.Add(this.lblPath);
            base.Controls.Add(this.panelDC);
            base.Controls.Add(this.radioOtherDC);
            base.Controls.Add(this.radioDefaultDC);
            base.Controls.Add(this.panel7);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "ucStep2_RECIP_AD";
            base.Size = new Size(0x1d8, 0xf8);
            this.panelDC.ResumeLayout(false);
            this.txtServer.EndInit();
            this.txtServer.ResumeLayout(false);
            this.panelPath.ResumeLayout(false);
            this.txtPath.EndInit();
            this.txtPath.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panelDomain.ResumeLayout(false);
            this.txtDomain.EndInit();
            base.ResumeLayout(false);
        }
    }
}
