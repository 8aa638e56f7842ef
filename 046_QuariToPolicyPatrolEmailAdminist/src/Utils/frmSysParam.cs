/*
 * Shows system parameters as editable name/value pairs in a grid and saves the changes when the
 * user presses OK. The constructor sets the localized captions, then calls FillSysParamList, which
 * reads every non-deleted record of the PP4_SYSPARAMS table through Computer.Codebase into the
 * grid. Edits stay in the grid until OK. The Delete key removes the selected rows and records
 * their names in deletedItemList. btnOK_Click first deletes those names from storage, then writes
 * back each grid row through DataUtils. Errors caught by the try blocks are shown in frmException
 * and are not rethrown.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Summary description for frmSysParam.
	/// </summary>
	public class frmSysParam : System.Windows.Forms.Form
	{


		/// <summary>
		/// Supplies the Codebase used for every read and write and is passed to frmException.
		/// </summary>
		PP_Computer Computer = null;
		/// <summary>
		/// Holds the names of rows removed with the Delete key; btnOK_Click deletes these from
		/// storage before saving the rows that remain.
		/// </summary>
		ArrayList deletedItemList = new ArrayList();

		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelBottom_sep4;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colValue;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1NAME;
		private Xceed.Grid.InsertionCell cellinsertionRow1VALUE;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSysParam(PP_Computer Computer)
		{
			//
			// Required for Windows Form Designer support
			//

			try
			{
				InitializeComponent();

				// Fonts
				Resources.ResourceUtils.UpdateFont(this);

				// Size
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);



				// Must be set before FillSysParamList, which reads Computer.Codebase.
				this.Computer = Computer;

				// Title
				this.Text=Resources.ResourceUtils.GetString("FRMSYSPARAM_CAPTION");
				lblTitle.Text=Resources.ResourceUtils.GetString("FRMSYSPARAM_TITLE");
				lblTitleDesc.Text=Resources.ResourceUtils.GetString("FRMSYSPARAM_TITLEDESC");
				
				// Grid
				colName.Title=Resources.ResourceUtils.GetString("FRMSYSPARAM_COLNAME");
				colValue.Title=Resources.ResourceUtils.GetString("FRMSYSPARAM_COLVALUE");

				// Buttons 
				btnOK.Text=Resources.ResourceUtils.GetString("BTN_OK");
				btnCancel.Text=Resources.ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text=Resources.ResourceUtils.GetString("BTN_HELP");

	
				FillSysParamList();

			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Computer);
				frmEx.ShowDialog();
			}


		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Saves the size only on an explicit dispose, matching the LoadControlSize call in
				// the constructor.
				if( disposing )
				{
					// Save Control Size
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex, Computer);
				frmEx.ShowDialog();
			}

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSysParam));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colValue = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1NAME = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1VALUE = new Xceed.Grid.InsertionCell();
			this.panelBottom_sep4 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.panelTop.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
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
			this.panelTop.Size = new System.Drawing.Size(492, 40);
			this.panelTop.TabIndex = 3;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(460, 16);
			this.lblTitleDesc.TabIndex = 50;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(460, 20);
			this.lblTitle.TabIndex = 51;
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
			this.panelCaption_sep1.Size = new System.Drawing.Size(492, 1);
			this.panelCaption_sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(492, 1);
			this.panelCaption_sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.winPanel1);
			this.panelClient.Controls.Add(this.panelBottom_sep4);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(492, 348);
			this.panelClient.TabIndex = 4;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(10, 10);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(472, 330);
			this.winPanel1.TabIndex = 107;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colValue);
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
			this.gridItems.Size = new System.Drawing.Size(470, 328);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			 this.colName});
			this.gridItems.TabIndex = 24;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colName
			// 
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.VisibleIndex = 0;
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colValue
			// 
			this.colValue.VisibleIndex = 1;
			this.colValue.Width = 200;
			this.colValue.Initialize("VALUE", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column2.Initialize("VALUE");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column2.Initialize("VALUE");
			// 
			// insertionRow1
			// 
			this.insertionRow1.BackColor = System.Drawing.Color.White;
			this.insertionRow1.Cells.Add(this.cellinsertionRow1NAME);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1VALUE);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			this.cellinsertionRow1NAME.Initialize("NAME");
			this.cellinsertionRow1VALUE.Initialize("VALUE");
			// 
			// panelBottom_sep4
			// 
			this.panelBottom_sep4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom_sep4.Location = new System.Drawing.Point(10, 340);
			this.panelBottom_sep4.Name = "panelBottom_sep4";
			this.panelBottom_sep4.Size = new System.Drawing.Size(472, 8);
			this.panelBottom_sep4.TabIndex = 23;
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
			this.panelButtons.Location = new System.Drawing.Point(0, 388);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(492, 29);
			this.panelButtons.TabIndex = 11;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(294, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(386, 5);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 24);
			this.panel1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(390, 5);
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
			this.panelButtonsTop1.Size = new System.Drawing.Size(472, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(10, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(472, 1);
			this.panelButtonsTop2.TabIndex = 1;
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
			// frmSysParam
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(492, 432);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.panelButtons);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 440);
			this.Name = "frmSysParam";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_LICENSES_CAPTION";
			this.panelTop.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{

				if (sender is Xceed.Grid.InsertionRow)
				{
					Xceed.Grid.InsertionRow row = (Xceed.Grid.InsertionRow) sender;

					// A null or empty NAME cancels the edit, so the insertion row is not committed
					// without a name.
					if (row.Cells["NAME"].Value == null)
					{
						e.Cancel = true;
					}
					else if (row.Cells["NAME"].Value.ToString().Length == 0)
					{
						e.Cancel = true;
					}

					// default value
					if (row.Cells["VALUE"].Value == null)
					{
						// Without this default, a row with no VALUE would be skipped by the null
						// check in btnOK_Click.
						row.Cells["VALUE"].Value = "";
					}


				}

			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex, Computer);
				frmEx.ShowDialog();
			}

		}

		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyData == Keys.Delete)
				{
					// Each pass reads index 0 before removing that row, so the loop runs until no
					// selected rows remain. For example, with two rows selected, each name is
					// recorded and then its row is removed.
					while (gridItems.SelectedRows.Count > 0)
					{
						deletedItemList.Add(((Xceed.Grid.CellRow)((Xceed.Grid.Collections.RowList)gridItems.SelectedRows)[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString());
						((Xceed.Grid.Collections.RowList)gridItems.SelectedRows)[0].Remove();
					}
				}
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex, Computer);
				frmEx.ShowDialog();
			}			
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				// Deletions run before the writes. So if a name is deleted and then inserted again
				// as a new row, it is deleted first and then set again, and it survives.
				foreach(String s in deletedItemList)
				{
					DataUtils.DelSystemParameter(Computer.Codebase, s);
				}
				foreach (Xceed.Grid.DataRow dataRow in gridItems.DataRows)
				{
					// Rows with a null NAME or VALUE are not written.
					if ((dataRow.Cells["NAME"].Value != null) && (dataRow.Cells["VALUE"].Value != null))
					{
						DataUtils.SetSystemParameter(Computer.Codebase, dataRow.Cells["NAME"].Value.ToString(), dataRow.Cells["VALUE"].Value.ToString());
					}
				}

				// The dialog closes only if every delete and write succeeded. If one fails, the
				// dialog stays open and the earlier writes are kept.
				DialogResult = DialogResult.OK;
				Close();
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex, Computer);
				frmEx.ShowDialog();
			}

		}

		private void FillSysParamList()
		{

			try
			{
				// Hidden parameters are shown only when this setting is exactly "1". If the
				// setting is missing, it defaults to "0".
				bool bShowHidden = (DataUtils.GetSystemParameter(Computer.Codebase, "SYS_SHOW_HIDDEN_SYSPARAMS", "0").Equals("1"));

				Data4 tablePP_SYSPARAMS = new Data4(Computer.Codebase, "PP4_SYSPARAMS");
				// If the table fails to open, the error is shown and the grid is left empty.
				if (Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataError = new frmDataError(Computer.Codebase);
					frmDataError.ShowDialog();
					frmDataError.Dispose();
					return;
				}


				Field4 fieldName = new Field4(tablePP_SYSPARAMS, "Name");
				Field4 fieldValue = new Field4(tablePP_SYSPARAMS, "Value");


				// Wraps the bulk row load; EndInit is called after the table is closed.
				gridItems.BeginInit();

				tablePP_SYSPARAMS.top();
				

				// eof() returns 0 while a current record exists. Records flagged by deleted() are
				// stepped over by skip(1) without being added.
				while(tablePP_SYSPARAMS.eof() == 0)
				{
					if (tablePP_SYSPARAMS.deleted() == 0)
					{
						Xceed.Grid.DataRow dataRow = gridItems.DataRows.AddNew();

						dataRow.Cells["NAME"].Value = fieldName.str();
						dataRow.Cells["VALUE"].Value = fieldValue.str();

						// Commits the new row before its NAME is checked for the hidden prefix.
						dataRow.EndEdit();

						// Names starting with "$" are loaded into the grid but hidden, unless
						// bShowHidden is set.
						if (dataRow.Cells["NAME"].Value.ToString().StartsWith("$") && (!bShowHidden))
						{
							dataRow.Visible = false;
						}

					}

					tablePP_SYSPARAMS.skip(1);
				}

				tablePP_SYSPARAMS.close();
				

				gridItems.EndInit();

			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, Computer);
				frmEx.ShowDialog();			
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog, relative to this form.
			HelpUtils.ShowHelp( this, "SystemParameters.htm" );
		}
	}
}
