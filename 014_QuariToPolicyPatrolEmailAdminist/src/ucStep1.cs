/*
 * A wizard page for adding or editing one attachment type: an extension, a description and a grid
 * of "MAP" strings, each a comma-separated list of byte values. Init sets up the page as the only
 * step, ValidateData checks the input, and GetNextStep writes a new type row plus one map row per
 * grid row into two CodeBase tables. The two tables share the ATT_TYP_ID key. In properties mode,
 * LoadPropertyData fills the controls from an existing record and records its key in ItemDataList
 * as "PKID", and SavePropertyData reads that key back to update the same record. Each database
 * method opens its table, checks the shared Codebase errorCode, and on a nonzero code shows
 * frmDataError and returns early.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Xceed.Grid;
using Xceed.Grid.Editors;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep1.
	/// </summary>
	public class ucStep1 : BaseUCWizard
	{
        #region INTERFACE CONTROLS DECLARATION 

        #region CONTROL VARIABLE DECLARATION

        #region DESIGNER-ASSISTED VARIABLE DECLARATIONS

		private System.Windows.Forms.Label lblExt;
		private System.Windows.Forms.Panel panelExt;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colMap;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private System.Windows.Forms.Label lblExtDesc;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblMaps;
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1MAP;
		private Xceed.Grid.GridControl gridMaps;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinTextBox txtExt;
		private Xceed.Editors.WinTextBox txtExtDesc;
		/// <summary>
		/// Hidden in the designer, this control serves only as the holder of the image that Init
		/// hands back as both the wizard image and the properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		/// <summary>
		/// Stays null unless designer-added components create it; Dispose checks for null before
		/// disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;

        #endregion

        #endregion

        #endregion

        #region DECLARATION

		/// <summary>
		/// Any exception during setup is shown in frmException rather than thrown, so the control
		/// is still created even if layout or localization fails part way.
		/// </summary>
		public ucStep1()
		{
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // Must resolve fonts before loading positions so
                // that we can determine the correct scale factor
                Resources.ResourceUtils.UpdateFont(this);

                // Load client size (positions the controls correctly) BEFORE resolving anything
                // else like localization, since it uses GetString...
                Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                // These localized strings replace the placeholder texts set in
                // InitializeComponent, so they must come after it. Since GetString is used here,
                // they also come after LoadControlSize, as the earlier comment requires.
                lblExt.Text = Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_LBLEXT");
                lblExtDesc.Text = Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_LBLEXTDESC");
                lblMaps.Text = Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_LBLMAPS");

                colMap.Title = Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_COLMAP");
            }
            catch (Exception e)
            {
                Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Saves the layout with SaveControlSize, the counterpart of the LoadControlSize call in
        /// the constructor, and only when disposing is true, before the container and base are
        /// disposed. Exceptions are reported through frmException instead of being thrown out of
        /// Dispose.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                if ( disposing )
                {
                    // Runs before components are disposed, while the child controls still hold
                    // their current sizes.
                    Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch (Exception e)
            {
                Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,
                    this.Folder.Component);
                f.ShowDialog();
            }
		}

		#endregion
		
		#region INTERFACE IMPLEMENTATION

		/// <summary>
		/// Hands the wizard host its page settings through out parameters. All of them are assigned
		/// before the try block, so the method meets the out rules even if the try block throws.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Index 1 of a count of 1 makes this both the first and the last page, which matches
			// Back being disabled.
			StepIndex = 1;
			StepCount = 1;
			Title = Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_TITLE");
			TitleDesc = Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = false;
			EnableNext = true;

            try
            {
                // SavePropertyData updates only the description, the last-modified fields and the
                // maps, and never EXT, so locking the extension box in properties mode keeps the
                // shown extension equal to the stored one.
                if (this.PropertiesMode)
                {
                    this.txtExt.Enabled = false;
                }
            }
            catch (Exception e)
            {
                Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,
                    this.Folder.Component);
                f.ShowDialog();
            }
        }

		/// <summary>
		/// Runs three checks in order and stops at the first failure: a non-blank extension, at
		/// least one map row, then every map parsing through ValidateAttachmentMap. When
		/// ShowMessages is true, one message box explains the failure. For example, an extension of
		/// "   " fails the first check, because Trim leaves a length of 0.
		/// </summary>
		public override bool ValidateData( bool ShowMessages )
		{
            try
            {
                // End any editing
                if (insertionRow1.IsBeingEdited)
                {
                    // Commits any text still being typed in the insertion row, so it is counted as
                    // a data row by the checks below. If the text is empty,
                    // insertionRow1_EndingEdit cancels the commit and no row is added.
                    insertionRow1.EndEdit();
                }

                // Validation 1: Must have non-blank extension
                if (txtExt.Text.Trim().Length == 0)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(
                            this.FindForm(),
                            Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_VALIDATION_NOEXT"),
                            Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    return false;
                }

                // Validation 2: Must have at least one valid attachment map
                if (gridMaps.DataRows.Count == 0)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(
                            this.FindForm(),
                            Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_VALIDATION_NOMAP"),
                            Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    return false;
                }
                // Validation 3: Each of the rows in the grid must be valid ASCII codes
                foreach (Xceed.Grid.DataRow row in gridMaps.DataRows)
                {
                    // Reads each row's "MAP" cell, the single column that InitializeComponent
                    // creates. Rows entered through the insertion row are never empty, because
                    // insertionRow1_EndingEdit rejects empty values.
                    if (!ValidateAttachmentMap(row.Cells["MAP"].Value.ToString()))
                    {
                        if (ShowMessages)
                        {
                            // The failing map text is passed as a format argument, so the message
                            // can name the exact entry the user has to correct.
                            MessageBox.Show(
                                this.FindForm(),
                                Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_VALIDATION_INVALIDMAP",
                                    row.Cells["MAP"].Value.ToString()),
                                Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,
                    this.Folder.Component);
                f.ShowDialog();
            }

            return true;
		}

        /// <summary>
        /// Splits the text on commas and accepts it only if every part parses as an integer no
        /// greater than 255. A part with a "0x" prefix (in any case) is parsed as hex, and any
        /// other part as decimal. For example, "0x1F,13" gives 31 and 13 and passes, while "13,300"
        /// fails on 300. An empty part, as in "13,," or an empty string, fails because the
        /// conversion throws.
        /// </summary>
        private bool ValidateAttachmentMap(string Map)
        {
            // Split
            string[] parts = Map.Split(",".ToCharArray());
            
            // Check
            foreach (string s in parts)
            {
                try
                {
                    int i = 0;
                    // ToLower makes "0X1F" and "0x1F" both take the hex branch. Substring(2) drops
                    // the prefix, because the base-16 conversion is given only the digits.
                    if (s.ToLower().StartsWith("0x"))
                    {
                        i = Convert.ToInt32(s.Substring(2), 16);
                    }
                    else
                    {
                        i = Convert.ToInt32(s);
                    }
                    // Returns on the first part above 255, so the parts after it are not checked.
                    if (i > 255)
                    {
                        return false;
                    }
                }
                catch
                {
                    // Catches every conversion failure, both bad format and overflow, and turns it
                    // into a plain false, so ValidateData never sees an exception from a badly
                    // typed map.
                    return false;
                }
            }
            
            // Return okay
            return true;
        }

		/// <summary>
		/// Creates the records for a new attachment type. One PP4_ATTACH_TYPES row is appended
		/// under a fresh key, then one PP4_ATTACH_TYPE_MAPS row per grid row, each carrying that
		/// key. Each table is locked while it is written, and the finally blocks unlock and close
		/// it even if an append throws.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
            try
            {
                // Open Codebase DB
                CodeBase.Data4 data1 = new CodeBase.Data4(
                    this.Folder.Component.Computer.Codebase,
                    "PP4_ATTACH_TYPES");
                // Opening a table does not throw on failure here. The Codebase object's errorCode
                // has to be checked right after each Data4 is created, before any field is bound
                // to it.
                if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    Utils.frmDataError err = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(
                        this.Folder.Component.Computer.Codebase);
                    err.ShowDialog();
                    err.Dispose();
                    return null;
                }
                CodeBase.Field4 fldTypeId = new CodeBase.Field4(data1, "ATT_TYP_ID");
                CodeBase.Field4 fldExt = new CodeBase.Field4(data1, "EXT");
                CodeBase.Field4 fldExtHash = new CodeBase.Field4(data1, "EXT_HASH");
                CodeBase.Field4 fldDesc = new CodeBase.Field4(data1, "DESC");
                CodeBase.Field4 fldCDate = new CodeBase.Field4(data1, "C_DATE");
                CodeBase.Field4 fldCUser = new CodeBase.Field4(data1, "C_USER");
                CodeBase.Field4 fldLmDate = new CodeBase.Field4(data1, "LM_DATE");
                CodeBase.Field4 fldLmUser = new CodeBase.Field4(data1, "LM_USER");

                // Calculate fields
                int recno1 = Utils.DataUtils.GetNextPKEx(data1, fldTypeId.name());

                // Start writing records
                data1.lockAll();
                try
                {
                data1.appendStart();
                data1.blank();

                // The key from GetNextPKEx is kept in recno1 because the map rows below store it
                // in their own ATT_TYP_ID field. This is what links them to this type row.
                fldTypeId.assignInt(recno1);
                // The extension is stored in lower case with a trailing "\0". EXT_HASH is computed
                // from the same lower-cased text, so the stored text and the hash always describe
                // the same value.
                fldExt.assign(txtExt.Text.ToLower() + "\0");
                fldExtHash.assignInt(txtExt.Text.ToLower().GetHashCode());
                // Unicode fields get a two-character terminator, "\0\0", while the plain assign
                // calls use a single "\0".
                fldDesc.assignUnicode(txtExtDesc.Text + "\0\0");
                // Timestamps are stored as 14-digit text, four digits for the year followed by two
                // each for the month, day, hour, minute and second. This layout sorts in time
                // order as plain text.
                fldCDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                fldCUser.assignUnicode(this.Folder.Component.Computer.User.Username);
                fldLmDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                fldLmUser.assignUnicode(this.Folder.Component.Computer.User.Username);

                data1.append();
                }
                finally
                {
                    // Unlocking and closing are done in finally, so the table is released even
                    // when an append throws. The exception then reaches the outer catch and
                    // frmException.
                    data1.unlock();
                    data1.close();
                }

                // Open Maps table
                CodeBase.Data4 data2 = new CodeBase.Data4(
                    this.Folder.Component.Computer.Codebase,
                    "PP4_ATTACH_TYPE_MAPS");
                if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    Utils.frmDataError err = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(
                        this.Folder.Component.Computer.Codebase);
                    err.ShowDialog();
                    err.Dispose();
                    return null;
                }
                CodeBase.Field4 fldMapId = new CodeBase.Field4(data2, "ATT_MAP_ID");
                CodeBase.Field4 fldMapTypeId = new CodeBase.Field4(data2, "ATT_TYP_ID");
                CodeBase.Field4 fldMap = new CodeBase.Field4(data2, "MAP");

                // Write maps as sub-records
                data2.lockAll();
                try
                {
                // A new ATT_MAP_ID is taken for each grid row inside the loop, so three grid rows
                // produce three map records with three separate keys, all sharing recno1.
                foreach (Xceed.Grid.DataRow row in gridMaps.DataRows)
                {
                    // Calculate fields
                    int recno2 = Utils.DataUtils.GetNextPKEx(data2, fldMapId.name());

                    // Start writing record
                    data2.appendStart();
                    data2.blank();

                    fldMapId.assignInt(recno2);
                    // This is the foreign key that LoadPropertyData later uses, with its
                    // ATT_TYP_ID query, to find these map rows again.
                    fldMapTypeId.assignInt(recno1);
                    fldMap.assign(row.Cells["MAP"].Value.ToString() + "\0");

                    data2.append();
                }
                }
                finally
                {
                    data2.unlock();
                    data2.close();
                }
            }
            catch (Exception e)
            {
                Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,
                    this.Folder.Component);
                f.ShowDialog();
            }

            // Every path through this method returns null, whether after a data error, after an
            // exception, or after both tables were written.
            return null;
		}

        /// <summary>
        /// Fills the page from the type record whose ATT_TYP_ID equals ItemIdentifier and from all
        /// map rows with the same ATT_TYP_ID. The key and the audit fields are copied into
        /// ItemDataList for later use. If no type record matches, the controls stay empty but the
        /// method still returns true. It returns false only after a data error or an exception.
        /// </summary>
        public override bool LoadPropertyData(string ItemIdentifier)
        {
            try
            {
                // Open Codebase DB
                CodeBase.Data4 data1 = new CodeBase.Data4(
                    this.Folder.Component.Computer.Codebase,
                    "PP4_ATTACH_TYPES");
                if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    Utils.frmDataError err = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(
                        this.Folder.Component.Computer.Codebase);
                    err.ShowDialog();
                    err.Dispose();
                    return false;
                }
                CodeBase.Data4 data2 = new CodeBase.Data4(
                    this.Folder.Component.Computer.Codebase,
                    "PP4_ATTACH_TYPE_MAPS");
                if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    Utils.frmDataError err = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(
                        this.Folder.Component.Computer.Codebase);
                    err.ShowDialog();
                    err.Dispose();
                    return false;
                }

                // Create Fields
                CodeBase.Field4 fldTypeId = new CodeBase.Field4(data1, "ATT_TYP_ID");
                CodeBase.Field4 fldExt = new CodeBase.Field4(data1, "EXT");
                CodeBase.Field4 fldExtHash = new CodeBase.Field4(data1, "EXT_HASH");
                CodeBase.Field4 fldDesc = new CodeBase.Field4(data1, "DESC");
                
                CodeBase.Field4 fldCDate = new CodeBase.Field4(data1, "C_DATE");
                CodeBase.Field4 fldCUser = new CodeBase.Field4(data1, "C_USER");
                CodeBase.Field4 fldLmDate = new CodeBase.Field4(data1, "LM_DATE");
                CodeBase.Field4 fldLmUser = new CodeBase.Field4(data1, "LM_USER");

                CodeBase.Field4 fldMapId = new CodeBase.Field4(data2, "ATT_MAP_ID");
                CodeBase.Field4 fldMapTypeId = new CodeBase.Field4(data2, "ATT_TYP_ID");
                CodeBase.Field4 fldMap = new CodeBase.Field4(data2, "MAP");

                // Populate fields
                CodeBase.Relate4set rel1 = new CodeBase.Relate4set(data1);
                CodeBase.Relate4set rel2 = new CodeBase.Relate4set(data2);

                // ItemIdentifier is inserted into the query text as it is, so it has to be text
                // that the query accepts after "ATT_TYP_ID=", such as a number.
                rel1.querySet("ATT_TYP_ID=" + ItemIdentifier);
                rel2.querySet("ATT_TYP_ID=" + ItemIdentifier);
                rel1.top();
                // An eof() result of 0 means that top() found a matching record, so the bound
                // Field4 objects now hold that record's values.
                if (rel1.eof() == 0)
                {
                    txtExt.Text = fldExt.str();
                    txtExtDesc.Text = fldDesc.str();
                    // Storing PKID here is what SavePropertyData later depends on to find the same
                    // record. The creation fields are kept only in ItemDataList, because no
                    // control on this page shows them.
                    this.ItemDataList.UpdateItem("PKID", ItemIdentifier);
                    this.ItemDataList.UpdateItem("C_DATE", fldCDate.str());
                    this.ItemDataList.UpdateItem("C_USER", fldCUser.str());
                    this.ItemDataList.UpdateItem("LM_DATE", fldLmDate.str());
                    this.ItemDataList.UpdateItem("LM_USER", fldLmUser.str());

                    rel2.top();
                    while (rel2.eof() == 0)
                    {
                        // Each map record becomes a committed data row. row.EndEdit() is needed
                        // before moving on with skip(1) to the next matching record.
                        Xceed.Grid.DataRow row = gridMaps.DataRows.AddNew();
                        row.Cells["MAP"].Value = fldMap.str();
                        // The row's Tag keeps the stored ATT_MAP_ID of the map it was loaded from.
                        row.Tag = fldMapId.getInt();
                        row.EndEdit();
                        rel2.skip(1);
                    }
                    rel2.free();
                }
                rel1.free();

                data1.close();
                data2.close();
            }
            catch (Exception e)
            {
                Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,
                    this.Folder.Component);
                f.ShowDialog();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the PKID that LoadPropertyData stored earlier, so it has to run after
        /// LoadPropertyData. It overwrites the description and the last-modified fields of that
        /// type record, then calls DataUtils.DeleteFromTable and appends every current grid row as
        /// a new map record with a fresh ATT_MAP_ID. If no record matches PKID, nothing is written
        /// and the method still returns true.
        /// </summary>
        public override bool SavePropertyData()
        {
            try
            {
                // Open Codebase DB
                CodeBase.Data4 data1 = new CodeBase.Data4(
                    this.Folder.Component.Computer.Codebase,
                    "PP4_ATTACH_TYPES");
                if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    Utils.frmDataError err = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(
                        this.Folder.Component.Computer.Codebase);
                    err.ShowDialog();
                    err.Dispose();
                    return false;
                }
                CodeBase.Field4 fldTypeId = new CodeBase.Field4(data1, "ATT_TYP_ID");
                CodeBase.Field4 fldExt = new CodeBase.Field4(data1, "EXT");
                CodeBase.Field4 fldExtHash = new CodeBase.Field4(data1, "EXT_HASH");
                CodeBase.Field4 fldDesc = new CodeBase.Field4(data1, "DESC");
                CodeBase.Field4 fldCDate = new CodeBase.Field4(data1, "C_DATE");
                CodeBase.Field4 fldCUser = new CodeBase.Field4(data1, "C_USER");
                CodeBase.Field4 fldLmDate = new CodeBase.Field4(data1, "LM_DATE");
                CodeBase.Field4 fldLmUser = new CodeBase.Field4(data1, "LM_USER");
                CodeBase.Relate4set rel1 = new CodeBase.Relate4set(data1);
                // The key comes from ItemDataList and not from a control, because the extension
                // box is disabled in properties mode and the key is never shown.
                rel1.querySet("ATT_TYP_ID=" + this.ItemDataList.GetItemValueStr("PKID"));
                rel1.top();
                if (rel1.eof() == 0)
                {
                    data1.lockAll();
                    // Only the description and the last-modified fields are assigned. The creation
                    // date, the creation user and the extension keep their stored values.
                    fldDesc.assignUnicode(txtExtDesc.Text + "\0\0");
                    fldLmDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    fldLmUser.assignUnicode(this.Folder.Component.Computer.User.Username);
                    data1.unlock();

                    // Open map table
                    CodeBase.Data4 data2 = new CodeBase.Data4(
                        this.Folder.Component.Computer.Codebase,
                        "PP4_ATTACH_TYPE_MAPS");
                    if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        Utils.frmDataError err = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(
                            this.Folder.Component.Computer.Codebase);
                        err.ShowDialog();
                        err.Dispose();
                        return false;
                    }
                    CodeBase.Field4 fldMapId = new CodeBase.Field4(data2, "ATT_MAP_ID");
                    CodeBase.Field4 fldMapTypeId = new CodeBase.Field4(data2, "ATT_TYP_ID");
                    CodeBase.Field4 fldMap = new CodeBase.Field4(data2, "MAP");

                    // Write maps to DB
                    Utils.DataUtils.DeleteFromTable(data2, "TAG_PK", this.ItemDataList.GetItemValueInt("PKID", 0));
                    // Each grid row is written as a new record. The Tag set in LoadPropertyData is
                    // not used here, so the maps get new ATT_MAP_ID values every time they are
                    // saved.
                    foreach (Xceed.Grid.DataRow row in gridMaps.DataRows)
                    {
                        // Calculate fields
                        int recno2 = Utils.DataUtils.GetNextPKEx(data2, fldMapId.name());

                        // Start writing record
                        data2.appendStart();
                        data2.blank();

                        fldMapId.assignInt(recno2);
                        fldMapTypeId.assignInt(this.ItemDataList.GetItemValueInt("PKID"));
                        fldMap.assign(row.Cells["MAP"].Value.ToString() + "\0");

                        data2.append();
                    }
                    data2.unlock();
                    data2.close();
                }
                rel1.free();
                data1.close();
            }
            catch (Exception e)
            {
                Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e,
                    this.Folder.Component);
                f.ShowDialog();
                return false;
            }
            return true;
        }

		#endregion

        #region EVENT HANDLERS

        /// <summary>
        /// Cancels the commit of a new grid row when its MAP cell is null or empty. This keeps
        /// blank rows out of gridMaps.DataRows, which ValidateData and the save methods read.
        /// </summary>
        private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancel if MAP cell is null or empty
            if (insertionRow1.Cells["MAP"].Value == null)
            {
                e.Cancel = true;
            }
            else if (insertionRow1.Cells["MAP"].Value.ToString().Length == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The Delete key removes rows only when the insertion row is not being edited, so Delete
        /// pressed while typing a new map edits the text instead of removing rows.
        /// </summary>
        private void gridMaps_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Check for DEL button
                if ((e.KeyData == Keys.Delete) && (!insertionRow1.IsBeingEdited))
                {
                    // Delete selected rows
                    while (gridMaps.SelectedRows.Count > 0)
                    {
                        // Always removes item 0, because each Remove takes that row out of
                        // SelectedRows. The loop ends once the collection is empty.
                        gridMaps.SelectedRows[0].Remove();
                    }
                }
            }
            catch (Exception ee)
            {
                Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ee,
                    this.Folder.Component);
                f.ShowDialog();
            }
        }
        
        #endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
            this.panelExt = new System.Windows.Forms.Panel();
            this.txtExt = new Xceed.Editors.WinTextBox();
            this.lblExt = new System.Windows.Forms.Label();
            this.lblExtDesc = new System.Windows.Forms.Label();
            this.gridMaps = new Xceed.Grid.GridControl();
            this.colMap = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.insertionRow1 = new Xceed.Grid.InsertionRow();
            this.cellinsertionRow1MAP = new Xceed.Grid.InsertionCell();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMaps = new System.Windows.Forms.Label();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.txtExtDesc = new Xceed.Editors.WinTextBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelExt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtDesc)).BeginInit();
            this.SuspendLayout();
            // 
            // panelExt
            // 
            this.panelExt.Controls.Add(this.txtExt);
            this.panelExt.Controls.Add(this.lblExt);
            this.panelExt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExt.Location = new System.Drawing.Point(0, 0);
            this.panelExt.Name = "panelExt";
            this.panelExt.Size = new System.Drawing.Size(376, 40);
            this.panelExt.TabIndex = 0;
            // 
            // txtExt
            // 
            this.txtExt.Controls.Add(this.txtExt.TextBoxArea);
            this.txtExt.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtExt.DropDownButton = null;
            this.txtExt.Location = new System.Drawing.Point(0, 16);
            this.txtExt.Name = "txtExt";
            this.txtExt.Size = new System.Drawing.Size(376, 20);
            this.txtExt.TabIndex = 2;
            // 
            // 
            // 
            this.txtExt.TextBoxArea.MaxLength = 10;
            this.txtExt.TextBoxArea.Name = "";
            this.txtExt.TextBoxArea.SelectOnFocus = true;
            this.txtExt.TextBoxArea.TabIndex = 0;
            this.txtExt.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblExt
            // 
            this.lblExt.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblExt.Location = new System.Drawing.Point(0, 0);
            this.lblExt.Name = "lblExt";
            this.lblExt.Size = new System.Drawing.Size(376, 16);
            this.lblExt.TabIndex = 0;
            this.lblExt.Text = "extension:";
            // 
            // lblExtDesc
            // 
            this.lblExtDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblExtDesc.Location = new System.Drawing.Point(0, 40);
            this.lblExtDesc.Name = "lblExtDesc";
            this.lblExtDesc.Size = new System.Drawing.Size(376, 16);
            this.lblExtDesc.TabIndex = 10;
            this.lblExtDesc.Text = "description:";
            // 
            // gridMaps
            // 
            this.gridMaps.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridMaps.Columns.Add(this.colMap);
            this.gridMaps.DataRowTemplate = this.dataRowTemplate1;
            this.gridMaps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMaps.FixedColumnSplitter.Visible = false;
            this.gridMaps.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridMaps.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridMaps.GridLineColor = System.Drawing.Color.Transparent;
            this.gridMaps.HeaderRows.Add(this.insertionRow1);
            this.gridMaps.Location = new System.Drawing.Point(0, 0);
            this.gridMaps.Name = "gridMaps";
            this.gridMaps.Size = new System.Drawing.Size(374, 202);
            this.gridMaps.TabIndex = 11;
            this.gridMaps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMaps_KeyDown);
            // 
            // colMap
            // 
            this.colMap.VisibleIndex = 0;
            this.colMap.Width = 200;
            this.colMap.Initialize("MAP", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("MAP");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("MAP");
            // 
            // insertionRow1
            // 
            this.insertionRow1.BackColor = System.Drawing.Color.White;
            this.insertionRow1.Cells.Add(this.cellinsertionRow1MAP);
            this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
            // 
            // cellinsertionRow1MAP
            // 
            this.cellinsertionRow1MAP.Initialize("MAP");
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(376, 4);
            this.panel1.TabIndex = 13;
            // 
            // lblMaps
            // 
            this.lblMaps.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMaps.Location = new System.Drawing.Point(0, 104);
            this.lblMaps.Name = "lblMaps";
            this.lblMaps.Size = new System.Drawing.Size(376, 16);
            this.lblMaps.TabIndex = 14;
            this.lblMaps.Text = "maps:";
            // 
            // winPanel1
            // 
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedThick;
            this.winPanel1.Controls.Add(this.gridMaps);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(0, 120);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(376, 204);
            this.winPanel1.TabIndex = 2;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // textEditor1
            // 
            // 
            // 
            // 
            this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor1.TemplateControl.Controls.Add(this.textEditor1.TemplateControl.TextBoxArea);
            this.textEditor1.TemplateControl.DropDownButton = null;
            this.textEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor1.TemplateControl.Name = "";
            this.textEditor1.TemplateControl.TabIndex = 0;
            // 
            // 
            // 
            this.textEditor1.TemplateControl.TextBoxArea.Name = "";
            this.textEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // txtExtDesc
            // 
            this.txtExtDesc.Controls.Add(this.txtExtDesc.TextBoxArea);
            this.txtExtDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtExtDesc.DropDownButton = null;
            this.txtExtDesc.Location = new System.Drawing.Point(0, 56);
            this.txtExtDesc.Name = "txtExtDesc";
            this.txtExtDesc.Size = new System.Drawing.Size(376, 44);
            this.txtExtDesc.TabIndex = 1;
            // 
            // 
            // 
            this.txtExtDesc.TextBoxArea.AcceptsReturn = true;
            this.txtExtDesc.TextBoxArea.MaxLength = 100;
            this.txtExtDesc.TextBoxArea.Multiline = true;
            this.txtExtDesc.TextBoxArea.Name = "";
            this.txtExtDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExtDesc.TextBoxArea.SelectOnFocus = true;
            this.txtExtDesc.TextBoxArea.TabIndex = 0;
            this.txtExtDesc.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(340, 24);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 15;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucStep1
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.winPanel1);
            this.Controls.Add(this.lblMaps);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtExtDesc);
            this.Controls.Add(this.lblExtDesc);
            this.Controls.Add(this.panelExt);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep1";
            this.Size = new System.Drawing.Size(376, 324);
            this.panelExt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
            this.winPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtDesc)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
