/*
 * A wizard step that is also a property page for one SURBL entry. It edits a host name and a grid
 * of return values, each mapped to a category. In wizard mode, Init fills the controls from the
 * shared ItemDataList. ValidateData writes the host and rows back there before checking them, and
 * GetNextStep hands over to ucStep2_SURBL. In property mode, LoadPropertyData reads the PP4_SURBL
 * record and its PP4_SURBL_RETURNS rows through CodeBase, fills the grid and publishes the fields
 * to ItemDataList; SavePropertyData then writes them back, replacing every stored return row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.UI;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Editors;
using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep1_SURBL : BaseUCWizard
	{
		private System.Windows.Forms.Label lblHost;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblReturnValues;
		/// <summary>
		/// Each row keeps display text in a cell's Value and the stored data in its Tag. The RETVAL
		/// Tag holds the raw return string and the ACTION_DESC Tag holds the integer category id;
		/// only the Tags are written to the database.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colRetval;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colAction;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Editors.WinTextBox txtHost;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinButton btnAdd;
		private Xceed.Editors.WinButton btnRemove;
		private Xceed.Editors.WinButton btnProperties;
		private System.Windows.Forms.Panel panel5;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Exceptions are shown in frmException rather than thrown, so after a failure the control
		/// can exist with only part of its setup done.
		/// </summary>
		public ucStep1_SURBL()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Update language resources, fonts, size and position
				ResourceUtils.UpdateFont(this);
				// Restores the size that Dispose saved through SaveControlSize, so a resized page
				// keeps its size the next time it is built.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Public language resources
				lblHost.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_LBLHOST");
				// These localized texts replace the designer defaults such as "host:" and "add".
				lblReturnValues.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_LBLRESULTS");
				this.colRetval.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_COLRETURNVALUE");
				this.colAction.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_COLACTION");
				this.btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
				this.btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");
				this.btnProperties.Text = ResourceUtils.GetString("BTN_EDIT");
			}
			catch (Exception ex)
			{
				frmException _frmexception = new frmException(ex);
				_frmexception.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saved only when disposing is true, before the base class tears the control
					// down.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException _frmexception = new frmException(ex,Folder.Component);
				_frmexception.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// The grid is sorted ascending on RETVAL. A double-click on either data cell is routed to
		/// btnProperties_Click, the same handler as the Edit button, and SizeChanged keeps
		/// colAction filling the free width.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1_SURBL));
			this.lblHost = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblReturnValues = new System.Windows.Forms.Label();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colRetval = new Xceed.Grid.Column();
			this.colAction = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.txtHost = new Xceed.Editors.WinTextBox();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.panel4 = new System.Windows.Forms.Panel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.btnAdd = new Xceed.Editors.WinButton();
			this.btnRemove = new Xceed.Editors.WinButton();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.panel5 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHost)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblHost
			// 
			this.lblHost.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHost.Location = new System.Drawing.Point(0, 0);
			this.lblHost.Name = "lblHost";
			this.lblHost.Size = new System.Drawing.Size(480, 16);
			this.lblHost.TabIndex = 9;
			this.lblHost.Text = "host:";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 4);
			this.panel1.TabIndex = 11;
			// 
			// lblReturnValues
			// 
			this.lblReturnValues.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblReturnValues.Location = new System.Drawing.Point(0, 40);
			this.lblReturnValues.Name = "lblReturnValues";
			this.lblReturnValues.Size = new System.Drawing.Size(480, 16);
			this.lblReturnValues.TabIndex = 12;
			this.lblReturnValues.Text = "return values:";
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colRetval);
			this.gridItems.Columns.Add(this.colAction);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(478, 196);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colRetval});
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.System;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.SizeChanged += new System.EventHandler(this.gridItems_SizeChanged);
			// 
			// colRetval
			// 
			this.colRetval.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colRetval.VisibleIndex = 0;
			this.colRetval.Initialize("RETVAL", typeof(string));
			// 
			// colAction
			// 
			this.colAction.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAction.VisibleIndex = 1;
			this.colAction.Width = 200;
			this.colAction.Initialize("ACTION_DESC", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.Initialize("RETVAL");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.Initialize("ACTION_DESC");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("RETVAL");
			this.cellcolumnManagerRow1column11.Initialize("ACTION_DESC");
			// 
			// txtHost
			// 
			this.txtHost.Controls.Add(this.txtHost.TextBoxArea);
			this.txtHost.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtHost.DropDownButton = null;
			this.txtHost.Location = new System.Drawing.Point(0, 16);
			this.txtHost.Name = "txtHost";
			this.txtHost.Size = new System.Drawing.Size(480, 20);
			this.txtHost.TabIndex = 0;
			// 
			// txtHost.TextBoxArea
			// 
			this.txtHost.TextBoxArea.Name = "";
			this.txtHost.TextBoxArea.SelectOnFocus = true;
			this.txtHost.TextBoxArea.TabIndex = 0;
			this.txtHost.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Themed;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 56);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(480, 198);
			this.winPanel1.TabIndex = 1;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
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
			// panel4
			// 
			this.panel4.Controls.Add(this.picCaption);
			this.panel4.Controls.Add(this.btnAdd);
			this.panel4.Controls.Add(this.btnRemove);
			this.panel4.Controls.Add(this.btnProperties);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 254);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(480, 26);
			this.panel4.TabIndex = 2;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, -4);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 8;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAdd.Location = new System.Drawing.Point(204, 2);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(92, 24);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "add";
			this.btnAdd.UIStyle = Xceed.UI.UIStyle.System;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemove.Location = new System.Drawing.Point(296, 2);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(92, 24);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.Text = "remove";
			this.btnRemove.UIStyle = Xceed.UI.UIStyle.System;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnProperties
			// 
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnProperties.Location = new System.Drawing.Point(388, 2);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(92, 24);
			this.btnProperties.TabIndex = 3;
			this.btnProperties.Text = "edit";
			this.btnProperties.UIStyle = Xceed.UI.UIStyle.System;
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(480, 2);
			this.panel5.TabIndex = 0;
			// 
			// ucStep1_SURBL
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.lblReturnValues);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txtHost);
			this.Controls.Add(this.lblHost);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1_SURBL";
			this.Size = new System.Drawing.Size(480, 280);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHost)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// This is step 1 of 2, so Back is disabled and Next is enabled. The same caption picture
		/// serves as both the wizard image and the properties image.
		/// </summary>
		public override void Init(out String Title, out String TitleDesc, out String InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Step Index and step count, for showing the step as "Step x of x"
			StepIndex = 1;
			StepCount = 2;

			// Language resources that should be shown as title and title description
			Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_TITLEDESC");

			// Information displayed
			InformationText = "";

			// The images that will be shown in this step, either in the wizard or in properties mode
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;

			// If you want to enable/disable Back and Next buttons by default for this step
			EnableBack = false;
			EnableNext = true;
 
			try
			{
				// A missing HOST value leaves the box empty, which ValidateData later rejects.
				txtHost.Text = ItemDataList.GetItemValueStr("HOST","");

				// Do not load return values if we are in property mode
				if (ItemDataList.ValueExists("RETVALS") && PropertiesMode == false)
				{
					DataRowList _rows = (DataRowList)ItemDataList.GetItemValue("RETVALS");
					foreach (DataRow _row in _rows)
					{
						DataRow _addrow = this.gridItems.DataRows.AddNew();
						foreach (Cell _crow in _row.Cells)
						{
							// Cells are matched by FieldName, and Tag is copied along with Value
							// so the raw return value and category id survive the round trip.
							_addrow.Cells[_crow.FieldName].Value=_crow.Value;
							_addrow.Cells[_crow.FieldName].Tag=_crow.Tag;
						}
						// Commits the new row into the grid; until then it is still a pending
						// insertion.
						_addrow.EndEdit();
					}
				}

			}
			catch (Exception ex)
			{
				frmException _frmexception = new frmException(ex,Folder.Component);
				_frmexception.ShowDialog();
			}

		}

		/// <summary>
		/// Returns false on the first failed check, in this order: empty host, then a host without
		/// a dot that the user declines, then an empty grid.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// HOST and RETVALS are stored before any check, so even rejected input is kept in
				// ItemDataList.
				ItemDataList.UpdateItem("HOST",txtHost.Text);
				ItemDataList.UpdateItem("RETVALS",gridItems.DataRows);

				if (txtHost.Text.Length==0)
				{
					if (ShowMessages)
						MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_VALIDATION_NOHOSTSPECIFIED"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);

					return false;
				}

				// A host such as "ab" triggers a Yes/No question, while "a.b" passes. When
				// ShowMessages is false, a dotless host is accepted without asking.
				if (txtHost.Text.IndexOf(".")==-1)
				{
					if (ShowMessages)
					{
						if (MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_VALIDATION_HOSTINVALID",txtHost.Text),ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
							return false;
					}
				}

				if (gridItems.DataRows.Count==0)
				{
					if (ShowMessages)
						MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_VALIDATION_NORETURNVALUESPECIFIED"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);

					return false;
				}
			}
			catch (Exception ex)
			{
				frmException _frmexception = new frmException(ex,Folder.Component);
				_frmexception.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Each call builds a fresh step 2 control. If construction throws, the error is shown and
		/// null is returned.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep2_SURBL();
			}
			catch (Exception ex)
			{
				frmException _frmexception = new frmException(ex,Folder.Component);
				_frmexception.ShowDialog();
			}
			return null;
		}

		#region Property pages
		/// <summary>
		/// ItemIdentifier is parsed as an integer and used as the TAG_PK key for both tables.
		/// Before returning false on an open error or a missing record, the progress form is
		/// closed.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				// Show progress form
				ProgressFormEx _pf = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"),false);

				// Variables
				string _name="";
				string _desc="";
				string _host="";
				bool _enabled=false;
				String _c_date="";
				String _c_user="";
				String _lm_date="";
				String _lm_user="";
    
				//	Open tables
				Data4 _table = new Data4(Folder.Component.Computer.Codebase,"PP4_SURBL");
				// CodeBase signals a failed open through errorCode rather than an exception, so it
				// must be checked after each Data4 construction.
				if (Folder.Component.Computer.Codebase.errorCode!=0)
				{
					_pf.CloseIt();
					frmDataError _fdataerr = new frmDataError(Folder.Component.Computer.Codebase);
					_fdataerr.ShowDialog();
					_fdataerr.Dispose();
					return false;
				}
				
				//	Get field pointers
				Field4 _f_surblid = new Field4(_table,"SURBL_ID");
				Field4 _f_name = new Field4(_table,"NAME");
				Field4 _f_desc = new Field4(_table,"DESC");
				Field4 _f_type = new Field4(_table,"TYPE");
				Field4 _f_enable = new Field4(_table,"ENABLE");
				Field4 _f_host = new Field4(_table,"HOST");
				Field4 _f_procnext = new Field4(_table,"PROC_NEXT");
				Field4 _f_orderid = new Field4(_table,"ORDER_ID");
				Field4 _f_folderid = new Field4(_table,"FOLDER_ID");
				Field4 _f_c_date = new Field4(_table,"C_DATE");
				Field4 _f_c_user = new Field4(_table,"C_USER");
				Field4 _f_lm_date = new Field4(_table,"LM_DATE");
				Field4 _f_lm_user = new Field4(_table,"LM_USER");

				//	Read the record
				_table.select("TAG_PK");
				// CodeBase seek returns 0 on an exact match; any other result is treated as a read
				// failure.
				if (_table.seek((double)Convert.ToInt32(ItemIdentifier)) == 0)
				{
					_name = _f_name.str();
					_desc = _f_desc.str();
					_host = _f_host.str();
					_enabled = _f_enable.getInt()==1;
					_c_date = _f_c_date.str();
					_c_user = _f_c_user.str();
					_lm_date = _f_lm_date.str();
					_lm_user = _f_lm_user.str();
				}
				else
				{
					_pf.CloseIt();
					MessageBox.Show(this,ResourceUtils.GetString("ALLFORMS_ERR_DB_READING","Failed to read entry"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}

				//	Close table
				_table.close();
				
				// Open table for return values
				Data4 _rettab = new Data4(Folder.Component.Computer.Codebase,"PP4_SURBL_RETURNS");
				if (Folder.Component.Computer.Codebase.errorCode!=0)
				{
					_pf.CloseIt();
					frmDataError _fdataerr = new frmDataError(Folder.Component.Computer.Codebase);
					_fdataerr.ShowDialog();
					_fdataerr.Dispose();
					return false;
				}
				
				//	Get field pointers
				Field4 _f_rsurblid = new Field4(_rettab,"SURBL_ID");
				Field4 _f_ret = new Field4(_rettab,"RET");
				Field4 _f_rethash = new Field4(_rettab,"RET_HASH");
				
				//	Read the record
				_rettab.select("TAG_PK");
				// seek finds the first return row for this id and seekNext continues while rows
				// share the same key. A non-zero first seek just means no return values and is not
				// an error.
				if (_rettab.seek((double)Convert.ToInt32(ItemIdentifier)) == 0)
				{
					do
					{
						// Rows flagged as deleted but not yet packed still sit in the index and
						// are skipped.
						if (_rettab.deleted()==0)
						{
							DataRow _row = gridItems.DataRows.AddNew();
							// A stored "*" is shown as the localized "any result" text, while its
							// Tag keeps "*" so saving writes the raw value back.
							if (_f_ret.str().Equals("*"))
								_row.Cells["RETVAL"].Value = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_DESCRIPTION_ANYRESULT");
							else
								_row.Cells["RETVAL"].Value = _f_ret.str();

							_row.Cells["RETVAL"].Tag = _f_ret.str();
							// Looks up the category name by id. For example, RET_HASH 5 queries
							// PP4_ASCATEGORIES with "CAT_ID=5" and shows its NAME.
							_row.Cells["ACTION_DESC"].Value = DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase,"PP4_ASCATEGORIES","CAT_ID=" + _f_rethash.getInt().ToString(), "NAME");
							_row.Cells["ACTION_DESC"].Tag = _f_rethash.getInt();
							_row.EndEdit();
						}
					}
					while (_rettab.seekNext((double)Convert.ToInt32(ItemIdentifier)) == 0);
				}

				//	Close table
				_rettab.close();

				//	Update shared item with new information
				ItemDataList.UpdateItem("PKID",Convert.ToInt32(ItemIdentifier));
				ItemDataList.UpdateItem("NAME",_name);
				ItemDataList.UpdateItem("DESC",_desc);
				ItemDataList.UpdateItem("HOST",_host);
				ItemDataList.UpdateItem("ENABLED",_enabled);
				ItemDataList.UpdateItem("C_DATE",_c_date);
				ItemDataList.UpdateItem("C_USER",_c_user);
				ItemDataList.UpdateItem("LM_DATE",_lm_date);
				ItemDataList.UpdateItem("LM_USER",_lm_user);
				ItemDataList.UpdateItem("RETVALS",gridItems.DataRows);

				//	Close dialog
				_pf.CloseIt();
			}
			catch (Exception ex)
			{
				frmException _frmexception = new frmException(ex,Folder.Component);
				_frmexception.ShowDialog();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Updates the existing record found by PKID (default 0) and never appends one. On success
		/// it rewrites the full set of return rows.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				ProgressFormEx _pf = new ProgressFormEx(FindForm(),ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"),false);

				//	Open tables
				Data4 _table = new Data4(Folder.Component.Computer.Codebase,"PP4_SURBL");
				if (Folder.Component.Computer.Codebase.errorCode!=0)
				{
					_pf.CloseIt();
					frmDataError _fdataerr = new frmDataError(Folder.Component.Computer.Codebase);
					_fdataerr.ShowDialog();
					_fdataerr.Dispose();
					return false;
				}

				//	Get field pointers
				Field4 _f_name = new Field4(_table,"NAME");
				Field4 _f_desc = new Field4(_table,"DESC");
				Field4 _f_type = new Field4(_table,"TYPE");
				Field4 _f_enable = new Field4(_table,"ENABLE");
				Field4 _f_host = new Field4(_table,"HOST");
				Field4 _f_procnext = new Field4(_table,"PROC_NEXT");
				Field4 _f_lm_date = new Field4(_table,"LM_DATE");
				Field4 _f_lm_user = new Field4(_table,"LM_USER");
    
				//	Edit SURBL information
				_table.select("TAG_PK");
				if (_table.seek((double)ItemDataList.GetItemValueInt("PKID",0))==0)
				{
					//	Lock record and assign fields
					_table.lockAll();
					_f_name.assignUnicode(ItemDataList.GetItemValueStr("NAME",""));
					_f_desc.assignUnicode(ItemDataList.GetItemValueStr("DESC",""));
					// TYPE is always written as 1, and ENABLED defaults to enabled when no value
					// is stored.
					_f_type.assignInt(1);
					_f_enable.assignInt(ItemDataList.GetItemValueBool("ENABLED",true)==true?1:0);
					// HOST and LM_DATE are assigned as byte strings with an explicit terminating
					// "\0", unlike the Unicode fields. LM_DATE is a 14-digit yyyyMMddHHmmss stamp.
					_f_host.assign(ItemDataList.GetItemValueStr("HOST","")+"\0");
					_f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss")+"\0");
					_f_lm_user.assignUnicode(Folder.Component.Computer.User.Username);
					_table.unlock();

					// Saving return values
					if (ItemDataList.ValueExists("RETVALS"))
					{
						// Every return row with this PKID is deleted before the appends below, so
						// the table ends up matching the saved grid exactly.
						DataUtils.DeleteFromTable(this.Folder.Component.Computer.Codebase,"PP4_SURBL_RETURNS","TAG_PK",ItemDataList.GetItemValueInt("PKID",0));
						
						Data4 _rettab = new Data4(Folder.Component.Computer.Codebase,"PP4_SURBL_RETURNS");
						if (Folder.Component.Computer.Codebase.errorCode!=0)
						{
							_pf.CloseIt();
							frmDataError _fdataerr = new frmDataError(Folder.Component.Computer.Codebase);
							_fdataerr.ShowDialog();
							_fdataerr.Dispose();
							return false;
						}

						//	Get field pointers
						Field4 _f_rsurblid = new Field4(_rettab,"SURBL_ID");
						Field4 _f_ret = new Field4(_rettab,"RET");
						Field4 _f_rethash = new Field4(_rettab,"RET_HASH");
    
						//	Add return values to table
						_rettab.lockAll();
						// The rows come from ItemDataList, so what gets saved is whatever
						// ValidateData or LoadPropertyData last stored there.
						foreach (DataRow _row in ((DataRowList)ItemDataList.GetItemValue("RETVALS")))
						{
							_rettab.appendStart();
							_rettab.blank();
							_f_rsurblid.assignInt(ItemDataList.GetItemValueInt("PKID",0));
							// The Tag is saved, not the Value, so the raw return string is stored
							// rather than its localized description.
							_f_ret.assign(_row.Cells["RETVAL"].Tag.ToString() + "\0");
							_f_rethash.assignInt(Convert.ToInt32(_row.Cells["ACTION_DESC"].Tag));
							_rettab.append();
						}
						_rettab.unlock();
						_rettab.close();
					}
				}
				else
				{
					_pf.CloseIt();
					MessageBox.Show(this,ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING","Failed to write entry"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}

				//	Close tables
				_table.close();
    
				//	Close progress form
				_pf.CloseIt();
			}
			catch (Exception ex)
			{
				frmException _frmexception = new frmException(ex,Folder.Component);
				_frmexception.ShowDialog();
				return false;
			}
			return true;
		}
		#endregion
		/// <summary>
		/// Remove and Edit are enabled only while a row is selected.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			this.btnRemove.Enabled = gridItems.SelectedRows.Count>0;
			this.btnProperties.Enabled = gridItems.SelectedRows.Count>0;
		}

		/// <summary>
		/// The dialog reopens until the user cancels or enters a return value whose description is
		/// not already in the grid. The comparison is an exact, case-sensitive match on displayed
		/// descriptions. Nothing is added on cancel, and the dialog is disposed either way.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			frmDNSBLReturnValue _frm = new frmDNSBLReturnValue(Folder,false);
			bool _accepted = false;
			while (_frm.ShowDialog(this)==DialogResult.OK)
			{
				bool _exists = false;
				foreach (DataRow _row in gridItems.DataRows)
				{
					if (_row.Cells["RETVAL"].Value.ToString().Equals(_frm.ReturnValueDescription))
					{
						MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_RETURNVALUEALREADYEXISTS",_frm.ReturnValueDescription),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						_exists = true;
						break;
					}
				}

				if (!_exists)
				{
					_accepted = true;
					break;
				}
			}

			if (_accepted)
			{
				DataRow _addrow = gridItems.DataRows.AddNew();
				_addrow.Cells["RETVAL"].Value = _frm.ReturnValueDescription;
				_addrow.Cells["RETVAL"].Tag = _frm.ReturnValue;
				_addrow.Cells["ACTION_DESC"].Value = _frm.CategoryName;
				_addrow.Cells["ACTION_DESC"].Tag = _frm.CategoryID;
				_addrow.EndEdit();
			}
			_frm.Dispose();
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Only the first selected row is handled; SelectionMode.One allows no more than one.
			if (gridItems.SelectedRows.Count>0)
			{
				DataRow _row = (DataRow)gridItems.SelectedRows[0];
				// The confirmation names the row's displayed value, and the row is removed only on
				// Yes.
				if (MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP1_CONFIRM_DELETERETURNVALUE",_row.Cells["RETVAL"].Value.ToString()),ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				{
					_row.Remove();
				}
			}
		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			if (gridItems.SelectedRows.Count>0)
			{
				DataRow _row = (DataRow)gridItems.SelectedRows[0];
				// Opened with true, unlike btnAdd_Click, and pre-filled from the row's Tags so the
				// dialog starts from the raw value and category id.
				frmDNSBLReturnValue _frm = new frmDNSBLReturnValue(Folder,true);
				_frm.ReturnValue = _row.Cells["RETVAL"].Tag.ToString();
				_frm.CategoryID = Convert.ToInt32(_row.Cells["ACTION_DESC"].Tag);

				if (_frm.ShowDialog(this)==DialogResult.OK)
				{
					// Both cells are rewritten in one edit, so Value and Tag stay in step.
					_row.BeginEdit();
					_row.Cells["RETVAL"].Value = _frm.ReturnValueDescription;
					_row.Cells["RETVAL"].Tag = _frm.ReturnValue;
					_row.Cells["ACTION_DESC"].Value = _frm.CategoryName;
					_row.Cells["ACTION_DESC"].Tag = _frm.CategoryID;
					_row.EndEdit();
				}
			}
		}

		private void gridItems_SizeChanged(object sender, System.EventArgs e)
		{
			// Gives colAction the remaining width minus a 20-pixel margin. For example, a 478-wide
			// grid with a 100-wide colRetval sets colAction to 478 - 120 = 358.
			this.colAction.Width = this.gridItems.Width - (this.colRetval.Width + 20);
		}

	}
}
