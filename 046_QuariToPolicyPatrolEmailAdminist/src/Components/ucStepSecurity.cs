/*
 * Edits which users may view, create, edit, delete and own one folder, using a grid of users and a
 * permission checkbox control. LoadPropertyData reads the folder's records from
 * PP4_ADMIN_USER_RIGHTS, looks up each user's name in PP4_ADMIN_USERS, and decrypts each rights
 * string into localized Yes/No grid cells. OnPermissionChange writes checkbox changes back into
 * the selected row and keeps the dependent permissions consistent. The add and remove buttons
 * change only the grid and deletedid_list until SavePropertyData runs: it first deletes the queued
 * user ids, then updates or inserts one encrypted rights record per grid row. ValidateData rejects
 * a grid with no owner, and every permission test compares a cell against the same localized Yes
 * string.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Zusammenfassung für ucStepSecurity.
	/// </summary>
	public class ucStepSecurity : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
        /// <summary>
        /// User ids (the Tag of removed grid rows), filled only by btnRemoveUser_Click;
        /// SavePropertyData deletes the matching rights records for this folder and packs the table
        /// if the list is not empty.
        /// </summary>
        private System.Collections.ArrayList deletedid_list = new System.Collections.ArrayList();
        private System.Windows.Forms.Panel panelSecOptions;
        /// <summary>
        /// Checkbox lines keyed VIEW, CREATE, EDIT, DELETE and OWNER, the same keys as the grid
        /// columns; its PermissonChanged event drives OnPermissionChange.
        /// </summary>
        private QuariTo.PolicyPatrol.UI.resPermissionControl resPermissionControl1;
        private System.Windows.Forms.Panel panelSecButtonsSep1;
        private System.Windows.Forms.Panel panelUsers_Buttons;
        private System.Windows.Forms.Panel panelUsers_sep1;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// One row per user entry: Tag holds the user id (0 for the "everyone" entry), IMAGE holds
        /// 1 for admin users and 0 otherwise, and the five permission columns hold the localized
        /// Yes or No text, not booleans.
        /// </summary>
        private Xceed.Grid.GridControl gridItems;
        private Xceed.Grid.Column colImage;
        private Xceed.Grid.Column colName;
        private Xceed.Grid.Column colView;
        private Xceed.Grid.Column colCreate;
        private Xceed.Grid.Column colEdit;
        private Xceed.Grid.Column colDelete;
        private Xceed.Grid.Column colOwner;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column11;
        private Xceed.Grid.DataCell celldataRowTemplate1column2;
        private Xceed.Grid.DataCell celldataRowTemplate1column3;
        private Xceed.Grid.DataCell celldataRowTemplate1column4;
        private Xceed.Grid.DataCell celldataRowTemplate1column5;
        private Xceed.Grid.DataCell celldataRowTemplate1column6;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column5;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column6;
        private Xceed.Editors.WinButton btnAddUser;
        private Xceed.Editors.WinPanel winPanel2;
        private Xceed.Editors.WinButton btnRemoveUser;
        private System.Windows.Forms.ImageList imagelistUsers;
        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Grid.Viewers.NumericViewer numericViewer1;
        private Xceed.Grid.Editors.NumericEditor numericEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor2;
        private Xceed.Grid.Editors.TextEditor textEditor3;
        private Xceed.Grid.Editors.TextEditor textEditor4;
        private Xceed.Grid.Editors.TextEditor textEditor5;
        private Xceed.Grid.Editors.TextEditor textEditor6;

		/// <summary>
		/// Builds the designer controls, then sets the localized texts and the permission lines;
		/// the permission control starts disabled because no row is selected yet.
		/// </summary>
		public ucStepSecurity()
		{
			//
			// Erforderlich f?r die Windows.Forms-Klassenstruktur
			//
			InitializeComponent();

            // Resources aktualisieren
            QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);

			// Shows the integer IMAGE cell as a picture from imagelistUsers, so the 0/1 admin flag
			// selects the image index.
			colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistUsers);
            // The designer leaves the titles empty or at placeholders, so the localized titles are
            // set here, after InitializeComponent has created the columns.
            colName.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLUSERNAME");
            colView.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLVIEW");
            colCreate.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLCREATE");
            colEdit.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLEDIT");
            colDelete.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLDELETE");
            colOwner.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_COLOWNER");
            this.btnAddUser.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_ADD");
            this.btnRemoveUser.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_REMOVE");

            // Init Permission-Control
            resPermissionControl1.addLine("VIEW"
                                        , QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKVIEW"), true);
            resPermissionControl1.addLine("CREATE"
                                        , QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKCREATE"), true);
            resPermissionControl1.addLine("EDIT"
                                        , QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKEDIT"), true);
            resPermissionControl1.addLine("DELETE"
                                        , QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKDELETE"), true);
            resPermissionControl1.addLine("OWNER"
                                        , QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_CHKOWNER"), true);
            // Subscribed after all five addLine calls, so building the lines does not run
            // OnPermissionChange against the grid.
            resPermissionControl1.PermissonChanged += new QuariTo.PolicyPatrol.UI.PermissonsChangeHandler(OnPermissionChange);
            // Stays disabled until listviewUsers_SelectedIndexChanged sees a selected row; with no
            // selection OnPermissionChange would have no row to update.
            resPermissionControl1.setItemsEnable(false);
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal; the base class is always
			// called, also from a finalizer path.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Fills the wizard header outputs: the step counts as step 1 of 1, Back and Next are both
        /// enabled, and the hidden picCaption image serves as both the wizard image and the
        /// properties image.
        /// </summary>
        public override void Init(out string Title, out string TitleDesc, out string InformationText,
                                  out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage,
                                  out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY");
            TitleDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY");
            InformationText = "";
            WizardImage = this.picCaption.Image;
            PropertiesImage = this.picCaption.Image;
            StepIndex = 1;
            StepCount = 1;
            EnableBack = true;
            EnableNext = true;
        }

        /// <summary>
        /// Returns true as soon as one row's OWNER cell equals the localized Yes text. An empty
        /// grid, or one where every OWNER is No, returns false, and the error box appears only when
        /// ShowMessages is true.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            bool isOwner = false;
            foreach(Xceed.Grid.DataRow row in this.gridItems.DataRows)
            {
                // Compares display text, so a row whose OWNER cell holds anything other than the
                // exact localized Yes string counts as not owning the folder.
                if(row.Cells["OWNER"].Value.ToString().Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")))
                {
                    isOwner = true;
                    break;
                }
            }
            if(!isOwner)
            {
                if(ShowMessages)
                    MessageBox.Show(this.FindForm(),
                                    QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_FOLDERPROPERTIES_NOFOLDEROWNER"),
                                    QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens both tables, adds one grid row per rights record of Folder.FolderID, then frees
        /// the relations and closes the tables. An open error shows the data error dialog and
        /// returns false. An exception shows the exception dialog, and the method then reaches the
        /// final return true.
        /// </summary>
        public override bool LoadPropertyData(string ItemIdentifier)
        {
            try
            {
                CodeBase.Data4 codeb_folderright = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
                // The Data4 constructor's outcome is read from the shared Codebase errorCode, so
                // each table open is followed by this check before its fields are used.
                if(Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError dataError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
                    dataError.ShowDialog();
                    dataError.Dispose();
                    return false;
                }
                
	            CodeBase.Data4 codeb_userright = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ADMIN_USERS");
	            if(Folder.Component.Computer.Codebase.errorCode != 0)
	            {
	                QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError dataError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
	                dataError.ShowDialog();
	                dataError.Dispose();
	                return false;
	            }

                // Fields
                CodeBase.Field4 fld_ADFolderRights_ADUserId = new CodeBase.Field4(codeb_folderright, "AD_USR_ID");
                // Despite its name, this field is bound to the RIGHTS column and yields the
                // encrypted rights string of the current record.
                CodeBase.Field4 fld_ADFolderRights_FolderId = new CodeBase.Field4(codeb_folderright, "RIGHTS");
                CodeBase.Field4 fld_ADUser_Description = new CodeBase.Field4(codeb_userright, "DESCRIPTOR");

                CodeBase.Relate4set rels_ADFolderRight = new CodeBase.Relate4set(codeb_folderright);
                CodeBase.Relate4set rels_ADUser = new CodeBase.Relate4set(codeb_userright);

                // Restricts the relation to this folder's records; top() moves to the first match,
                // and eof() returning 0 means a current record exists.
                rels_ADFolderRight.querySet("FOLDER_ID = " + Folder.FolderID.ToString());
                rels_ADFolderRight.top();
                while(rels_ADFolderRight.eof() == 0)
                {
                    Xceed.Grid.DataRow row = this.gridItems.DataRows.AddNew();

                    bool isAdmin = false;
                    // User id 0 is the "everyone" entry: it gets the localized label and no user
                    // lookup, and it can never be flagged as admin.
                    if(fld_ADFolderRights_ADUserId.getInt() == 0)
                    {
                        row.Cells["NAME"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TABSECURITY_LBLEVERYONE");
                    }
                    else
                    {
                        // Re-queries the users relation for each rights record; if no user
                        // matches, the NAME cell is left unset and the row still gets its rights.
                        rels_ADUser.querySet("AD_USR_ID=" + fld_ADFolderRights_ADUserId.getInt().ToString());
                        rels_ADUser.top();
                        if(rels_ADUser.eof() == 0)
                        {
                            // The decrypted descriptor is expected to hold at least 100
                            // characters, because Substring(0, 100) throws on shorter text and
                            // control then passes to the catch block. The admin flag is set if
                            // "%ADMIN%" appears anywhere in the full decrypted text, not only in
                            // the first 100 characters.
                            string adname = QuariTo.PolicyPatrol.Email.Administration.Utils.Security.DecryptString(fld_ADUser_Description.str());
                            row.Cells["NAME"].Value = adname.Substring(0, 100).Trim(); // decrypt
                            if (adname.IndexOf("%ADMIN%") != -1)
                                isAdmin = true;
                        }
                    }
                    // Stores the numeric id as an int; rows added through btnAddUser_Click hold a
                    // string id instead, and SavePropertyData converts both.
                    row.Tag = fld_ADFolderRights_ADUserId.getInt();

                    // The decrypted rights string carries the five flags at positions 10 to 14
                    // (view, create, edit, delete, owner), and '1' means granted. Padding to 20
                    // characters keeps the Substring calls in range for 11-character values:
                    // "0123456789" + "1" becomes "01234567891_________", so VIEW reads Yes and the
                    // four others read '_' and show No.
                    string perm = QuariTo.PolicyPatrol.Email.Administration.Utils.Security.DecryptString(fld_ADFolderRights_FolderId.str());
                    if (perm.Length < 20)
                        // correct old RIGHTS-column format (only 11 characters used)
                        perm = perm.PadRight(20, '_');
                    row.Cells["IMAGE"].Value = isAdmin ? 1 : 0;
                    // Admin rows show Yes in every permission column whatever flags are stored,
                    // and IMAGE = 1 also makes the selection handler show all boxes checked.
                    row.Cells["VIEW"].Value = (perm.Substring(10, 1).Equals("1") || isAdmin) ? QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                    row.Cells["CREATE"].Value = (perm.Substring(11, 1).Equals("1") || isAdmin) ? QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                    row.Cells["EDIT"].Value = (perm.Substring(12, 1).Equals("1") || isAdmin) ? QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                    row.Cells["DELETE"].Value = (perm.Substring(13, 1).Equals("1") || isAdmin) ? QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
                    row.Cells["OWNER"].Value = (perm.Substring(14, 1).Equals("1") || isAdmin) ? QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");

                    // Commits the new row to the grid before the cursor moves to the next record.
                    row.EndEdit();
                    // Advances one record; the loop ends when eof() turns nonzero.
                    rels_ADFolderRight.skip(1);
                }

                // Relations are freed before their tables are closed.
                rels_ADFolderRight.free();
                rels_ADUser.free();

                codeb_folderright.close();
                codeb_userright.close();
            }
            catch(Exception exErr)
            {
                QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dataError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exErr, this.Folder.Component);
                dataError.ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// Runs in two phases on the rights table: first it deletes the records of the ids in
        /// deletedid_list, then it updates or inserts one record per grid row for Folder.FolderID.
        /// It returns false on a table open error or on any exception, after showing a dialog.
        /// </summary>
        public override bool SavePropertyData()
        {
	        try
	        {
	            CodeBase.Data4 codeb_folderright = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
	            if(Folder.Component.Computer.Codebase.errorCode != 0)
	            {
	                QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError dataError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
	                dataError.ShowDialog();
	                dataError.Dispose();
	                return false;
	            }
	            
                // Fields
                CodeBase.Field4 fld_ADRightID = new CodeBase.Field4(codeb_folderright, "AD_RGHT_ID");
                CodeBase.Field4 fld_ADUserID = new CodeBase.Field4(codeb_folderright, "AD_USR_ID");
                CodeBase.Field4 fld_FolderID = new CodeBase.Field4(codeb_folderright, "FOLDER_ID");
                CodeBase.Field4 fld_RightRights = new CodeBase.Field4(codeb_folderright, "RIGHTS");

                CodeBase.Relate4set rels_ADFolderRight = new CodeBase.Relate4set(codeb_folderright);

                // Delete
                foreach(object id in this.deletedid_list)
                {
                    // Uses the table's query syntax with ".AND." to match both folder and user;
                    // only the first match is deleted for each queued id.
                    rels_ADFolderRight.querySet("FOLDER_ID="+this.Folder.FolderID.ToString()+".AND.AD_USR_ID=" + id);
                    rels_ADFolderRight.top();
                    if(rels_ADFolderRight.eof() == 0)
                    {
                        // The whole table is locked just for the delete. deleteRec only marks the
                        // record, and the pack call after the loop removes the marked records in
                        // one pass.
                        codeb_folderright.lockAll();
                        codeb_folderright.deleteRec();
                        codeb_folderright.unlock();
                    }
                }
                if (this.deletedid_list.Count > 0)
                    codeb_folderright.pack();
                // save new data
                foreach(Xceed.Grid.DataRow row in this.gridItems.DataRows)
                {
                    // Builds a 20-character value: 10 filler characters from GenerateRanomStr,
                    // five flags at positions 10 to 14, and "11111". For example Yes, Yes, No, No,
                    // Yes gives the filler plus "11001" plus "11111". The layout matches the
                    // positions LoadPropertyData reads.
                    string rightsValues = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GenerateRanomStr(10);
                    // Admin rows store the flags shown in their cells, which LoadPropertyData set
                    // to Yes, so they save as all '1'.
                    rightsValues += row.Cells["VIEW"].Value.ToString().Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0";
                    rightsValues += row.Cells["CREATE"].Value.ToString().Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0";
                    rightsValues += row.Cells["EDIT"].Value.ToString().Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0";
                    rightsValues += row.Cells["DELETE"].Value.ToString().Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0";
                    rightsValues += row.Cells["OWNER"].Value.ToString().Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")) ? "1" : "0";
                    rightsValues += "11111"; // Initialize additonal Permission-Rights
                    rightsValues = QuariTo.PolicyPatrol.Email.Administration.Utils.Security.EncryptString(rightsValues);
                    // row.Tag prints the same number whether it holds an int (loaded rows) or a
                    // string (added rows), so the query finds an existing record for either.
                    rels_ADFolderRight.querySet("FOLDER_ID="+this.Folder.FolderID.ToString()+".AND.AD_USR_ID=" + row.Tag.ToString());
                    rels_ADFolderRight.top();
                    if(rels_ADFolderRight.eof() == 0)
                    {
                        // Update
                        codeb_folderright.lockAll();
                        // Update path: only RIGHTS is overwritten; the user id, folder id and key
                        // of the record stay as they are.
                        fld_RightRights.assign(rightsValues + "\0");
                        codeb_folderright.unlock();
                    }
                    else
                    {
                        // Insert
                        codeb_folderright.lockAll();
                        // Insert path: appendStart and blank prepare an empty record, the key
                        // comes from the key table for the AD_RGHT_ID field name, and append
                        // writes the record, all while the table is locked.
                        codeb_folderright.appendStart();
                        codeb_folderright.blank();
                        int pk = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetNextPKFromKeyTable(Folder.Component.Computer.Codebase, fld_ADRightID.name());
                        // Calculate & Assign pk 
                        fld_ADRightID.assignInt(pk);
                        // Convert.ToInt32 accepts both the int Tag of loaded rows and the string
                        // Tag of rows added through the selection dialog.
                        fld_ADUserID.assignInt(System.Convert.ToInt32(row.Tag));
                        fld_FolderID.assignInt(this.Folder.FolderID);
                        fld_RightRights.assign(rightsValues + "\0");
                        codeb_folderright.append();

                        codeb_folderright.unlock();
                    }
                }

                rels_ADFolderRight.free();
                codeb_folderright.close();
            }
            catch(Exception exErr)
            {
                QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dataError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exErr, this.Folder.Component);
                dataError.ShowDialog();
                return false;
            }
            // The method returns true once every change has been written.
            return true;
        }

        /// <summary>
        /// Copies one checkbox change into the selected row and applies dependency rules. Clearing
        /// VIEW also clears CREATE, EDIT and DELETE, but not OWNER. Setting CREATE, EDIT or DELETE
        /// also sets VIEW. Setting OWNER sets all four others. For example, checking OWNER on a row
        /// that shows all No makes every column Yes. Each dependent change goes both to the
        /// checkbox (setPermissionValue) and to the grid cell, so the two stay in step.
        /// </summary>
        private void OnPermissionChange(object sender, QuariTo.PolicyPatrol.UI.PermissonsChangeEventArgs e)
        {
	        try
	        {
	            // Without a selected row the change is not stored anywhere.
	            if(this.gridItems.SelectedRows.Count > 0)
	            {
	                Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
	                switch (e.Permission)
	                {
	                    case "VIEW":
	                        row.Cells["VIEW"].Value = e.Value ? QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
	        		            if(!e.Value)
	        		            {
	                                this.resPermissionControl1.setPermissionValue("CREATE", false, true);
	                                row.Cells["CREATE"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
	                                this.resPermissionControl1.setPermissionValue("EDIT", false, true);
	                                row.Cells["EDIT"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
	                                this.resPermissionControl1.setPermissionValue("DELETE", false, true);
	                                row.Cells["DELETE"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
	        		            }
	                        break;
	                    case "CREATE":
	                        row.Cells["CREATE"].Value = e.Value ? QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
	        		            if(e.Value)
	        		            {
	                                this.resPermissionControl1.setPermissionValue("VIEW", true, true);
	                                row.Cells["VIEW"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
	        		            }
	                        break;
	                    case "EDIT":
	                        row.Cells["EDIT"].Value = e.Value ? QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
	        		            if(e.Value)
	        		            {
	                                this.resPermissionControl1.setPermissionValue("VIEW", true, true);
	                                row.Cells["VIEW"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
	        		            }
	                        break;
	                    case "DELETE":
	                        row.Cells["DELETE"].Value = e.Value ? QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
	        		            if(e.Value)
	        		            {
	                                this.resPermissionControl1.setPermissionValue("VIEW", true, true);
	                                row.Cells["VIEW"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
	        		            }
	                        break;
	                    case "OWNER":
	                        row.Cells["OWNER"].Value = e.Value ? QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
	        		            if(e.Value)
	        		            {
	                                this.resPermissionControl1.setPermissionValue("VIEW", true, true);
	                                row.Cells["VIEW"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
	                                this.resPermissionControl1.setPermissionValue("CREATE", true, true);
	                                row.Cells["CREATE"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
	                                this.resPermissionControl1.setPermissionValue("EDIT", true, true);
	                                row.Cells["EDIT"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
	                                this.resPermissionControl1.setPermissionValue("DELETE", true, true);
	                                row.Cells["DELETE"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
	        		            }
	                        break;
	                }
	            }
	        }
	        catch(Exception exErr)
	        {
	            QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dataError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exErr, this.Folder.Component);
	            dataError.ShowDialog();
	        }
        }

        /// <summary>
        /// Passes the names already in the grid to the selection form, shows it, and adds one row
        /// per chosen user with all five permissions set to Yes. A progress form appears only for
        /// more than 10 selections, and cancelling it stops adding but keeps the rows added so far.
        /// </summary>
        private void btnAddUser_Click(object sender, System.EventArgs e)
        {
            Utils.ProgressFormEx progressForm = null;
	        try
	        {
	            QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectAdminUser frmAdmin = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectAdminUser(true);
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                try
                {
                    System.Collections.ArrayList tempUsers = new System.Collections.ArrayList();
                    progressForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_ADDUSER_READUSER_PROGRESS"), true);
                    foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
                    {
                        // Cancelling while the existing names are collected returns before the
                        // dialog is shown; the finally block still closes the progress form.
                        if (progressForm.Cancel)
                            return;
                        // The cast expects every NAME cell to hold a string; the "everyone" row
                        // holds its localized label.
                        tempUsers.Add(((string)row.Cells["NAME"].Value).ToString());
                    }
                    // Any failure while filling the list resets the cursor and leaves without
                    // showing the selection dialog.
                    frmAdmin.FillSecurityList(this.Folder.Component.Computer.Codebase, tempUsers);
                }
                catch
                {
                    this.Cursor = Cursors.Default;
                    Application.DoEvents();
                    return;
                }
                finally
                {
                    if (progressForm != null)
                    {
                        progressForm.CloseIt();
                        progressForm = null;
                    }
                }
                if(frmAdmin.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    this.gridItems.BeginInit();
                    if(frmAdmin.SelectedUsers.Length > 10)
                        progressForm = new Utils.ProgressFormEx(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_ADDUSER_ADDUSER_PROGRESS"),
                                                                  frmAdmin.SelectedUsers.Length, true);
                    foreach(string selecteditem in frmAdmin.SelectedUsers)
                    {
                        // Each selected entry is expected as name|id|marker with at least three
                        // parts; a marker equal to "%ADMIN%" gives the admin image.
                        string[] splititem = selecteditem.Split('|');
                        Xceed.Grid.DataRow item = this.gridItems.DataRows.AddNew();
                        item.Cells["IMAGE"].Value = splititem[2].Equals("%ADMIN%") ? 1 : 0;
                        item.Cells["NAME"].Value = splititem[0];
                        item.Cells["VIEW"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                        item.Cells["CREATE"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                        item.Cells["EDIT"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                        item.Cells["DELETE"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                        item.Cells["OWNER"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
                        // The id is kept as the split-off string; SavePropertyData converts it
                        // with Convert.ToInt32.
                        item.Tag = splititem[1]; // id
                        item.EndEdit();
                        if(progressForm != null)
                        {
                            progressForm.StepStatus();
                            if(progressForm.Cancel)
                            {
                                this.Cursor = Cursors.Default;
                                progressForm.Close();
                                this.gridItems.EndInit();
                                return;
                            }
                        }
                    }
                    this.gridItems.EndInit();
                    this.gridItems.Width += 1;
                    if(progressForm != null)
                        progressForm.CloseIt();
                }
                this.Cursor = Cursors.Default;
                Application.DoEvents();
            }
	        catch(Exception exErr)
	        {
	            QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dataError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exErr, this.Folder.Component);
	            dataError.ShowDialog();
	        }
        }

        /// <summary>
        /// Queues the selected row's user id and removes the row from the grid; the database keeps
        /// its record until SavePropertyData handles deletedid_list.
        /// </summary>
        private void btnRemoveUser_Click(object sender, System.EventArgs e)
        {
	        try
	        {
	            if(this.gridItems.SelectedRows.Count > 0)
	            {
	                this.deletedid_list.Add(((Xceed.Grid.GridElement)this.gridItems.SelectedRows[0]).Tag);
	                this.gridItems.SelectedRows[0].Remove();
	            }
	        }
	        catch(Exception exErr)
	        {
	            QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dataError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exErr, this.Folder.Component);
	            dataError.ShowDialog();
	        }
        }

        private void listviewUsers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
	        try
	        {
	            if(this.gridItems.SelectedRows.Count > 0)
	            {
                    // A Tag of 0 marks the "everyone" entry, so the remove button is disabled for
                    // it and enabled for every other selected row.
                    this.btnRemoveUser.Enabled = !((Xceed.Grid.GridElement)this.gridItems.SelectedRows[0]).Tag.ToString().Equals("0");
                    Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)this.gridItems.SelectedRows[0];
                    // Admin rows show all five boxes checked, passing false as the third argument
                    // where other rows pass true; their cells already read Yes from
                    // LoadPropertyData or the add dialog.
                    if(row.Cells["IMAGE"].Value.ToString().Equals("1"))
                    {
                        this.resPermissionControl1.setItemsEnable(true);
                        resPermissionControl1.setPermissionValue("VIEW", true, false);
                        resPermissionControl1.setPermissionValue("CREATE", true, false);
                        resPermissionControl1.setPermissionValue("EDIT", true, false);
                        resPermissionControl1.setPermissionValue("DELETE", true, false);
                        resPermissionControl1.setPermissionValue("OWNER", true, false);
                    }
                    else
                    {
                        this.resPermissionControl1.setItemsEnable(true);
                        // Mirrors the row's Yes/No cells into the checkboxes, so the next user
                        // change starts from the row's current state.
                        resPermissionControl1.setPermissionValue("VIEW", row.Cells["VIEW"].Value.ToString().Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        resPermissionControl1.setPermissionValue("CREATE", row.Cells["CREATE"].Value.ToString().Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        resPermissionControl1.setPermissionValue("EDIT", row.Cells["EDIT"].Value.ToString().Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        resPermissionControl1.setPermissionValue("DELETE", row.Cells["DELETE"].Value.ToString().Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                        resPermissionControl1.setPermissionValue("OWNER", row.Cells["OWNER"].Value.ToString().Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
                    }
	            }
	            else
	            {
	                // With no selection, the checkboxes and the remove button are disabled,
	                // because OnPermissionChange and btnRemoveUser_Click would have no row to act
	                // on.
	                this.resPermissionControl1.setItemsEnable(false);
	                this.btnRemoveUser.Enabled = false;
	            }
			}
	        catch(Exception exErr)
	        {
	            QuariTo.PolicyPatrol.Email.Administration.Utils.frmException dataError = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exErr, this.Folder.Component);
	            dataError.ShowDialog();
	        }
        }

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStepSecurity));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelSecOptions = new System.Windows.Forms.Panel();
            this.resPermissionControl1 = new QuariTo.PolicyPatrol.UI.resPermissionControl();
            this.panelSecButtonsSep1 = new System.Windows.Forms.Panel();
            this.panelUsers_Buttons = new System.Windows.Forms.Panel();
            this.btnAddUser = new Xceed.Editors.WinButton();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.btnRemoveUser = new Xceed.Editors.WinButton();
            this.panelUsers_sep1 = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colImage = new Xceed.Grid.Column();
            this.colName = new Xceed.Grid.Column();
            this.colView = new Xceed.Grid.Column();
            this.colCreate = new Xceed.Grid.Column();
            this.colEdit = new Xceed.Grid.Column();
            this.colDelete = new Xceed.Grid.Column();
            this.colOwner = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column5 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column6 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column5 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column6 = new Xceed.Grid.ColumnManagerCell();
            this.imagelistUsers = new System.Windows.Forms.ImageList(this.components);
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor5 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor6 = new Xceed.Grid.Editors.TextEditor();
            this.panelSecOptions.SuspendLayout();
            this.panelUsers_Buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).BeginInit();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(12, 276);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 20);
            this.picCaption.TabIndex = 6;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // panelSecOptions
            // 
            this.panelSecOptions.Controls.Add(this.resPermissionControl1);
            this.panelSecOptions.Controls.Add(this.panelSecButtonsSep1);
            this.panelSecOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSecOptions.Location = new System.Drawing.Point(0, 154);
            this.panelSecOptions.Name = "panelSecOptions";
            this.panelSecOptions.Size = new System.Drawing.Size(464, 150);
            this.panelSecOptions.TabIndex = 24;
            // 
            // resPermissionControl1
            // 
            this.resPermissionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resPermissionControl1.Location = new System.Drawing.Point(0, 8);
            this.resPermissionControl1.Name = "resPermissionControl1";
            this.resPermissionControl1.Size = new System.Drawing.Size(464, 142);
            this.resPermissionControl1.TabIndex = 5;
            // 
            // panelSecButtonsSep1
            // 
            this.panelSecButtonsSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSecButtonsSep1.Location = new System.Drawing.Point(0, 0);
            this.panelSecButtonsSep1.Name = "panelSecButtonsSep1";
            this.panelSecButtonsSep1.Size = new System.Drawing.Size(464, 8);
            this.panelSecButtonsSep1.TabIndex = 0;
            // 
            // panelUsers_Buttons
            // 
            this.panelUsers_Buttons.Controls.Add(this.btnAddUser);
            this.panelUsers_Buttons.Controls.Add(this.winPanel2);
            this.panelUsers_Buttons.Controls.Add(this.btnRemoveUser);
            this.panelUsers_Buttons.Controls.Add(this.panelUsers_sep1);
            this.panelUsers_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelUsers_Buttons.Location = new System.Drawing.Point(0, 128);
            this.panelUsers_Buttons.Name = "panelUsers_Buttons";
            this.panelUsers_Buttons.Size = new System.Drawing.Size(464, 26);
            this.panelUsers_Buttons.TabIndex = 25;
            // 
            // btnAddUser
            // 
            this.btnAddUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAddUser.Location = new System.Drawing.Point(276, 2);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(92, 24);
            this.btnAddUser.TabIndex = 15;
            this.btnAddUser.Text = "add";
            this.btnAddUser.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // winPanel2
            // 
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.winPanel2.Location = new System.Drawing.Point(368, 2);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(4, 24);
            this.winPanel2.TabIndex = 16;
            // 
            // btnRemoveUser
            // 
            this.btnRemoveUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRemoveUser.Enabled = false;
            this.btnRemoveUser.Location = new System.Drawing.Point(372, 2);
            this.btnRemoveUser.Name = "btnRemoveUser";
            this.btnRemoveUser.Size = new System.Drawing.Size(92, 24);
            this.btnRemoveUser.TabIndex = 17;
            this.btnRemoveUser.Text = "remove";
            this.btnRemoveUser.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.btnRemoveUser.Click += new System.EventHandler(this.btnRemoveUser_Click);
            // 
            // panelUsers_sep1
            // 
            this.panelUsers_sep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUsers_sep1.Location = new System.Drawing.Point(0, 0);
            this.panelUsers_sep1.Name = "panelUsers_sep1";
            this.panelUsers_sep1.Size = new System.Drawing.Size(464, 2);
            this.panelUsers_sep1.TabIndex = 11;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colView);
            this.gridItems.Columns.Add(this.colCreate);
            this.gridItems.Columns.Add(this.colEdit);
            this.gridItems.Columns.Add(this.colDelete);
            this.gridItems.Columns.Add(this.colOwner);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedColumnSplitter.Visible = false;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
            this.gridItems.Location = new System.Drawing.Point(0, 0);
            this.gridItems.Name = "gridItems";
            this.gridItems.ReadOnly = true;
            this.gridItems.RowSelectorPane.Visible = false;
            this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridItems.ShowFocusRectangle = false;
            this.gridItems.Size = new System.Drawing.Size(462, 126);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colName});
            this.gridItems.SynchronizeDetailGrids = false;
            this.gridItems.TabIndex = 28;
            this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.gridItems.SelectedRowsChanged += new System.EventHandler(this.listviewUsers_SelectedIndexChanged);
            // 
            // colImage
            // 
            this.colImage.CanBeSorted = false;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize("IMAGE", typeof(int));
            // 
            // colName
            // 
            this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 150;
            this.colName.Initialize("NAME", typeof(string));
            // 
            // colView
            // 
            this.colView.VisibleIndex = 2;
            this.colView.Width = 75;
            this.colView.Initialize("VIEW", typeof(string));
            // 
            // colCreate
            // 
            this.colCreate.VisibleIndex = 3;
            this.colCreate.Width = 75;
            this.colCreate.Initialize("CREATE", typeof(string));
            // 
            // colEdit
            // 
            this.colEdit.VisibleIndex = 4;
            this.colEdit.Width = 75;
            this.colEdit.Initialize("EDIT", typeof(string));
            // 
            // colDelete
            // 
            this.colDelete.VisibleIndex = 5;
            this.colDelete.Width = 75;
            this.colDelete.Initialize("DELETE", typeof(string));
            // 
            // colOwner
            // 
            this.colOwner.VisibleIndex = 6;
            this.colOwner.Width = 75;
            this.colOwner.Initialize("OWNER", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column5);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column6);
            this.celldataRowTemplate1column1.Initialize("IMAGE");
            this.celldataRowTemplate1column11.Initialize("NAME");
            this.celldataRowTemplate1column2.Initialize("VIEW");
            this.celldataRowTemplate1column3.Initialize("CREATE");
            this.celldataRowTemplate1column4.Initialize("EDIT");
            this.celldataRowTemplate1column5.Initialize("DELETE");
            this.celldataRowTemplate1column6.Initialize("OWNER");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column4);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column5);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column6);
            this.columnManagerRow1.Height = 16;
            this.cellcolumnManagerRow1column1.Initialize("IMAGE");
            this.cellcolumnManagerRow1column11.Initialize("NAME");
            this.cellcolumnManagerRow1column2.Initialize("VIEW");
            this.cellcolumnManagerRow1column3.Initialize("CREATE");
            this.cellcolumnManagerRow1column4.Initialize("EDIT");
            this.cellcolumnManagerRow1column5.Initialize("DELETE");
            this.cellcolumnManagerRow1column6.Initialize("OWNER");
            // 
            // imagelistUsers
            // 
            this.imagelistUsers.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistUsers.ImageStream")));
            this.imagelistUsers.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // winPanel1
            // 
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            this.winPanel1.Controls.Add(this.gridItems);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(0, 0);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(464, 128);
            this.winPanel1.TabIndex = 29;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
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
            // ucStepSecurity
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.winPanel1);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelUsers_Buttons);
            this.Controls.Add(this.panelSecOptions);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStepSecurity";
            this.Size = new System.Drawing.Size(464, 304);
            this.panelSecOptions.ResumeLayout(false);
            this.panelUsers_Buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.winPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
