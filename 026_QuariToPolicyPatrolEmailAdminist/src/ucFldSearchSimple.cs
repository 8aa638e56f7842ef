/*
 * A user control that gathers the settings for a simple folder search: the scope (all folders or
 * one picked folder), whether to include sub-folders, and free text to find. The constructor keeps
 * the given folder context and fills in the localized captions. Choosing the selected-folder radio
 * enables the folder picker. The browse button opens a picker rooted at the folders component
 * found on the same computer. Callers read the choices back through read-only properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucFldSearchSimple : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelLeft;
		private Xceed.Editors.WinCheckBox chkFolderRecursive;
		private Xceed.Editors.WinTextBox txtFolder;
		private Xceed.Editors.WinButton btnFolder;
		private Xceed.Editors.WinPanel winPanel6;
		private System.Windows.Forms.RadioButton radioSelFolders;
		private System.Windows.Forms.RadioButton radioAllFolders;
		private System.Windows.Forms.Panel panelAdvSearchTop;
		private System.ComponentModel.Container components = null;
		private Xceed.Editors.WinPanel panelSelFolder;
        /// <summary>
        /// btnFolder_Click walks Folder.Component.Computer, so this must be non-null before the
        /// user browses.
        /// </summary>
        private Utils.PP_Folder Folder = null;	
        private System.Windows.Forms.Panel panel5;
        private Xceed.Editors.WinTextBox txtFind;
        private System.Windows.Forms.Label lblFind;
		
        public ucFldSearchSimple(Utils.PP_Folder Folder)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            Resources.ResourceUtils.UpdateFont(this);
            this.Folder = Folder;
            radioAllFolders.Text = Resources.ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_RADIOALLFOLDERS");
            radioSelFolders.Text = Resources.ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_RADIOSELFOLDERS");
            btnFolder.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");
            chkFolderRecursive.Text = Resources.ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_CHKSEARCHRECURSIVE");
            lblFind.Text = Resources.ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_LBLFREETEXT");
            Resources.ResourceUtils.EnsureControlWidth(lblFind); 
		}

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelSelFolder = new Xceed.Editors.WinPanel();
            this.chkFolderRecursive = new Xceed.Editors.WinCheckBox();
            this.txtFolder = new Xceed.Editors.WinTextBox();
            this.btnFolder = new Xceed.Editors.WinButton();
            this.winPanel6 = new Xceed.Editors.WinPanel();
            this.radioSelFolders = new System.Windows.Forms.RadioButton();
            this.radioAllFolders = new System.Windows.Forms.RadioButton();
            this.panelAdvSearchTop = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtFind = new Xceed.Editors.WinTextBox();
            this.lblFind = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelSelFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).BeginInit();
            this.txtFolder.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFind)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelLeft);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 88);
            this.panel1.TabIndex = 1;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelSelFolder);
            this.panelLeft.Controls.Add(this.radioSelFolders);
            this.panelLeft.Controls.Add(this.radioAllFolders);
            this.panelLeft.Controls.Add(this.panelAdvSearchTop);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(300, 88);
            this.panelLeft.TabIndex = 1;
            // 
            // panelSelFolder
            // 
            this.panelSelFolder.Controls.Add(this.chkFolderRecursive);
            this.panelSelFolder.Controls.Add(this.txtFolder);
            this.panelSelFolder.Controls.Add(this.winPanel6);
            this.panelSelFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSelFolder.Enabled = false;
            this.panelSelFolder.Location = new System.Drawing.Point(0, 44);
            this.panelSelFolder.Name = "panelSelFolder";
            this.panelSelFolder.Size = new System.Drawing.Size(300, 42);
            this.panelSelFolder.TabIndex = 3;
            this.panelSelFolder.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // chkFolderRecursive
            // 
            this.chkFolderRecursive.Checked = false;
            this.chkFolderRecursive.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkFolderRecursive.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkFolderRecursive.Location = new System.Drawing.Point(16, 20);
            this.chkFolderRecursive.Name = "chkFolderRecursive";
            this.chkFolderRecursive.Size = new System.Drawing.Size(284, 20);
            this.chkFolderRecursive.TabIndex = 91;
            this.chkFolderRecursive.Text = "search sub-folders";
            this.chkFolderRecursive.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // txtFolder
            // 
            // 
            // txtFolder.TextBoxArea
            // 
            this.txtFolder.TextBoxArea.Name = "";
            this.txtFolder.TextBoxArea.ReadOnly = true;
            this.txtFolder.TextBoxArea.TabIndex = 0;
            this.txtFolder.TextBoxArea.TabStop = false;
            this.txtFolder.Controls.Add(this.txtFolder.TextBoxArea);
            this.txtFolder.Controls.Add(this.btnFolder);
            this.txtFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFolder.DropDownButton = null;
            this.txtFolder.Location = new System.Drawing.Point(16, 0);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(284, 20);
            this.txtFolder.TabIndex = 90;
            this.txtFolder.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // btnFolder
            // 
            this.btnFolder.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFolder.Location = new System.Drawing.Point(258, 0);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(24, 18);
            this.btnFolder.TabIndex = 1;
            this.btnFolder.Text = "...";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // winPanel6
            // 
            this.winPanel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel6.Location = new System.Drawing.Point(0, 0);
            this.winPanel6.Name = "winPanel6";
            this.winPanel6.Size = new System.Drawing.Size(16, 42);
            this.winPanel6.TabIndex = 89;
            // 
            // radioSelFolders
            // 
            this.radioSelFolders.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioSelFolders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioSelFolders.Location = new System.Drawing.Point(0, 26);
            this.radioSelFolders.Name = "radioSelFolders";
            this.radioSelFolders.Size = new System.Drawing.Size(300, 18);
            this.radioSelFolders.TabIndex = 2;
            this.radioSelFolders.Text = "selected folder:";
            this.radioSelFolders.CheckedChanged += new System.EventHandler(this.radioSelFolders_CheckedChanged);
            // 
            // radioAllFolders
            // 
            this.radioAllFolders.Checked = true;
            this.radioAllFolders.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioAllFolders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioAllFolders.Location = new System.Drawing.Point(0, 8);
            this.radioAllFolders.Name = "radioAllFolders";
            this.radioAllFolders.Size = new System.Drawing.Size(300, 18);
            this.radioAllFolders.TabIndex = 1;
            this.radioAllFolders.TabStop = true;
            this.radioAllFolders.Text = "all folders";
            // 
            // panelAdvSearchTop
            // 
            this.panelAdvSearchTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAdvSearchTop.Location = new System.Drawing.Point(0, 0);
            this.panelAdvSearchTop.Name = "panelAdvSearchTop";
            this.panelAdvSearchTop.Size = new System.Drawing.Size(300, 8);
            this.panelAdvSearchTop.TabIndex = 100;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txtFind);
            this.panel5.Controls.Add(this.lblFind);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 88);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(700, 20);
            this.panel5.TabIndex = 109;
            // 
            // txtFind
            // 
            // 
            // txtFind.TextBoxArea
            // 
            this.txtFind.TextBoxArea.Name = "";
            this.txtFind.TextBoxArea.SelectOnFocus = true;
            this.txtFind.TextBoxArea.TabIndex = 0;
            this.txtFind.Controls.Add(this.txtFind.TextBoxArea);
            this.txtFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFind.DropDownButton = null;
            this.txtFind.Location = new System.Drawing.Point(48, 0);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(652, 20);
            this.txtFind.TabIndex = 100;
            this.txtFind.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // lblFind
            // 
            this.lblFind.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFind.Location = new System.Drawing.Point(0, 0);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(48, 20);
            this.lblFind.TabIndex = 99;
            this.lblFind.Text = "from:";
            this.lblFind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucFldSearchSimple
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(300, 110);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucFldSearchSimple";
            this.Size = new System.Drawing.Size(700, 112);
            this.panel1.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelSelFolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).EndInit();
            this.txtFolder.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFind)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        #region Events

        private void radioSelFolders_CheckedChanged(object sender, System.EventArgs e)
		{
			// panelSelFolder starts disabled because radioAllFolders is checked by default, so the
			// folder box and sub-folder checkbox can be used only in selected-folder scope.
			panelSelFolder.Enabled = radioSelFolders.Checked;	
		}

		private void btnFolder_Click(object sender, System.EventArgs e)
		{
		    // If the component is not found, the click does nothing.
		    Utils.PP_Component module = Folder.Component.Computer.FindComponent("PPE_FOLDERS.DLL");
			if (module != null)
			{
				Utils.frmSelectMonitoringFolder FolderDlg = new Utils.frmSelectMonitoringFolder(module.ParentFolder);
				if (FolderDlg.ShowDialog(this) == DialogResult.OK)
				{
					txtFolder.Text = FolderDlg.SelectedFolder.FolderTree;
					// The ID goes into Tag so FolderID can read it back, while the box shows the
					// folder path.
					txtFolder.Tag = FolderDlg.SelectedFolder.FolderID;
				}
			    // Runs whether the dialog was confirmed or cancelled.
			    FolderDlg.Dispose();
			}
		}

		#endregion

		#region Properties

		public bool AllFolders
		{
			get
			{
				// True by default until the other radio is chosen.
				return radioAllFolders.Checked;
			}
		}

		public int FolderID
		{
			get
			{
				// Convert.ToInt32 turns a null Tag into 0, so this is 0 until a folder has been
				// picked.
				return Convert.ToInt32(txtFolder.Tag);
			}
		}

		public bool SearchSubFolders
		{
			get
			{
				return chkFolderRecursive.Checked;
			}
		}

		public string SearchString
		{
			get
			{
				return txtFind.Text;
			}
		}

		#endregion
	}
}
