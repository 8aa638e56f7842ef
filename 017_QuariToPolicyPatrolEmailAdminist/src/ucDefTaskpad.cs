/*
 * A user control that shows and edits backup settings kept as system parameters: the enable flag,
 * the SQL server and connection string, the maintenance period and unit, and the zip flag. It also
 * holds a message search panel and a grid with view, restore and delete actions. The constructor
 * localizes captions and lines up label widths. UpdateInformation loads the parameters into the
 * controls, UpdateSecurity resets the search inputs and enables controls from the folder rights,
 * and Leaving writes the maintenance values back and turns backup off when no server is set. Each
 * public member catches its own exceptions and shows them in frmException.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.DirectoryServices;

using Xceed.Grid;
using Xceed.Editors;
using Xceed.SmartUI;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Taskpad for the mail backup component.
	/// </summary>
	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		#region Windows Forms Designer generated code

		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private System.Windows.Forms.Panel panelTop;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colDateSent;
		private Xceed.Grid.Column colSubject;
		private Xceed.Grid.Column colSize;
		private Xceed.Grid.Column colImage;
		private System.Windows.Forms.Panel panel38;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panel39;
		private System.Windows.Forms.Panel panel40;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle4;
		private Xceed.Editors.WinPanel panelGroupOptions;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.Column colFrom;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
		private Xceed.Grid.DataCell celldataRowTemplate1column17;
		private Xceed.Grid.Column colTo;
		private Xceed.Grid.Column colCC;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinPanel winPanel16;
		/// <summary>
		/// Text holds the server name that is shown, while Tag holds the connection string; both
		/// are filled by UpdateInformation and by the browse dialog.
		/// </summary>
		private Xceed.Editors.WinTextBox txtDatabase;
		private Xceed.Editors.WinButton btnDatabase;
		private System.Windows.Forms.Label lblDatabase;
		/// <summary>
		/// Images for the grid's image column, which the constructor wires up through an
		/// ImageViewer.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Editors.WinPanel winPanel4;
		private System.Windows.Forms.Panel panel41;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Mirrors SYS_BACKUP_ENABLE, where "1" means checked; Leaving writes "0" when it is
		/// checked but no database is set.
		/// </summary>
		private Xceed.Editors.WinCheckBox chkEnable;
		private System.Windows.Forms.Panel panel42;
		private Xceed.Editors.WinPanel panelConditions;
		private System.Windows.Forms.LinkLabel linkConditions;
		private Xceed.Editors.WinButton btnConditions;
		private System.Windows.Forms.Panel panelMaint;
		private System.Windows.Forms.Panel panel43;
		private Xceed.Editors.WinCheckBox chkMaintenance;
		private Xceed.Editors.WinPanel panelGroupPPStatus;
		private Xceed.Editors.WinPanel winPanel18;
        private Xceed.Editors.WinPanel winPanel19;
        /// <summary>
        /// Right-click menu for the grid; its items forward to the same handlers as the View,
        /// Restore and Delete buttons.
        /// </summary>
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemView;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSeparator1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRestore;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSeparator2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemExport;
		private Xceed.Grid.Viewers.DateViewer dateViewer1;
		private Xceed.Grid.Editors.DateEditor dateEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private System.Windows.Forms.Label lblGroupRestore;
		private System.Windows.Forms.PictureBox pictureBox4;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Label lblFrom;
		private Xceed.Editors.WinPanel panelFrom;
		private Xceed.Editors.WinTextBox txtFrom;
		private Xceed.Editors.WinPanel panelTo;
		private Xceed.Editors.WinTextBox txtTo;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Panel panel8;
		private Xceed.Editors.WinTextBox txtCC;
		private System.Windows.Forms.Label lblCC;
		private Xceed.Editors.WinPanel panelSearchTop;
		private Xceed.Editors.WinPanel panelCC;
		private Xceed.Editors.WinPanel panelSearch;
		private Xceed.Editors.WinPanel winPanel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblContent;
		private Xceed.Editors.WinTextBox txtContent;
		private Xceed.Editors.WinPanel panelSearchTopRightSep;
		private Xceed.Editors.WinPanel panelSubject;
		private Xceed.Editors.WinTextBox txtSubject;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.Panel panel4;
		private Xceed.Editors.WinPanel winPanel5;
		private Xceed.Editors.WinTextBox txtAttach;
		private System.Windows.Forms.Label lblAttach;
		private System.Windows.Forms.Panel panel5;
		private Xceed.Editors.WinPanel winPanel6;
		private System.Windows.Forms.Label lblDateFrom;
		private Xceed.Editors.WinPanel winPanel7;
		private Xceed.Editors.WinDatePicker dateFrom;
		private Xceed.Editors.WinButton btnDateFrom;
		private Xceed.Editors.WinCheckBox chkDateFrom;
		private System.Windows.Forms.Label lblDateTo;
		private Xceed.Editors.WinDatePicker dateTo;
		private Xceed.Editors.WinButton btnDateTo;
		private Xceed.Editors.WinCheckBox chkDateTo;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnRestore;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnView;
		private Xceed.Editors.WinPanel panelButtonsTop1;
        private System.Windows.Forms.Panel panel6;
		private Xceed.Editors.WinButton btnDelete;
		private Xceed.Editors.WinButton btnFind;
		private System.Windows.Forms.Panel panel7;
		private Xceed.Editors.WinCheckBox chkZip;
		private Xceed.Editors.WinPanel panelSearchTopRight2;
		private Xceed.Editors.WinPanel panelSearchTopLeft2;
		private Xceed.Editors.WinPanel winPanel8;
		/// <summary>
		/// The selected index (0 = days, 1 = months, 2 = years, in the order the constructor adds
		/// them) is stored as SYS_BACKUP_MAINTUNIT.
		/// </summary>
		private Xceed.Editors.WinComboBox comboMaintUnit;
		private Xceed.Editors.WinButton dropDownButton1;
		/// <summary>
		/// Maintenance period stored as SYS_BACKUP_MAINTPERIOD; Leaving treats only 1 to 9999 as
		/// valid.
		/// </summary>
		private Xceed.Editors.WinNumericTextBox txtMaintValue;
		private Xceed.Editors.WinPanel panelEnableArchiving;


		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The handler passed in is kept in StatusBarEvent and later called by UpdateStatusbar.
		/// InitializeComponent must run first so the controls below exist before they are changed.
		/// </summary>
		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				//
				// Update font
				//
				ResourceUtils.UpdateFont(this);
				// Gives the View menu item its own Font built from the control's name, size and
				// style as they stand after UpdateFont.
				contextMenuItemView.Font = new Font(this.Font.Name,this.Font.Size,this.Font.Style);

				//
				// Load Control Size
				//
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Stored here because UpdateStatusbar invokes it with no null check; a null
				// handler throws there and is shown by its catch.
				StatusBarEvent = StatusbarEventHandler;

				lblCaption.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_LBLCAPTION");

				chkEnable.Text = ResourceUtils.GetString( "PP4_MAILBACKUP_TASKPAD_CHKENABLE");
				lblDatabase.Text = ResourceUtils.GetString( "PP4_MAILBACKUP_TASKPAD_LBLSQLSERVER");
				btnDatabase.Text = ResourceUtils.GetString( "BTN_BROWSE");

				chkMaintenance.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_CHKMAINTENACE");
				// The order of these three Add calls sets the index that is saved and read back as
				// the unit, so new units must go at the end.
				comboMaintUnit.Items.Add(ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COMBOMAINTINTERVAL_DAYS"));
				comboMaintUnit.Items.Add(ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COMBOMAINTINTERVAL_MONTHS"));
				comboMaintUnit.Items.Add(ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COMBOMAINTINTERVAL_YEARS"));

				chkZip.Text = ResourceUtils.GetString( "PP4_MAILBACKUP_TASKPAD_CHKZIP");

				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");

				// Search
				lblGroupRestore.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_GROUPRESTORE");
				lblFrom.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_FROM");
				lblTo.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_TO");
				lblCC.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_CC");
				lblSubject.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_SUBJECT");
				lblAttach.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ATTACH");
				lblDateFrom.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_DATEFROM");
				lblDateTo.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_DATETO");
				lblContent.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_CONTENT");
				btnFind.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_BTNSEARCH");

				// Grid
                colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colDateSent.Title = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COLDATE");
				colFrom.Title = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COLFROM");
				colTo.Title = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COLTO");
				colCC.Title = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COLCC");
				colSubject.Title = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COLSUBJECT");
				colSize.Title = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_COLSIZE");
				contextMenuItemView.Text = ResourceUtils.GetString("ALLFORMS_MENU_VIEWMESSAGE");
				contextMenuItemRestore.Text = ResourceUtils.GetString("ALLFORMS_MENU_RESTOREMESSAGE");
                contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
                contextMenuItemExport.Text = ResourceUtils.GetString("ALLFORMS_MENU_EXPORTSELITEMS");

				// Conditions
				linkConditions.Text = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_LINKCONDITIONS");

				// Buttons
				btnView.Text = ResourceUtils.GetString("BTN_VIEW");
				btnRestore.Text = ResourceUtils.GetString("BTN_RESTORE");
				btnDelete.Text = ResourceUtils.GetString("BTN_DELETE");

				// Widens the checkbox to fit its localized text.
				ResourceUtils.EnsureControlWidth(chkMaintenance);

				// lblTo is sized to its text and the other labels in the same column copy its
				// width, so their text boxes start at the same x position.
				ResourceUtils.EnsureControlWidth(lblTo);
				lblFrom.Width = lblTo.Width;
				lblCC.Width = lblTo.Width;
				lblContent.Width = lblTo.Width;

				// The same alignment is done for the second column, based on lblAttach.
				ResourceUtils.EnsureControlWidth(lblAttach);
				lblSubject.Width = lblAttach.Width;
				lblDateFrom.Width = lblAttach.Width;

			}
			catch(Exception ex)
			{
				// This uses the overload without a component argument, unlike the other handlers
				// in this class.
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The control size is saved only on an explicit Dispose, not when disposing is
				// false.
				if( disposing )
				{
					//
					// Save Control Size
					//
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				// base.Dispose sits inside the try, so a failure while saving the layout skips it
				// and goes straight to the error dialog.
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex,Folder.Component);
				frm.ShowDialog();
			}
		}
		#endregion

		public override void Leaving()
		{
			try
			{
				// A period outside 1..9999, or no unit selected, clears the maintenance checkbox.
				// For example, a period of 0 or 10000 unchecks it.
				if( Convert.ToInt32(txtMaintValue.Value) < 1 || Convert.ToInt32(txtMaintValue.Value) > 9999 || comboMaintUnit.SelectedIndex == -1 )
				{
					// Reset if wrong value
					chkMaintenance.Checked = false;
				}

				chkEnable.Focus();
				// If enabled, but database is empty
				if( chkEnable.Checked == true && txtDatabase.Text.Length == 0 )
				{
					// While the computer is disconnecting, the error box is suppressed, but the
					// enable flag below is still written as "0".
					if( !Folder.Component.Computer.Disconnecting )
					{
						MessageBox.Show(
							this.FindForm(),
							ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_VALIDATION_ERR_NOSQLSERVER"),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// Stops backup from staying enabled in the stored settings when no database
					// server is set.
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_BACKUP_ENABLE","0");
				}

				// The period and unit are written back every time the taskpad is left; the unit is
				// stored as its index.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_BACKUP_MAINTPERIOD",Convert.ToInt32(txtMaintValue.Value));
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_BACKUP_MAINTUNIT",comboMaintUnit.SelectedIndex);

			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex,Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Update security
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				// Rights is kept as a field; PoppingContextMenu reads it later to show or hide the
				// properties item.
				Rights = Folder.GetFolderRights();

				toolFolderProperties.Visible = Rights.Owner;

                // Each call clears the search criteria, so search input does not carry over
                // between visits.
                txtFrom.Text = "";
				txtTo.Text = "";
				txtCC.Text = "";
                txtSubject.Text = "";
				txtContent.Text = "";
				txtAttach.Text = "";

                // Both date bounds go back to today with their checkboxes cleared; Refresh redraws
                // the pickers after the change.
                dateFrom.Value = System.DateTime.Now;
                chkDateFrom.Checked = false;
                dateFrom.Refresh();

                dateTo.Value = System.DateTime.Now;
                chkDateTo.Checked = false;
                dateTo.Refresh();

                // The result grid is emptied together with the criteria, so old results never
                // appear with cleared inputs.
                gridItems.DataRows.Clear();

				txtDatabase.Enabled = Rights.Edit;
				chkEnable.Enabled = Rights.Edit;

				chkMaintenance.Enabled = Rights.Edit;

				// Each action needs a selected row and a different right: view needs Edit, restore
				// needs Create, delete needs Delete.
				btnView.Enabled = Rights.Edit && gridItems.SelectedRows.Count>0;
				btnRestore.Enabled = Rights.Create && gridItems.SelectedRows.Count>0;
                btnDelete.Enabled = Rights.Delete && gridItems.SelectedRows.Count > 0;
				panelConditions.Enabled = Rights.Edit;

				// The dates are set to the current time once more as the last step.
				dateFrom.Value = System.DateTime.Now;
				dateTo.Value = System.DateTime.Now;
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex,Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Update main window toolbar
		/// </summary>
		/// <param name="toolbar">Main toolbar object</param>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				// Adds each item of the hidden local toolbar to the host toolbar. Unlike
				// UpdateContextMenu, the target collection is not cleared first.
				for (int i = 0; i < smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex,Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Update main window context menu
		/// </summary>
		/// <param name="contextMenu">PopupMenuItem object</param>
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				// The shared menu is emptied first, so only this taskpad's items appear in it.
				contextMenu.Items.Clear();

				for (int i = 0; i < contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex,Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Pop context menu
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				// The Component Properties item is shown only to the folder owner, using the
				// rights that UpdateSecurity last read.
				contextMenuComponentProperties.Visible = Rights.Owner;
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex,Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Update information
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				lblCaption.Text = Folder.Name;
				lblDesc.Text = Folder.Description;

				// Pending messages are processed before and after Loading is raised, and Loading
				// stays true while the stored values are copied into the controls.
				System.Windows.Forms.Application.DoEvents();
				Loading = true;

				// Flags are stored as strings and count as checked only when equal to "1"; a
				// missing value defaults to "0".
				chkEnable.Checked = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_BACKUP_ENABLE","0").Equals("1");
				// The server name and the connection string are read from "$"-prefixed keys. The
				// connection string goes into Tag for btnServer_Click to pass to the dialog.
				txtDatabase.Text = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_SERVER","");
				txtDatabase.Tag = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_CONNECTION","");

				chkMaintenance.Checked = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_BACKUP_MAINTENANCE","0").Equals("1");
				// A stored period the text box will not accept falls back to 90; for example, a
				// stored 0 or 20000 shows as 90.
				try
				{
					// If value < 1 or > 9999, this will cause an error
					txtMaintValue.Value = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,"SYS_BACKUP_MAINTPERIOD",90);
				}
				catch
				{
					txtMaintValue.Value = 90;
				}
				// A missing unit defaults to index 0, the first unit the constructor adds.
				comboMaintUnit.SelectedIndex = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,"SYS_BACKUP_MAINTUNIT",0);

				chkZip.Checked = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_BACKUP_ZIP","0").Equals("1");

				System.Windows.Forms.Application.DoEvents();
				Loading = false;
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex,Folder.Component);
				frm.ShowDialog();
			}
		}

		#region General Functions

		/// <summary>
		/// Wraps text and a progress value in PP_StatusBarUpdateEventArgs and calls the stored
		/// handler with this control as the sender, through DynamicInvoke.
		/// </summary>
		private void UpdateStatusbar(string text, int progress)
		{
			try
			{
				object [] param = {this, new PP_StatusBarUpdateEventArgs(text,progress)};
				StatusBarEvent.DynamicInvoke(param);
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex,Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the server dialog with the current connection string. Only OK copies back both the
		/// server name and the connection string, and the dialog is disposed either way. This
		/// handler relies on Tag already holding a value, as UpdateInformation sets it.
		/// </summary>
		private void btnServer_Click(object sender, System.EventArgs e)
		{
			frmSQLServer frm = new frmSQLServer(Folder);
			frm.ConnectionString = txtDatabase.Tag.ToString();
			if(frm.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				txtDatabase.Text = frm.SQLServer;
				txtDatabase.Tag = frm.ConnectionString;
			}
			frm.Dispose();
		}

		#endregion

		#region ItemList

		private void gridItems_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Ctrl+A selects every row; BeginInit and EndInit group the selection changes into
				// one update.
				if (e.KeyCode == System.Windows.Forms.Keys.A && e.Modifiers == System.Windows.Forms.Keys.Control)
				{
					gridItems.BeginInit();
					foreach(DataRow row in gridItems.DataRows)
					{
						// Rows already selected are skipped so none is added twice to
						// SelectedRows.
						if (!row.IsSelected)
						{
							gridItems.SelectedRows.Add(row);
						}
					}
					gridItems.EndInit();

				}
				else if (e.KeyCode == System.Windows.Forms.Keys.Apps)
				{
					// The keyboard menu key opens the same item menu as a right-click, placed at
					// the grid's Left/Top instead of a mouse position.
					ShowItemContextMenu(sender, new System.Drawing.Point(gridItems.Left, gridItems.Top));
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		private void gridItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only the right button opens the menu; other buttons leave the grid's own
				// handling alone.
				if (e.Button != System.Windows.Forms.MouseButtons.Right)
				{
					return;
				}

				// The menu is placed at the click point given by the mouse event.
				ShowItemContextMenu(sender, new System.Drawing.Point(e.X, e.Y));
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

        /// <summary>
        /// The context menu items reuse the button handlers with an empty EventArgs, so both routes
        /// run the same view, restore and delete code.
        /// </summary>
        private void contextMenuItemView_Click(object sender, SmartItemClickEventArgs e)
        {
            btnView_Click(sender, new System.EventArgs());
        }

        private void contextMenuItemRestore_Click(object sender, SmartItemClickEventArgs e)
        {
            btnRestore_Click(sender, new System.EventArgs());
        }

        private void contextMenuItemDelete_Click(object sender, SmartItemClickEventArgs e)
        {
            btnDelete_Click(sender,new System.EventArgs());
        }

		#endregion
	}
}
