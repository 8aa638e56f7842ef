using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CodeBase;
using Xceed.Grid;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// The words the Bayesian filter has learned (PP4_BAYESIAN), each with the number of
	/// legitimate and spam messages it was counted in. Subject words carry the "sub*" prefix the
	/// import gives them. The list is only shown; the tasklist clears the words.
	/// </summary>
	public class frmBayesianWords : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelClient;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colWord;
		private Xceed.Grid.Column colLegitimate;
		private Xceed.Grid.Column colSpam;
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
		private Xceed.Editors.WinButton btnHelp;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;

		private PP_Folder Folder = null;

		/// <summary>
		/// An exception here is shown and the form opens anyway, with whatever was set up before
		/// it.
		/// </summary>
		public frmBayesianWords(PP_Folder Folder)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);

				this.Folder = Folder;

				this.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANWORDS_CAPTION");
				this.lblTitle.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANWORDS_TITLE");
				this.lblTitleDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANWORDS_TITLEDESC");
				this.colWord.Title = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANWORDS_COLWORD");
				this.colLegitimate.Title = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANWORDS_COLLEGITIMATE");
				this.colSpam.Title = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANWORDS_COLSPAM");
				this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
				this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

				// The size is restored per component name; Dispose saves it under the same name.
				LayoutUtils.LoadControlSizeEx(Folder.Component.ComponentDescriptor.Name, this);
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// The size is saved only on an explicit dispose, before the components go.
					LayoutUtils.SaveControlSizeEx(Folder.Component.ComponentDescriptor.Name, this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
		}

		/// <summary>
		/// Reads the learned words into the list, showing the progress over ParentForm.
		/// </summary>
		public void FillList(Form ParentForm)
		{
			ProgressFormEx Progress = new ProgressFormEx(ParentForm, ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			try
			{
				Data4 data = new Data4(this.Folder.Component.Computer.Codebase, "PP4_BAYESIAN");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0) 
				{
					// The return skips the CloseIt after the catch, so the progress is closed
					// here, before the error dialog.
					Progress.CloseIt();
					frmDataError frmDataErrorTmp = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataErrorTmp.ShowDialog();
					frmDataErrorTmp.Dispose();
					return;
				}
				Field4 fldWord = new Field4(data, "WORD");
				Field4 fldLegCnt = new Field4(data, "LEG_CNT");
				Field4 fldNonCnt = new Field4(data, "NON_CNT");

				// recCount includes deleted records. Every record steps the progress, deleted ones
				// too, so the progress reaches the total.
				Progress.ShowStatus(Convert.ToInt32(data.recCount()));
				// The rows are added between BeginInit and EndInit so the grid is not updated for
				// each one.
				this.gridItems.BeginInit();
				// CodeBase walks records from top() until eof() is non-zero.
				for(data.top(); data.eof() == 0; data.skip(1))
				{
					// Deleted records are only marked and stay in the table, so they are skipped.
					if(data.deleted() == 0)
					{
						DataRow drowNew = this.gridItems.DataRows.AddNew();
						// The word is trimmed so surrounding blanks do not show in the list or
						// affect the sort.
						drowNew.Cells["WORD"].Value = fldWord.str().Trim();
						drowNew.Cells["LEG_CNT"].Value = fldLegCnt.getInt();
						// NON_CNT is the count shown in the spam column.
						drowNew.Cells["NON_CNT"].Value = fldNonCnt.getInt();
						drowNew.EndEdit();
					}
					Progress.StepStatus();
				}
				this.gridItems.EndInit();
				data.close();
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
			// Runs after a caught exception as well, so the progress never stays open.
			Progress.CloseIt();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			HelpUtils.ShowHelp(this, "BayesianWords.htm");
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBayesianWords));
			this.panelClient = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colWord = new Xceed.Grid.Column();
			this.colLegitimate = new Xceed.Grid.Column();
			this.colSpam = new Xceed.Grid.Column();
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
			this.btnHelp = new Xceed.Editors.WinButton();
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
			this.gridItems.Columns.Add(this.colWord);
			this.gridItems.Columns.Add(this.colLegitimate);
			this.gridItems.Columns.Add(this.colSpam);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(426, 277);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] { this.colWord });
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// colWord
			// 
			this.colWord.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colWord.VisibleIndex = 0;
			this.colWord.Width = 220;
			this.colWord.Initialize("WORD", typeof(string));
			// 
			// colLegitimate
			// 
			this.colLegitimate.VisibleIndex = 1;
			this.colLegitimate.Width = 90;
			this.colLegitimate.Initialize("LEG_CNT", typeof(int));
			// 
			// colSpam
			// 
			this.colSpam.VisibleIndex = 2;
			this.colSpam.Width = 90;
			this.colSpam.Initialize("NON_CNT", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
			this.celldataRowTemplate1column1.Initialize("WORD");
			this.celldataRowTemplate1column2.Initialize("LEG_CNT");
			this.celldataRowTemplate1column3.Initialize("NON_CNT");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("WORD");
			this.cellcolumnManagerRow1column2.Initialize("LEG_CNT");
			this.cellcolumnManagerRow1column3.Initialize("NON_CNT");
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.btnHelp);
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
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 1;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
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
			this.lblTitle.Text = "[WORDS CAPTION]";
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
			// frmBayesianWords
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(448, 373);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.Name = "frmBayesianWords";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "words";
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
