using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Grid;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Lists the recipients of an import that are already users (same address). OK imports the
	/// others and leaves these out; Cancel stops the import.
	/// </summary>
	public class frmDuplicatedUsers : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelClient;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colEmail;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private Xceed.Editors.WinButton btnCancel;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;

		public frmDuplicatedUsers()
		{
			try
			{
				// Controls exist only after InitializeComponent, so fonts and texts must be set
				// after it.
				InitializeComponent();
				ResourceUtils.UpdateFont(this);

				this.Text = ResourceUtils.GetString("PP4_USERS_FRMDUPLICATEDUSERS_CAPTION");
				this.lblTitle.Text = ResourceUtils.GetString("PP4_USERS_FRMDUPLICATEDUSERS_TITLE");
				this.lblTitleDesc.Text = ResourceUtils.GetString("PP4_USERS_FRMDUPLICATEDUSERS_TITLEDESC");
				this.colType.Title = ResourceUtils.GetString("PP4_USERS_TASKPAD_COLTYPE");
				this.colName.Title = ResourceUtils.GetString("PP4_USERS_TASKPAD_COLNAME");
				this.colEmail.Title = ResourceUtils.GetString("PP4_USERS_TASKPAD_COLEMAIL");
				this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");

				// Restores the size stored by SaveControlSize in Dispose. It runs last so it
				// overrides the designer size.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX);
				frmExceptionTmp.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// The size is stored only on explicit disposal, before the components go,
					// while the form still has its final size.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX);
				frmExceptionTmp.ShowDialog();
			}
		}

		/// <summary>
		/// Shows the duplicated recipients: type, name and address.
		/// </summary>
		public void FillUserList(PP_SelectedUserItems Users)
		{
			// Rows are added inside one init batch. The grid sorts on NAME ascending, so rows show
			// by name, not in input order. Rows are only appended: a second call adds to the list.
			this.gridItems.BeginInit();
			foreach (PP_SelectedUserItem User in Users)
			{
				DataRow drowNew = this.gridItems.DataRows.AddNew();
				// These cell keys must match the field names given to Initialize in
				// InitializeComponent.
				drowNew.Cells["TYPE"].Value = User.TypeString;
				drowNew.Cells["NAME"].Value = User.Name;
				drowNew.Cells["EMAIL"].Value = User.Email;
				drowNew.EndEdit();
			}
			this.gridItems.EndInit();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDuplicatedUsers));
			this.panelClient = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colType = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colEmail = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelClient.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panelDesc.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.winPanel1);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(448, 318);
			this.panelClient.TabIndex = 5;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Fixed3D;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(10, 10);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(428, 279);
			this.winPanel1.TabIndex = 0;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colEmail);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(426, 277);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] { this.colName });
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// colType
			// 
			this.colType.VisibleIndex = 0;
			this.colType.Width = 90;
			this.colType.Initialize("TYPE", typeof(string));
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
			this.colEmail.Width = 180;
			this.colEmail.Initialize("EMAIL", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
			this.celldataRowTemplate1column1.Initialize("TYPE");
			this.celldataRowTemplate1column2.Initialize("NAME");
			this.celldataRowTemplate1column3.Initialize("EMAIL");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("TYPE");
			this.cellcolumnManagerRow1column2.Initialize("NAME");
			this.cellcolumnManagerRow1column3.Initialize("EMAIL");
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.DockPadding.Top = 5;
			this.panelButtons.Location = new System.Drawing.Point(10, 289);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(428, 29);
			this.panelButtons.TabIndex = 101;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelDesc.Controls.Add(this.lblTitleDesc);
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(448, 40);
			this.panelDesc.TabIndex = 6;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(416, 16);
			this.lblTitleDesc.TabIndex = 8;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(416, 20);
			this.lblTitle.TabIndex = 9;
			this.lblTitle.Text = "[DUPLICATED USERS]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 38);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// frmDuplicatedUsers
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(448, 373);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.Name = "frmDuplicatedUsers";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "duplicated users";
			this.panelClient.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.panelDesc.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
