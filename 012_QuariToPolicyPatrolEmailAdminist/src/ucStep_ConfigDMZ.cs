/*
 * A wizard step control that edits a list of IP addresses in a one-column grid and stores them in
 * the PP4_DMZLIST table through CodeBase Data4 objects. Init gives the host wizard its titles and
 * image. LoadPropertyData turns each record's START field into a grid row. ValidateData checks the
 * grid rows, and SavePropertyData empties the table and writes one record per grid row. The
 * constructor restores the saved control size and Dispose saves it again. The insertion row
 * rejects blank entries, and the Delete key removes the selected rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using Xceed.Grid;
using Xceed.Grid.Data;
using Xceed.Grid.Fixups;
using Xceed.Grid.ActiveX;
using Xceed.Grid.Editors;
using Xceed.Grid.Navigation;
using Xceed.Grid.Collections;

using Xceed.SmartUI;


using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep_ConfigDMZ : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1IP_START;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Column colIP;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Errors during setup are shown in frmException rather than thrown, so the control is
		/// still created even when localization or layout loading fails.
		/// </summary>
		public ucStep_ConfigDMZ()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// set localized text here
				ResourceUtils.UpdateFont(this);

				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

				// This must come after InitializeComponent, because colIP is only created there.
				this.colIP.Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_DMZ_COLIP");
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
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
					// This is paired with LoadControlSize in the constructor and runs only on an
					// explicit dispose, not from a finalizer.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		#region Overrides from BaseUCWizard
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// The wizard has one step, so this is step 1 of 1.
			StepIndex = 1;
			StepCount = 1;

			Title = ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_DMZ_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_DMZ_TITLEDESC");
			InformationText = "";
			// picCaption is never visible; it exists only to hold the caption image resource.
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Committing a pending insertion-row edit first turns a typed but unconfirmed
				// address into a data row, so that it is validated too. Blank entries are
				// cancelled by insertionRow1_EndingEdit.
				if (insertionRow1.IsBeingEdited)
					insertionRow1.EndEdit();

				// validate all rows
				foreach (Xceed.Grid.DataRow row in gridItems.DataRows)
				{
					// make sure the IP is valid.
					if (row.Cells["IP"].Value.ToString().Length > 0 &&
						!MiscUtils.IsValidIPAddress(row.Cells["IP"].Value.ToString()))
					{
						// Checking stops at the first bad row. Empty cells skip the check entirely
						// and so pass.
						if (ShowMessages)
							MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_DMZ_VALIDATION_IPINVALID",row.Cells["IP"].Value.ToString()), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}

			return true;
		}

		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				// open exclusions config file
				CodeBase.Data4 dmzlistdb = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_DMZLIST");

				// A failed open is reported through errorCode on the shared Codebase object rather
				// than by an exception.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError f = new frmDataError(this.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return false;
				}

				CodeBase.Field4 field_start		= new CodeBase.Field4(dmzlistdb, "START");
				CodeBase.Field4 field_start_help= new CodeBase.Field4(dmzlistdb, "START_HELP");
				CodeBase.Field4 field_end		= new CodeBase.Field4(dmzlistdb, "END");
				CodeBase.Field4 field_end_help	= new CodeBase.Field4(dmzlistdb, "END_HELP");
				CodeBase.Field4 field_is_range  = new CodeBase.Field4(dmzlistdb, "IS_RANGE");

				dmzlistdb.top();
				// eof() returns 0 while positioned on a record, so this loop visits every record
				// from top() onward.
				while (dmzlistdb.eof() == 0)
				{
					// Rows are added to whatever the grid already holds; the grid is not cleared
					// first.
					Xceed.Grid.DataRow row = this.gridItems.DataRows.AddNew();
					
					// Only START is loaded. SavePropertyData writes each address as both START and
					// END with IS_RANGE 0.
					row.Cells["IP"].Value = field_start.str();

					row.EndEdit();

					// next record
					dmzlistdb.skip(1);
				}


				dmzlistdb.close();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
				return false;
			}

			return true;
		}

		public override bool SavePropertyData()
		{
			try
			{
				// open exclusions config file
				CodeBase.Data4 dmzlistdb = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_DMZLIST");

				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError f = new frmDataError(this.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return false;
				}

				
				CodeBase.Field4 field_start = new CodeBase.Field4(dmzlistdb, "START");
				CodeBase.Field4 field_start_help = new CodeBase.Field4(dmzlistdb, "START_HELP");
				CodeBase.Field4 field_end = new CodeBase.Field4(dmzlistdb, "END");
				CodeBase.Field4 field_end_help = new CodeBase.Field4(dmzlistdb, "END_HELP");
				CodeBase.Field4 field_is_range  = new CodeBase.Field4(dmzlistdb, "IS_RANGE");


				// The table is locked and zapped, so every existing record is removed and the
				// table is rebuilt entirely from the grid rows.
				dmzlistdb.lockAll();
				dmzlistdb.zap();

				foreach (Xceed.Grid.DataRow row in gridItems.DataRows)
				{
					// blank() clears the record buffer so that no field keeps values from an
					// earlier record.
					dmzlistdb.appendStart();
					dmzlistdb.blank();

					// Each string is passed to assign with a trailing NUL character appended.
					field_start.assign(row.Cells["IP"].Value.ToString() + '\0');
					// The _HELP fields hold MiscUtils.FormatDBIP's form of the same address.
					field_start_help.assign(MiscUtils.FormatDBIP(row.Cells["IP"].Value.ToString()) + '\0');
					// Each address is stored as a single address: END equals START and IS_RANGE is
					// 0.
					field_end.assign(row.Cells["IP"].Value.ToString() + '\0');
					field_end_help.assign(MiscUtils.FormatDBIP(row.Cells["IP"].Value.ToString()) + '\0');
					field_is_range.assignInt(0);

					dmzlistdb.append();
				}

				dmzlistdb.unlock();
				dmzlistdb.close();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
				return false;
			}
			return true;
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_ConfigDMZ));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colIP = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1IP_START = new Xceed.Grid.InsertionCell();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(428, 100);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colIP);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.HeaderRows.Add(this.insertionRow1);
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(478, 278);
			this.gridItems.TabIndex = 9;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Xceed2007;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colIP
			// 
			this.colIP.VisibleIndex = 0;
			this.colIP.Width = 120;
			this.colIP.Initialize("IP", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.celldataRowTemplate1column1.Initialize("IP");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IP");
			// 
			// insertionRow1
			// 
			this.insertionRow1.Cells.Add(this.cellinsertionRow1IP_START);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			this.cellinsertionRow1IP_START.Initialize("IP");
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Single;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(480, 280);
			this.winPanel1.TabIndex = 10;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Xceed2007;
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
			// ucStep_ConfigDMZ
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_ConfigDMZ";
			this.Size = new System.Drawing.Size(480, 280);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Cancelling here when the IP cell is null or empty keeps a blank insertion row from being
		/// committed as a data row.
		/// </summary>
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (insertionRow1.Cells["IP"].Value == null)
			{
				e.Cancel = true;
			}
			else
			{
				if (insertionRow1.Cells["IP"].Value.ToString().Length == 0)
					e.Cancel = true;
			}
		}

		private void gridItems_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// While the insertion row is being edited, Delete is left to the text editor
				// instead of removing rows.
				if (insertionRow1.IsBeingEdited)
					return;

				if (e.KeyData == Keys.Delete)
				{
					// Remove shrinks SelectedRows, so the code keeps taking element 0 until the
					// collection is empty. Enumerating the collection with foreach would change it
					// during enumeration.
					while (this.gridItems.SelectedRows.Count > 0)
						this.gridItems.SelectedRows[0].Remove();
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

	}
}
