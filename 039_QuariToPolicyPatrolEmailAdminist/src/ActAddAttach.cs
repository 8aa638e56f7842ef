/*
 * Edits the list of files for an add-attachments rule action. The user control shows a one-column
 * grid where each row displays a file name and keeps the full path in its Tag. ActAddAttach
 * creates that control on first use as its rule dialog. SetData turns a pipe-separated path string
 * into rows, the Add and Remove buttons edit the rows, and GetData joins the Tags back into that
 * form along with a comma-separated list of names. SetData must run before ValidateSelection or
 * the Add button, because both read the Folder it stores.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.UI;
using Xceed.Editors;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActAddAttach : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.PictureBox picCategory;
        private System.Windows.Forms.Panel panelOptionsTop;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.GridControl gridItems;
        private Xceed.Grid.Column colFile;
        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Grid.Editors.TextEditor textEditor1;
        private System.Windows.Forms.Panel panelUsers_Buttons;
        private Xceed.Editors.WinButton btnAdd;
        private Xceed.Editors.WinPanel winPanel2;
        private Xceed.Editors.WinButton btnRemove;
        private System.Windows.Forms.Panel panelUsers_sep1;

		private System.ComponentModel.Container components = null;
        private BaseAction Action = null;
        /// <summary>
        /// Set by SetData and null until then; its computer's IsLocal flag drives the
        /// file-existence check and the file picker.
        /// </summary>
        private PP_Folder Folder = null;

		public ucActAddAttach(BaseAction Action):base()
		{
			try
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);

				// Restores a saved size for this control; Dispose writes it back with
				// SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Language
				colFile.Title = ResourceUtils.GetString("PP4_RULES_FRMADDATTACHMENTS_COLNAME");
                btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
                btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");

				// Any exception during setup is shown in frmException and swallowed, so the
				// constructor does not throw to its caller.
				this.Action = Action;
			}
			catch(Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing)
				{
					// Saves the current size before child components are disposed, pairing with
					// LoadControlSize in the constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}

		public override Image CaptionImage
		{
			get
			{
				return this.picCaption.Image;
			}
		}

		public override Image CategoryImage
		{
			get
			{
				return this.picCategory.Image;
			}
		}

		public override Size MinimumSize
		{
			get
			{
				return new Size(400, 300);
			}
		}
		
        public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
                this.Folder = Folder;
				// Clearing first makes a repeated call replace the rows rather than append to
				// them.
				this.gridItems.DataRows.Clear();

				if(Data.Length > 0)
				{
                    // For example, a value with three pieces where the middle one is empty gives
                    // two rows, because empty pieces are skipped below.
                    string[] files = Data.Split("|".ToCharArray());
                    
                    foreach(string file in files)
                    {
                        if(file.Length > 0)
                        {
                            DataRow row = gridItems.DataRows.AddNew();

                            // The cell shows only the extracted file name, while the Tag keeps the
                            // full path that GetData and ValidateSelection read.
                            row.Cells["FILE"].Value = MiscUtils.ExtractFilename(file);
                            row.Tag = file;

                            row.EndEdit();
                        }
                    }
				}
			}
			catch(Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}
		
		/// <summary>
		/// Reverses SetData: rows tagged with two paths and showing two names produce Data with the
		/// two paths joined by "|" and Description with the two names joined by ",". Rows whose
		/// FILE cell is null are skipped.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
            // Both outputs are assigned before the try, so a caught exception still returns
            // whatever was built so far.
            Data = "";
			Description = "";

			try
			{
                foreach(DataRow row in gridItems.DataRows)
                {
                    if(row.Cells["FILE"].Value != null)
                    {
                        if(Data.Length > 0)
                        {
                            Data = Data + "|";
                        }

                        Data = Data + row.Tag.ToString();

                        if(Description.Length > 0)
                        {
                            Description = Description + ",";
                        }

                        Description = Description + row.Cells["FILE"].Value.ToString();
                    }
                }
			}
			catch(Exception ex)
			{
				new frmException(ex).ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
                // File.Exists looks at this machine's file system, so the check runs only when the
                // folder's computer is local.
                if(Folder.Component.Computer.IsLocal)
                {
                    for(int c = 0; c < gridItems.DataRows.Count; c++)
                    {
                        DataRow row = gridItems.DataRows[c];

                        if(row.Tag != null && !System.IO.File.Exists(row.Tag.ToString()))
                        {
                            // With ShowMessage false, missing files are neither reported nor
                            // removed; only an empty list fails.
                            if(ShowMessage)
                            {
                                DialogResult result = MessageBox.Show(
                                                                this.FindForm(), 
                                                                ResourceUtils.GetString("PP4_RULES_FRMADDATTACHMENTS_VALIDATION_FILENOTFOUND", row.Tag.ToString()),
                                                                ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                                                MessageBoxButtons.YesNoCancel,
                                                                MessageBoxIcon.Warning);
                                // Cancel fails validation, No drops the row, and Yes keeps the
                                // missing path.
                                if(result == DialogResult.Cancel)
                                {
                                    return false;
                                }
                                else if(result == DialogResult.No)
                                {
                                    row.Remove();
                                    // Removing a row shifts the next one into index c, so stepping
                                    // back keeps it from being skipped.
                                    c--;
                                }
                            }
                        }
                    }
                }
                
                // This runs after any removals, so answering No for every row leads to this
                // failure.
                if(gridItems.DataRows.Count == 0)
				{
					if(ShowMessage)
					{
						MessageBox.Show(
									this.FindForm(), 
									ResourceUtils.GetString("PP4_RULES_FRMADDATTACHMENTS_VALIDATION_NOFILESPECIFIED"),
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
					}

					return false;
				}

				return true;				

			}
			catch(Exception ex)
			{
				new frmException(ex).ShowDialog();
			}

			// Reached only after a caught exception, which reports the selection as valid.
			return true;
		}

        private void gridItems_Resize (object sender, System.EventArgs e)
        {
            // Keeps the single column 25 pixels narrower than the grid as the grid resizes.
            colFile.Width = gridItems .Width - 25;
        }
 
        private void gridItems_SelectedRowsChanged (object sender, System.EventArgs e)
        {
            // The designer starts Remove disabled, and this enables it only while rows are
            // selected.
            btnRemove.Enabled = gridItems.SelectedRows.Count > 0;
        }
 
        private void btnAdd_Click (object sender, System.EventArgs e)
        {
            frmSelectFile frm = new frmSelectFile(
                                    ResourceUtils.GetString("PP4_RULES_FRMADDATTACHMENTS_FILTER_FILES"),
                                    Folder.Component.Computer.IsLocal);

            // Cancelling the picker leaves the grid unchanged; on OK the chosen path is stored in
            // the Tag as returned.
            if(frm.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                DataRow row = gridItems.DataRows.AddNew();

                row.Cells["FILE"].Value = MiscUtils.ExtractFilename(frm.Filename);
                row.Tag = frm.Filename;

                row.EndEdit();
            }
        }
 
        private void btnRemove_Click (object sender, System.EventArgs e)
        {
            // Always removing the first selected row avoids changing the collection while
            // iterating over it, and the loop ends once the selection is empty.
            while(gridItems.SelectedRows.Count > 0)
            {
                gridItems.SelectedRows[0].Remove();
            }
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddAttach));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colFile = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.panelUsers_Buttons = new System.Windows.Forms.Panel();
            this.btnAdd = new Xceed.Editors.WinButton();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.btnRemove = new Xceed.Editors.WinButton();
            this.panelUsers_sep1 = new System.Windows.Forms.Panel();
            this.panelOptionsTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
            this.panelUsers_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(48, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(20, 4);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Controls.Add(this.picCategory);
            this.panelOptionsTop.Controls.Add(this.picCaption);
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
            this.panelOptionsTop.TabIndex = 25;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItems.Columns.Add(this.colFile);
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
            this.gridItems.Size = new System.Drawing.Size(366, 206);
            this.gridItems.TabIndex = 27;
            this.gridItems.UIStyle = Xceed.UI.UIStyle.ThemedOld;
            this.gridItems.SelectedRowsChanged += gridItems_SelectedRowsChanged;
            this.gridItems.Resize += gridItems_Resize;
            // 
            // colFile
            // 
            this.colFile.VisibleIndex = 0;
            this.colFile.Width = 315;
            this.colFile.Initialize("FILE", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("FILE");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("FILE");
            // 
            // winPanel1
            // 
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.StyleControlBorder;
            this.winPanel1.Controls.Add(this.gridItems);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(0, 16);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(368, 208);
            this.winPanel1.TabIndex = 28;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.ThemedOld;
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
            // panelUsers_Buttons
            // 
            this.panelUsers_Buttons.Controls.Add(this.btnAdd);
            this.panelUsers_Buttons.Controls.Add(this.winPanel2);
            this.panelUsers_Buttons.Controls.Add(this.btnRemove);
            this.panelUsers_Buttons.Controls.Add(this.panelUsers_sep1);
            this.panelUsers_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelUsers_Buttons.Location = new System.Drawing.Point(0, 224);
            this.panelUsers_Buttons.Name = "panelUsers_Buttons";
            this.panelUsers_Buttons.Size = new System.Drawing.Size(368, 28);
            this.panelUsers_Buttons.TabIndex = 61;
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(180, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(92, 24);
            this.btnAdd.TabIndex = 15;
            this.btnAdd.Text = "add";
            this.btnAdd.UIStyle = Xceed.UI.UIStyle.ThemedOld;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // winPanel2
            // 
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.winPanel2.Location = new System.Drawing.Point(272, 4);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(4, 24);
            this.winPanel2.TabIndex = 16;
            // 
            // btnRemove
            // 
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(276, 4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(92, 24);
            this.btnRemove.TabIndex = 17;
            this.btnRemove.Text = "remove";
            this.btnRemove.UIStyle = Xceed.UI.UIStyle.ThemedOld;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // panelUsers_sep1
            // 
            this.panelUsers_sep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUsers_sep1.Location = new System.Drawing.Point(0, 0);
            this.panelUsers_sep1.Name = "panelUsers_sep1";
            this.panelUsers_sep1.Size = new System.Drawing.Size(368, 4);
            this.panelUsers_sep1.TabIndex = 11;
            // 
            // ucActAddAttach
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.winPanel1);
            this.Controls.Add(this.panelOptionsTop);
            this.Controls.Add(this.panelUsers_Buttons);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucActAddAttach";
            this.Size = new System.Drawing.Size(368, 252);
            this.panelOptionsTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.winPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            this.panelUsers_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Describes the add-attachments action to the rule system and supplies ucActAddAttach as its
    /// editor.
    /// </summary>
    public class ActAddAttach : BaseAction
	{
		public ActAddAttach(PP_Computer Computer) : base()
		{
			// REQUIRED
			Primary = false;
			Default = false;
			// The action can be offered for content, file and general rules.
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant = "ACT_ADDATT";
			ConstantNum = 21;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDATTACHMENTS_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDATTACHMENTS_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDATTACHMENTS_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDATTACHMENTS_SELECTED_DESC");	
			// NeedData marks the action as requiring the data string that the dialog's GetData
			// produces.
			NeedData = true;
		}

		// REQUIRED
		public override QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The dialog is created once and cached in g_rulepad, so every later access
				// returns the same control with its rows.
				if(g_rulepad == null)
				{
					g_rulepad = new ucActAddAttach(this);
				}
				return g_rulepad;
			}
			set
			{
				// The setter passes the value to the base property.
				base.RuleDialog = value;
			}
		}
		
		// OPTIONAL
		public override PP_ConditionComponents ComponentsUsed
		{
			get
			{
				// Reports that the action uses no condition components.
				return PP_ConditionComponents.None;
			}
		}
	}
}
