/*
 * Shows and edits, for one monitoring folder, which users may view, create, edit, delete or own
 * it, using a grid of users above a permission checkbox control. LoadPropertyData reads two rights
 * tables for the folder's ID, decodes each rights string, and adds one grid row per user with
 * Yes/No cells, a hidden TYPE (0 for rows read from the admin rights table, 1 for monitoring
 * users) and the user ID in Tag. Selecting rows fills the permission control, and its change event
 * writes back into every selected row. Add appends rows and Remove hides them and sets DEL_REC.
 * ValidateData needs a visible owner, and SavePropertyData then writes or deletes each row's
 * rights on the folder and its child folders. The grid rows are the only working state, and rights
 * are compared as localized Yes/No strings, so every method must use the same resource keys.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStepMonitorSecurity.
	/// </summary>
	public class ucStepMonitorSecurity : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelSecOptions;
		/// <summary>
		/// Checkbox list for the five permissions; its keys VIEW, CREATE, EDIT, DELETE and OWNER
		/// match both the grid cell names and the cases in OnPermissionChange.
		/// </summary>
		private QuariTo.PolicyPatrol.UI.resPermissionControl resPermissionControl1;
		private System.Windows.Forms.Panel panelSecButtonsSep1;
		private System.Windows.Forms.Panel panelUsers_Buttons;
		private System.Windows.Forms.Panel panelUsers_sep1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds one row per user; the cells IMAGE, NAME, the five rights, TYPE and DEL_REC
		/// together with the row Tag are the data that SavePropertyData persists.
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
		/// <summary>
		/// Icons for the IMAGE column; the cell value is used as an index into this list, so the
		/// values 0 to 3 used in this class must have matching images.
		/// </summary>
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
		private Xceed.Grid.Group group1;
		private Xceed.Grid.GroupManagerRow groupManagerRow1;
		/// <summary>
		/// Hidden column telling SavePropertyData which rights table a row belongs to; the grid
		/// groups its rows by it.
		/// </summary>
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		/// <summary>
		/// Hidden flag set by Remove; rows keep their place in DataRows so their rights can be
		/// deleted on save.
		/// </summary>
		private Xceed.Grid.Column colDelRec;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.TextRow textRow1;

		public ucStepMonitorSecurity()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Applies the shared font handling before the localized texts are set.
			ResourceUtils.UpdateFont(this);

			// Makes the integer IMAGE cell render as a picture from imagelistUsers rather than as
			// a number.
			this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistUsers);
			this.colName.Title = ResourceUtils.GetString("ALLFORMS_TABMONITORSECURITY_COLUSERNAME");
			this.colView.Title = ResourceUtils.GetString("ALLFORMS_TABMONITORSECURITY_COLVIEW");
			this.colCreate.Title = ResourceUtils.GetString("ALLFORMS_TABMONITORSECURITY_COLCREATE");
			this.colEdit.Title = ResourceUtils.GetString("ALLFORMS_TABMONITORSECURITY_COLEDIT");
			this.colDelete.Title = ResourceUtils.GetString("ALLFORMS_TABMONITORSECURITY_COLDELETE");
			this.colOwner.Title = ResourceUtils.GetString("ALLFORMS_TABMONITORSECURITY_COLOWNER");
			this.btnAddUser.Text = ResourceUtils.GetString("BTN_ADD");
			this.btnRemoveUser.Text = ResourceUtils.GetString("BTN_REMOVE");
			// The first argument of each line is the key later passed to setPermissionValue and
			// received as e.Permission, so it must stay identical to the grid cell names.
			this.resPermissionControl1.addLine("VIEW", ResourceUtils.GetString("ALLFORMS_TABMONITORSECURITY_CHKVIEW"), true); 
			this.resPermissionControl1.addLine("CREATE", ResourceUtils.GetString("ALLFORMS_TABMONITORSECURITY_CHKCREATE"), true); 
			this.resPermissionControl1.addLine("EDIT", ResourceUtils.GetString("ALLFORMS_TABMONITORSECURITY_CHKEDIT"), true); 
			this.resPermissionControl1.addLine("DELETE", ResourceUtils.GetString("ALLFORMS_TABMONITORSECURITY_CHKDELETE"), true);
			this.resPermissionControl1.addLine("OWNER", ResourceUtils.GetString("ALLFORMS_TABMONITORSECURITY_CHKOWNER"), true);

			// Edits in the permission control reach the grid only through this handler.
			this.resPermissionControl1.PermissonChanged += new QuariTo.PolicyPatrol.UI.PermissonsChangeHandler(this.OnPermissionChange);
			// The control stays disabled until a row is selected; the selection handler enables
			// it.
			this.resPermissionControl1.setItemsEnable(false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; the grid and other controls go with
			// the base disposal.
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

		#region WizardPage methods
		/// <summary>
		/// Supplies the wizard frame with its title, images and navigation state; this page is step
		/// 1 of 1 and both Back and Next stay enabled.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			Title = ResourceUtils.GetString("ALLFORMS_TABSECURITY");
			TitleDesc = ResourceUtils.GetString("ALLFORMS_TABSECURITY");
			InformationText = "";

			// The hidden caption picture only serves as the image source for both the wizard and
			// the properties view.
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			StepIndex = 1;
			StepCount = 1;

			EnableBack = true;
			EnableNext = true;
 
		}

		/// <summary>
		/// Succeeds only when at least one visible row has OWNER set to the localized Yes; an empty
		/// grid or a grid of removed rows fails.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			bool owner = false;
			foreach (Xceed.Grid.DataRow drow in this.gridItems.DataRows)
			{
				// Removed rows are hidden rather than deleted, so the Visible check keeps them
				// from counting as owners.
				if ((drow.Visible) && drow.Cells["OWNER"].Value.ToString().Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")))
				{
					owner = true;
					break;
				}
			}
			if (!owner)
			{
				// With ShowMessages false the check runs silently but still returns false.
				if (ShowMessages)
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("FRM_FOLDERPROPERTIES_NOFOLDEROWNER"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Fills the grid from the database for Folder.FolderID, first from the admin rights table
		/// and then from the monitor rights table, so admin rows are added first.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				//read user settings
				CodeBase.Data4 dataFolderRights = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
				// The error code is checked right after opening the table; on failure the error
				// dialog is shown and loading stops with false.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError errorForm  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					errorForm.ShowDialog();
					errorForm.Dispose();
					
					return false;
				}
				CodeBase.Field4 fieldFolderRightsUserID = new CodeBase.Field4(dataFolderRights, "AD_USR_ID");
				CodeBase.Field4 fieldFolderRightsRights  = new CodeBase.Field4(dataFolderRights, "RIGHTS");
				// Selecting the folder tag makes the following seek and seekNext look up records
				// by folder ID.
				dataFolderRights.select("FOLDER_TAG");

				CodeBase.Data4 dataFolderUser = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_ADMIN_USERS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError errorForm  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					errorForm.ShowDialog();
					errorForm.Dispose();
					
					return false;
				}
				CodeBase.Field4 fieldFolderUserDescriptor = new CodeBase.Field4(dataFolderUser, "DESCRIPTOR");
				dataFolderUser.select("PK_TAG");
			
				// seek returns 0 when a record with this folder ID exists; the do/while then
				// visits each record with the same key until seekNext stops returning 0.
				if (dataFolderRights.seek(this.Folder.FolderID) == 0) //search for user rights
				{
					do
					{
						// Inside a do/while, continue jumps to the loop condition, so seekNext
						// still advances past the deleted record.
						if (dataFolderRights.deleted() != 0)
							continue;
						Xceed.Grid.DataRow gridRow = null;
						bool isEveryone = false;
						// Only the record with user ID 0 creates a row, shown under the localized
						// Everyone name; for other IDs gridRow stays null and the record adds
						// nothing.
						if (fieldFolderRightsUserID.getInt()==0)
						{
							gridRow = this.gridItems.DataRows.AddNew();
							gridRow.Cells["NAME"].Value = ResourceUtils.GetString("ALLFORMS_TABMONITORSECURITY_LBLEVERYONE");
						}

						if (gridRow != null)
						{
							//decrypt string
							string userRights = QuariTo.PolicyPatrol.Email.Administration.Utils.Security.DecryptString(fieldFolderRightsRights.str());
							// Padding keeps Substring(14, 1) in range: a 12-character string
							// "abcdefghij10" becomes "abcdefghij10________", giving VIEW Yes,
							// CREATE No, and No for EDIT, DELETE and OWNER because '_' is not "1".
							if (userRights.Length < 20) //not all flags initialized?
							{
								userRights = userRights.PadRight(20, '_');
							}
							gridRow.Cells["IMAGE"].Value = ((isEveryone) ? 1 : 0);
							// Characters 10 to 14 of the decoded string hold the VIEW, CREATE,
							// EDIT, DELETE and OWNER flags in that order; only "1" counts as
							// granted.
							gridRow.Cells["VIEW"].Value = ((userRights.Substring(10, 1).Equals("1") || isEveryone) ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
							gridRow.Cells["CREATE"].Value = ((userRights.Substring(11, 1).Equals("1") || isEveryone) ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
							gridRow.Cells["EDIT"].Value = ((userRights.Substring(12, 1).Equals("1") || isEveryone) ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
							gridRow.Cells["DELETE"].Value = ((userRights.Substring(13, 1).Equals("1") || isEveryone) ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
							gridRow.Cells["OWNER"].Value = ((userRights.Substring(14, 1).Equals("1") || isEveryone) ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
							// TYPE 0 places the row in the admin group and is passed back as the
							// table selector on save.
							gridRow.Cells["TYPE"].Value = 0;
							gridRow.Cells["DEL_REC"].Value = false;
							// The user ID travels in Tag; a Tag of 0 is what makes the selection
							// handler disable Remove.
							gridRow.Tag = fieldFolderRightsUserID.getInt();

							// Commits the new row so it appears in DataRows and can be found by
							// later loops.
							gridRow.EndEdit();
						}
					}  while (dataFolderRights.seekNext(this.Folder.FolderID) == 0);
				}
				dataFolderRights.close();
				dataFolderUser.close();


				//read monitor rights
				CodeBase.Data4 dataMonitorRights = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_MONITOR_RIGHTS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError errorForm  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					errorForm.ShowDialog();
					errorForm.Dispose();
					
					return false;
				}
				CodeBase.Field4 fieldMonitorRightsUserID = new CodeBase.Field4(dataMonitorRights, "USER_ID");
				CodeBase.Field4 fieldMonitorRightsRights  = new CodeBase.Field4(dataMonitorRights, "RIGHTS");
				// The monitor rights table uses its folder tag for the same seek and seekNext
				// pattern as above.
				dataMonitorRights.select("TAG_FOLDER");

				CodeBase.Data4 dataMonitorUsers = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_USERS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError errorForm  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					errorForm.ShowDialog();
					errorForm.Dispose();
					
					return false;
				}
				CodeBase.Field4 fieldMonitorUserType = new CodeBase.Field4(dataMonitorUsers, "TYPE");
				CodeBase.Field4 fieldMonitorUserName = new CodeBase.Field4(dataMonitorUsers, "NAME");
				// Selecting the primary key tag lets seek below find a user by the ID stored in
				// the rights record.
				dataMonitorUsers.select("TAG_PK");
			
				if (dataMonitorRights.seek(this.Folder.FolderID) == 0) //search for user rights
				{
					do
					{
						// The user seek also positions the users table, so the name and type
						// fields read below belong to this user; rights with a missing or deleted
						// user add no row.
						if ((dataMonitorRights.deleted() != 0) || (dataMonitorUsers.seek(fieldMonitorRightsUserID.getInt()) != 0) || (dataMonitorUsers.deleted() != 0))
							continue;
						//decrypt string
						string userRights = QuariTo.PolicyPatrol.Email.Administration.Utils.Security.DecryptString(fieldMonitorRightsRights.str());
						if (userRights.Length < 20) //not all flags initialized?
						{
							userRights = userRights.PadRight(20, '_');
						}

						Xceed.Grid.DataRow gridRow = null;
						gridRow = this.gridItems.DataRows.AddNew();
						gridRow.Cells["NAME"].Value = fieldMonitorUserName.str();
						// User type 0 shows image 2 and any other type image 3; SavePropertyData
						// turns image 2 back into 0 and anything else into 1.
						gridRow.Cells["IMAGE"].Value = ((fieldMonitorUserType.getInt()==0) ? 2 : 3);
						gridRow.Cells["VIEW"].Value = (userRights.Substring(10, 1).Equals("1") ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
						gridRow.Cells["CREATE"].Value = (userRights.Substring(11, 1).Equals("1") ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
						gridRow.Cells["EDIT"].Value = (userRights.Substring(12, 1).Equals("1") ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
						gridRow.Cells["DELETE"].Value = (userRights.Substring(13, 1).Equals("1") ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
						gridRow.Cells["OWNER"].Value = (userRights.Substring(14, 1).Equals("1") ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO"));
						// TYPE 1 marks a monitoring user row for the save step and for grouping.
						gridRow.Cells["TYPE"].Value = 1;
						gridRow.Cells["DEL_REC"].Value = false;
						gridRow.Tag = fieldMonitorRightsUserID.getInt();

						gridRow.EndEdit();
					} while (dataMonitorRights.seekNext(this.Folder.FolderID) == 0);
				}
				dataMonitorRights.close();
				dataMonitorUsers.close();
			}
			catch (Exception e)
			{
				// Any exception is shown in the exception dialog, and the method still returns
				// true after it.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException errorForm  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e, Folder.Component);				
				errorForm.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Applies every grid row to the folder and to the folders returned by
		/// GetChildFolders(true).
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				// The folder itself is appended to its child folders, so with 3 rows and 2 child
				// folders the loop below makes 3 × 3 = 9 calls.
				ArrayList newFolders = this.Folder.GetChildFolders(true);
				newFolders.Add(this.Folder);
				// Rows marked DEL_REC have their rights deleted for their TYPE and Tag; all others
				// are written with the five Yes/No cells turned into booleans and image 2 mapped
				// to 0, any other image to 1.
				foreach (Xceed.Grid.DataRow rowItem in this.gridItems.DataRows)
					foreach (QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder currFolder in newFolders)
						if ((bool) rowItem.Cells["DEL_REC"].Value)
							currFolder.DeleteMonitoringFolderRights(System.Convert.ToInt32(rowItem.Cells["TYPE"].Value), System.Convert.ToInt32(rowItem.Tag));
						else
							currFolder.SetMonitoringFolderRights(System.Convert.ToInt32(rowItem.Cells["TYPE"].Value), (System.Convert.ToInt32(rowItem.Cells["IMAGE"].Value) == 2) ? 0 : 1,
								System.Convert.ToInt32(rowItem.Tag), rowItem.Cells["VIEW"].Value.ToString().Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), rowItem.Cells["CREATE"].Value.ToString().Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")),
								rowItem.Cells["EDIT"].Value.ToString().Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), rowItem.Cells["DELETE"].Value.ToString().Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), rowItem.Cells["OWNER"].Value.ToString().Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")));
			}
			catch (Exception e)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException errorForm  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e, Folder.Component);				
				errorForm.ShowDialog();
				// On an exception the folders handled before it keep their new rights while the
				// method returns false.
				return false;
			}
			return true;
		}

		#endregion WizardPage methods
        
		#region OnEvent(e)

		/// <summary>
		/// Applies a single permission change to each selected row and keeps the rights consistent
		/// with each other.
		/// </summary>
		private void OnPermissionChange(object sender, QuariTo.PolicyPatrol.UI.PermissonsChangeEventArgs e)
		{
			try
			{
				// With nothing selected a change in the control is not stored anywhere.
				if (this.gridItems.SelectedRows.Count > 0)
				{
					foreach (Xceed.Grid.DataRow  lvItem in this.gridItems.SelectedRows)
					{
						// e.Permission carries the key given to addLine; any other key falls
						// through the switch and changes nothing.
						switch (e.Permission) //set subitems (only for this user session)
						{
							case "VIEW":
								lvItem.Cells["VIEW"].Value = (e.Value) ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
								// Taking away VIEW also clears CREATE, EDIT and DELETE in both the
								// control and the row, since those rights depend on viewing; OWNER
								// is left as it is.
								if (!e.Value)
								{
									this.resPermissionControl1.setPermissionValue("CREATE", false, true);
									lvItem.Cells["CREATE"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
									this.resPermissionControl1.setPermissionValue("EDIT", false, true);
									lvItem.Cells["EDIT"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
									this.resPermissionControl1.setPermissionValue("DELETE", false, true);
									lvItem.Cells["DELETE"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
								}
								break;
							case "CREATE":
								lvItem.Cells["CREATE"].Value = (e.Value) ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
								// Granting CREATE, and likewise EDIT or DELETE below, also grants
								// VIEW.
								if (e.Value)
								{
									this.resPermissionControl1.setPermissionValue("VIEW", true, true);
									lvItem.Cells["VIEW"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
								}
								break;
							case "EDIT":
								lvItem.Cells["EDIT"].Value = (e.Value) ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
								if (e.Value)
								{
									this.resPermissionControl1.setPermissionValue("VIEW", true, true);
									lvItem.Cells["VIEW"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
								}
								break;
							case "DELETE":
								lvItem.Cells["DELETE"].Value = (e.Value) ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
								if (e.Value)
								{
									this.resPermissionControl1.setPermissionValue("VIEW", true, true);
									lvItem.Cells["VIEW"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
								}
								break;
							case "OWNER":
								lvItem.Cells["OWNER"].Value = (e.Value) ? ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES") : ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_NO");
								// Granting OWNER grants all four other rights; clearing OWNER
								// leaves them unchanged.
								if (e.Value)
								{
									this.resPermissionControl1.setPermissionValue("VIEW", true, true);
									lvItem.Cells["VIEW"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
									this.resPermissionControl1.setPermissionValue("CREATE", true, true);
									lvItem.Cells["CREATE"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
									this.resPermissionControl1.setPermissionValue("EDIT", true, true);
									lvItem.Cells["EDIT"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
									this.resPermissionControl1.setPermissionValue("DELETE", true, true);
									lvItem.Cells["DELETE"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
								}
								break;
						}
					}
				}
			}
			catch (Exception exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException errorForm  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exp, Folder.Component);				
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the user picker and appends one row per chosen admin user and monitoring user,
		/// each with all five rights granted.
		/// </summary>
		private void btnAddUser_Click(object sender, System.EventArgs e)
		{
			// Kept outside the inner try so the finally block can close the progress form whatever
			// happens while the list is filled.
			ProgressFormEx wait = null;
			try
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectAdminUserEx selectForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectAdminUserEx(true);
				// DoEvents lets the wait cursor appear before the picker's list is filled.
				this.Cursor = Cursors.WaitCursor;
				Application.DoEvents();
				try
				{
					wait = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("FRM_ADDUSER_READUSER_PROGRESS"), true);
					ArrayList addedUsers = new ArrayList();
					// Collects the names of rows not marked DEL_REC and hands them with the
					// database to FillSecurityList.
					foreach (Xceed.Grid.DataRow lvItem in this.gridItems.DataRows)
					{
						if (!((bool)lvItem.Cells["DEL_REC"].Value))
							addedUsers.Add(lvItem.Cells["NAME"].Value.ToString());
					}
					// Any exception raised while the list is filled is swallowed by the empty
					// catch, and the picker is still shown.
					selectForm.FillSecurityList(this.Folder.Component.Computer.Codebase, addedUsers);
				}
				catch
				{
				}
				finally
				{
					// Closes the progress form in every case before the picker dialog opens.
					if (wait != null)
					{
						wait.CloseIt();
						wait = null;
					}
				}
				this.Cursor = Cursors.Default;
				Application.DoEvents();
				
				// Rows are added only when the picker closes with OK; Cancel leaves the grid
				// untouched.
				if (selectForm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					// BeginInit and EndInit bracket the row additions so the grid handles them as
					// one batch.
					this.gridItems.BeginInit();
					//new PP4 Users
					foreach (QuariTo.PolicyPatrol.Email.Administration.Utils.PP_SelectedItem selectedItem in selectForm.SelectedAdminUsers)
					{
						Xceed.Grid.DataRow lvItem1 = this.gridItems.DataRows.AddNew(); 
						// The admin entry's Description is parsed as the icon index; a non-numeric
						// text throws FormatException, which the outer catch reports.
						lvItem1.Cells["IMAGE"].Value = Convert.ToInt32(selectedItem.Description);
						lvItem1.Cells["NAME"].Value = selectedItem.Name;
						// New rows start with every right granted, so adding any user also gives
						// the grid an owner for ValidateData.
						lvItem1.Cells["VIEW"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
						lvItem1.Cells["CREATE"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
						lvItem1.Cells["EDIT"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
						lvItem1.Cells["DELETE"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
						lvItem1.Cells["OWNER"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
						// TYPE 0 saves these rows through the admin rights path, as for the rows
						// loaded from the admin table.
						lvItem1.Cells["TYPE"].Value = 0;
						lvItem1.Cells["DEL_REC"].Value = false;
						lvItem1.Tag = selectedItem.ID;

						lvItem1.EndEdit();
					}
					//Monitoring Users
					foreach (QuariTo.PolicyPatrol.Email.Administration.Utils.PP_SelectedUserItem selectedItem in selectForm.SelectedPPUsers)
					{
						Xceed.Grid.DataRow lvItem1 = this.gridItems.DataRows.AddNew(); 
						// Uses the same mapping as loading: plain users get image 2, and all
						// other users get image 3.
						lvItem1.Cells["IMAGE"].Value = ((selectedItem.Type == Utils.PP_UserTypeEnum.User) ? 2 : 3);
						lvItem1.Cells["NAME"].Value = selectedItem.Name;
						lvItem1.Cells["VIEW"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
						lvItem1.Cells["CREATE"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
						lvItem1.Cells["EDIT"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
						lvItem1.Cells["DELETE"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
						lvItem1.Cells["OWNER"].Value = ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES");
						// TYPE 1 saves these rows as monitoring users.
						lvItem1.Cells["TYPE"].Value = 1;
						lvItem1.Cells["DEL_REC"].Value = false;
						lvItem1.Tag = selectedItem.ID;
						lvItem1.EndEdit();
					}
					this.gridItems.EndInit();
					this.gridItems.Width = this.gridItems.Width + 1; //workaround to fix vscrollbar display issue
				}
				this.Cursor = Cursors.Default;
				Application.DoEvents();
			}
			catch (Exception exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException errorForm  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exp, Folder.Component);				
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Marks the selected rows for removal without deleting them; the rights are deleted only
		/// when SavePropertyData runs.
		/// </summary>
		private void btnRemoveUser_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.gridItems.SelectedRows.Count > 0)
				{
					foreach (Xceed.Grid.DataRow lvItem in this.gridItems.SelectedRows)
					{
						// The row is hidden but stays in DataRows, so ValidateData skips it and
						// the Add handler leaves its name out of the list it passes on.
						lvItem.Cells["DEL_REC"].Value = true;
						lvItem.Visible = false;
					}
				}
			}
			catch (Exception exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException errorForm  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exp, Folder.Component);				
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Handles the grid's SelectedRowsChanged: enables Remove and the permission control and
		/// shows the rights of the selection.
		/// </summary>
		private void listviewUsers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0)
				{
					bool deletable = true;
					foreach (Xceed.Grid.DataRow lvItem in this.gridItems.SelectedRows)
					{
						// A selected row whose Tag is 0 disables Remove for the whole selection,
						// even when other removable rows are selected with it.
						if (lvItem.Tag.ToString().Equals("0")) //all users can not be deleted
							deletable = false;
						// An IMAGE value of 1 shows all five rights as granted, with false as the
						// third argument instead of the true used for other rows.
						if (lvItem.Cells["IMAGE"].Value.ToString().Equals("1")) //everyone has all rights and cannot be changed
						{
							this.resPermissionControl1.setItemsEnable(true);
							this.resPermissionControl1.setPermissionValue("VIEW", true, false);
							this.resPermissionControl1.setPermissionValue("CREATE", true, false);
							this.resPermissionControl1.setPermissionValue("EDIT", true, false);
							this.resPermissionControl1.setPermissionValue("DELETE", true, false);
							this.resPermissionControl1.setPermissionValue("OWNER", true, false);
						}
						else
						{
							// With several rows selected each iteration overwrites the control, so
							// it ends up showing the last selected row's rights.
							this.resPermissionControl1.setItemsEnable(true);
							this.resPermissionControl1.setPermissionValue("VIEW", lvItem.Cells["VIEW"].Value.ToString().Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
							this.resPermissionControl1.setPermissionValue("CREATE", lvItem.Cells["CREATE"].Value.ToString().Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
							this.resPermissionControl1.setPermissionValue("EDIT", lvItem.Cells["EDIT"].Value.ToString().Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
							this.resPermissionControl1.setPermissionValue("DELETE", lvItem.Cells["DELETE"].Value.ToString().Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
							this.resPermissionControl1.setPermissionValue("OWNER", lvItem.Cells["OWNER"].Value.ToString().Equals(ResourceUtils.GetString("ALLFORMS_STANDARDTEXTS_YES")), true);
						}
					}
					// Set after the loop so a single Tag 0 row among many still blocks removal.
					this.btnRemoveUser.Enabled = deletable;
				}
				else
				{
					// Clearing the selection disables both the permission control and Remove,
					// matching the state set in the constructor.
					this.resPermissionControl1.setItemsEnable(false);
					this.btnRemoveUser.Enabled = false;
				}
			}
			catch (Exception exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException errorForm  = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exp, Folder.Component);				
				errorForm.ShowDialog();
			}
		}
		#endregion OnEvent(e)

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QuariTo.PolicyPatrol.Email.Administration.Components.ucStepMonitorSecurity));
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
			this.colType = new Xceed.Grid.Column();
			this.colDelRec = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column5 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column6 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column5 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column6 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.group1 = new Xceed.Grid.Group();
			this.textRow1 = new Xceed.Grid.TextRow();
			this.groupManagerRow1 = new Xceed.Grid.GroupManagerRow();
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
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colDelRec);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.GroupTemplates.Add(this.group1);
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size(462, 126);
			this.gridItems.SynchronizeDetailGrids = false;
			this.gridItems.TabIndex = 28;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.listviewUsers_SelectedIndexChanged);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colName
			// 
			this.colName.SortDirection = Xceed.Grid.SortDirection.None;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 150;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colView
			// 
			this.colView.SortDirection = Xceed.Grid.SortDirection.None;
			this.colView.VisibleIndex = 2;
			this.colView.Width = 75;
			this.colView.Initialize("VIEW", typeof(string));
			// 
			// colCreate
			// 
			this.colCreate.SortDirection = Xceed.Grid.SortDirection.None;
			this.colCreate.VisibleIndex = 3;
			this.colCreate.Width = 75;
			this.colCreate.Initialize("CREATE", typeof(string));
			// 
			// colEdit
			// 
			this.colEdit.SortDirection = Xceed.Grid.SortDirection.None;
			this.colEdit.VisibleIndex = 4;
			this.colEdit.Width = 75;
			this.colEdit.Initialize("EDIT", typeof(string));
			// 
			// colDelete
			// 
			this.colDelete.SortDirection = Xceed.Grid.SortDirection.None;
			this.colDelete.VisibleIndex = 5;
			this.colDelete.Width = 75;
			this.colDelete.Initialize("DELETE", typeof(string));
			// 
			// colOwner
			// 
			this.colOwner.SortDirection = Xceed.Grid.SortDirection.None;
			this.colOwner.VisibleIndex = 6;
			this.colOwner.Width = 75;
			this.colOwner.Initialize("OWNER", typeof(string));
			// 
			// colType
			// 
			this.colType.SortDirection = Xceed.Grid.SortDirection.None;
			this.colType.Visible = false;
			this.colType.VisibleIndex = 7;
			this.colType.Initialize("TYPE", typeof(int));
			// 
			// colDelRec
			// 
			this.colDelRec.Visible = false;
			this.colDelRec.VisibleIndex = 8;
			this.colDelRec.Initialize("DEL_REC", typeof(bool));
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
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.Initialize("NAME");
			this.celldataRowTemplate1column2.Initialize("VIEW");
			this.celldataRowTemplate1column3.Initialize("CREATE");
			this.celldataRowTemplate1column4.Initialize("EDIT");
			this.celldataRowTemplate1column5.Initialize("DELETE");
			this.celldataRowTemplate1column6.Initialize("OWNER");
			this.celldataRowTemplate1column12.Initialize("TYPE");
			this.celldataRowTemplate1column13.Initialize("DEL_REC");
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
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			this.cellcolumnManagerRow1column2.Initialize("VIEW");
			this.cellcolumnManagerRow1column3.Initialize("CREATE");
			this.cellcolumnManagerRow1column4.Initialize("EDIT");
			this.cellcolumnManagerRow1column5.Initialize("DELETE");
			this.cellcolumnManagerRow1column6.Initialize("OWNER");
			this.cellcolumnManagerRow1column12.Initialize("TYPE");
			this.cellcolumnManagerRow1column13.Initialize("DEL_REC");
			// 
			// group1
			// 
			this.group1.FooterRows.Add(this.textRow1);
			this.group1.GroupBy = "TYPE";
			this.group1.HeaderRows.Add(this.groupManagerRow1);
			this.group1.SideMargin.Visible = false;
			this.textRow1.BackColor = System.Drawing.SystemColors.Control;
			this.textRow1.Height = 2;
			this.groupManagerRow1.Visible = false;
			// 
			// imagelistUsers
			// 
			this.imagelistUsers.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistUsers.ImageStream")));
			this.imagelistUsers.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(464, 128);
			this.winPanel1.TabIndex = 29;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			// ucStepMonitorSecurity
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelUsers_Buttons);
			this.Controls.Add(this.panelSecOptions);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStepMonitorSecurity";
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
