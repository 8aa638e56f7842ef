/*
 * Final step of the three-step filter wizard. It collects a filter name and description, validates
 * them, and on Next writes one row to PP4_FILTERS and one row to PP4_FILTER_ELEMS for each kept
 * entry of the word, file or email grid gathered by the step-two control. ItemDataList is the
 * state shared across steps: Init reads NAME and DESC from it, ValidateData writes them back,
 * GetPrevStep reads TYPE to rebuild the matching step-two control, and GetNextStep reads every
 * stored value to save. Exceptions in each method are caught and shown in a frmException dialog
 * instead of reaching the wizard host.
 */
using System;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Final filter wizard step: filter name, description and saving to the database.
	/// </summary>
	public class ucStep3 : BaseUCWizard
	{
		private Xceed.Editors.WinPanel winPanel1;
		/// <summary>
		/// Four-pixel spacer under the name box; Init hides it with the name label and box in
		/// properties mode.
		/// </summary>
		private System.Windows.Forms.Panel panelSep1;
		/// <summary>
		/// Multiline description box limited to 200 characters; its text is stored under DESC and
		/// saved to the DESC column.
		/// </summary>
		private Xceed.Editors.WinTextBox txtFilterDesc;
		private System.Windows.Forms.Label lblFilterDesc;
		/// <summary>
		/// Name box limited to 100 characters; ValidateData requires it to be non-blank and unused
		/// among the folder's filters before saving.
		/// </summary>
		private Xceed.Editors.WinTextBox txtFilterName;
		private System.Windows.Forms.Label lblFilterName;
		/// <summary>
		/// Never shown on screen (Visible is false); it only carries the image that Init hands back
		/// as both the wizard and properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//CONSTRUCTOR
		public ucStep3() 
		{
            // Any failure during setup is shown in a dialog and swallowed, so the constructor
            // still returns a control, possibly with the designer's placeholder label text left in
            // place.
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // Font is updated and the stored size is loaded after InitializeComponent, because
                // the controls must exist first; SaveControlSize in Dispose writes the size back.
                Resources.ResourceUtils.UpdateFont(this);
                Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                // Replaces the placeholder keys the designer put in the label Text with localized
                // resource strings.
                lblFilterName.Text = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_LBLFILTERNAME");
                lblFilterDesc.Text = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_LBLFILTERDESC");
            }
            catch (Exception error)
            {
                Utils.frmException f = new Utils.frmException(error);
                f.ShowDialog();
            }
		}

        /// <summary>
        /// Only an explicit dispose (disposing true) saves the control size and frees the designer
        /// container; base.Dispose runs afterwards in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception error)
            {
                Utils.frmException f = new Utils.frmException(error, Folder.Component);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Every out parameter is assigned before the try block, because C# requires all of them to
        /// be set on every return path, including the one where the catch handles an exception.
        /// StepIndex and StepCount are both 3, which marks this as the last step.
        /// </summary>
        public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            //START ALWAYS DECLARE VARIABLES
            StepIndex = 3;
            StepCount = 3;
            // In properties mode, Title and TitleDesc both use the same ALLFORMS_TABDESC string.
            if (PropertiesMode) { Title = Resources.ResourceUtils.GetString("ALLFORMS_TABDESC"); TitleDesc = Resources.ResourceUtils.GetString("ALLFORMS_TABDESC"); }
            else
            {
                Title = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_TITLE");
                TitleDesc = Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_TITLEDESC");
            }
            // No information text is shown for this step.
            InformationText = "";
            WizardImage = picCaption.Image;
            PropertiesImage = picCaption.Image;
            // Both Back and Next stay enabled; the checks that block Next are done in
            // ValidateData.
            EnableBack = true;
            EnableNext = true;
            //END ALWAYS DECLARE VARIABLES
            try
            {
                // A missing key gives an empty string, so a new filter starts with blank fields
                // and an edited one shows its stored values.
                txtFilterName.Text = ItemDataList.GetItemValueStr("NAME", "");
                txtFilterDesc.Text = ItemDataList.GetItemValueStr("DESC", "");
                txtFilterName.Focus();
                // Properties mode hides the name row; ValidateData skips its name checks in the
                // same mode.
                if (PropertiesMode) { lblFilterName.Visible = false; txtFilterName.Visible = false; panelSep1.Visible = false; } //could have this circumstance
            }
            catch (Exception error)
            {
                Utils.frmException f = new Utils.frmException(error, Folder.Component);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Returns false only when one of the two name checks fails in wizard mode. An exception is
        /// shown in the dialog and the method then falls through to return true.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            // The form values are written to ItemDataList before any check runs, so the typed text
            // is kept in the shared list even when validation fails and the user stays on this
            // step or goes back.
            try
            {
                //UPDATE VALUES IN ARRAY
                //Save form data into the object that contains this wizard step
                ItemDataList.UpdateItem("NAME", txtFilterName.Text, null);
                ItemDataList.UpdateItem("DESC", txtFilterDesc.Text, null);

                //FILL IN VALIDATION. If invalid, put focus on the first invalid selection with a messagebox explanation (if ShowMessages).
                if (!PropertiesMode)
                {
                    // Trim makes a name of only spaces count as empty, e.g. "   " gives length 0.
                    // Focus moves to the name box even when ShowMessages is false, so silent
                    // validation still points at the field.
                    if (txtFilterName.Text.Trim().Length == 0) { if (ShowMessages) { MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_VALIDATION_EMPTYNAME"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information); } txtFilterName.Focus(); return false; }
                    // Looks for a PP4_FILTERS row whose NAME matches the typed text, with the
                    // lookup also given FOLDER_ID and the current folder's id. The message gets
                    // the name as a format argument.
                    if (Utils.DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "NAME", txtFilterName.Text, true, "FOLDER_ID", Folder.FolderID)) { if (ShowMessages) { MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP3_VALIDATION_ITEMEXISTS", txtFilterName.Text), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information); } txtFilterName.Focus(); return false; }
                }
            }
            catch (Exception error)
            {
                Utils.frmException f = new Utils.frmException(error, Folder.Component);
                f.ShowDialog();
            }
            return true;
        }

		/// <summary>
		/// Builds a new step-two control of the kind named by TYPE, so going back always rebuilds
		/// that step from ItemDataList. A TYPE that matches no case, or an exception, gives null.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
            try
            {
                string type = (string)ItemDataList.GetItemValue("TYPE");
                switch (type)
                {
                    case "WORD": return new ucStep2_word();
                    case "FILE": return new ucStep2_file();
                    case "EMAIL": return new ucStep2_email();
                }
            }
            catch (Exception error)
            {
                Utils.frmException f = new Utils.frmException(error, Folder.Component);
                f.ShowDialog();
            }
            return null;
		}

        /// <summary>
        /// Saves the whole filter and returns null, which is the value used to say there is no
        /// further step. The filter row is appended and the table closed first, and only then is
        /// the element table opened. The FilterID local carries the new key into every element row.
        /// </summary>
        public override BaseUCWizard GetNextStep()
        {
            try
            {
                // Progress form used to report one step per grid row while the elements are
                // written.
                Utils.ProgressFormEx s = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

                //set values and return next step (null if last step)
                //SAVE TO DB
                CodeBase.Data4 dbPP4 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
                // The open is checked through the shared Codebase error code. On failure the data
                // error dialog is shown, nothing is written, and the method still returns null.
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    Utils.frmDataError fderrPP4 = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
                    fderrPP4.ShowDialog();
                    fderrPP4.Dispose();
                }
                else
                {
                    // Field handles are bound by column name to the open table and are filled
                    // after appendStart for the new record.
                    CodeBase.Field4 fFLT_ID = new CodeBase.Field4(dbPP4, "FLT_ID");
                    CodeBase.Field4 fNAME = new CodeBase.Field4(dbPP4, "NAME");
                    CodeBase.Field4 fDESC = new CodeBase.Field4(dbPP4, "DESC");
                    CodeBase.Field4 fTYPE = new CodeBase.Field4(dbPP4, "TYPE");
                    CodeBase.Field4 fWHOLE_WORD = new CodeBase.Field4(dbPP4, "WHOLE_WORD");
                    CodeBase.Field4 fUSE_SCORE = new CodeBase.Field4(dbPP4, "USE_SCORE");
                    CodeBase.Field4 fTHRESHOLD = new CodeBase.Field4(dbPP4, "THRESHOLD");
                    CodeBase.Field4 fFOLDER_ID = new CodeBase.Field4(dbPP4, "FOLDER_ID");
                    CodeBase.Field4 fC_DATE = new CodeBase.Field4(dbPP4, "C_DATE");
                    CodeBase.Field4 fC_USER = new CodeBase.Field4(dbPP4, "C_USER");
                    CodeBase.Field4 fLM_DATE = new CodeBase.Field4(dbPP4, "LM_DATE");
                    CodeBase.Field4 fLM_USER = new CodeBase.Field4(dbPP4, "LM_USER");

                    // The table stays locked from here through append and unlock, so the next key
                    // is chosen and the row is appended while the lock is held.
                    dbPP4.lockAll();
                    dbPP4.appendStart();
                    // blank clears the record buffer, so any column not assigned below, such as
                    // WHOLE_WORD for a FILE filter, is saved blank instead of holding leftover
                    // values.
                    dbPP4.blank();

                    // The new key is taken from the FLT_ID column while the lock is held and is
                    // reused as FLT_ID for every element row.
                    int FilterID = Utils.DataUtils.GetNextPKEx(dbPP4, fFLT_ID.name());
                    fFLT_ID.assignInt(FilterID);

                    // The name and description get two trailing NUL characters, while the plain
                    // assign calls for the dates add one.
                    fNAME.assignUnicode(txtFilterName.Text + "\0\0");
                    fDESC.assignUnicode(txtFilterDesc.Text + "\0\0");

                    fFOLDER_ID.assignInt(Folder.FolderID);
                    // Local time is written as a 14-digit string ordered from year down to
                    // seconds. Now is read separately for C_DATE and LM_DATE, so the two can
                    // differ if a second boundary falls between the calls.
                    fC_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    fC_USER.assignUnicode(Folder.Component.Computer.User.Username);
                    fLM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    fLM_USER.assignUnicode(Folder.Component.Computer.User.Username);

                    // TYPE maps WORD to 1, FILE to 2 and EMAIL to 3. Only WORD stores WHOLE_WORD,
                    // USE_SCORE and THRESHOLD, which default to true, true and 0 when absent. Any
                    // other TYPE leaves the TYPE column blank, but the row is still appended.
                    switch (ItemDataList.GetItemValueStr("TYPE", ""))
                    {
                        case "WORD":
                            fTYPE.assignInt(1); //1:Word;2:File;3:Email
                            fWHOLE_WORD.assignInt(ItemDataList.GetItemValueBool("WHOLEWORD", true) ? 1 : 0);
                            fUSE_SCORE.assignInt(ItemDataList.GetItemValueBool("USESCORE", true) ? 1 : 0);
                            fTHRESHOLD.assignInt(ItemDataList.GetItemValueInt("THRESHOLD", 0));
                            break;
                        case "FILE":
                            fTYPE.assignInt(2); //1:Word;2:File;3:Email
                            break;
                        case "EMAIL":
                            fTYPE.assignInt(3); //1:Word;2:File;3:Email
                            break;
                    }

                    // The filter row is committed and its table released before the element table
                    // is opened.
                    dbPP4.append();
                    dbPP4.unlock();
                    dbPP4.close();

                    // If this open fails, the filter row appended above stays in PP4_FILTERS with
                    // no element rows.
                    CodeBase.Data4 dbPP4f = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
                    if (Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        Utils.frmDataError fderrPP4f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
                        fderrPP4f.ShowDialog();
                        fderrPP4f.Dispose();
                    }
                    else
                    {
                        CodeBase.Field4 fFLT_ID2 = new CodeBase.Field4(dbPP4f, "FLT_ID");
                        CodeBase.Field4 fDATA = new CodeBase.Field4(dbPP4f, "DATA");
                        CodeBase.Field4 fDATA2 = new CodeBase.Field4(dbPP4f, "DATA2");
                        CodeBase.Field4 fDATA_REGEX = new CodeBase.Field4(dbPP4f, "DATA_REGEX");
                        CodeBase.Field4 fDATA_HASH = new CodeBase.Field4(dbPP4f, "DATA_HASH");
                        CodeBase.Field4 fDATA_HASH2 = new CodeBase.Field4(dbPP4f, "DATA_HASH2");
                        CodeBase.Field4 fALT_HASH = new CodeBase.Field4(dbPP4f, "ALT_HASH");
                        CodeBase.Field4 fALT_HASH2 = new CodeBase.Field4(dbPP4f, "ALT_HASH2");
                        CodeBase.Field4 fCASE_SENS = new CodeBase.Field4(dbPP4f, "CASE_SENS");
                        CodeBase.Field4 fMULTI_CNT = new CodeBase.Field4(dbPP4f, "MULTI_CNT");
                        CodeBase.Field4 fIS_REGEX = new CodeBase.Field4(dbPP4f, "IS_REGEX");
                        CodeBase.Field4 fHAS_WLDCRD = new CodeBase.Field4(dbPP4f, "HAS_WLDCRD");
                        CodeBase.Field4 fSCORE = new CodeBase.Field4(dbPP4f, "SCORE");

                        // The element table stays locked across every append in the chosen branch
                        // until the unlock after the switch.
                        dbPP4f.lockAll();
                        switch (ItemDataList.GetItemValueStr("TYPE", ""))
                        {
                            case "WORD":
                                // With no WORDS value nothing is written, so the filter is saved
                                // without elements.
                                if (ItemDataList.ValueExists("WORDS"))
                                {
                                    // The progress total counts every grid row, including deleted
                                    // and empty ones. StepStatus runs once per row whether or not
                                    // the row is written, so the bar reaches the total.
                                    s.ShowStatus(((Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("WORDS")).Count);
                                    foreach (Xceed.Grid.DataRow dr in (Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("WORDS"))
                                    {
                                        // Rows whose WORD cell is null are skipped before the cast
                                        // of DEL_ROW and the ToString calls.
                                        if (dr.Cells["WORD"].Value != null)
                                        {
                                            // Rows marked deleted in the grid, or with empty text,
                                            // are skipped. A DEL_ROW value that is not a bool
                                            // throws and ends the save in the catch.
                                            if (!(bool)dr.Cells["DEL_ROW"].Value && dr.Cells["WORD"].Value.ToString().Length > 0)
                                            {
                                                // Each element row starts from a cleared buffer, so
                                                // values from the previous row do not carry over.
                                                dbPP4f.appendStart();
                                                dbPP4f.blank();

                                                fFLT_ID2.assignInt(FilterID);
                                                fDATA.assignUnicode(dr.Cells["WORD"].Value.ToString());
                                                //no need for extra data for Word type
                                                fDATA_HASH.assignInt(dr.Cells["WORD"].Value.ToString().GetHashCode());
                                                // Two integer hashes and two alternate hashes are
                                                // stored, one pair from the text as typed and one
                                                // from its lowercase form, for example "Secret" and
                                                // "secret".
                                                fDATA_HASH2.assignInt(dr.Cells["WORD"].Value.ToString().ToLower().GetHashCode());
                                                fALT_HASH.assign(Utils.MiscUtils.GetAltHashCode(dr.Cells["WORD"].Value.ToString()) + "\0");
                                                fALT_HASH2.assign(Utils.MiscUtils.GetAltHashCode(dr.Cells["WORD"].Value.ToString().ToLower()) + "\0");
                                                // The grid's CASE and MULTI checkboxes become 1 or 0
                                                // in CASE_SENS and MULTI_CNT.
                                                if ((bool)dr.Cells["CASE"].Value) { fCASE_SENS.assignInt(1); } else { fCASE_SENS.assignInt(0); }
                                                if ((bool)dr.Cells["MULTI"].Value) { fMULTI_CNT.assignInt(1); } else { fMULTI_CNT.assignInt(0); } //track multiple occurrences
                                                // For a regex row the word goes unchanged into
                                                // DATA_REGEX and HAS_WLDCRD is 0. Otherwise a mask
                                                // is built only if the text contains a wildcard, and
                                                // DATA_REGEX is set to an empty string when it has
                                                // none.
                                                if ((bool)dr.Cells["REGEX"].Value)
                                                {
                                                    fIS_REGEX.assignInt(1);
                                                    //This is false based on REGEX and WILDCARD mutually exclusive variables
                                                    fHAS_WLDCRD.assignInt(0);

                                                    //keep as is, .net SR client should convert if required (now done)
                                                    fDATA_REGEX.assignUnicode(dr.Cells["WORD"].Value.ToString());
                                                }
                                                else
                                                {
                                                    // In the non-regex case, HAS_WLDCRD records whether
                                                    // StringHasWildcard found a wildcard, and that same
                                                    // result decides below whether a mask is built.
                                                    fIS_REGEX.assignInt(0);

                                                    //determine if needs to have regex mask created for wildcard
                                                    bool EnableWildcard = Utils.MiscUtils.StringHasWildcard(dr.Cells["WORD"].Value.ToString());
                                                    if (EnableWildcard) { fHAS_WLDCRD.assignInt(1); } else { fHAS_WLDCRD.assignInt(0); }

                                                    if (EnableWildcard)
                                                    {
                                                        // Word masks come from CreateRegexMask, while the
                                                        // file and email branches use
                                                        // CreateAttachEmailRegexMask.
                                                        string Mask = Utils.MiscUtils.CreateRegexMask(dr.Cells["WORD"].Value.ToString());
                                                        fDATA_REGEX.assignUnicode(Mask);
                                                    }
                                                    else { fDATA_REGEX.assignUnicode(""); }
                                                }
                                                // Convert.ToInt32 turns a null SCORE cell into 0 and
                                                // converts numeric or numeric-string values, so "5"
                                                // is stored as 5.
                                                fSCORE.assignInt(Convert.ToInt32(dr.Cells["SCORE"].Value));

                                                dbPP4f.append();
                                            }
                                        }
                                        s.StepStatus();
                                    }
                                }
                                break;
                            // File rows store the text as typed in DATA and its lowercase form in
                            // DATA2 through plain assign. CASE_SENS, MULTI_CNT, IS_REGEX and SCORE
                            // are fixed at 0, and only the wildcard test sets HAS_WLDCRD and
                            // DATA_REGEX.
                            case "FILE":
                                if (ItemDataList.ValueExists("FILES"))
                                {
                                    s.ShowStatus(((Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("FILES")).Count);
                                    foreach (Xceed.Grid.DataRow dr in (Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("FILES"))
                                    {
                                        if (dr.Cells["FILE"].Value != null)
                                        {
                                            if (!(bool)dr.Cells["DEL_ROW"].Value && dr.Cells["FILE"].Value.ToString().Length > 0)
                                            {
                                                dbPP4f.appendStart();
                                                dbPP4f.blank();

                                                fFLT_ID2.assignInt(FilterID);
                                                fDATA.assignUnicode(dr.Cells["FILE"].Value.ToString());
                                                // DATA2 holds the lowercase form of the file text,
                                                // e.g. "Report.PDF" becomes "report.pdf".
                                                fDATA2.assign(dr.Cells["FILE"].Value.ToString().ToLower());
                                                fDATA_HASH.assignInt(dr.Cells["FILE"].Value.ToString().GetHashCode());
                                                fDATA_HASH2.assignInt(dr.Cells["FILE"].Value.ToString().ToLower().GetHashCode());
                                                fALT_HASH.assign(Utils.MiscUtils.GetAltHashCode(dr.Cells["FILE"].Value.ToString()) + "\0");
                                                fALT_HASH2.assign(Utils.MiscUtils.GetAltHashCode(dr.Cells["FILE"].Value.ToString().ToLower()) + "\0");
                                                fCASE_SENS.assignInt(0);
                                                fMULTI_CNT.assignInt(0);
                                                fIS_REGEX.assignInt(0);
                                                fSCORE.assignInt(0);
                                                //determine if needs to have regex mask created for wildcard
                                                bool EnableWildcard = Utils.MiscUtils.StringHasWildcard(dr.Cells["FILE"].Value.ToString());
                                                if (EnableWildcard) { fHAS_WLDCRD.assignInt(1); } else { fHAS_WLDCRD.assignInt(0); }

                                                // A file entry containing a wildcard gets its mask
                                                // from CreateAttachEmailRegexMask; otherwise
                                                // DATA_REGEX is set to an empty string.
                                                if (EnableWildcard)
                                                {
                                                    string Mask = Utils.MiscUtils.CreateAttachEmailRegexMask(dr.Cells["FILE"].Value.ToString());
                                                    fDATA_REGEX.assignUnicode(Mask);
                                                }
                                                else { fDATA_REGEX.assignUnicode(""); }                                            

                                                dbPP4f.append();
                                            }
                                        }
                                        s.StepStatus();
                                    }
                                }
                                break;
                            // Email rows follow the file branch, except that DATA also holds the
                            // lowercase address. DATA_HASH and ALT_HASH are still taken from the
                            // text as typed.
                            case "EMAIL":
                                if (ItemDataList.ValueExists("EMAILS"))
                                {
                                    s.ShowStatus(((Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("EMAILS")).Count);
                                    foreach (Xceed.Grid.DataRow dr in (Xceed.Grid.Collections.DataRowList)ItemDataList.GetItemValue("EMAILS"))
                                    {
                                        if (dr.Cells["EMAIL"].Value != null)
                                        {
                                            // Same skip rule as the other branches with the two
                                            // tests in the other order. The length test runs
                                            // first, so an empty address is skipped before DEL_ROW
                                            // is read.
                                            if (dr.Cells["EMAIL"].Value.ToString().Length > 0 && !(bool)dr.Cells["DEL_ROW"].Value)
                                            {
                                                dbPP4f.appendStart();
                                                dbPP4f.blank();

                                                fFLT_ID2.assignInt(FilterID);
                                                fDATA.assignUnicode(dr.Cells["EMAIL"].Value.ToString().ToLower());
                                                //this only used for Email Address Rules
                                                fDATA2.assign(dr.Cells["EMAIL"].Value.ToString().ToLower());
                                                fDATA_HASH.assignInt(dr.Cells["EMAIL"].Value.ToString().GetHashCode());
                                                fDATA_HASH2.assignInt(dr.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode());
                                                fALT_HASH.assign(Utils.MiscUtils.GetAltHashCode(dr.Cells["EMAIL"].Value.ToString()) + "\0");
                                                fALT_HASH2.assign(Utils.MiscUtils.GetAltHashCode(dr.Cells["EMAIL"].Value.ToString().ToLower()) + "\0");
                                                fCASE_SENS.assignInt(0);
                                                fMULTI_CNT.assignInt(0);
                                                fIS_REGEX.assignInt(0);
                                                fSCORE.assignInt(0);
                                                //determine if needs to have regex mask created for wildcard
                                                bool EnableWildcard = Utils.MiscUtils.StringHasWildcard(dr.Cells["EMAIL"].Value.ToString());
                                                if (EnableWildcard) { fHAS_WLDCRD.assignInt(1); } else { fHAS_WLDCRD.assignInt(0); }

                                                // A wildcard address gets its mask from
                                                // CreateAttachEmailRegexMask; otherwise DATA_REGEX
                                                // is set to an empty string.
                                                if (EnableWildcard)
                                                {
                                                    string Mask = Utils.MiscUtils.CreateAttachEmailRegexMask(dr.Cells["EMAIL"].Value.ToString());
                                                    fDATA_REGEX.assignUnicode(Mask);
                                                }
                                                else { fDATA_REGEX.assignUnicode(""); } 
                                                
                                                dbPP4f.append();
                                            }
                                        }
                                        s.StepStatus();
                                    }
                                }
                                break;
                        }
                        // The element table is released and closed only after every row of the
                        // chosen grid has been appended.
                        dbPP4f.unlock();
                        dbPP4f.close();
                    }
                }
                // The progress form is closed on both the success path and the data error path,
                // since both reach this line inside the try.
                s.CloseIt();
            }
            catch (Exception error)
            {
                Utils.frmException f = new Utils.frmException(error, Folder.Component);
                f.ShowDialog();
            }
            // Null tells the wizard host there is no step after this one, whether or not the save
            // succeeded.
            return null;
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.txtFilterDesc = new Xceed.Editors.WinTextBox();
            this.lblFilterDesc = new System.Windows.Forms.Label();
            this.panelSep1 = new System.Windows.Forms.Panel();
            this.txtFilterName = new Xceed.Editors.WinTextBox();
            this.lblFilterName = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilterDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilterName)).BeginInit();
            this.SuspendLayout();
            // 
            // winPanel1
            // 
            this.winPanel1.Controls.Add(this.txtFilterDesc);
            this.winPanel1.Controls.Add(this.lblFilterDesc);
            this.winPanel1.Controls.Add(this.panelSep1);
            this.winPanel1.Controls.Add(this.txtFilterName);
            this.winPanel1.Controls.Add(this.lblFilterName);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel1.Location = new System.Drawing.Point(0, 0);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(492, 124);
            this.winPanel1.TabIndex = 25;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.PowerMenu;
            // 
            // txtFilterDesc
            // 
            this.txtFilterDesc.Controls.Add(this.txtFilterDesc.TextBoxArea);
            this.txtFilterDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFilterDesc.DropDownButton = null;
            this.txtFilterDesc.Location = new System.Drawing.Point(0, 56);
            this.txtFilterDesc.Name = "txtFilterDesc";
            this.txtFilterDesc.Size = new System.Drawing.Size(492, 52);
            this.txtFilterDesc.TabIndex = 24;
            this.txtFilterDesc.TextBoxArea.AcceptsReturn = true;
            this.txtFilterDesc.TextBoxArea.MaxLength = 200;
            this.txtFilterDesc.TextBoxArea.Multiline = true;
            this.txtFilterDesc.TextBoxArea.Name = "";
            this.txtFilterDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFilterDesc.TextBoxArea.SelectOnFocus = true;
            this.txtFilterDesc.TextBoxArea.TabIndex = 0;
            // 
            // lblFilterDesc
            // 
            this.lblFilterDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFilterDesc.Location = new System.Drawing.Point(0, 40);
            this.lblFilterDesc.Name = "lblFilterDesc";
            this.lblFilterDesc.Size = new System.Drawing.Size(492, 16);
            this.lblFilterDesc.TabIndex = 23;
            this.lblFilterDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
            // 
            // panelSep1
            // 
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSep1.Location = new System.Drawing.Point(0, 36);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(492, 4);
            this.panelSep1.TabIndex = 22;
            // 
            // txtFilterName
            // 
            this.txtFilterName.Controls.Add(this.txtFilterName.TextBoxArea);
            this.txtFilterName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFilterName.DropDownButton = null;
            this.txtFilterName.Location = new System.Drawing.Point(0, 16);
            this.txtFilterName.Name = "txtFilterName";
            this.txtFilterName.Size = new System.Drawing.Size(492, 20);
            this.txtFilterName.TabIndex = 20;
            this.txtFilterName.TextBoxArea.MaxLength = 100;
            this.txtFilterName.TextBoxArea.Name = "";
            this.txtFilterName.TextBoxArea.SelectOnFocus = true;
            this.txtFilterName.TextBoxArea.TabIndex = 0;
            // 
            // lblFilterName
            // 
            this.lblFilterName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFilterName.Location = new System.Drawing.Point(0, 0);
            this.lblFilterName.Name = "lblFilterName";
            this.lblFilterName.Size = new System.Drawing.Size(492, 16);
            this.lblFilterName.TabIndex = 19;
            this.lblFilterName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(232, 142);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 26;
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
            this.Size = new System.Drawing.Size(492, 316);
            this.winPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFilterDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilterName)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
	}
}
