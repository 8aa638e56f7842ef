/*
 * A start-page taskpad that shows localized captions, a version label and link rows for adding an
 * installation or opening web pages. The toolbar tool, the context-menu item, the link and the
 * icon button all lead to btnAdd_Click. That handler shows an add dialog, writes the entry under
 * the current user's registry, and appends a node to the first item of the shared tree.
 * UpdateToolbar and UpdateContextMenu pass this control's hidden toolbar and menu items to a host
 * that owns the visible ones.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;
using Microsoft.Win32;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.TreeView;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
 
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ucMainTaskpad : ucBaseTaskpad
    {
        #region private/protected fields

        private Panel panelClient;
        private Panel panelTop;
        internal Label lblCaption;
        public PictureBox picCaption;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tree that receives new installation nodes; it is set by the constructor and read only in
        /// btnAdd_Click.
        /// </summary>
        SmartTreeView MainTreeView = null;
        /// <summary>
        /// Hidden (Visible = false); it only holds the items that UpdateToolbar hands to the host
        /// toolbar.
        /// </summary>
        private SmartToolBar smartToolBar1;
        private Tool toolAddComputer;
        /// <summary>
        /// Hidden like smartToolBar1; contextMenuParent under it holds the items that
        /// UpdateContextMenu copies out.
        /// </summary>
        private SmartMenuBar contextMenuBar;
        private MainMenuItem contextMenuParent;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuAddComputer;
        private Panel panelLeft2;
        private Panel panelTopLine;
        private Label lblDesc;
        private Xceed.Editors.WinPanel panelGroupInstallation;
        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Editors.WinPanel panelConnectionMain;
        private Xceed.Editors.WinPanel panelAdd;
        private LinkLabel linkAdd;
        private Xceed.Editors.WinButton btnAdd;
        private Label lblGroupInstallation;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Xceed.Editors.WinPanel panelGroupWeb;
        private Xceed.Editors.WinPanel winPanel7;
        private Xceed.Editors.WinPanel winPanel8;
        private Xceed.Editors.WinPanel panelHome;
        private LinkLabel linkHome;
        private Xceed.Editors.WinButton btnHome;
        private Xceed.Editors.WinPanel panelPurchase;
        private LinkLabel linkPurchase;
        private Xceed.Editors.WinButton btnPurchase;
        private Label lblGroupWeb;
        private Panel panel2;
        private PictureBox pictureBox2;
        private Xceed.Editors.WinPanel panelKB;
        private LinkLabel linkKB;
        private Xceed.Editors.WinButton btnKB;
        private Panel panelRight;
        private Label lblVersion; 
        #endregion

        #region constructor / destructor

        /// <summary>
        /// InitializeComponent must run first, because the font, size and text steps act on the
        /// controls it creates. Any exception is shown in frmException rather than rethrown, so the
        /// caller can receive a partly labelled control.
        /// </summary>
        public ucMainTaskpad(SmartTreeView MainTreeView)
        {
            try
            {
                InitializeComponent();

                // load control size
                ResourceUtils.UpdateFont(this);
                // Restores sizes that Dispose stores with SaveControlSize, both keyed on the
                // executing assembly.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                this.MainTreeView = MainTreeView;
                //
                //set labels
                //
                lblCaption.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LBLCAPTION");
                lblDesc.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LBLDESC");

                lblGroupInstallation.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_SUBCAPTION1"); //"Installations in network"
                linkAdd.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LINKADDINSTALLATION"); //"Add Installation"

                // The version text is a localized prefix, a space, and the "DisplayVersion" value
                // read from a local-machine uninstall key; "5" is passed as the helper's third
                // argument.
                lblVersion.Text = ResourceUtils.GetString("FRM_MAINFORM_FRMABOUT_LBLVERSION") + " " +
                    RegUtils.GetLocalMachineCustomString(
                    @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{F5CF604B-4680-48DC-AA94-144D1C88C49F}",
                    "DisplayVersion",
                    "5");

                lblGroupWeb.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_SUBCAPTION2"); //"web links"
                linkPurchase.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LINKPURCHASEPOLICYPATROL"); //"purchase policy patrol"
                linkHome.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LINKHOMEPAGE"); //"go to policy patrol home"
                linkKB.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LINKKB"); //"visit knowledge base"
                //
                //set menu
                //
                contextMenuAddComputer.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_MENU_ADDINSTALLATION");//Add Installation

                toolAddComputer.ToolTipText = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_TOOLTIP_ADDINSTALLATION");//Add Installation


            }
            catch (Exception ex)
            {
                frmException frmEx = new frmException(ex);
                frmEx.ShowDialog();
            }			
        }

        /// <summary>
        /// Sizes are saved only when disposing is true, before components is released. All steps
        /// share one try, so an exception in SaveControlSize skips components.Dispose and
        /// base.Dispose and only shows the error dialog.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                if (disposing)
                {
                    // save control size
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch(Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();						
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Appends each hidden toolbar item to the host toolbar. Unlike UpdateContextMenu, it does
        /// not clear the target first.
        /// </summary>
        public override void UpdateToolbar(SmartToolBar toolbar)
        {
            try
            {
                for (int i = 0; i < smartToolBar1.Items.Count; i++)
                {
                    toolbar.Items.Add(smartToolBar1.Items[i]);
                }
            }
            catch (Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }
        }

        public override void UpdateContextMenu(PopupMenuItem contextMenu)
        {
            try
            {
                // Clearing first means the host menu shows only this taskpad's entries.
                contextMenu.Items.Clear();
                for (int i = 0; i < contextMenuParent.Items.Count; i++)
                {
                    contextMenu.Items.Add(contextMenuParent.Items[i]);
                }
            }
            catch (Exception ex)
            {
                frmException frmEx = new frmException(ex, Folder.Component);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Also wired to toolAddComputer.Click, so the toolbar tool and the menu item both run the
        /// add flow with an empty EventArgs.
        /// </summary>
        private void contextMenuAddComputer_Click(object sender, SmartItemClickEventArgs e)
        {
            btnAdd_Click(sender, new EventArgs());
        }

        /// <summary>
        /// The link handlers forward to the matching icon button, so clicking the text or the icon
        /// does the same thing.
        /// </summary>
        private void linkAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnAdd_Click(sender, new EventArgs());
        }

       
        private void linkPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnPurchase_Click(sender, new EventArgs());
        }

        private void linkHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnHome_Click(sender, new EventArgs());
        }
        
        private void linkKB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnKB_Click(sender, new EventArgs());
        }


        /// <summary>
        /// Nothing is written unless the dialog returns OK. The registry entry is written before
        /// the tree node is added, so a failure while writing leaves no node but may leave a
        /// partial key; the exception is then shown in frmException.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                frmAddComputerEx frmAdd = new frmAddComputerEx();

                if (frmAdd.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The key is opened writable. If it is absent, it is created and then opened
                    // again, because the return value of CreateSubKey is not kept.
                    RegistryKey hKeyComputers = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\QuariTo\Policy Patrol\5\Computers", true);
                    if (hKeyComputers == null)
                    {
                        Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\QuariTo\Policy Patrol\5\Computers");
                        hKeyComputers = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\QuariTo\Policy Patrol\5\Computers", true);
                    }
                    // If the key still cannot be opened, nothing is stored and no node is added.
                    if (hKeyComputers != null)
                    {
                        // CreateSubKey opens an existing key of the same name. Adding an existing
                        // computer name again overwrites its values but still appends a second
                        // tree node.
                        hKeyComputers.CreateSubKey(frmAdd.ComputerName);

                        RegistryKey hKey = hKeyComputers.OpenSubKey(frmAdd.ComputerName, true);
                        hKey.SetValue("Desc", "");
                        hKey.SetValue("IP", frmAdd.ComputerIP);
                        // Port 23165 is fixed here and is passed again to PP_Computer below; the
                        // two must stay equal.
                        hKey.SetValue("Port", 23165);
                        hKey.SetValue("RemotePort", frmAdd.RemotePort);
                        // The bool is stored as 1 or 0. AutoConnect is always 1, which matches the
                        // final true passed to PP_Computer.
                        hKey.SetValue("IsLocal", frmAdd.IsLocal == true ? 1 : 0);
                        hKey.SetValue("AutoConnect", 1);
                        hKey.Close();

                        hKeyComputers.Close();

                        Node newNode = new Node();
                        newNode.Text = frmAdd.ComputerName;
                        newNode.ImageIndex = 1;
                        // The Tag carries the same values just stored, with an empty description
                        // to match "Desc".
                        newNode.Tag= new PP_Computer(newNode, frmAdd.ComputerName, @"", frmAdd.ComputerIP, 23165, frmAdd.RemotePort, frmAdd.IsLocal, true);
                        // Items[0] is taken as the parent, so the tree must already have at least
                        // one top item. Expanding it makes the new node visible.
                        MainTreeView.Items[0].Items.Add(newNode);
                        (MainTreeView.Items[0] as Node).Expanded = true;

                    }
                }
            }
            catch (Exception ex)
            {
                frmException frmEx = new frmException(ex);
                frmEx.ShowDialog();
            }			
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts the browser with a fixed page. The empty catch means a failed launch
                // shows nothing; the Home and KB handlers behave the same way.
                Process proc = new Process();
                proc.StartInfo.FileName = "iexplore.exe";
                proc.StartInfo.Arguments = @"http://www.vendor.example/order.htm";
                proc.Start();
            }
            catch
            {
            }
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = "iexplore.exe";
                proc.StartInfo.Arguments = @"http://www.vendor.example";
                proc.Start();
            }
            catch
            {
            }
        }

        private void btnKB_Click(object sender, EventArgs e)
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = "iexplore.exe";
                proc.StartInfo.Arguments = @"http://www.vendor.example/kb.asp";
                proc.Start();
            }
            catch
            {
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Designer layout; the texts set here are placeholders that the constructor replaces.
        /// Docking runs from the last-added control backwards. In panelClient, panelRight and
        /// panelLeft2 take the 8-pixel side margins, then panelTopLine, panelGroupInstallation and
        /// panelGroupWeb stack downward at y 0, 52 and 112, and lblVersion sits at the bottom. The
        /// hidden toolbar and menu bar still own the tool and menu items that are handed to the
        /// host.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucMainTaskpad));
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelClient = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panelGroupWeb = new Xceed.Editors.WinPanel();
            this.winPanel7 = new Xceed.Editors.WinPanel();
            this.winPanel8 = new Xceed.Editors.WinPanel();
            this.panelKB = new Xceed.Editors.WinPanel();
            this.linkKB = new System.Windows.Forms.LinkLabel();
            this.btnKB = new Xceed.Editors.WinButton();
            this.panelHome = new Xceed.Editors.WinPanel();
            this.linkHome = new System.Windows.Forms.LinkLabel();
            this.btnHome = new Xceed.Editors.WinButton();
            this.panelPurchase = new Xceed.Editors.WinPanel();
            this.linkPurchase = new System.Windows.Forms.LinkLabel();
            this.btnPurchase = new Xceed.Editors.WinButton();
            this.lblGroupWeb = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelGroupInstallation = new Xceed.Editors.WinPanel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.panelConnectionMain = new Xceed.Editors.WinPanel();
            this.panelAdd = new Xceed.Editors.WinPanel();
            this.linkAdd = new System.Windows.Forms.LinkLabel();
            this.btnAdd = new Xceed.Editors.WinButton();
            this.lblGroupInstallation = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolAddComputer = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuAddComputer = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuAddComputer");
            this.panelTop.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.panelGroupWeb.SuspendLayout();
            this.winPanel7.SuspendLayout();
            this.winPanel8.SuspendLayout();
            this.panelKB.SuspendLayout();
            this.panelHome.SuspendLayout();
            this.panelPurchase.SuspendLayout();
            this.panelGroupInstallation.SuspendLayout();
            this.winPanel1.SuspendLayout();
            this.panelConnectionMain.SuspendLayout();
            this.panelAdd.SuspendLayout();
            this.panelTopLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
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
            this.panelTop.Size = new System.Drawing.Size(600, 40);
            this.panelTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(40, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(560, 40);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "PP30_MAINPAD_TASKPAD_LBLCAPTION";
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
            // panelClient
            // 
            this.panelClient.Controls.Add(this.lblVersion);
            this.panelClient.Controls.Add(this.panelGroupWeb);
            this.panelClient.Controls.Add(this.panelGroupInstallation);
            this.panelClient.Controls.Add(this.panelTopLine);
            this.panelClient.Controls.Add(this.panelLeft2);
            this.panelClient.Controls.Add(this.panelRight);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.Location = new System.Drawing.Point(0, 90);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(600, 434);
            this.panelClient.TabIndex = 8;
            // 
            // lblVersion
            // 
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lblVersion.Location = new System.Drawing.Point(8, 418);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(584, 16);
            this.lblVersion.TabIndex = 94;
            this.lblVersion.Text = "5.0";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // panelGroupWeb
            // 
            this.panelGroupWeb.Controls.Add(this.winPanel7);
            this.panelGroupWeb.Controls.Add(this.panel2);
            this.panelGroupWeb.Controls.Add(this.pictureBox2);
            this.panelGroupWeb.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGroupWeb.DockPadding.All = 5;
            this.panelGroupWeb.Location = new System.Drawing.Point(8, 112);
            this.panelGroupWeb.Name = "panelGroupWeb";
            this.panelGroupWeb.Size = new System.Drawing.Size(584, 112);
            this.panelGroupWeb.TabIndex = 92;
            // 
            // winPanel7
            // 
            this.winPanel7.Controls.Add(this.winPanel8);
            this.winPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel7.Location = new System.Drawing.Point(5, 12);
            this.winPanel7.Name = "winPanel7";
            this.winPanel7.Size = new System.Drawing.Size(574, 95);
            this.winPanel7.TabIndex = 88;
            this.winPanel7.UIStyle = Xceed.UI.UIStyle.Standard;
            // 
            // winPanel8
            // 
            this.winPanel8.Controls.Add(this.panelKB);
            this.winPanel8.Controls.Add(this.panelHome);
            this.winPanel8.Controls.Add(this.panelPurchase);
            this.winPanel8.Controls.Add(this.lblGroupWeb);
            this.winPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel8.Location = new System.Drawing.Point(0, 0);
            this.winPanel8.Name = "winPanel8";
            this.winPanel8.Size = new System.Drawing.Size(574, 95);
            this.winPanel8.TabIndex = 88;
            // 
            // panelKB
            // 
            this.panelKB.Controls.Add(this.linkKB);
            this.panelKB.Controls.Add(this.btnKB);
            this.panelKB.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelKB.DockPadding.All = 2;
            this.panelKB.Location = new System.Drawing.Point(0, 68);
            this.panelKB.Name = "panelKB";
            this.panelKB.Size = new System.Drawing.Size(574, 26);
            this.panelKB.TabIndex = 9;
            // 
            // linkKB
            // 
            this.linkKB.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkKB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkKB.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkKB.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkKB.Location = new System.Drawing.Point(32, 2);
            this.linkKB.Name = "linkKB";
            this.linkKB.Size = new System.Drawing.Size(540, 22);
            this.linkKB.TabIndex = 98;
            this.linkKB.TabStop = true;
            this.linkKB.Text = "go to policy patrol kb";
            this.linkKB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkKB.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkKB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkKB_LinkClicked);
            // 
            // btnKB
            // 
            this.btnKB.CanSelect = false;
            this.btnKB.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKB.Image = ((System.Drawing.Image)(resources.GetObject("btnKB.Image")));
            this.btnKB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKB.Location = new System.Drawing.Point(2, 2);
            this.btnKB.Margins = new Xceed.Editors.Margins(7, 0, 3, 0);
            this.btnKB.Name = "btnKB";
            this.btnKB.Size = new System.Drawing.Size(30, 22);
            this.btnKB.TabIndex = 6;
            this.btnKB.TabStop = false;
            this.btnKB.Click += new System.EventHandler(this.btnKB_Click);
            // 
            // panelHome
            // 
            this.panelHome.Controls.Add(this.linkHome);
            this.panelHome.Controls.Add(this.btnHome);
            this.panelHome.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHome.DockPadding.All = 2;
            this.panelHome.Location = new System.Drawing.Point(0, 42);
            this.panelHome.Name = "panelHome";
            this.panelHome.Size = new System.Drawing.Size(574, 26);
            this.panelHome.TabIndex = 8;
            // 
            // linkHome
            // 
            this.linkHome.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkHome.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkHome.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkHome.Location = new System.Drawing.Point(32, 2);
            this.linkHome.Name = "linkHome";
            this.linkHome.Size = new System.Drawing.Size(540, 22);
            this.linkHome.TabIndex = 98;
            this.linkHome.TabStop = true;
            this.linkHome.Text = "go to policy patyrol homepage";
            this.linkHome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkHome.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHome_LinkClicked);
            // 
            // btnHome
            // 
            this.btnHome.CanSelect = false;
            this.btnHome.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHome.Image = ((System.Drawing.Image)(resources.GetObject("btnHome.Image")));
            this.btnHome.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHome.Location = new System.Drawing.Point(2, 2);
            this.btnHome.Margins = new Xceed.Editors.Margins(7, 0, 3, 0);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(30, 22);
            this.btnHome.TabIndex = 6;
            this.btnHome.TabStop = false;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // panelPurchase
            // 
            this.panelPurchase.Controls.Add(this.linkPurchase);
            this.panelPurchase.Controls.Add(this.btnPurchase);
            this.panelPurchase.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPurchase.DockPadding.All = 2;
            this.panelPurchase.Location = new System.Drawing.Point(0, 16);
            this.panelPurchase.Name = "panelPurchase";
            this.panelPurchase.Size = new System.Drawing.Size(574, 26);
            this.panelPurchase.TabIndex = 7;
            // 
            // linkPurchase
            // 
            this.linkPurchase.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkPurchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkPurchase.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkPurchase.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkPurchase.Location = new System.Drawing.Point(32, 2);
            this.linkPurchase.Name = "linkPurchase";
            this.linkPurchase.Size = new System.Drawing.Size(540, 22);
            this.linkPurchase.TabIndex = 97;
            this.linkPurchase.TabStop = true;
            this.linkPurchase.Text = "purchase policy patrol";
            this.linkPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkPurchase.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkPurchase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPurchase_LinkClicked);
            // 
            // btnPurchase
            // 
            this.btnPurchase.CanSelect = false;
            this.btnPurchase.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPurchase.Image = ((System.Drawing.Image)(resources.GetObject("btnPurchase.Image")));
            this.btnPurchase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPurchase.Location = new System.Drawing.Point(2, 2);
            this.btnPurchase.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new System.Drawing.Size(30, 22);
            this.btnPurchase.TabIndex = 6;
            this.btnPurchase.TabStop = false;
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // lblGroupWeb
            // 
            this.lblGroupWeb.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupWeb.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblGroupWeb.Location = new System.Drawing.Point(0, 0);
            this.lblGroupWeb.Name = "lblGroupWeb";
            this.lblGroupWeb.Size = new System.Drawing.Size(574, 16);
            this.lblGroupWeb.TabIndex = 0;
            this.lblGroupWeb.Text = "web links";
            this.lblGroupWeb.UseMnemonic = false;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(574, 5);
            this.panel2.TabIndex = 90;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(5, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(600, 2);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 89;
            this.pictureBox2.TabStop = false;
            // 
            // panelGroupInstallation
            // 
            this.panelGroupInstallation.Controls.Add(this.winPanel1);
            this.panelGroupInstallation.Controls.Add(this.panel1);
            this.panelGroupInstallation.Controls.Add(this.pictureBox1);
            this.panelGroupInstallation.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGroupInstallation.DockPadding.All = 5;
            this.panelGroupInstallation.Location = new System.Drawing.Point(8, 52);
            this.panelGroupInstallation.Name = "panelGroupInstallation";
            this.panelGroupInstallation.Size = new System.Drawing.Size(584, 60);
            this.panelGroupInstallation.TabIndex = 91;
            // 
            // winPanel1
            // 
            this.winPanel1.Controls.Add(this.panelConnectionMain);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(5, 12);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(574, 43);
            this.winPanel1.TabIndex = 88;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Standard;
            // 
            // panelConnectionMain
            // 
            this.panelConnectionMain.Controls.Add(this.panelAdd);
            this.panelConnectionMain.Controls.Add(this.lblGroupInstallation);
            this.panelConnectionMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelConnectionMain.Location = new System.Drawing.Point(0, 0);
            this.panelConnectionMain.Name = "panelConnectionMain";
            this.panelConnectionMain.Size = new System.Drawing.Size(574, 43);
            this.panelConnectionMain.TabIndex = 88;
            // 
            // panelAdd
            // 
            this.panelAdd.Controls.Add(this.linkAdd);
            this.panelAdd.Controls.Add(this.btnAdd);
            this.panelAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAdd.DockPadding.All = 2;
            this.panelAdd.Location = new System.Drawing.Point(0, 16);
            this.panelAdd.Name = "panelAdd";
            this.panelAdd.Size = new System.Drawing.Size(574, 26);
            this.panelAdd.TabIndex = 7;
            // 
            // linkAdd
            // 
            this.linkAdd.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkAdd.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkAdd.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkAdd.Location = new System.Drawing.Point(32, 2);
            this.linkAdd.Name = "linkAdd";
            this.linkAdd.Size = new System.Drawing.Size(540, 22);
            this.linkAdd.TabIndex = 94;
            this.linkAdd.TabStop = true;
            this.linkAdd.Text = "add installation";
            this.linkAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkAdd.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAdd_LinkClicked);
            // 
            // btnAdd
            // 
            this.btnAdd.CanSelect = false;
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(2, 2);
            this.btnAdd.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(30, 22);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.TabStop = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblGroupInstallation
            // 
            this.lblGroupInstallation.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupInstallation.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblGroupInstallation.Location = new System.Drawing.Point(0, 0);
            this.lblGroupInstallation.Name = "lblGroupInstallation";
            this.lblGroupInstallation.Size = new System.Drawing.Size(574, 16);
            this.lblGroupInstallation.TabIndex = 0;
            this.lblGroupInstallation.Text = "installations";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(5, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(574, 5);
            this.panel1.TabIndex = 90;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 2);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 89;
            this.pictureBox1.TabStop = false;
            // 
            // panelTopLine
            // 
            this.panelTopLine.Controls.Add(this.lblDesc);
            this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLine.DockPadding.All = 5;
            this.panelTopLine.Location = new System.Drawing.Point(8, 0);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(584, 52);
            this.panelTopLine.TabIndex = 67;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(5, 5);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(574, 42);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelLeft2
            // 
            this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point(0, 0);
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size(8, 434);
            this.panelLeft2.TabIndex = 66;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(592, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(8, 434);
            this.panelRight.TabIndex = 93;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new object[] {
                                                                this.toolAddComputer});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(600, 26);
            this.smartToolBar1.TabIndex = 23;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.Visible = false;
            // 
            // toolAddComputer
            // 
            this.toolAddComputer.Image = ((System.Drawing.Image)(resources.GetObject("toolAddComputer.Image")));
            this.toolAddComputer.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuAddComputer_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Items.AddRange(new object[] {
                                                                 this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(600, 24);
            this.contextMenuBar.TabIndex = 24;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Standard;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Items.AddRange(new object[] {
                                                                    this.contextMenuAddComputer});
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // contextMenuAddComputer
            // 
            this.contextMenuAddComputer.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuAddComputer.Image")));
            this.contextMenuAddComputer.Text = "contextMenuAddComputer";
            this.contextMenuAddComputer.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuAddComputer_Click);
            // 
            // ucMainTaskpad
            // 
            this.AutoScrollMargin = new System.Drawing.Size(410, 400);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucMainTaskpad";
            this.Size = new System.Drawing.Size(600, 524);
            this.panelTop.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.panelGroupWeb.ResumeLayout(false);
            this.winPanel7.ResumeLayout(false);
            this.winPanel8.ResumeLayout(false);
            this.panelKB.ResumeLayout(false);
            this.panelHome.ResumeLayout(false);
            this.panelPurchase.ResumeLayout(false);
            this.panelGroupInstallation.ResumeLayout(false);
            this.winPanel1.ResumeLayout(false);
            this.panelConnectionMain.ResumeLayout(false);
            this.panelAdd.ResumeLayout(false);
            this.panelTopLine.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
