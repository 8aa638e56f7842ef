/*
 * Lets the user pick the users that the anti-spam check is limited to, or the users it skips, and
 * shows them in a grid. LoadPropertyData fills the grid by matching each PP4_AS_USERS entry to its
 * PP4_USERS record. Init sets the two radio buttons from a system parameter, and the Add and
 * Remove buttons edit the grid. ValidateData copies the grid into the SEL_USERS entry of
 * ItemDataList, and SavePropertyData rewrites PP4_AS_USERS from that entry only, so grid changes
 * reach the table only after ValidateData has run. Each grid row keeps its user ID in Tag and its
 * numeric user type in the IMAGE cell.
 */
#region Using Directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;

using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.Utils.Data;

using ArrayList=System.Collections.ArrayList;
using Image=System.Drawing.Image;
#endregion Using Directives

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep_ConfigExcludeUsers : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.RadioButton radioOnly;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		/// <summary>
		/// The columns hold NAME, EMAIL, IMAGE (integer user type), TYPE (display text) and the
		/// hidden PATH. Rows are never edited in place: the grid is read-only, and rows are only
		/// added or removed.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private System.Windows.Forms.Panel panel5;
		private Xceed.Grid.Column colName;
		private System.Windows.Forms.RadioButton radioExcept;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Editors.WinButton btnAdd;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.Column colEmail;
		private Xceed.Grid.Column colGuid;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Editors.WinButton btnRemove;
		#region UserControl Explicit
		/// <summary>
		/// Applies the shared font and the stored control size first, then replaces the designer's
		/// placeholder texts with resource strings. If anything throws, the error dialog is shown
		/// and the control keeps whatever setup had finished.
		/// </summary>
		public ucStep_ConfigExcludeUsers()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					
				// Translate the controls
				radioOnly.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SELECTUSERS_RADIOONLY");
				radioExcept.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SELECTUSERS_RADIOEXCEPT");

				colImage.Title = "";
				// The IMAGE column holds an integer, and this viewer draws it through
				// imagelistItems, so the user type value picks the icon.
				colImage.CellViewer = new ImageViewer(imagelistItems);

				colName.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SELECTUSERS_COLNAME");
				colType.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SELECTUSERS_COLTYPE");
				colEmail.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SELECTUSERS_COLEMAIL");

				btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
				btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");
			}
			catch (Exception exc)
			{
				frmException excdlg = new frmException(exc);
				excdlg.ShowDialog();
			}
		}
		#endregion UserControl Explicit
		
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Stores the current size before the components are released, pairing with
					// LoadControlSize in the constructor.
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
				frmException excdlg = new frmException(exc, Folder.Component);
				excdlg.ShowDialog();
			}
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_ConfigExcludeUsers));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.radioOnly = new System.Windows.Forms.RadioButton();
			this.radioExcept = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colEmail = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.colPath = new Xceed.Grid.Column();
			this.colGuid = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.panel2 = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnAdd = new Xceed.Editors.WinButton();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.btnRemove = new Xceed.Editors.WinButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panel2.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 8);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// radioOnly
			// 
			this.radioOnly.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioOnly.Location = new System.Drawing.Point(0, 0);
			this.radioOnly.Name = "radioOnly";
			this.radioOnly.Size = new System.Drawing.Size(480, 20);
			this.radioOnly.TabIndex = 0;
			this.radioOnly.Text = "only check messages bound for the selected users:";
			// 
			// radioExcept
			// 
			this.radioExcept.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioExcept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioExcept.Location = new System.Drawing.Point(0, 20);
			this.radioExcept.Name = "radioExcept";
			this.radioExcept.Size = new System.Drawing.Size(480, 20);
			this.radioExcept.TabIndex = 1;
			this.radioExcept.Text = "check all messages execpt those bound for the selected users:";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 236);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 4);
			this.panel1.TabIndex = 56;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colEmail);
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colPath);
			this.gridItems.Columns.Add(this.colGuid);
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
			this.gridItems.Size = new System.Drawing.Size(462, 168);
			this.gridItems.TabIndex = 57;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colName
			// 
			this.colName.CanBeGrouped = false;
			this.colName.VisibleIndex = 1;
			this.colName.Initialize("NAME", typeof(System.String));
			// 
			// colEmail
			// 
			this.colEmail.CanBeGrouped = false;
			this.colEmail.VisibleIndex = 3;
			this.colEmail.Width = 200;
			this.colEmail.Initialize("EMAIL", typeof(System.String));
			// 
			// colImage
			// 
			this.colImage.CanBeGrouped = false;
			this.colImage.CanBeSorted = false;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(System.Int32));
			// 
			// colType
			// 
			this.colType.VisibleIndex = 2;
			this.colType.Initialize("TYPE", typeof(System.String));
			// 
			// colPath
			// 
			this.colPath.Visible = false;
			this.colPath.VisibleIndex = 4;
			this.colPath.Initialize("PATH", typeof(System.String));
			// 
			// colGuid
			// 
			this.colGuid.Visible = false;
			this.colGuid.VisibleIndex = 5;
			this.colGuid.Initialize("GUID", typeof(System.String));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column11.Initialize("EMAIL");
			this.celldataRowTemplate1column12.Initialize("IMAGE");
			this.celldataRowTemplate1column13.Initialize("TYPE");
			this.celldataRowTemplate1column2.Initialize("PATH");
			this.celldataRowTemplate1column14.Initialize("GUID");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column11.Initialize("EMAIL");
			this.cellcolumnManagerRow1column12.Initialize("IMAGE");
			this.cellcolumnManagerRow1column13.Initialize("TYPE");
			this.cellcolumnManagerRow1column2.Initialize("PATH");
			this.cellcolumnManagerRow1column14.Initialize("GUID");
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.winPanel1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(16, 40);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(464, 170);
			this.panel2.TabIndex = 2;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.ThinSunken;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(464, 170);
			this.winPanel1.TabIndex = 58;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 40);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(16, 196);
			this.panel3.TabIndex = 59;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.btnAdd);
			this.panel4.Controls.Add(this.winPanel2);
			this.panel4.Controls.Add(this.btnRemove);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Controls.Add(this.picCaption);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(16, 210);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(464, 26);
			this.panel4.TabIndex = 3;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAdd.Location = new System.Drawing.Point(276, 2);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(92, 24);
			this.btnAdd.TabIndex = 6;
			this.btnAdd.Text = "add";
			this.btnAdd.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.winPanel2.Location = new System.Drawing.Point(368, 2);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(4, 24);
			this.winPanel2.TabIndex = 7;
			// 
			// btnRemove
			// 
			this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemove.Location = new System.Drawing.Point(372, 2);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(92, 24);
			this.btnRemove.TabIndex = 8;
			this.btnRemove.Text = "remove";
			this.btnRemove.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(464, 2);
			this.panel5.TabIndex = 5;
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
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// ucStep_ConfigExcludeUsers
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.radioExcept);
			this.Controls.Add(this.radioOnly);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_ConfigExcludeUsers";
			this.Size = new System.Drawing.Size(480, 240);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

		#region BaseUCWizard
		/// <summary>
		/// A single-step wizard: step 1 of 1, Back disabled, Next enabled, and both images come
		/// from the hidden caption picture.
		/// </summary>
		public override void Init(out string Title, 
			out string TitleDesc, 
			out string InformationText, 
			out Image WizardImage,
			out Image PropertiesImage,
			out int StepIndex, 
			out int StepCount,
			out bool EnableBack,
			out bool EnableNext)
		{
			StepIndex	= 1;
			StepCount	= 1;
				
			Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SELECTUSERS_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SELECTUSERS_TITLEDESC");
			InformationText = "";

			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			
			EnableBack = false;
			EnableNext = true;

			try
			{
				// The parameter defaults to 0. Only the value 1 selects radioOnly, and 0 or any
				// other value selects radioExcept. SavePropertyData writes "1" or "0" back from
				// radioOnly.
				if(DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "$SYS_ANTISPAM_CHECK_ONLY", 0) == 1)
				{
					radioOnly.Checked = true;
				}
				else
				{
					radioExcept.Checked = true;
				}

			}
			catch (Exception exc)
			{
				frmException excdlg = new frmException(exc, this.Folder.Component);
				excdlg.ShowDialog();
			}
		}


		/// <summary>
		/// Rebuilds the list from scratch on each call, so rows removed from the grid also drop out
		/// of SEL_USERS. It returns false only when an exception is caught, and SEL_USERS is then
		/// left unchanged.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				PP_SelectedUserItems selUsers = new PP_SelectedUserItems();

				foreach ( DataRow row in gridItems.DataRows)
				{
					// The row Tag becomes the ID and the IMAGE integer is cast back to
					// PP_UserTypeEnum. The EMAIL and PATH values come straight from the cells
					// filled by LoadPropertyData or btnAdd_Click.
					selUsers.Add(Convert.ToInt32(row.Tag),
						(PP_UserTypeEnum)Convert.ToInt32(row.Cells["IMAGE"].Value),
						row.Cells["NAME"].Value.ToString(),
						row.Cells["EMAIL"].Value.ToString(),
						"",
						row.Cells["PATH"].Value.ToString()
						);
				}

				ItemDataList.UpdateItem("SEL_USERS", selUsers);
			}
			catch (Exception exc)
			{
				frmException excdlg = new frmException(exc, this.Folder.Component);
				excdlg.ShowDialog();
				return false;
			}
			return true;
		}
		
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				ProgressFormEx pdlg = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				Data4 tblUsers = new Data4(this.Folder.Component.Computer.Codebase, "PP4_USERS");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError cdlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					cdlg.ShowDialog();
					cdlg.Dispose();
					return false;
				}
			
				Field4 fUserID		= new Field4(tblUsers, "USER_ID");
				Field4 fUserName	= new Field4(tblUsers, "NAME");
				Field4 fUserType	= new Field4(tblUsers, "TYPE");
				Field4 fUserEmail	= new Field4(tblUsers, "EMAIL");
				Field4 fUserPath	= new Field4(tblUsers, "PATH");

				// Makes the primary-key tag the active order, so the seek below looks up PP4_USERS
				// by the numeric user ID.
				tblUsers.select("TAG_PK");
			
				Data4 tblASUsers = new Data4(this.Folder.Component.Computer.Codebase, "PP4_AS_USERS");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError cdlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					cdlg.ShowDialog();
					cdlg.Dispose();
					return false;
				}

				Field4 fASUserID	= new Field4(tblASUsers, "USER_ID");

				pdlg.ShowStatus(tblASUsers.recCount());
				tblASUsers.top();
				while (tblASUsers.eof()==0)
				{
					// A row is added only if the PP4_AS_USERS entry is not deleted, the seek finds
					// an exact match (0) and that user record is not deleted. For example, an
					// entry with USER_ID 7 and no user 7 in PP4_USERS gives no grid row.
					if(tblASUsers.deleted()==0 && 
						tblUsers.seek((double)fASUserID.getInt())==0 && tblUsers.deleted()==0)
					{
						DataRow newRow = gridItems.DataRows.AddNew();
						newRow.Cells["IMAGE"].Value		= fUserType.getInt();
						newRow.Cells["NAME"].Value		= fUserName.str();
						newRow.Cells["TYPE"].Value		= PP_SelectedUserItem.GetTypeString((PP_UserTypeEnum)fUserType.getInt());
						newRow.Cells["EMAIL"].Value		= fUserEmail.str();
						newRow.Cells["PATH"].Value		= fUserPath.str();
						newRow.Tag						= fUserID.getInt();

						// Commits the new row into the grid; without it the row stays in the edit
						// state opened by AddNew.
						newRow.EndEdit();
					}
					pdlg.StepStatus();
					// Advances one record so that eof() eventually ends the loop; the progress
					// step above counts every record, including skipped ones.
					tblASUsers.skip(1);
				}
				
				tblASUsers.close();
				tblUsers.close();

				// Copies the audit values into ItemDataList for display. Missing dates become
				// empty strings, and missing user names become the "unknown" resource text.
				this.ItemDataList.UpdateItem("C_DATE", DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_AS_EXCLUDE_CDATE", ""));
				this.ItemDataList.UpdateItem("C_USER", DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_AS_EXCLUDE_CUSER", ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN")));
				this.ItemDataList.UpdateItem("LM_DATE", DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_AS_EXCLUDE_LMDATE", ""));
				this.ItemDataList.UpdateItem("LM_USER", DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_AS_EXCLUDE_LMUSER", ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN")));


				pdlg.CloseIt();
			}
			catch (Exception exc)
			{
				frmException excdlg = new frmException(exc, this.Folder.Component);
				excdlg.ShowDialog();
				return false;
			}

			return true;
		}

		public override bool SavePropertyData()
		{
			try
			{
				ProgressFormEx pdlg = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				Data4 tblUsers = new Data4(this.Folder.Component.Computer.Codebase, "PP4_AS_USERS");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError cdlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					cdlg.ShowDialog();
					cdlg.Dispose();
					return false;
				}
			
				Field4 fUserID		= new Field4(tblUsers, "USER_ID");
				Field4 fUserType	= new Field4(tblUsers, "USER_TYPE");
				Field4 fUserPath	= new Field4(tblUsers, "USER_PATH");
				Field4 fUserEmail	= new Field4(tblUsers, "USER_EMAIL");
			
				// The table is emptied first and then refilled from SEL_USERS, so its contents
				// always match the last list built by ValidateData.
				DataUtils.DeleteFromTable(tblUsers);
				tblUsers.lockAll();
				// If SEL_USERS was never set, the empty default list is used and the table stays
				// empty.
				PP_SelectedUserItems selUsers = (PP_SelectedUserItems)ItemDataList.GetItemValue("SEL_USERS", new PP_SelectedUserItems());
				foreach (PP_SelectedUserItem u in selUsers)
				{
					tblUsers.appendStart();
					tblUsers.blank();
					fUserID.assignInt(u.ID);
					fUserType.assignInt((int)u.Type);
					fUserPath.assignUnicode(u.Path);
					// The e-mail is written with a terminating null character through assign,
					// while the path goes through assignUnicode.
					fUserEmail.assign(u.Email + "\0");
					tblUsers.append();
				}
				tblUsers.unlock();
				tblUsers.close();

				// Only the last-modified date and user are written here. The date uses the
				// 14-digit yyyyMMddHHmmss form, year through second.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_AS_EXCLUDE_LMDATE",
					DateTime.Now.ToString("yyyyMMddHHmmss"));
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_AS_EXCLUDE_LMUSER",
					Folder.Component.Computer.User.Username);
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_ANTISPAM_CHECK_ONLY",
					radioOnly.Checked ? "1" : "0");

				pdlg.CloseIt();
			}
			catch (Exception exc)
			{
				frmException excdlg = new frmException(exc, this.Folder.Component);
				excdlg.ShowDialog();
			}
			return true;
		}

		#endregion BaseUCWizard



		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			// Remove is usable only while at least one row is selected.
			btnRemove.Enabled = gridItems.SelectedRows.Count > 0;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// The dialog is filled with the users already listed, so it can show what is already
			// chosen.
			frmRuleSelectUsers dlg = new frmRuleSelectUsers(this.Folder);

			PP_SelectedUserItems selUsers = new PP_SelectedUserItems();

			foreach ( DataRow row in gridItems.DataRows)
			{
				// The current rows are passed to the dialog with the Other type and empty path,
				// since the dialog is only given names, e-mails and IDs of the users already
				// listed.
				selUsers.Add(Convert.ToInt32(row.Tag),
					PP_UserTypeEnum.Other,
					row.Cells["NAME"].Value.ToString(),
					row.Cells["EMAIL"].Value.ToString(),
					"",
					""
					);
			}

			dlg.FillList(selUsers);

			if(dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				// Returned users are appended as given. This method does not compare them with
				// rows already in the grid.
				foreach(PP_SelectedUserItem newUser in dlg.SelectedUsers)
				{
					DataRow newRow = gridItems.DataRows.AddNew();
					newRow.Cells["IMAGE"].Value		= (int)newUser.Type;
					newRow.Cells["NAME"].Value		= newUser.Name;
					newRow.Cells["TYPE"].Value		= newUser.TypeString;
					newRow.Cells["EMAIL"].Value		= newUser.Email;
					newRow.Cells["PATH"].Value		= newUser.Path;
					newRow.Tag						= newUser.ID;

					newRow.EndEdit();
				}
			}
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Always removes the first selected row until none are left, because removing a row
			// shrinks SelectedRows and would break a normal enumeration of it.
			while(gridItems.SelectedRows.Count>0)
			{
				gridItems.SelectedRows[0].Remove();
			}
		}
	}
}
