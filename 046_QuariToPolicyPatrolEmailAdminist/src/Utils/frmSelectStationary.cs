/*
 * Shows a modal dialog that lists stationery XSL files for a folder's computer and lets the user
 * pick one. FillList checks the folder's view rights and gets a Monitoring object, either directly
 * on the local machine or through remoting. It then reads the stationery path from the registry,
 * prefers a subfolder named after the current UI language, and adds one grid row per *.xsl file.
 * Callers read SelectedFilename and SelectedName after the dialog closes with OK. Both properties
 * return an empty string when no row is selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.Remoting.Channels;

using Xceed.Editors;
using Xceed.Utils;
using Xceed.Grid;

using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class frmSelectStationary : System.Windows.Forms.Form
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
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.Column colName;
		private System.Windows.Forms.Panel panelItems;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ImageList imagelistItems;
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
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;

		private PP_Folder Folder = null;
		/// <summary>
		/// Set by FillList from the folder; only its View flag decides whether the grid is filled.
		/// </summary>
		private PP_FolderRights Rights = null;

		public frmSelectStationary()
		{
			try
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				// Restores the size saved by SaveControlSize in Dispose, so the dialog reopens at
				// the size it last had.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				Text									= ResourceUtils.GetString("FRM_SELECTSTATIONARY_CAPTION");
				lblTitle.Text							= ResourceUtils.GetString("FRM_SELECTSTATIONARY_TITLE");
				lblTitleDesc.Text						= ResourceUtils.GetString("FRM_SELECTSTATIONARY_TITLEDESC");

				// IMAGE cells hold an int index (FillList writes 0), which this viewer maps to a
				// picture in imagelistItems.
				colImage.CellViewer						= new Xceed.Grid.ImageViewer(imagelistItems);
				
				colName.Title							= ResourceUtils.GetString("FRM_SELECTSTATIONARY_COLNAME");

				btnOK.Text								= ResourceUtils.GetString("BTN_OK");
				btnCancel.Text							= ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text							= ResourceUtils.GetString("BTN_HELP");
			}
			catch (Exception ex)
			{
				frmException errorDialog				= new frmException(ex);
				errorDialog.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Saves the size before the components are disposed, so the next instance can
					// restore it.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
						
					if (components != null) 
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException errorDialog				= new frmException(ex);
				errorDialog.ShowDialog();
			}
		}

		public string SelectedFilename
		{
			get
			{
				if (gridItems.SelectedRows.Count > 0)
					return (((GridElement)gridItems.SelectedRows[0]).Tag).ToString();
				return "";
			}
		}

		public string SelectedName
		{
			get
			{
				if (gridItems.SelectedRows.Count > 0)
					return (gridItems.SelectedRows[0] as DataRow).Cells["NAME"].Value.ToString();
				return "";
			}
		}

		/// <summary>
		/// Created on the first key press, bound to the NAME column, and reused for later key
		/// presses.
		/// </summary>
		private GridSearch	gridSearch					= null;

		public void FillList(PP_Folder Folder)
		{
			try
			{
				this.Folder								= Folder;

				// Clearing before the rights check means rows from an earlier call never remain,
				// whether or not access is granted.
				gridItems.DataRows.Clear();
				Rights									= Folder.GetFolderRights();

				// Without view rights the grid stays empty, greyed and disabled, and no files are
				// read.
				if (!Rights.View)
				{
					gridItems.DataRows.Clear();
					gridItems.BackColor					= Color.FromKnownColor(KnownColor.Control);
					gridItems.Enabled					= false;
					return;
				}
				else
				{
					gridItems.ResetBackColor();
					gridItems.Enabled					= true;
				}

				Monitoring	monitor						= null;
				IChannel	channel						= null;
				string Login								= "";
				
				// A remote computer needs a remoting connection; its channel is kept so it can be
				// closed after listing. The Login value that comes back goes into the failure
				// message.
				if (Folder.Component.Computer.IsLocal)
					monitor = new Monitoring();
				else if (!RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, 
								Folder.Component.Computer.RemotePort, 
                                out monitor, out channel, out Login))
				{
					MessageBox.Show(this, ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", 
						Folder.Component.Computer.IP, Login), 
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);
					return;
				}

				string stationaryPath						= "";

				if (Folder.Component.Computer.IsLocal)
					stationaryPath = RegUtils.GetPPString("StationeryPath");
				else
          stationaryPath = RegUtils.GetPPStringEx(Folder.Component.Computer, "StationeryPath");

				// Stripping a trailing backslash first means that appending a backslash and the
				// language gives one separator, not two.
				stationaryPath								= MiscUtils.StripBackslash(stationaryPath);

				// The language subfolder is used only if it exists; otherwise files come from the
				// base stationery folder.
				if (monitor.FolderExists(stationaryPath + @"\" + ResourceUtils.Language))
					stationaryPath							+= @"\" + ResourceUtils.Language;

				// no need to read xsl files recursively here
				// user has to avoid subdirectories for specific language stationaries

				string[] files								= null;

				// If the listing fails, no rows are added and no message is shown, so the grid
				// stays empty.
				if (monitor.GetFileList(stationaryPath, "*.xsl", out files, out Login))
				{
					foreach (string file in files)
					{
						DataRow row							= gridItems.DataRows.AddNew();

						row.Cells["IMAGE"].Value			= 0;
						row.Cells["NAME"].Value				= MiscUtils.ExtractFilename(file, true);
						// The path is kept on the row so SelectedFilename can return it, while
						// NAME shows only the extracted name.
						row.Tag								= file;

						row.EndEdit();
					}
				}

				// Only the remote branch sets a channel, so local monitors need no cleanup.
				if (channel != null)
					RemotingUtils.CloseMonitoringObject(channel, out Login);

			  gridItems.EndInit();
				gridItems.Width								+= 1;				// fix display issue not showing all stationary files
			}
			catch (Exception ex)
			{
				frmException errorDialog				= new frmException(ex);
				errorDialog.ShowDialog();
			}
		}
		
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps OK enabled only while a row is selected.
				btnOK.Enabled								= gridItems.SelectedRows.Count > 0;
			}
			catch (Exception ex)
			{
				frmException errorDialog				= new frmException(ex);
				errorDialog.ShowDialog();
			}
		}

		#region Keyboard

		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (gridSearch == null)
				gridSearch								= new GridSearch(gridItems, "NAME");

			gridSearch.DoSearch(e.KeyChar);
		}

		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Double-clicking either data cell also routes here, so this check stops the dialog
			// closing with nothing selected.
			if (gridItems.SelectedRows.Count == 0)
				return;

			// The caller sees OK and can then read SelectedFilename and SelectedName, because the
			// grid rows stay in place after Close.
			DialogResult								= DialogResult.OK;
			Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{			
			HelpUtils.ShowHelp(this, "SelectStationery.htm");
		}

		#region Code
		/// <summary>
		/// Builds a read-only grid with IMAGE and NAME columns, sorted ascending by NAME with
		/// single selection. Double-clicking a data cell is wired to btnOK_Click, and Cancel closes
		/// through its DialogResult and CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectStationary));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelItems = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.panelClient.SuspendLayout();
			this.panelItems.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panelCaption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelItems);
			this.panelClient.Controls.Add(this.splitter1);
			this.panelClient.Controls.Add(this.panelSep1);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(484, 242);
			this.panelClient.TabIndex = 3;
			// 
			// panelItems
			// 
			this.panelItems.Controls.Add(this.winPanel1);
			this.panelItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelItems.Location = new System.Drawing.Point(14, 10);
			this.panelItems.Name = "panelItems";
			this.panelItems.Size = new System.Drawing.Size(460, 197);
			this.panelItems.TabIndex = 1;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(460, 197);
			this.winPanel1.TabIndex = 104;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2000;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colName);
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
			this.gridItems.Size = new System.Drawing.Size(458, 195);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colName});
			this.gridItems.SynchronizeDetailGrids = false;
			this.gridItems.TabIndex = 9;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2000;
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
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnOK_Click);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnOK_Click);
			this.celldataRowTemplate1column11.Initialize("NAME");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(10, 10);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 197);
			this.splitter1.TabIndex = 13;
			this.splitter1.TabStop = false;
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(10, 207);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(464, 6);
			this.panelSep1.TabIndex = 8;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 213);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(464, 29);
			this.panelButtons.TabIndex = 102;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2000;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(276, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(368, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(372, 5);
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
			this.panelButtonsTop1.Size = new System.Drawing.Size(464, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(464, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelCaption.Controls.Add(this.lblTitleDesc);
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(484, 40);
			this.panelCaption.TabIndex = 4;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(452, 16);
			this.lblTitleDesc.TabIndex = 24;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(452, 20);
			this.lblTitle.TabIndex = 25;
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
			this.panelCaption_Sep1.Size = new System.Drawing.Size(484, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(484, 1);
			this.panelCaption_Sep2.TabIndex = 3;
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
			// frmSelectStationary
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(484, 297);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 200);
			this.Name = "frmSelectStationary";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
			this.panelClient.ResumeLayout(false);
			this.panelItems.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.panelCaption.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Code

	}
}
