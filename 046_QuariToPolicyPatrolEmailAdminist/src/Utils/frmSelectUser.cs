/*
 * Lists user records from the CodeBase table PP4_USERS in a read-only grid and returns the rows
 * the user picks. The caller builds the form with the selection mode, calls one FillList overload,
 * shows the dialog, then reads SelectedUsers or one of the joined-string properties. FillList
 * stores type, name, email and domain in each row's cells and the USER_ID in the row's Tag, and
 * SelectedUsers rebuilds items from those same values. OK only goes ahead while at least one row
 * is selected. Exceptions in most handlers are shown in frmException instead of being passed to
 * the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Security;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Dialog for selecting one or more users.
	/// </summary>
	public class frmSelectUser : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colEmail;
		private Xceed.Grid.Column colDomain;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		/// <summary>
		/// Its columns are keyed by the strings "IMAGE", "NAME", "EMAIL" and "DOMAIN", and FillList
		/// and SelectedUsers both index cells by these keys.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ImageList imagelistItems;

		#region Private Members
		/// <summary>
		/// Created on the first key press in the grid and then reused, so the search is always
		/// bound to the NAME column.
		/// </summary>
		private GridSearch gridSearch = null;
		/// <summary>
		/// Set by each FillList call to the folder whose users were listed.
		/// </summary>
		private PP_Folder Folder = null;
		#endregion

		#region Construction

		/// <summary>
		/// MultiSelect picks the grid's selection mode. Because any exception is caught and shown
		/// here, a failure leaves a partly set-up form instead of throwing to the caller.
		/// </summary>
		public frmSelectUser(bool MultiSelect)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				ResourceUtils.UpdateFont(this);

				//
				// Layout
				//
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				//
				// Resources
				//
				this.Text = ResourceUtils.GetString("FRM_SELECTUSER_CAPTION");
				this.lblTitle.Text = ResourceUtils.GetString("FRM_SELECTUSER_TITLE");
				this.lblTitleDesc.Text = ResourceUtils.GetString("FRM_SELECTUSER_TITLEDESC");
				// The IMAGE cell holds the integer TYPE read by FillList, and this viewer draws it
				// using imagelistItems.
				this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				this.colName.Title = ResourceUtils.GetString("FRM_SELECTUSER_COLNAME");
				this.colEmail.Title = ResourceUtils.GetString("FRM_SELECTUSER_COLEMAIL");
				this.colDomain.Title = ResourceUtils.GetString("FRM_SELECTUSER_COLDOMAINUSER");
				this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
				// MultiExtended lets the user select several rows with Ctrl and Shift. One limits
				// the selection to a single row, so SelectedUsers then holds at most one item.
				this.gridItems.SelectionMode = (MultiSelect == true) ? SelectionMode.MultiExtended : SelectionMode.One;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// The layout size is saved only when disposing is true, and before the components are
		/// released, so the stored size is the form's last size.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					//
					// Layout
					//
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Builds a new collection on each read, in the grid's selection order. With no selection
		/// it returns an empty collection, not null. The Tag is converted back to the user ID and
		/// IMAGE to PP_UserTypeEnum, which relies on FillList having set all four cells and the Tag
		/// on every row.
		/// </summary>
		public PP_SelectedUserItems SelectedUsers
		{
			get 
			{
				PP_SelectedUserItems items = new PP_SelectedUserItems();

				if (this.gridItems.SelectedRows.Count > 0) 
				{
					foreach (Xceed.Grid.DataRow row in gridItems.SelectedRows) 
					{
						items.Add(new PP_SelectedUserItem(
							Convert.ToInt32(row.Tag),
							(PP_UserTypeEnum)Convert.ToInt32(row.Cells["IMAGE"].Value),
							row.Cells["NAME"].Value.ToString(),
							row.Cells["EMAIL"].Value.ToString(),
							row.Cells["DOMAIN"].Value.ToString()));
					}
				}

				return items;
			}
		}

		/// <summary>
		/// For example, selected rows with emails a@host and b@host give "a@host,b@host". No
		/// selection gives an empty string.
		/// </summary>
		public string SelectedAddresses
		{
			get
			{
				StringBuilder sb = new StringBuilder();

				// Output in the form of: Email Address,Email Address
				foreach(PP_SelectedUserItem item in this.SelectedUsers)
				{
					if (sb.Length > 0)
						sb.Append(",");
					
					sb.Append(item.Email);
				}

				return sb.ToString();
			}

		}

		/// <summary>
		/// For example, a user named Ann with email ann@host gives "Ann" &lt;ann@host&gt;. Several
		/// users are joined with commas.
		/// </summary>
		public string SelectedNameAndAddresses
		{
			get
			{
				StringBuilder sb = new StringBuilder();

				// Output in the form of: "Name" <Email Address>
				foreach(PP_SelectedUserItem item in this.SelectedUsers)
				{
					if (sb.Length > 0)
						sb.Append(",");
					
					sb.Append("\"" + item.Name + "\"");
					sb.Append(" ");
					sb.Append("<" + item.Email + ">");
				}

				return sb.ToString();
			}

		}

		/// <summary>
		/// Same joining as SelectedAddresses, but uses each selected user's domain name.
		/// </summary>
		public string SelectedDomainAddresses
		{
			get
			{
				StringBuilder sb = new StringBuilder();

				// Output in the form of: Domain Name,Domain Name
				foreach(PP_SelectedUserItem item in this.SelectedUsers)
				{
					if (sb.Length > 0)
						sb.Append(",");
					
					sb.Append(item.DomainName);
				}

				return sb.ToString();
			}

		}

		#endregion

		#region Public Interface
		/// <summary>
		/// When ShowUsersWithEmailOnly is true, a record is listed only if EMAIL contains "@" and
		/// does not start with "&lt;LDAP:" in any letter case. For example, "bob@host" is kept,
		/// while "bob" and "&lt;ldap:..." are dropped.
		/// </summary>
		public void FillList(PP_Folder Folder, bool ShowUsersWithEmailOnly)
		{
			try
			{
				// Save the folder for later
				this.Folder = Folder;

				// First, ensure that we have display rights for this folder
				PP_FolderRights frights = Folder.GetFolderRights();
				// Without View rights the grid is greyed out and disabled. Because this return
				// comes before the rows are cleared, any rows from an earlier fill stay visible.
				if (frights.View == false)
				{
					this.gridItems.BackColor = Color.FromKnownColor(KnownColor.Control);
					this.gridItems.Enabled = false;
					return;
				}

				// Update List
				this.gridItems.DataRows.Clear();

				// Open the Users File
				CodeBase.Data4 t_users = new Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
				// The open is checked through the shared Codebase error code. Returning here,
				// before BeginInit, keeps the grid from being left in its batch-update state.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dat = new frmDataError(Folder.Component.Computer.Codebase);
					dat.ShowDialog();
					dat.Dispose();
					return;
				}

				this.gridItems.BeginInit();

				// Get Fields
				CodeBase.Field4 f_id = new Field4(t_users, "USER_ID");
				CodeBase.Field4 f_type = new Field4(t_users, "TYPE");
				CodeBase.Field4 f_name = new Field4(t_users, "NAME");
				CodeBase.Field4 f_email = new Field4(t_users, "EMAIL");
				CodeBase.Field4 f_domain = new Field4(t_users, "DOM_NAME");

				// Step Through and Fill In List
				t_users.top();
				// Walks every record from the first until eof() becomes nonzero. Records flagged
				// by deleted() are passed over, but the walk still moves past them.
				while (t_users.eof() == 0)
				{
					if (t_users.deleted() == 0)
					{
						if ((ShowUsersWithEmailOnly == false) || 
							((ShowUsersWithEmailOnly == true) && (f_email.str().IndexOf("@") != -1) && !f_email.str().ToUpper().StartsWith("<LDAP:")))
						{
							// Add Item
							Xceed.Grid.DataRow newrow = this.gridItems.DataRows.AddNew();
							// Set Values
							newrow.Cells["IMAGE"].Value = f_type.getInt();
							// Trimmed because the field text comes back padded to the field width,
							// and the trimmed values are what the Selected* properties return.
							newrow.Cells["NAME"].Value = f_name.str().Trim();
							newrow.Cells["EMAIL"].Value = f_email.str().Trim();
							newrow.Cells["DOMAIN"].Value = f_domain.str().Trim();

							// Set Tags
							newrow.Tag = f_id.getInt();

							// End Edits
							newrow.EndEdit();
						}
					}

					// Sits outside both filters so every record, listed or not, advances the
					// cursor. Moving it inside a filter would loop forever on the first skipped
					// record.
					t_users.skip(1);
				}

				// Close User File
				t_users.close();

				// Reset scroll
				this.gridItems.SelectedRows.Clear();
				// No row is preselected after a fill, so the user has to pick one before OK
				// applies.
				this.gridItems.Scroll(Xceed.Grid.ScrollDirection.Top);

				this.gridItems.EndInit();
			}	
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Same fill as the other overload, except that rows are filtered by ID against
		/// ExcludedUserList instead of by email. If the list is null, the first undeleted record
		/// raises an exception, which is caught and shown.
		/// </summary>
		public void FillList(PP_Folder Folder, PP_SelectedUserItems ExcludedUserList)
		{
			try
			{
				// Save the folder for later
				this.Folder = Folder;

				// First, ensure that we have display rights for this folder
				PP_FolderRights frights = Folder.GetFolderRights();
				if (frights.View == false)
				{
					this.gridItems.BackColor = Color.FromKnownColor(KnownColor.Control);
					this.gridItems.Enabled = false;
					return;
				}

				// Update List
				this.gridItems.DataRows.Clear();

				// Open the Users File
				CodeBase.Data4 t_users = new Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dat = new frmDataError(Folder.Component.Computer.Codebase);
					dat.ShowDialog();
					dat.Dispose();
					return;
				}

				this.gridItems.BeginInit();

				// Get Fields
				CodeBase.Field4 f_id = new Field4(t_users, "USER_ID");
				CodeBase.Field4 f_type = new Field4(t_users, "TYPE");
				CodeBase.Field4 f_name = new Field4(t_users, "NAME");
				CodeBase.Field4 f_email = new Field4(t_users, "EMAIL");
				CodeBase.Field4 f_domain = new Field4(t_users, "DOM_NAME");

				// Step Through and Fill In List
				t_users.top();
				while (t_users.eof() == 0)
				{
					if (t_users.deleted() == 0)
					{
						// A record is listed only when GetByID finds no entry with its USER_ID.
						if (ExcludedUserList.GetByID(f_id.getInt()) == null)
						{
							// Add Item
							Xceed.Grid.DataRow newrow = this.gridItems.DataRows.AddNew();
							// Set Values
							newrow.Cells["IMAGE"].Value = f_type.getInt();
							newrow.Cells["NAME"].Value = f_name.str().Trim();
							newrow.Cells["EMAIL"].Value = f_email.str().Trim();
							newrow.Cells["DOMAIN"].Value = f_domain.str().Trim();

							// Set Tags
							newrow.Tag = f_id.getInt();

							// End Edits
							newrow.EndEdit();
						}
					}

					t_users.skip(1);
				}

				// Close User File
				t_users.close();

				// Reset scroll
				this.gridItems.SelectedRows.Clear();
				this.gridItems.Scroll(Xceed.Grid.ScrollDirection.Top);

				this.gridItems.EndInit();
			}	
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}
		#endregion
		#region Form and Control Event Handlers

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps OK enabled only while at least one row is selected, matching the check in
				// btnOK_Click.
				this.btnOK.Enabled = (this.gridItems.SelectedRows.Count > 0);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Handles double-clicks on the IMAGE, NAME and EMAIL cells, but not DOMAIN. It closes with
		/// OK only when a selection exists.
		/// </summary>
		private void celldataRowTemplate1column1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (this.gridItems.SelectedRows.Count > 0)
				{
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Passes each typed character to the lazily created GridSearch on NAME. Unlike the other
		/// handlers, this one has no exception handling.
		/// </summary>
		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (this.gridSearch == null)
				this.gridSearch = new GridSearch(this.gridItems, "NAME");

			this.gridSearch.DoSearch(e.KeyChar);
		}

		/// <summary>
		/// Returns without closing when nothing is selected, so the caller never gets an OK result
		/// with an empty SelectedUsers.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (this.gridItems.SelectedRows.Count == 0)
				return;
				
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog, with the form as its owner.
			HelpUtils.ShowHelp(this,"SelectUsers.htm");
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectUser));
			this.panelClient = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colEmail = new Xceed.Grid.Column();
			this.colDomain = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelClient.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panelCaption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.winPanel1);
			this.panelClient.Controls.Add(this.panelSep1);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(384, 310);
			this.panelClient.TabIndex = 3;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.LoweredContoured;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(10, 10);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(364, 265);
			this.winPanel1.TabIndex = 0;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colEmail);
			this.gridItems.Columns.Add(this.colDomain);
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
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size(362, 263);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.SynchronizeDetailGrids = false;
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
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
			// colEmail
			// 
			this.colEmail.VisibleIndex = 2;
			this.colEmail.Width = 150;
			this.colEmail.Initialize("EMAIL", typeof(string));
			// 
			// colDomain
			// 
			this.colDomain.VisibleIndex = 3;
			this.colDomain.Width = 150;
			this.colDomain.Initialize("DOMAIN", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column11.Initialize("NAME");
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
			this.celldataRowTemplate1column12.Initialize("EMAIL");
			this.celldataRowTemplate1column13.Initialize("DOMAIN");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			this.cellcolumnManagerRow1column12.Initialize("EMAIL");
			this.cellcolumnManagerRow1column13.Initialize("DOMAIN");
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(10, 275);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(364, 6);
			this.panelSep1.TabIndex = 8;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.btnOK,
																					   this.panelButtonsSep1,
																					   this.btnCancel,
																					   this.btnHelp,
																					   this.panelButtonsTop1,
																					   this.panelButtonsTop2});
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 281);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(364, 29);
			this.panelButtons.TabIndex = 105;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(176, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(268, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(272, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(364, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(364, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelCaption.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.lblTitleDesc,
																					   this.lblTitle,
																					   this.picCaption,
																					   this.panelCaption_Sep1,
																					   this.panelCaption_Sep2});
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(384, 40);
			this.panelCaption.TabIndex = 4;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(352, 16);
			this.lblTitleDesc.TabIndex = 28;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(352, 20);
			this.lblTitle.TabIndex = 29;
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
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(384, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(384, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// numericEditor1
			// 
			this.numericEditor1.TemplateControl.AllowDropDown = false;
			this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.NoBevel;
			this.numericEditor1.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																										 this.numericEditor1.TemplateControl.TextBoxArea});
			// 
			// numericEditor1.TemplateControl.DropDownControl
			// 
			this.numericEditor1.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor1.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor1.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor1.TemplateControl.Name = "";
			this.numericEditor1.TemplateControl.TabIndex = 0;
			// 
			// numericEditor1.TemplateControl.TextBoxArea
			// 
			this.numericEditor1.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor1
			// 
			this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.NoBevel;
			this.textEditor1.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									   this.textEditor1.TemplateControl.TextBoxArea});
			this.textEditor1.TemplateControl.DropDownButton = null;
			this.textEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor1.TemplateControl.Name = "";
			this.textEditor1.TemplateControl.TabIndex = 0;
			// 
			// textEditor1.TemplateControl.TextBoxArea
			// 
			this.textEditor1.TemplateControl.TextBoxArea.Name = "";
			this.textEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor2
			// 
			this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.NoBevel;
			this.textEditor2.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									   this.textEditor2.TemplateControl.TextBoxArea});
			this.textEditor2.TemplateControl.DropDownButton = null;
			this.textEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor2.TemplateControl.Name = "";
			this.textEditor2.TemplateControl.TabIndex = 0;
			// 
			// textEditor2.TemplateControl.TextBoxArea
			// 
			this.textEditor2.TemplateControl.TextBoxArea.Name = "";
			this.textEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor3
			// 
			this.textEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.NoBevel;
			this.textEditor3.TemplateControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									   this.textEditor3.TemplateControl.TextBoxArea});
			this.textEditor3.TemplateControl.DropDownButton = null;
			this.textEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor3.TemplateControl.Name = "";
			this.textEditor3.TemplateControl.TabIndex = 0;
			// 
			// textEditor3.TemplateControl.TextBoxArea
			// 
			this.textEditor3.TemplateControl.TextBoxArea.Name = "";
			this.textEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// frmSelectUser
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 365);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 200);
			this.Name = "frmSelectUser";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
			this.panelClient.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.panelCaption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
