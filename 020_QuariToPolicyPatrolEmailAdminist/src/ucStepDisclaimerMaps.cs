/*
 * A wizard step that edits the rows of the PP4_DISCLAIMER_MAPS table in an Xceed grid. Each row
 * has a MAP text, a REGEX flag and PLAIN/HTML/RTF flags. LoadPropertyData fills the grid from the
 * table. The insertion row, data row template and Delete key do not write anything; they only mark
 * rows through hidden REC_NO, NEW_ROW, EDIT_ROW and DEL_ROW cells. ValidateData checks the rows,
 * and SavePropertyData then replays those marks against the table as deletes, appends and in-place
 * updates. It also records the last-modified date and user as system parameters.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CodeBase;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Grid.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System.Text.RegularExpressions;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Wizard page for disclaimer maps. The host calls it through the Init, ValidateData,
    /// LoadPropertyData and SavePropertyData overrides.
    /// </summary>
    public class ucStepDisclaimerMaps : BaseUCWizard
    {
        /// <summary>
        /// Hidden picture box whose image is handed back by Init as both the wizard and properties
        /// image.
        /// </summary>
        private PictureBox picCaption;
        private GridControl gridItems;
        private DataRow dataRowTemplate1;
        private DataCell celldataRowTemplate1column1;
        private DataCell celldataRowTemplate1column11;
        private ColumnManagerRow columnManagerRow1;
        private ColumnManagerCell cellcolumnManagerRow1column1;
        private ColumnManagerCell cellcolumnManagerRow1column11;
        private InsertionRow insertionRow1;
        private InsertionCell cellinsertionRow1IP_START;
        private InsertionCell cellinsertionRow1IP_END;
        private Xceed.Editors.WinPanel winPanel1;
        private TextEditor textEditor1;
        private TextEditor textEditor2;
        private Column colMap;
        private Column colRegex;
        private Column column1;
        private ColumnManagerCell cellcolumnManagerRow1column12;
        private InsertionCell cellinsertionRow1column1;
        private DataCell celldataRowTemplate1column12;
        private Column column2;
        private ColumnManagerCell cellcolumnManagerRow1column2;
        private InsertionCell cellinsertionRow1column2;
        private DataCell celldataRowTemplate1column2;
        private Column column3;
        private ColumnManagerCell cellcolumnManagerRow1column3;
        private InsertionCell cellinsertionRow1column3;
        private DataCell celldataRowTemplate1column3;
        private Column column4;
        private ColumnManagerCell cellcolumnManagerRow1column4;
        private InsertionCell cellinsertionRow1column4;
        private DataCell celldataRowTemplate1column4;
        private ColumnManagerCell cellcolumnManagerRow1column5;
        private InsertionCell cellinsertionRow1column5;
        private DataCell celldataRowTemplate1column5;
        private ColumnManagerCell cellcolumnManagerRow1column6;
        private InsertionCell cellinsertionRow1column6;
        private DataCell celldataRowTemplate1column6;
        private ColumnManagerCell cellcolumnManagerRow1column7;
        private InsertionCell cellinsertionRow1column7;
        private DataCell celldataRowTemplate1column7;
        private Column colPlain;
        private Column colHtml;
        private Column colRtf;
        private System.ComponentModel.Container components = null;
        

        /// <summary>
        /// Builds the grid, applies fonts and translations, and restores the saved control size.
        /// Dispose saves that size back.
        /// </summary>
        public ucStepDisclaimerMaps()
        {
            // This call is required by the Windows.Forms Designer support
            InitializeComponent();

            // Resource Utils (Fonts / Translations)
            ResourceUtils.UpdateFont(this);

            // Restores a size stored per assembly and control. This pairs with SaveControlSize in
            // Dispose.
            LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);


            //
            // Resource Utils (Translations)
            //
            colMap.Title = ResourceUtils.GetString("PP4_RULES_STEPDISCLAIMERMAPS_COLMAP");
            colRegex.Title = ResourceUtils.GetString("PP4_RULES_STEPDISCLAIMERMAPS_COLREGEX");
            colPlain.Title = ResourceUtils.GetString("PP4_RULES_STEPDISCLAIMERMAPS_COLPLAIN");
            colHtml.Title = ResourceUtils.GetString("PP4_RULES_STEPDISCLAIMERMAPS_COLHTML");
            colRtf.Title = ResourceUtils.GetString("PP4_RULES_STEPDISCLAIMERMAPS_COLRTF");



            // The insertion row's REGEX, PLAIN, HTML and RTF cells start without viewer or editor,
            // so the empty insertion row shows no checkboxes. insertionRow1_EditBegun attaches
            // checkboxes while a row is typed, and insertionRow1_EditEnded removes them again.
            this.cellinsertionRow1IP_END.CellViewer = null;
            this.cellinsertionRow1IP_END.CellEditor = null;

            this.cellinsertionRow1column5.CellViewer = null;
            this.cellinsertionRow1column5.CellEditor = null;

            this.cellinsertionRow1column6.CellViewer = null;
            this.cellinsertionRow1column6.CellEditor = null;

            this.cellinsertionRow1column7.CellViewer = null;
            this.cellinsertionRow1column7.CellEditor = null;


        }

        
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Persists the current control size before the components are released, so the
                // next constructor can restore it.
                LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region " Wizard Interface  "

        /// <summary>
        /// Reports a single-step page (index 1 of 1) with Back and Next enabled. The title and
        /// description use the same resource string, and no information text is shown.
        /// </summary>
        public override void Init(out System.String Title, out System.String TitleDesc, out System.String InformationText,
                                  out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage,
                                  out System.Int32 StepIndex, out System.Int32 StepCount, out System.Boolean EnableBack,
                                  out System.Boolean EnableNext)
        {
            Title = ResourceUtils.GetString("PP4_RULES_STEPDISCLAIMERMAPS_PROPERTIES_CAPTION");
            TitleDesc = ResourceUtils.GetString("PP4_RULES_STEPDISCLAIMERMAPS_PROPERTIES_CAPTION");
            InformationText = "";

            WizardImage = picCaption.Image;
            PropertiesImage = picCaption.Image;
            StepIndex = 1;
            StepCount = 1;
            EnableBack = true;
            EnableNext = true;
        }


        /// <summary>
        /// Returns false at the first failing rule. If ShowMessages is false, it fails silently.
        /// First it commits any pending edits, so that typed but uncommitted values take part in
        /// the checks.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            // Ending the insertion edit runs insertionRow1_EndingEdit. That either adds the typed
            // row, flagged NEW_ROW, or cancels it when MAP is empty, before the row count below is
            // taken.
            if (insertionRow1.IsBeingEdited)
            {
                insertionRow1.EndEdit();
            }


            // Must specify at least 1 map
            if (gridItems.DataRows.Count == 0)
            {
                // Zero data rows fail validation. Rows already marked DEL_ROW still count here,
                // because the grid keeps them until save.
                if (ShowMessages)
                {
                    MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_STEPDISCLAIMERMAPS_NOMAPSPECIFIED"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
                return false;
            }


            // A row whose MAP is blank or whose REGEX flag is false is not tested. Only non-blank
            // patterns flagged as regex must compile.
            foreach (DataRow dr in gridItems.DataRows)
            {
                if (dr.IsBeingEdited)
                {
                    dr.EndEdit();
                }

                // Test Regular Expression
                if (dr.Cells["MAP"].Value.ToString().Trim().Length > 0 && (bool)dr.Cells["REGEX"].Value)
                {
                    // Constructing a Regex parses the pattern and throws ArgumentException if it
                    // is malformed. The instance is created only for that check and is not kept.
                    try
                    {
                        Regex re = new Regex(dr.Cells["MAP"].Value.ToString());
                    }
                    catch (Exception ex)
                    {
                        if (ShowMessages)
                        {
                            MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_STEPDISCLAIMERMAPS_INVALIDREGEX", dr.Cells["MAP"].Value.ToString(), ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // The message includes the pattern and the parser's error text, and
                        // validation stops at the first bad pattern.
                        return false;
                    }
                    
                }
            }


            return true;
        }

        

        /// <summary>
        /// Copies the creation and last-modified audit values into ItemDataList. Unknown users
        /// default to a translated text and dates to an empty string. Then it appends one grid row
        /// per non-deleted table record. Returns false after showing the data error dialog if the
        /// table cannot be opened.
        /// </summary>
        public override bool LoadPropertyData(System.String ItemIdentifier)
        {
            ItemDataList.UpdateItem("C_DATE", DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_DISCLAIMERMAPS_CDATE", ""));
            ItemDataList.UpdateItem("C_USER", DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_DISCLAIMERMAPS_CUSER", ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN")));
            ItemDataList.UpdateItem("LM_DATE", DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_DISCLAIMERMAPS_LMDATE", ""));
            ItemDataList.UpdateItem("LM_USER", DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_DISCLAIMERMAPS_LMUSER", ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN")));


            // Opening the table reports failure through the shared Codebase errorCode rather than
            // an exception, so the check must follow immediately.
            Data4 dt = new Data4(this.Folder.Component.Computer.Codebase, "PP4_DISCLAIMER_MAPS");

            if (this.Folder.Component.Computer.Codebase.errorCode != 0)
            {
                frmDataError fde = new frmDataError(this.Folder.Component.Computer.Codebase);
                fde.ShowDialog();
                fde.Dispose();

                return false;
            }

            Field4 fMAP_ID = new Field4(dt, "MAP_ID");
            Field4 fMAP = new Field4(dt, "MAP");
            Field4 fREGEX = new Field4(dt, "REGEX");

            Field4 fPLAIN = new Field4(dt, "PLAIN");
            Field4 fHTML = new Field4(dt, "HTML");
            Field4 fRTF = new Field4(dt, "RTF");


            // Walks the table from the first record to end-of-file. Records flagged as deleted are
            // skipped, but skip(1) still advances past them.
            dt.top();
            while (dt.eof() == 0)
            {
                if (dt.deleted() == 0)
                {
                    DataRow dr = this.gridItems.DataRows.AddNew();

                    
                    dr.Cells["MAP"].Value = fMAP.str();
                    // Flags are stored as integers, and only exactly 1 reads as true. A stored 0
                    // or 2 both load as false.
                    dr.Cells["REGEX"].Value = (fREGEX.getInt() == 1 ? true : false);
                    dr.Cells["PLAIN"].Value = (fPLAIN.getInt() == 1 ? true : false);
                    dr.Cells["HTML"].Value = (fHTML.getInt() == 1 ? true : false);
                    dr.Cells["RTF"].Value = (fRTF.getInt() == 1 ? true : false);

                    // REC_NO keeps the physical record number, which SavePropertyData uses with
                    // go() to reach this record again for update or delete. All three state flags
                    // start false, so an unchanged row writes nothing.
                    dr.Cells["REC_NO"].Value = dt.recNo();
                    dr.Cells["NEW_ROW"].Value = false;
                    dr.Cells["EDIT_ROW"].Value = false;
                    dr.Cells["DEL_ROW"].Value = false;

                    // The MAP_ID key is kept in the row Tag as a string. Saving locates records by
                    // REC_NO instead.
                    dr.Tag = fMAP_ID.str();
                    // Committing the row raises dataRowTemplate1_EndingEdit. That handler only
                    // sets EDIT_ROW when Loading is false, so this commit does not normally mark
                    // the row as edited.
                    dr.EndEdit();
                }
                dt.skip(1);
            }

            dt.close();

            return true;
        }


        /// <summary>
        /// Stamps the last-modified date as a 14-digit yyyyMMddHHmmss string, plus the current
        /// user. Then it applies each grid row's state to the table in one pass and closes the
        /// table.
        /// </summary>
        public override bool SavePropertyData()
        {
            #region " Set Parameters "

            DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase,
                                     "$SYS_DISCLAIMERMAPS_LMDATE",
                                     System.DateTime.Now.ToString("yyyyMMddHHmmss"));
            DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase,
                                         "$SYS_DISCLAIMERMAPS_LMUSER",
                                         this.Folder.Component.Computer.User.Username);

            #endregion

            #region " Update PP4_DISCLAIMER_MAPS "

            Data4 dt = new Data4(this.Folder.Component.Computer.Codebase, "PP4_DISCLAIMER_MAPS");

            if (Folder.Component.Computer.Codebase.errorCode != 0)
            {
                frmDataError fde = new frmDataError(this.Folder.Component.Computer.Codebase);
                fde.ShowDialog();
                fde.Dispose();

                return false;
            }


            Field4 fMAP_ID = new Field4(dt, "MAP_ID");
            Field4 fMAP = new Field4(dt, "MAP");
            Field4 fREGEX = new Field4(dt, "REGEX");
            Field4 fPLAIN = new Field4(dt, "PLAIN");
            Field4 fHTML = new Field4(dt, "HTML");
            Field4 fRTF = new Field4(dt, "RTF");


            // Rows whose MAP cell is null are skipped entirely.
            foreach (DataRow dr in gridItems.DataRows)
            {
                // Record to Save
                if (dr.Cells["MAP"].Value != null)
                {
                    // For a non-empty MAP the flags are tested in the order DEL_ROW, NEW_ROW,
                    // EDIT_ROW, so deletion wins. A row that was inserted and then deleted has
                    // DEL_ROW true and REC_NO 0, so it is neither deleted nor appended.
                    if (dr.Cells["MAP"].Value.ToString().Length > 0)
                    {
                        if ((bool)dr.Cells["DEL_ROW"].Value)
                        {
                            // REC_NO 0 marks a row that never came from the table, so there is no
                            // record to delete.
                            if (Convert.ToInt32(dr.Cells["REC_NO"].Value) > 0)
                            {
                                dt.go(Convert.ToInt32(dr.Cells["REC_NO"].Value));
                                dt.lockAll();
                                dt.deleteRec();
                                dt.unlock();
                            }
                        }
                        else if ((bool)dr.Cells["NEW_ROW"].Value)
                        {
                            // The new key is obtained from GetNextPKEx on this table before
                            // locking. The record is then built between appendStart/blank and
                            // append, with booleans stored as 1 or 0.
                            int iMAP_ID = DataUtils.GetNextPKEx(dt, "MAP_ID");

                            dt.lockAll();
                            dt.appendStart();
                            dt.blank();

                            fMAP_ID.assignInt(iMAP_ID);
                            fMAP.assignUnicode(dr.Cells["MAP"].Value.ToString());
                            fREGEX.assignInt((bool)dr.Cells["REGEX"].Value ? 1 : 0);
                            fPLAIN.assignInt((bool)dr.Cells["PLAIN"].Value ? 1 : 0);
                            fHTML.assignInt((bool)dr.Cells["HTML"].Value ? 1 : 0);
                            fRTF.assignInt((bool)dr.Cells["RTF"].Value ? 1 : 0);

                            dt.append();
                            dt.unlock();
                        }
                        else if ((bool)dr.Cells["EDIT_ROW"].Value)
                        {
                            // Existing rows are updated in place. The code positions on REC_NO,
                            // locks, and assigns every editable field, including unchanged ones.
                            if (Convert.ToInt32(dr.Cells["REC_NO"].Value) > 0)
                            {
                                dt.go(Convert.ToInt32(dr.Cells["REC_NO"].Value));
                                dt.lockAll();
                                fMAP.assignUnicode(dr.Cells["MAP"].Value.ToString());
                                fREGEX.assignInt((bool)dr.Cells["REGEX"].Value ? 1 : 0);
                                fPLAIN.assignInt((bool)dr.Cells["PLAIN"].Value ? 1 : 0);
                                fHTML.assignInt((bool)dr.Cells["HTML"].Value ? 1 : 0);
                                fRTF.assignInt((bool)dr.Cells["RTF"].Value ? 1 : 0);
                                dt.unlock();
                            }
                        }

                    }
                    else
                    {
                        // An existing row whose MAP was cleared to an empty string is deleted from
                        // the table, whatever its flags say.
                        if (Convert.ToInt32(dr.Cells["REC_NO"].Value) > 0)
                        {
                            dt.go(Convert.ToInt32(dr.Cells["REC_NO"].Value));
                            dt.lockAll();
                            dt.deleteRec();
                            dt.unlock();
                        }
                    }
                }
            }


            dt.close();

            #endregion


            return true;
        }

        #endregion

        /// <summary>
        /// When typing starts in the insertion row, defaults are set (REGEX false; PLAIN, HTML and
        /// RTF true) and checkbox viewers and editors are attached. Any error is shown in the
        /// exception form rather than thrown.
        /// </summary>
        private void insertionRow1_EditBegun(object sender, System.EventArgs e)
        {
            try
            {
                if (sender is InsertionRow)
                {
                    InsertionRow ir = (InsertionRow)sender;
                    ir.Cells["REGEX"].Value = false;
                    ir.Cells["REGEX"].CellViewer = new GridCheckBox();
                    ir.Cells["REGEX"].CellEditor = new GridCheckBox();

                    ir.Cells["PLAIN"].Value = true;
                    ir.Cells["PLAIN"].CellViewer = new GridCheckBox();
                    ir.Cells["PLAIN"].CellEditor = new GridCheckBox();

                    ir.Cells["HTML"].Value = true;
                    ir.Cells["HTML"].CellViewer = new GridCheckBox();
                    ir.Cells["HTML"].CellEditor = new GridCheckBox();

                    ir.Cells["RTF"].Value = true;
                    ir.Cells["RTF"].CellViewer = new GridCheckBox();
                    ir.Cells["RTF"].CellEditor = new GridCheckBox();

                }
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex, this.Folder.Component);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Runs before an inserted row is committed. Cancelling when MAP is null or empty keeps
        /// blank rows out of the grid.
        /// </summary>
        private void insertionRow1_EndingEdit(object sender,
                                              System.ComponentModel.CancelEventArgs e)
        {
            // Stop Multiple Insert Else we get an exception – Gridcontrol does not like inserting multiple rows
            if (this.insertionRow1.Cells["MAP"].Value == null)
            {
                e.Cancel = true;
                return;
            }

            if (this.insertionRow1.Cells["MAP"].Value.ToString().Length == 0)
            {
                e.Cancel = true;
                return;
            }

            // Flags the user never touched are set to false rather than left null, because
            // ValidateData and SavePropertyData cast these cells straight to bool.
            if (this.insertionRow1.Cells["REGEX"].Value == null)
            {
                this.insertionRow1.Cells["REGEX"].Value = false;
            }
            if (this.insertionRow1.Cells["PLAIN"].Value == null)
            {
                this.insertionRow1.Cells["PLAIN"].Value = false;
            }
            if (this.insertionRow1.Cells["HTML"].Value == null)
            {
                this.insertionRow1.Cells["HTML"].Value = false;
            }
            if (this.insertionRow1.Cells["RTF"].Value == null)
            {
                this.insertionRow1.Cells["RTF"].Value = false;
            }

            // Marks the row as new with no table record (REC_NO 0). SavePropertyData turns it into
            // an append.
            this.insertionRow1.Cells["REC_NO"].Value = 0;
            this.insertionRow1.Cells["NEW_ROW"].Value = true;
            this.insertionRow1.Cells["EDIT_ROW"].Value = false;
            this.insertionRow1.Cells["DEL_ROW"].Value = false;

        }

        /// <summary>
        /// Removes the checkbox viewers and editors added in insertionRow1_EditBegun, returning the
        /// insertion row to the look set by the constructor.
        /// </summary>
        private void insertionRow1_EditEnded(object sender, System.EventArgs e)
        {
            InsertionRow ir = (InsertionRow)sender;
            ir.Cells["REGEX"].CellViewer = null;
            ir.Cells["REGEX"].CellEditor = null;

            ir.Cells["PLAIN"].CellViewer = null;
            ir.Cells["PLAIN"].CellEditor = null;

            ir.Cells["HTML"].CellViewer = null;
            ir.Cells["HTML"].CellEditor = null;

            ir.Cells["RTF"].CellViewer = null;
            ir.Cells["RTF"].CellEditor = null;
        }

        /// <summary>
        /// Marks a committed data row as EDIT_ROW so SavePropertyData rewrites its record. Nothing
        /// is marked while Loading is true.
        /// </summary>
        private void dataRowTemplate1_EndingEdit(object sender,
                                                 System.ComponentModel.CancelEventArgs e)
        {
            // Stop Events "loading state" being set as changed
            if (this.Loading == false)
            {
                if (sender is DataRow)
                {
                    ((DataRow)(sender)).Cells["EDIT_ROW"].Value = true;
                }
            }
        }

        /// <summary>
        /// Delete does not remove rows. It marks the selected rows DEL_ROW, makes them read-only
        /// and draws them struck out. The table change happens in SavePropertyData.
        /// </summary>
        private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // While a new row is being typed, keys are left to the insertion row, so Delete
                // there does not mark any data row.
                if (this.insertionRow1.IsBeingEdited == true)
                {
                    return;
                }

                switch (e.KeyData)
                {
                    // With SelectionMode One, at most one row is selected, so one Delete press
                    // marks at most one row.
                    case System.Windows.Forms.Keys.Delete:
                        foreach (DataRow dr in this.gridItems.SelectedRows)
                        {
                            dr.ReadOnly = true;
                            dr.Font = new System.Drawing.Font(dr.Font, System.Drawing.FontStyle.Strikeout);
                            dr.Cells["DEL_ROW"].Value = true;
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex, this.Folder.Component.Computer);
                fe.ShowDialog();
            }
        }




        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStepDisclaimerMaps));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colMap = new Xceed.Grid.Column();
            this.colRegex = new Xceed.Grid.Column();
            this.column1 = new Xceed.Grid.Column();
            this.column2 = new Xceed.Grid.Column();
            this.column3 = new Xceed.Grid.Column();
            this.column4 = new Xceed.Grid.Column();
            this.colPlain = new Xceed.Grid.Column();
            this.colHtml = new Xceed.Grid.Column();
            this.colRtf = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column5 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column6 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column7 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column5 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column6 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column7 = new Xceed.Grid.ColumnManagerCell();
            this.insertionRow1 = new Xceed.Grid.InsertionRow();
            this.cellinsertionRow1IP_START = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1IP_END = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column1 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column2 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column3 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column4 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column5 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column6 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column7 = new Xceed.Grid.InsertionCell();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Bitmap)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(12, 260);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 28);
            this.picCaption.TabIndex = 6;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // gridItems
            // 
            this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItems.Columns.Add(this.colMap);
            this.gridItems.Columns.Add(this.colRegex);
            this.gridItems.Columns.Add(this.column1);
            this.gridItems.Columns.Add(this.column2);
            this.gridItems.Columns.Add(this.column3);
            this.gridItems.Columns.Add(this.column4);
            this.gridItems.Columns.Add(this.colPlain);
            this.gridItems.Columns.Add(this.colHtml);
            this.gridItems.Columns.Add(this.colRtf);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedColumnSplitter.Visible = false;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
            this.gridItems.HeaderRows.Add(this.insertionRow1);
            this.gridItems.Location = new System.Drawing.Point(0, 0);
            this.gridItems.Name = "gridItems";
            this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridItems.ShowFocusRectangle = false;
            this.gridItems.SingleClickEdit = true;
            this.gridItems.Size = new System.Drawing.Size(670, 294);
            this.gridItems.TabIndex = 18;
            this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
            // 
            // colMap
            // 
            this.colMap.VisibleIndex = 0;
            this.colMap.Width = 200;
            this.colMap.Initialize("MAP", typeof(string));
            // 
            // colRegex
            // 
            this.colRegex.VisibleIndex = 1;
            this.colRegex.Width = 120;
            this.colRegex.Initialize("REGEX", typeof(bool));
            // 
            // column1
            // 
            this.column1.Visible = false;
            this.column1.VisibleIndex = 5;
            this.column1.Initialize("REC_NO", typeof(int));
            // 
            // column2
            // 
            this.column2.Visible = false;
            this.column2.VisibleIndex = 6;
            this.column2.Initialize("NEW_ROW", typeof(bool));
            // 
            // column3
            // 
            this.column3.Visible = false;
            this.column3.VisibleIndex = 7;
            this.column3.Initialize("EDIT_ROW", typeof(bool));
            // 
            // column4
            // 
            this.column4.Visible = false;
            this.column4.VisibleIndex = 8;
            this.column4.Initialize("DEL_ROW", typeof(bool));
            // 
            // colPlain
            // 
            this.colPlain.VisibleIndex = 2;
            this.colPlain.Initialize("PLAIN", typeof(bool));
            // 
            // colHtml
            // 
            this.colHtml.VisibleIndex = 3;
            this.colHtml.Initialize("HTML", typeof(bool));
            // 
            // colRtf
            // 
            this.colRtf.VisibleIndex = 4;
            this.colRtf.Initialize("RTF", typeof(bool));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column5);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column6);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column7);
            this.dataRowTemplate1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.dataRowTemplate1_EndingEdit);
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("MAP");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.Initialize("REGEX");
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.Initialize("REC_NO");
            // 
            // celldataRowTemplate1column2
            // 
            this.celldataRowTemplate1column2.Initialize("NEW_ROW");
            // 
            // celldataRowTemplate1column3
            // 
            this.celldataRowTemplate1column3.Initialize("EDIT_ROW");
            // 
            // celldataRowTemplate1column4
            // 
            this.celldataRowTemplate1column4.Initialize("DEL_ROW");
            // 
            // celldataRowTemplate1column5
            // 
            this.celldataRowTemplate1column5.Initialize("PLAIN");
            // 
            // celldataRowTemplate1column6
            // 
            this.celldataRowTemplate1column6.Initialize("HTML");
            // 
            // celldataRowTemplate1column7
            // 
            this.celldataRowTemplate1column7.Initialize("RTF");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column4);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column5);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column6);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column7);
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("MAP");
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("REGEX");
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize("REC_NO");
            // 
            // cellcolumnManagerRow1column2
            // 
            this.cellcolumnManagerRow1column2.Initialize("NEW_ROW");
            // 
            // cellcolumnManagerRow1column3
            // 
            this.cellcolumnManagerRow1column3.Initialize("EDIT_ROW");
            // 
            // cellcolumnManagerRow1column4
            // 
            this.cellcolumnManagerRow1column4.Initialize("DEL_ROW");
            // 
            // cellcolumnManagerRow1column5
            // 
            this.cellcolumnManagerRow1column5.Initialize("PLAIN");
            // 
            // cellcolumnManagerRow1column6
            // 
            this.cellcolumnManagerRow1column6.Initialize("HTML");
            // 
            // cellcolumnManagerRow1column7
            // 
            this.cellcolumnManagerRow1column7.Initialize("RTF");
            // 
            // insertionRow1
            // 
            this.insertionRow1.BackColor = System.Drawing.Color.White;
            this.insertionRow1.Cells.Add(this.cellinsertionRow1IP_START);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1IP_END);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column1);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column2);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column3);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column4);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column5);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column6);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column7);
            this.insertionRow1.EditBegun += new System.EventHandler(this.insertionRow1_EditBegun);
            this.insertionRow1.EditEnded += new System.EventHandler(this.insertionRow1_EditEnded);
            this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
            // 
            // cellinsertionRow1IP_START
            // 
            this.cellinsertionRow1IP_START.Initialize("MAP");
            // 
            // cellinsertionRow1IP_END
            // 
            this.cellinsertionRow1IP_END.Initialize("REGEX");
            // 
            // cellinsertionRow1column1
            // 
            this.cellinsertionRow1column1.Initialize("REC_NO");
            // 
            // cellinsertionRow1column2
            // 
            this.cellinsertionRow1column2.Initialize("NEW_ROW");
            // 
            // cellinsertionRow1column3
            // 
            this.cellinsertionRow1column3.Initialize("EDIT_ROW");
            // 
            // cellinsertionRow1column4
            // 
            this.cellinsertionRow1column4.Initialize("DEL_ROW");
            // 
            // cellinsertionRow1column5
            // 
            this.cellinsertionRow1column5.Initialize("PLAIN");
            // 
            // cellinsertionRow1column6
            // 
            this.cellinsertionRow1column6.Initialize("HTML");
            // 
            // cellinsertionRow1column7
            // 
            this.cellinsertionRow1column7.Initialize("RTF");
            // 
            // winPanel1
            // 
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Single3D;
            this.winPanel1.Controls.Add(this.gridItems);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(0, 0);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(672, 296);
            this.winPanel1.TabIndex = 19;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // textEditor1
            // 
            this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor1.TemplateControl.Controls.Add(((Xceed.Editors.WinTextBoxBase)(this.textEditor1.TemplateControl)).TextBoxArea);
            this.textEditor1.TemplateControl.DropDownButton = null;
            // 
            // textEditor1.TemplateControl
            // 
            this.textEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor1.TemplateControl.Name = "";
            this.textEditor1.TemplateControl.TabIndex = 0;
            // 
            // textEditor1.TemplateControl TextBoxArea
            // 
            this.textEditor1.TemplateControl.TextBoxArea.Name = "";
            this.textEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // textEditor2
            // 
            this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor2.TemplateControl.Controls.Add(((Xceed.Editors.WinTextBoxBase)(this.textEditor2.TemplateControl)).TextBoxArea);
            this.textEditor2.TemplateControl.DropDownButton = null;
            // 
            // textEditor2.TemplateControl
            // 
            this.textEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor2.TemplateControl.Name = "";
            this.textEditor2.TemplateControl.TabIndex = 0;
            // 
            // textEditor2.TemplateControl TextBoxArea
            // 
            this.textEditor2.TemplateControl.TextBoxArea.Name = "";
            this.textEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // ucStepDisclaimerMaps
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.winPanel1);
            this.Controls.Add(this.picCaption);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStepDisclaimerMaps";
            this.Size = new System.Drawing.Size(672, 296);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
            this.winPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
