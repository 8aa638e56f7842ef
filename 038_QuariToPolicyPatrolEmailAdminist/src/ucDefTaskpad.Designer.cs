using System;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Xceed.UI;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;
using System.ComponentModel;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucDefTaskpad.
	/// </summary>
	public class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Editors.WinPanel panelGroupOptions;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinPanel panelOptionsMain;
		private Xceed.Editors.WinPanel panelOrder;
		private System.Windows.Forms.LinkLabel linkOrder;
		private Xceed.Editors.WinButton btnOrder;
		private System.Windows.Forms.Label lblGroupOptions;
		private System.Windows.Forms.Panel panel1;
		private PictureBox pictureBox1;
		private Xceed.Editors.WinPanel panelImport;
		private Xceed.Editors.WinPanel winPanel3;
		private Xceed.Editors.WinPanel winPanel4;
		private Xceed.Editors.WinPanel winPanel5;
		private System.Windows.Forms.LinkLabel linkImport;
		private Xceed.Editors.WinButton btnImport;
		private System.Windows.Forms.Label lblGroupImport;
		private System.Windows.Forms.Panel panel2;
		private PictureBox pictureBox2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;

		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				StatusBarEvent = StatusbarEventHandler;

				lblCaption.Text = ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_LBLCAPTION");
				lblDesc.Text = ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_LBLDESC");
				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				lblGroupOptions.Text = ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_GROUPOPTIONS");
				linkOrder.Text = ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_LBLRULEORDER");
				
				lblGroupImport.Text = ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_GROUPIMPORT");
				linkImport.Text = ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_LBLIMPORT");

				toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex);
				msg.ShowDialog();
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
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		#region Taskpad functions

		/// <summary>
		/// gets the rights for the component and determines which stuff is shown from that
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				Rights = Folder.GetFolderRights();
				this.toolFolderProperties.Visible = Rights.Owner;
				this.panelGroupOptions.Visible = Rights.Edit;
				this.panelImport.Visible = Rights.Create;
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		/// <summary>
		/// the toolbar items are added to the provided toolbar
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				for (int i=0; i<smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		/// <summary>
		/// creates the context menu
		/// </summary>
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				contextMenu.Items.Clear();
				//do not use AddRange, you cannot add the same item to multiple menu's this way
				for (int i=0; i<contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		/// <summary>
		/// enables or disables those menu items that are required
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				//just another safe check, owner verified in the Rights property check, which is called just before this function
				contextMenuComponentProperties.Visible = this.Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		/// <summary>
		/// this function updates the information labels you see
		/// this is called when the properties are changed
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				
				lblCaption.Text = Folder.Name;
				lblDesc.Text = Folder.Description;
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}
		#endregion

		#region Context Menu Events
		/// <summary>
		/// creates a new folder when pressed
		/// </summary>
		private void contextMenuNewFolder_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				if (Rights.Owner)
				{
					PP_Folder newFolder = null;
					if (Folder.CreateSubFolder(out newFolder))
					{
						newFolder.Focus();
					}
				}
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		/// <summary>
		/// shows the component properties
		/// </summary>
		private void contextMenuComponentProperties_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Owner)
				{
					if (Folder.Component.ComponentProperties(this.FindForm()))
					{
						lblCaption.Text = Folder.Name;
						lblDesc.Text = Folder.Description;
					}
				}
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		#endregion

		private void linkOrder_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			btnOrder_Click(sender, new EventArgs());
		}

		private void btnOrder_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (Loading)
					return;
				Loading = true;
				frmRuleOrder frm = new frmRuleOrder(Folder);
				frm.ShowDialog(this.FindForm());
				frm.Dispose();
				Loading = false;
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}


		private void linkImport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			btnImport_Click(sender, new EventArgs());
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			if (!Rights.Create)
				return;

			OpenFileDialog opnDlg = new OpenFileDialog();
			opnDlg.CheckFileExists = true;
			opnDlg.CheckPathExists = true;
			opnDlg.Multiselect = false;
			
			opnDlg.Title = ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_IMPORT_OPENFILE_TITLE");
			opnDlg.Filter = ResourceUtils.GetString("PP4_RULEPARENT_TASKPAD_IMPORT_OPENFILE_FILTER");
			
			if (opnDlg.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				string pwd = "";
				bool invalidPassword = false;
				bool reImport = false;

				do
				{
					// import and check for needed password
					Folder.Component.ComponentDescriptor.ImportItem(Folder, opnDlg.FileName, pwd, out reImport);
					// reimport for password protected archive
					// let the user set the password when provided one was invalid.
					if (reImport)
					{
						if (invalidPassword)
						{
							MessageBox.Show(Folder.FolderNode.ParentSmartControl.FindForm(), 
								ResourceUtils.GetString("PPE_IMPORT_ERR_INVALID_PASSWORD"),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
								MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						invalidPassword = true;

						// show dialog asking for password
						frmExportPassword frmPass = new frmExportPassword();
						frmPass.Password = pwd;
						if (frmPass.ShowDialog(this.FindForm()) == DialogResult.OK)
						{
							pwd = frmPass.Password;
						}
						else
						{
							break;
						}
					}
				}
				//while the reimport flag is set
				while (reImport);
				
				
				
			}

			opnDlg.Dispose();
		}

		private void toolHelp_Click(object sender, SmartItemClickEventArgs e)
		{}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelGroupOptions = new Xceed.Editors.WinPanel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.panelOptionsMain = new Xceed.Editors.WinPanel();
            this.panelOrder = new Xceed.Editors.WinPanel();
            this.linkOrder = new System.Windows.Forms.LinkLabel();
            this.btnOrder = new Xceed.Editors.WinButton();
            this.lblGroupOptions = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelImport = new Xceed.Editors.WinPanel();
            this.winPanel3 = new Xceed.Editors.WinPanel();
            this.winPanel4 = new Xceed.Editors.WinPanel();
            this.winPanel5 = new Xceed.Editors.WinPanel();
            this.linkImport = new System.Windows.Forms.LinkLabel();
            this.btnImport = new Xceed.Editors.WinButton();
            this.lblGroupImport = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.panelTopLine.SuspendLayout();
            this.panelGroupOptions.SuspendLayout();
            this.winPanel1.SuspendLayout();
            this.panelOptionsMain.SuspendLayout();
            this.panelOrder.SuspendLayout();
            this.panelImport.SuspendLayout();
            this.winPanel3.SuspendLayout();
            this.winPanel4.SuspendLayout();
            this.winPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelTop.Controls.Add(this.lblCaption);
            this.panelTop.Controls.Add(this.picCaption);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 50);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(568, 40);
            this.panelTop.TabIndex = 12;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(40, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(528, 40);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "PP30_FILTERS_TASKPAD_LBLCAPTION";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.UseMnemonic = false;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(40, 40);
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				this.toolFolderProperties});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(568, 26);
            this.smartToolBar1.TabIndex = 28;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.Visible = false;
            // 
            // toolFolderProperties
            // 
            this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
            this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				 this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(568, 24);
            this.contextMenuBar.TabIndex = 31;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					this.contextMenuComponentProperties});
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // contextMenuComponentProperties
            // 
            this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
            this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
            this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // panelLeft2
            // 
            this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point(0, 90);
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size(8, 318);
            this.panelLeft2.TabIndex = 67;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(560, 90);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(8, 318);
            this.panelRight.TabIndex = 93;
            // 
            // panelTopLine
            // 
            this.panelTopLine.Controls.Add(this.lblDesc);
            this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLine.DockPadding.All = 5;
            this.panelTopLine.Location = new System.Drawing.Point(8, 90);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(552, 52);
            this.panelTopLine.TabIndex = 94;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(5, 5);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(542, 42);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelGroupOptions
            // 
            this.panelGroupOptions.Controls.Add(this.winPanel1);
            this.panelGroupOptions.Controls.Add(this.panel1);
            this.panelGroupOptions.Controls.Add(this.pictureBox1);
            this.panelGroupOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGroupOptions.DockPadding.All = 5;
            this.panelGroupOptions.Location = new System.Drawing.Point(8, 142);
            this.panelGroupOptions.Name = "panelGroupOptions";
            this.panelGroupOptions.Size = new System.Drawing.Size(552, 61);
            this.panelGroupOptions.TabIndex = 95;
            // 
            // winPanel1
            // 
            this.winPanel1.Controls.Add(this.panelOptionsMain);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(5, 12);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(542, 44);
            this.winPanel1.TabIndex = 88;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // panelOptionsMain
            // 
            this.panelOptionsMain.Controls.Add(this.panelOrder);
            this.panelOptionsMain.Controls.Add(this.lblGroupOptions);
            this.panelOptionsMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOptionsMain.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsMain.Name = "panelOptionsMain";
            this.panelOptionsMain.Size = new System.Drawing.Size(542, 44);
            this.panelOptionsMain.TabIndex = 88;
            // 
            // panelOrder
            // 
            this.panelOrder.Controls.Add(this.linkOrder);
            this.panelOrder.Controls.Add(this.btnOrder);
            this.panelOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOrder.DockPadding.All = 2;
            this.panelOrder.Location = new System.Drawing.Point(0, 16);
            this.panelOrder.Name = "panelOrder";
            this.panelOrder.Size = new System.Drawing.Size(542, 26);
            this.panelOrder.TabIndex = 7;
            // 
            // linkOrder
            // 
            this.linkOrder.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkOrder.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkOrder.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkOrder.Location = new System.Drawing.Point(32, 2);
            this.linkOrder.Name = "linkOrder";
            this.linkOrder.Size = new System.Drawing.Size(508, 22);
            this.linkOrder.TabIndex = 94;
            this.linkOrder.TabStop = true;
            this.linkOrder.Text = "rule order";
            this.linkOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkOrder.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkOrder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOrder_LinkClicked);
            // 
            // btnOrder
            // 
            this.btnOrder.CanSelect = false;
            this.btnOrder.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnOrder.Image")));
            this.btnOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrder.Location = new System.Drawing.Point(2, 2);
            this.btnOrder.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(30, 22);
            this.btnOrder.TabIndex = 6;
            this.btnOrder.TabStop = false;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // lblGroupOptions
            // 
            this.lblGroupOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupOptions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblGroupOptions.Location = new System.Drawing.Point(0, 0);
            this.lblGroupOptions.Name = "lblGroupOptions";
            this.lblGroupOptions.Size = new System.Drawing.Size(542, 16);
            this.lblGroupOptions.TabIndex = 0;
            this.lblGroupOptions.Text = "options";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(5, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(542, 5);
            this.panel1.TabIndex = 90;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 2);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 89;
            this.pictureBox1.TabStop = false;
            // 
            // panelImport
            // 
            this.panelImport.Controls.Add(this.winPanel3);
            this.panelImport.Controls.Add(this.panel2);
            this.panelImport.Controls.Add(this.pictureBox2);
            this.panelImport.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelImport.DockPadding.All = 5;
            this.panelImport.Location = new System.Drawing.Point(8, 203);
            this.panelImport.Name = "panelImport";
            this.panelImport.Size = new System.Drawing.Size(552, 61);
            this.panelImport.TabIndex = 97;
            // 
            // winPanel3
            // 
            this.winPanel3.Controls.Add(this.winPanel4);
            this.winPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel3.Location = new System.Drawing.Point(5, 12);
            this.winPanel3.Name = "winPanel3";
            this.winPanel3.Size = new System.Drawing.Size(542, 44);
            this.winPanel3.TabIndex = 88;
            this.winPanel3.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // winPanel4
            // 
            this.winPanel4.Controls.Add(this.winPanel5);
            this.winPanel4.Controls.Add(this.lblGroupImport);
            this.winPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel4.Location = new System.Drawing.Point(0, 0);
            this.winPanel4.Name = "winPanel4";
            this.winPanel4.Size = new System.Drawing.Size(542, 44);
            this.winPanel4.TabIndex = 88;
            // 
            // winPanel5
            // 
            this.winPanel5.Controls.Add(this.linkImport);
            this.winPanel5.Controls.Add(this.btnImport);
            this.winPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel5.DockPadding.All = 2;
            this.winPanel5.Location = new System.Drawing.Point(0, 16);
            this.winPanel5.Name = "winPanel5";
            this.winPanel5.Size = new System.Drawing.Size(542, 26);
            this.winPanel5.TabIndex = 7;
            // 
            // linkImport
            // 
            this.linkImport.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkImport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkImport.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkImport.Location = new System.Drawing.Point(32, 2);
            this.linkImport.Name = "linkImport";
            this.linkImport.Size = new System.Drawing.Size(508, 22);
            this.linkImport.TabIndex = 94;
            this.linkImport.TabStop = true;
            this.linkImport.Text = "import";
            this.linkImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkImport.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkImport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkImport_LinkClicked);
            // 
            // btnImport
            // 
            this.btnImport.CanSelect = false;
            this.btnImport.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(2, 2);
            this.btnImport.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(30, 22);
            this.btnImport.TabIndex = 6;
            this.btnImport.TabStop = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblGroupImport
            // 
            this.lblGroupImport.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupImport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblGroupImport.Location = new System.Drawing.Point(0, 0);
            this.lblGroupImport.Name = "lblGroupImport";
            this.lblGroupImport.Size = new System.Drawing.Size(542, 16);
            this.lblGroupImport.TabIndex = 0;
            this.lblGroupImport.Text = "import";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(542, 5);
            this.panel2.TabIndex = 90;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(5, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(600, 2);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 89;
            this.pictureBox2.TabStop = false;
            // 
            // ucDefTaskpad
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelImport);
            this.Controls.Add(this.panelGroupOptions);
            this.Controls.Add(this.panelTopLine);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucDefTaskpad";
            this.Size = new System.Drawing.Size(568, 408);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.panelTopLine.ResumeLayout(false);
            this.panelGroupOptions.ResumeLayout(false);
            this.winPanel1.ResumeLayout(false);
            this.panelOptionsMain.ResumeLayout(false);
            this.panelOrder.ResumeLayout(false);
            this.panelImport.ResumeLayout(false);
            this.winPanel3.ResumeLayout(false);
            this.winPanel4.ResumeLayout(false);
            this.winPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
