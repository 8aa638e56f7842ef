/*
 * Shows and edits the list of administrator users stored in the PP4_ADMIN_USERS table of the
 * computer's CodeBase database. FillUserList reads and decrypts each record into a grid row, and
 * each row's Tag holds the PP_AdminUser that the later handlers read and change. Adding and
 * removing users only changes the grid, and removed IDs are collected in deletedid_list. Nothing
 * is written to the table until btnOK_Click deletes the collected IDs, packs the table, then
 * updates or appends one encrypted descriptor per remaining row.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Utils;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Viewers;
using Xceed.Grid.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class frmSecurity : System.Windows.Forms.Form
	{
		#region Variables
		private System.Windows.Forms.Panel panelTop;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imagelistUsers;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelClient;
		
		/// <summary>
		/// Source of the Codebase handle used for every table read and write and for e-mail
		/// lookups; it is also passed to frmException when an error is reported.
		/// </summary>
		PP_Computer Computer = null;
		/// <summary>
		/// UserIDs of rows removed from the grid, applied only when OK is pressed. Users added in
		/// this session carry UserID -1, so removing one of them adds -1 here.
		/// </summary>
		ArrayList deletedid_list = new ArrayList();
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colAdmin;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
		private MenuItem menuAddManual;
		private ContextMenu menuItems;
		private WinPanel winPanel1;
		private WinButton btnAdd;
		private Panel panelButtonsSep1;
		private WinButton btnRemove;
		private WinPanel winPanel2;
		private WinPanel panelButtons;
		private WinButton btnOK;
		private Panel panel1;
		private WinButton btnCancel;
		private WinButton btnHelp;
		private WinPanel panelButtonsTop1;
		private Panel panelButtonsTop2;
		private WinPanel winPanel3;
		private WinPanel winPanel4;
		private NumericViewer numericViewer2;
		private NumericEditor numericEditor2;
		private TextEditor textEditor2;
		private CheckBoxViewer checkBoxViewer2;
		private CheckBoxEditor checkBoxEditor2;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		#endregion Variables

		#region Constructor & Dispose
		/// <summary>
		/// Computer is assigned before FillUserList runs because loading needs Computer.Codebase.
		/// Any exception is shown in frmException instead of propagating, so the form can still
		/// open with a partly filled grid.
		/// </summary>
		public frmSecurity(PP_Computer Computer)
		{
			try
			{				
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				this.Computer = Computer;
				this.Text = ResourceUtils.GetString("FRM_SECURITY_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("FRM_SECURITY_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("FRM_SECURITY_TITLEDESC");
				// The IMAGE cell is set to 1 for administrators and 0 otherwise, and it is
				// displayed through this viewer over imagelistUsers.
				colImage.CellViewer = new ImageViewer(imagelistUsers);
				colName.Title = ResourceUtils.GetString("FRM_SECURITY_COLNAME");
				colAdmin.Title = ResourceUtils.GetString("FRM_SECURITY_COLISADMIN");
				
				btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
				btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");
				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
				menuAddManual.Text = ResourceUtils.GetString("FRM_SECURITY_MENU_ADD_MANUAL");

				FillUserList();
			}
			catch (Exception exc)
			{
				frmException fe = new frmException(exc, this.Computer);
				fe.ShowDialog();
			}
		}
		/// <summary>
		/// The control size is saved before the components are disposed, so the stored layout
		/// matches the form's last size.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception exc)
			{
				frmException fe = new frmException(exc, Computer);
				fe.ShowDialog();
			}
		}
		#endregion Constructor & Dispose

		#region Database functions
		/// <summary>
		/// Walks every record, skipping any with AD_USR_ID of 0 or less. The decrypted descriptor
		/// uses the layout written by btnOK_Click: the first 100 characters, trimmed, are the user
		/// name, and "%ADMIN%" anywhere in it marks an administrator.
		/// </summary>
		private void FillUserList()
		{
			try 
			{
				this.Cursor = Cursors.WaitCursor;
				Application.DoEvents();
				// Row additions are batched between BeginInit and EndInit on the grid.
				gridItems.BeginInit();
				CodeBase.Data4 dt_user = new CodeBase.Data4(Computer.Codebase, "PP4_ADMIN_USERS");
				CodeBase.Field4 userid = new CodeBase.Field4(dt_user, "AD_USR_ID");
				CodeBase.Field4 user_descriptor = new CodeBase.Field4(dt_user, "DESCRIPTOR");
				dt_user.top();
				while (dt_user.eof() == 0)
				{
					// Each record has its own try, so a bad record only shows a message. The
					// skip(1) call sits outside this try, so the loop always advances past a
					// failing record.
					try 
					{
						int user_userid = userid.getInt();
						if (user_userid > 0) 
						{
							string user_descriptor_str = user_descriptor.str();
							user_descriptor_str = Security.DecryptString(user_descriptor_str);
							// If a decrypted descriptor is shorter than 100 characters, Substring
							// throws, and the inner catch reports it for that record only.
							PP_AdminUser user = new PP_AdminUser(user_descriptor_str.Substring(0, 100).Trim(), user_descriptor_str.IndexOf("%ADMIN%") != -1, user_userid, DataUtils.GetEmailAddressFromDomainName(Computer.Codebase, user_descriptor_str.Substring(0, 100).Trim()));

							Xceed.Grid.DataRow datarow = gridItems.DataRows.AddNew();

							datarow.Cells["IMAGE"].Value = (object)(user.IsAdmin ? 1 : 0);
							datarow.Cells["NAME"].Value = (object)user.Username;
							datarow.Cells["ADMIN"].Value = (object)user.IsAdmin;
							// The PP_AdminUser kept in Tag carries the UserID and admin flag that
							// btnOK_Click later saves.
							datarow.Tag = (object)user;
							datarow.EndEdit();
						}
					}
					catch (Exception exc)
					{
						string[] args = new string[] { exc.Message };
						MessageBox.Show(this, ResourceUtils.GetString("FRM_SECURITY_ERR_FILLUSERLIST", args), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					dt_user.skip(1);
				}
				dt_user.close();
				gridItems.Scroll (Xceed.Grid.ScrollDirection.First);
				gridItems.EndInit();
				this.Cursor = Cursors.Default;
				Application.DoEvents();
			}
			catch (Exception exc)
			{
				frmException fe = new frmException(exc, Computer);
				fe.ShowDialog();
			}
		}
		#endregion Database functions

		#region GUI Events
		/// <summary>
		/// Remove is enabled only while at least one row is selected.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			try 
			{
				btnRemove.Enabled = gridItems.SelectedRows.Count > 0;
			}
			catch (Exception exc)
			{
				frmException fe = new frmException(exc, Computer);
				fe.ShowDialog();
			}
		}
		/// <summary>
		/// The grid itself is read-only, but colAdmin is not, so this checkbox cell is the only
		/// user edit. The new value is copied into the row's PP_AdminUser, which is the value
		/// btnOK_Click saves.
		/// </summary>
		private void celldataRowTemplate1column12_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try 
			{
				if (sender is Xceed.Grid.DataCell) 
				{
					Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell)sender;
					PP_AdminUser user = (PP_AdminUser)cell.ParentRow.Tag;
					user.IsAdmin = (bool)e.NewValue;
					cell.ParentRow.Tag = user;
				}
			}
			catch (Exception exc)
			{
				frmException fe = new frmException(exc, Computer);
				fe.ShowDialog();
			}
		}
		/// <summary>
		/// The names already in the grid are passed to the selector along with the progress form.
		/// Directory browsing through FillListAD is used when HasAD is true and the system
		/// parameter SYS_ADMIN_USER_BROWSE_WMI is 0 (its default here). Otherwise FillList is used.
		/// </summary>
		private void btnAddUser_Click(object sender, EventArgs e)
		{
			try 
			{
				ProgressFormEx pf = null;
				frmSelectAdminUser fas = new frmSelectAdminUser(true);


				this.Cursor = Cursors.WaitCursor;
				Application.DoEvents();
				try 
				{
					pf = new ProgressFormEx(this, ResourceUtils.GetString("FRM_ADDUSER_READUSER_PROGRESS"), true);
					ArrayList ar_existing = new ArrayList();
					foreach (Xceed.Grid.DataRow datarow in gridItems.DataRows) 
					{
						// Cancelling here returns at once, and the finally block still closes the
						// progress form.
						if (pf.Cancel) {this.Cursor = Cursors.Default; return;}
						ar_existing.Add(datarow.Cells["NAME"].Value.ToString());
					}
					if (fas.HasAD() && DataUtils.GetSystemParameterInt(Computer.Codebase, "SYS_ADMIN_USER_BROWSE_WMI", 0) == 0) 
					{
						fas.FillListAD(ar_existing, pf);
					}
					else 
					{
						fas.FillList(ar_existing, pf);
					}
				}
				catch 
				{
					this.Cursor = Cursors.Default;
					Application.DoEvents();
					return;
				}
				finally 
				{
					if (pf != null) 
					{
						pf.CloseIt();
						pf = null;
					}
				}
				if (fas.ShowDialog(this) == DialogResult.OK) 
				{
					// A progress form is shown only for more than 10 selected users. Cancelling
					// stops adding the rest, but rows already added stay.
					if (fas.SelectedUsers.Length > 10) 
					{
						pf = new ProgressFormEx(this, ResourceUtils.GetString("FRM_ADDUSER_ADDUSER_PROGRESS"), fas.SelectedUsers.Length, true);
					}
					foreach (string username in fas.SelectedUsers) 
					{
						// New users start as non-admin with UserID -1. No record has that ID, so
						// btnOK_Click appends them as new records.
						PP_AdminUser user = new PP_AdminUser(username, false, -1, DataUtils.GetEmailAddressFromDomainName(Computer.Codebase, username));
						Xceed.Grid.DataRow datarow = gridItems.DataRows.AddNew();
						datarow.Cells["IMAGE"].Value = (object)(user.IsAdmin ? 1 : 0);
						datarow.Cells["NAME"].Value = (object)user.Username;
						datarow.Cells["ADMIN"].Value = (object)user.IsAdmin;
						datarow.Tag = (object)user;
						datarow.EndEdit();
						if (pf != null) 
						{
							pf.StepStatus();
							if (pf.Cancel) {break;}
						}
					}
					if (pf != null) 
					{
						pf.CloseIt();
					}
				}
				this.Cursor = Cursors.Default;
				Application.DoEvents();
			}
			catch (Exception exc)
			{
				frmException fe = new frmException(exc, Computer);
				fe.ShowDialog();
			}
		}
		private void btnRemoveUser_Click(object sender, EventArgs e)
		{
			try 
			{
				// The confirmation defaults to No.
				if (MessageBox.Show(this, ResourceUtils.GetString("FRM_ADDUSER_ADDUSER_DELUSER_CONFIRM"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) {return;}
				this.Cursor = Cursors.WaitCursor;
				Application.DoEvents();
				// Removing a row shrinks SelectedRows, so index 0 is taken repeatedly until no
				// selected rows remain.
				while (gridItems.SelectedRows.Count > 0) 
				{
					PP_AdminUser user = (PP_AdminUser)gridItems.SelectedRows[0].Tag;
					deletedid_list.Add(user.UserID);
					gridItems.SelectedRows[0].Remove();
				}
				this.Cursor = Cursors.Default;
				Application.DoEvents();
			}
			catch (Exception exc)
			{
				frmException fe = new frmException(exc, Computer);
				fe.ShowDialog();
			}
		}
		private void menuAddManual_Click(object sender, EventArgs e)
		{
			try 
			{
				frmAddOtherUser faou = new frmAddOtherUser();
				if (faou.ShowDialog(this) == DialogResult.OK) 
				{
					// Builds the row the same way as btnAddUser_Click, from the name typed into
					// frmAddOtherUser.
					PP_AdminUser user = new PP_AdminUser(faou.UserName, false, -1, DataUtils.GetEmailAddressFromDomainName(Computer.Codebase, faou.UserName));
					Xceed.Grid.DataRow datarow = gridItems.DataRows.AddNew();
					datarow.Cells["IMAGE"].Value = (object)(user.IsAdmin ? 1 : 0);
					datarow.Cells["NAME"].Value = (object)user.Username;
					datarow.Cells["ADMIN"].Value = (object)user.IsAdmin;
					datarow.Tag = (object)user;
					datarow.EndEdit();
				}
			}
			catch (Exception exc)
			{
				frmException fe = new frmException(exc, Computer);
				fe.ShowDialog();
			}
		}		
		private void btnOK_Click(object sender, EventArgs e)
		{
			try 
			{
				// Saving requires at least one administrator unless the grid is empty. For
				// example, three rows with none ticked shows a message and keeps the form open.
				bool ok = gridItems.DataRows.Count == 0;

				foreach (Xceed.Grid.DataRow datarow in gridItems.DataRows) 
				{
					PP_AdminUser user = (PP_AdminUser)datarow.Tag;
					if (user.IsAdmin) 
					{
						ok = true;
					}
				}
				if (!ok) 
				{
					MessageBox.Show(this, ResourceUtils.GetString("FRM_SECURITY_VALIDATION_NOADMINUSER"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				CodeBase.Data4 dt_user = new CodeBase.Data4(Computer.Codebase, "PP4_ADMIN_USERS");
				CodeBase.Field4 userid = new CodeBase.Field4(dt_user, "AD_USR_ID");
				CodeBase.Field4 user_descriptor = new CodeBase.Field4(dt_user, "DESCRIPTOR");				
				// One query set positions dt_user on the record matching a given AD_USR_ID. It is
				// used for both deletions and updates, so deleteRec and assign act on that record.
				CodeBase.Relate4set del_set = new CodeBase.Relate4set(dt_user);
				foreach (int deleted_userid in deletedid_list) 
				{
					del_set.querySet("AD_USR_ID=" + deleted_userid.ToString());
					del_set.top();
					if (del_set.eof() == 0) 
					{
						dt_user.lockAll();
						dt_user.deleteRec();
						dt_user.unlock();
					}
				}
				// pack is needed to physically remove the records marked by deleteRec. It is
				// skipped when nothing was removed.
				if (deletedid_list.Count > 0) 
				{
					dt_user.pack();
				}
				foreach (Xceed.Grid.DataRow datarow in gridItems.DataRows) 
				{
					PP_AdminUser user = (PP_AdminUser)datarow.Tag;
					string desc = user.Username;
					// Worked example: an administrator named "jdoe" is padded to 100 characters,
					// then "%ADMIN%" brings it to 107, then padding brings it to 120 before
					// encryption. A name longer than 100 characters is not cut here, but
					// FillUserList reads back only its first 100.
					desc = desc.PadRight(100, Convert.ToChar(" "));
					if (user.IsAdmin) 
					{
						desc += "%ADMIN%";
					}
					desc = desc.PadRight(120, Convert.ToChar(" "));
					desc = Security.EncryptString(desc);
                    // An existing UserID overwrites the descriptor in place. A UserID not found,
                    // such as -1, goes to the append branch.
                    del_set.querySet("AD_USR_ID=" + user.UserID.ToString());
					del_set.top();
					if (del_set.eof() == 0) 
					{
						dt_user.lockAll();
						user_descriptor.assign(
							desc + "\0"
							);
						dt_user.unlock();
					}
					else 
					{
						dt_user.lockAll();
						dt_user.appendStart();
						dt_user.blank();
						// The new primary key comes from the key table, keyed by the AD_USR_ID
						// field name.
						int pk = DataUtils.GetNextPKFromKeyTable(Computer.Codebase, userid.name());
						userid.assignInt(pk);
						user_descriptor.assign(
							desc + "\0"
							);
						dt_user.append();
						dt_user.unlock();
					}
				}
				// The form closes with OK only after every write succeeds. An exception leaves it
				// open with frmException shown.
				del_set.free();
				dt_user.close();
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception exc)
			{
				frmException fe = new frmException(exc, Computer);
				fe.ShowDialog();
			}
		}
		private void btnHelp_Click(object sender, EventArgs e)
		{
			// Opens the help topic for this form.
			HelpUtils.ShowHelp(this, "Security.htm");
		}
		#endregion GUI Events		

		#region VS Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSecurity));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.winPanel4 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colAdmin = new Xceed.Grid.Column();
			this.menuItems = new System.Windows.Forms.ContextMenu();
			this.menuAddManual = new System.Windows.Forms.MenuItem();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.btnAdd = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnRemove = new Xceed.Editors.WinButton();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.winPanel3 = new Xceed.Editors.WinPanel();
			this.imagelistUsers = new System.Windows.Forms.ImageList(this.components);
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer2 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor2 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.panelTop.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.winPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblTitleDesc);
			this.panelTop.Controls.Add(this.lblTitle);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Controls.Add(this.panelCaption_sep1);
			this.panelTop.Controls.Add(this.panelCaption_sep2);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(402, 40);
			this.panelTop.TabIndex = 2;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(370, 16);
			this.lblTitleDesc.TabIndex = 48;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", (float)9.75, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(370, 20);
			this.lblTitle.TabIndex = 49;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 38);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(402, 1);
			this.panelCaption_sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(402, 1);
			this.panelCaption_sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.winPanel4);
			this.panelClient.Controls.Add(this.winPanel1);
			this.panelClient.Controls.Add(this.winPanel3);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(402, 258);
			this.panelClient.TabIndex = 0;
			// 
			// winPanel4
			// 
			this.winPanel4.BorderStyle = Xceed.Editors.EnhancedBorderStyle.ThreeD;
			this.winPanel4.Controls.Add(this.gridItems);
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel4.Location = new System.Drawing.Point(10, 10);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(382, 211);
			this.winPanel4.TabIndex = 107;
			this.winPanel4.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colAdmin);
			this.gridItems.ContextMenu = this.menuItems;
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
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size(380, 209);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.SynchronizeDetailGrids = false;
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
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
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(System.String));
			// 
			// colAdmin
			// 
			this.colAdmin.ReadOnly = false;
			this.colAdmin.VisibleIndex = 2;
			this.colAdmin.Width = 100;
			this.colAdmin.Initialize("ADMIN", typeof(bool));
			// 
			// menuItems
			// 
			this.menuItems.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuAddManual});
			// 
			// menuAddManual
			// 
			this.menuAddManual.Index = 0;
			this.menuAddManual.Text = "ADD_MANUAL";
			this.menuAddManual.Click += new System.EventHandler(this.menuAddManual_Click);
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.Initialize("NAME");
			this.celldataRowTemplate1column12.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.celldataRowTemplate1column12_LeavingEdit);
			this.celldataRowTemplate1column12.Initialize("ADMIN");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Height = 17;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			this.cellcolumnManagerRow1column12.Initialize("ADMIN");
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.btnAdd);
			this.winPanel1.Controls.Add(this.panelButtonsSep1);
			this.winPanel1.Controls.Add(this.btnRemove);
			this.winPanel1.Controls.Add(this.winPanel2);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.winPanel1.Location = new System.Drawing.Point(10, 221);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(382, 29);
			this.winPanel1.TabIndex = 1;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAdd.Location = new System.Drawing.Point(194, 4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(100, 25);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "BTN_ADD";
			this.btnAdd.Click += new System.EventHandler(this.btnAddUser_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(286, 4);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 25);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnRemove
			// 
			this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemove.Location = new System.Drawing.Point(290, 4);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(100, 25);
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "BTN_REMOVE";
			this.btnRemove.Click += new System.EventHandler(this.btnRemoveUser_Click);
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(0, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(382, 4);
			this.winPanel2.TabIndex = 0;
			// 
			// winPanel3
			// 
			this.winPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.winPanel3.Location = new System.Drawing.Point(10, 250);
			this.winPanel3.Name = "winPanel3";
			this.winPanel3.Size = new System.Drawing.Size(382, 8);
			this.winPanel3.TabIndex = 105;
			// 
			// imagelistUsers
			// 
			this.imagelistUsers.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistUsers.ImageStream")));
			this.imagelistUsers.TransparentColor = System.Drawing.Color.Magenta;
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
			// checkBoxEditor1.TemplateControl
			// 
			this.checkBoxEditor1.TemplateControl.Checked = false;
			this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor1.TemplateControl.Name = "";
			this.checkBoxEditor1.TemplateControl.TabIndex = 0;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panel1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.DockPadding.Left = 10;
			this.panelButtons.DockPadding.Right = 10;
			this.panelButtons.Location = new System.Drawing.Point(0, 298);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(402, 29);
			this.panelButtons.TabIndex = 10;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(204, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(296, 5);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 24);
			this.panel1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(300, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(10, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(10, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(382, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(10, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(382, 1);
			this.panelButtonsTop2.TabIndex = 1;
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
			// checkBoxEditor2.TemplateControl
			// 
			this.checkBoxEditor2.TemplateControl.Checked = false;
			this.checkBoxEditor2.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor2.TemplateControl.Name = "";
			this.checkBoxEditor2.TemplateControl.TabIndex = 0;
			// 
			// frmSecurity
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(402, 342);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.panelButtons);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(410, 350);
			this.Name = "frmSecurity";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_SECURITY_CAPTION";
			this.panelTop.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.winPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
