/*
 * Shows a modal dialog for picking a folder that sits under the same component as a given starting
 * folder, and for adding a subfolder there. The constructor sets the localised texts.
 * FillFolderList then climbs from the starting folder's tree node to the nearest ancestor tagged
 * with a PP_Component, and CreateChildNodes copies every PP_Folder branch below it into this
 * dialog's own tree. Selecting a node swaps icons and updates the OK and New buttons. OK or a
 * double-click closes the dialog with DialogResult.OK, after which the caller reads
 * SelectedFolder. Most methods catch exceptions and show them in an frmException dialog tied to
 * the starting folder's component instead of letting them propagate.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using QuariTo.PolicyPatrol.Email.Administration.Resources;

    using Xceed.SmartUI;
    using Xceed.SmartUI.Controls;
    using Xceed.SmartUI.Controls.Specialized;
    using Xceed.SmartUI.Controls.ButtonBased;
    using Xceed.SmartUI.Controls.SplitLike;
    using Xceed.SmartUI.Controls.TreeView;
    using System.Reflection;

    public class frmSelectMonitoringFolder : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelClient;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelCaption_sep1;
        private System.Windows.Forms.Panel panelCaption_sep2;
        private System.Windows.Forms.Panel panelDesc;
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.ImageList imagelistItems;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
        private Xceed.Editors.WinPanel panelButtons;
        private Xceed.Editors.WinButton btnOK;
        private System.Windows.Forms.Panel panelButtonsSep1;
        private Xceed.Editors.WinButton btnCancel;
        private Xceed.Editors.WinButton btnHelp;
        private Xceed.Editors.WinPanel panelButtonsTop1;
        private System.Windows.Forms.Panel panelButtonsTop2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitleDesc;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Holds the node whose icon was switched to image 1, so that the next selection change can
        /// reset that node to image 0.
        /// </summary>
        private Xceed.SmartUI.Controls.TreeView.Node LastItemSelected = null;
        private System.Windows.Forms.ToolTip toolTip;
        private Xceed.Editors.WinPanel winPanel2;
        private System.Windows.Forms.Label lblItems;
        private Xceed.Editors.WinButton btnNew;

        /// <summary>
        /// The starting folder. Its FolderNode anchors every rebuild of the list, and its Component
        /// is passed to each error dialog.
        /// </summary>
        private PP_Folder Folder = null;

        public frmSelectMonitoringFolder(PP_Folder Folder)
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // Font and saved size are applied before the texts are set. LoadControlSize pairs
                // with SaveControlSize in Dispose.
                ResourceUtils.UpdateFont(this);
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                // Must be assigned before FillFolderList runs, because that method reads
                // Folder.FolderNode.
                this.Folder = Folder;
                this.Text = ResourceUtils.GetString("FRM_SELECTMONITORINGFOLDER_CAPTION");
                lblTitle.Text = ResourceUtils.GetString("FRM_SELECTMONITORINGFOLDER_TITLE");
                lblTitleDesc.Text = ResourceUtils.GetString("FRM_SELECTMONITORINGFOLDER_TITLEDESC");

                lblItems.Text = ResourceUtils.GetString("FRM_SELECTMONITORINGFOLDER_LBLFOLDERS");
                btnNew.Text = ResourceUtils.GetString("BTN_NEW");
                toolTip.SetToolTip(this.btnNew, ResourceUtils.GetString("FRM_SELECTMONITORINGFOLDER_TOOLTIP_NEWITEM"));
                btnOK.Text = ResourceUtils.GetString("BTN_OK");
                btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
                btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

                FillFolderList();

                // Preselects the first top-level folder. If the tree is empty, nothing is selected
                // and SelectedFolder returns null.
                if (this.treeviewItems.Items.Count > 0)
                    this.treeviewItems.SelectedItem = this.treeviewItems.Items[0];
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex, this.Folder.Component);
                dlg.ShowDialog();
            }
        }

        protected override void Dispose( bool disposing )
        {
            try
            {
                if( disposing )
                {
                    // Stores the current dialog size on disposal so that LoadControlSize can
                    // restore it the next time the dialog is opened.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

                    if(components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex, Folder.Component);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the PP_Folder stored in the selected node's Tag, or null when no node is
        /// selected. Every node built by CreateChildNodes carries a PP_Folder Tag, so the cast
        /// matches them.
        /// </summary>
        public PP_Folder SelectedFolder
        {
            get
            {
                if (this.treeviewItems.SelectedItem != null)
                    return (PP_Folder)this.treeviewItems.SelectedItem.Tag;
                else
                    return null;
            }
        }

        /// <summary>
        /// Resets the previous node to icon 0 and marks the new one with icon 1. It then remembers
        /// the new node, which may be null, for the next change.
        /// </summary>
        private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (LastItemSelected != null)
                    LastItemSelected.ImageIndex = 0;

                if (this.treeviewItems.SelectedItem != null)
                    this.treeviewItems.SelectedItem.ImageIndex = 1;

                LastItemSelected = (Xceed.SmartUI.Controls.TreeView.Node)this.treeviewItems.SelectedItem;

                this.btnOK.Enabled = (this.treeviewItems.SelectedItem != null);
                // New starts disabled and is enabled only when the selected folder's rights report
                // Owner. Otherwise it stays off, including when nothing is selected.
                this.btnNew.Enabled = false;

                if ((this.treeviewItems.SelectedItem != null) && (this.treeviewItems.SelectedItem.Tag != null) && (this.treeviewItems.SelectedItem.Tag is PP_Folder))
                {
                    this.btnNew.Enabled = (this.treeviewItems.SelectedItem.Tag as PP_Folder).GetFolderRights().Owner;
                }
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex, Folder.Component);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Closes with OK only when a node is selected, so pressing Enter on an empty tree does
        /// nothing. Double-clicking a node is routed here as well.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.treeviewItems.SelectedItem != null)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex, Folder.Component);
                dlg.ShowDialog();
            }
        }

        private void btnNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((this.treeviewItems.SelectedItem != null) && (this.treeviewItems.SelectedItem.Tag != null) && (this.treeviewItems.SelectedItem.Tag is PP_Folder))
                {
                    // The component's descriptor file name is compared to "PPE_FOLDERS.DLL" with a
                    // case-sensitive Equals. A match creates the item through NewItemWizard, and
                    // any other component goes through CreateSubFolder. In both paths a successful
                    // call rebuilds the whole list with FillFolderList, which clears the tree and
                    // the current selection.
                    if ((this.treeviewItems.SelectedItem.Tag as PP_Folder).Component.ComponentDescriptor.Filename.Equals("PPE_FOLDERS.DLL"))
                    {
                        if ((this.treeviewItems.SelectedItem.Tag as PP_Folder).NewItemWizard(ResourceUtils.GetString("PP4_FOLDERS_WIZARD_CAPTION"), "", "", false))
                        {
                            FillFolderList();
                        }
                    }
                    else
                    {
                        PP_Folder SelectedFolder = ((this.treeviewItems.SelectedItem as Xceed.SmartUI.Controls.TreeView.Node).Tag as PP_Folder);
                        PP_Folder NewFolder = null;
                        if (SelectedFolder.CreateSubFolder(out NewFolder))
                        {
                            FillFolderList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex, Folder.Component);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Empties the dialog tree and refills it from the main folder tree, starting at the
        /// component node above the starting folder.
        /// </summary>
        private void FillFolderList()
        {
            try
            {
                this.treeviewItems.Items.Clear();

                Xceed.SmartUI.Controls.TreeView.Node RootNode = null;
                Xceed.SmartUI.Controls.TreeView.Node CurrentNode = Folder.FolderNode;

                // Suche die Component Node
                do
                {
                    if (CurrentNode.Tag is PP_Component)
                    {
                        RootNode = CurrentNode;
                        break;
                    }
                    // Walks up through ParentItem. For a chain Component > Inbox > Archive that
                    // starts at Archive, it visits Archive, then Inbox, then stops at Component.
                    // If no ancestor is a PP_Component, the loop ends at null and the list stays
                    // empty.
                    CurrentNode = (Xceed.SmartUI.Controls.TreeView.Node)CurrentNode.ParentItem;
                }
                while (CurrentNode != null);

                // Wenn die Component Node gefunden wurde, dann fange da mit dem Aufbau des Trees an
                if (RootNode != null)
                {
                    // Each direct child of the component node is offered as a top-level item.
                    // Children that are not PP_Folder are skipped, together with their whole
                    // subtree.
                    foreach (Xceed.SmartUI.Controls.TreeView.Node Node in RootNode.Items)
                    {
                        CreateChildNodes(Node, null);
                    }
                }
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex, Folder.Component);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Copies CurrentNode and, recursively, its descendants under ParentNode, or onto the top
        /// level of the dialog tree when ParentNode is null. Recursion only continues below
        /// PP_Folder nodes, so a folder nested under a non-folder node is not shown.
        /// </summary>
        private void CreateChildNodes(Xceed.SmartUI.Controls.TreeView.Node CurrentNode, Xceed.SmartUI.Controls.TreeView.Node ParentNode)
        {
            try
            {
                if (CurrentNode.Tag is PP_Folder)
                {
                    // Neue Node anlegen
                    Xceed.SmartUI.Controls.TreeView.Node newNode = new Xceed.SmartUI.Controls.TreeView.Node();
                    // Turning off mnemonics makes an ampersand in a folder name show literally
                    // instead of becoming an underlined access key.
                    newNode.UseMnemonic = false;
                    newNode.Text = CurrentNode.Text;
                    // The new node takes the same Tag reference, so SelectedFolder hands back the
                    // folder object from the main tree.
                    newNode.Tag = CurrentNode.Tag;
                    newNode.ImageIndex = 0;
                    // Each copied node gets its own double-click handler, because the nodes are
                    // created at runtime rather than in the designer.
                    newNode.DoubleClick += new EventHandler(newNode_DoubleClick);

                    if (ParentNode == null)
                    {
                        this.treeviewItems.Items.Add(newNode);
                    }
                    else
                    {
                        ParentNode.Items.Add(newNode);
                    }

                    // Untergeordnete Folder heraussuchen
                    foreach (Xceed.SmartUI.Controls.TreeView.Node Item in CurrentNode.Items)
                    {
                        CreateChildNodes(Item, newNode);
                    }
                }
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex, Folder.Component);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// A double-click acts exactly like pressing OK on the current selection.
        /// </summary>
        private void newNode_DoubleClick(object sender, System.EventArgs e)
        {
            this.btnOK_Click(sender, e);
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help page for this dialog. Unlike the other handlers, this one has no
            // try/catch.
            HelpUtils.ShowHelp(this, @"SelectFolder.htm");
        }

        #region Vom Designer generiert:
        /// <summary>
        /// Builds the layout. The texts placed here are overwritten by the constructor.
        /// AcceptButton maps Enter to btnOK, while btnCancel's DialogResult together with
        /// CancelButton closes the dialog with Cancel without any handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectMonitoringFolder));
            this.panelDesc = new System.Windows.Forms.Panel();
            this.lblTitleDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_sep2 = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelButtons = new Xceed.Editors.WinPanel();
            this.btnOK = new Xceed.Editors.WinButton();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Xceed.Editors.WinButton();
            this.btnHelp = new Xceed.Editors.WinButton();
            this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
            this.panelButtonsTop2 = new System.Windows.Forms.Panel();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.lblItems = new System.Windows.Forms.Label();
            this.btnNew = new Xceed.Editors.WinButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelDesc.SuspendLayout();
            this.panelClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.winPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDesc
            // 
            this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelDesc.Controls.Add(this.lblTitleDesc);
            this.panelDesc.Controls.Add(this.lblTitle);
            this.panelDesc.Controls.Add(this.picCaption);
            this.panelDesc.Controls.Add(this.panelCaption_sep1);
            this.panelDesc.Controls.Add(this.panelCaption_sep2);
            this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDesc.Location = new System.Drawing.Point(0, 0);
            this.panelDesc.Name = "panelDesc";
            this.panelDesc.Size = new System.Drawing.Size(360, 40);
            this.panelDesc.TabIndex = 5;
            // 
            // lblTitleDesc
            // 
            this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
            this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(328, 16);
            this.lblTitleDesc.TabIndex = 42;
            this.lblTitleDesc.Text = "[description]";
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(328, 20);
            this.lblTitle.TabIndex = 43;
            this.lblTitle.Text = "[PROPERTIES CAPTION]";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.panelCaption_sep1.Size = new System.Drawing.Size(360, 1);
            this.panelCaption_sep1.TabIndex = 2;
            // 
            // panelCaption_sep2
            // 
            this.panelCaption_sep2.BackColor = System.Drawing.Color.White;
            this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep2.Location = new System.Drawing.Point(0, 39);
            this.panelCaption_sep2.Name = "panelCaption_sep2";
            this.panelCaption_sep2.Size = new System.Drawing.Size(360, 1);
            this.panelCaption_sep2.TabIndex = 3;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.treeviewItems);
            this.panelClient.Controls.Add(this.panel1);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Controls.Add(this.winPanel2);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 40);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(360, 282);
            this.panelClient.TabIndex = 6;
            // 
            // treeviewItems
            // 
            this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeviewItems.ItemsImageList = this.imagelistItems;
            this.treeviewItems.Location = new System.Drawing.Point(10, 31);
            this.treeviewItems.Name = "treeviewItems";
            this.treeviewItems.Size = new System.Drawing.Size(340, 218);
            this.treeviewItems.TabIndex = 21;
            this.treeviewItems.Text = "treeviewItems";
            this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(10, 249);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(340, 4);
            this.panel1.TabIndex = 23;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.panelButtonsSep1);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.panelButtonsTop1);
            this.panelButtons.Controls.Add(this.panelButtonsTop2);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 253);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(340, 29);
            this.panelButtons.TabIndex = 22;
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(152, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtonsSep1
            // 
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonsSep1.Location = new System.Drawing.Point(244, 5);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
            this.panelButtonsSep1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(248, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "BTN_CANCEL";
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHelp.Location = new System.Drawing.Point(0, 5);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(92, 24);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "BTN_HELP";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panelButtonsTop1
            // 
            this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
            this.panelButtonsTop1.Name = "panelButtonsTop1";
            this.panelButtonsTop1.Size = new System.Drawing.Size(340, 4);
            this.panelButtonsTop1.TabIndex = 0;
            // 
            // panelButtonsTop2
            // 
            this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop2.Name = "panelButtonsTop2";
            this.panelButtonsTop2.Size = new System.Drawing.Size(340, 1);
            this.panelButtonsTop2.TabIndex = 1;
            // 
            // winPanel2
            // 
            this.winPanel2.Controls.Add(this.lblItems);
            this.winPanel2.Controls.Add(this.btnNew);
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel2.Location = new System.Drawing.Point(10, 10);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(340, 21);
            this.winPanel2.TabIndex = 24;
            this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblItems
            // 
            this.lblItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItems.Location = new System.Drawing.Point(0, 0);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(260, 21);
            this.lblItems.TabIndex = 11;
            this.lblItems.Text = "folders:";
            this.lblItems.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnNew
            // 
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnNew.Location = new System.Drawing.Point(260, 0);
            this.btnNew.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(80, 21);
            this.btnNew.TabIndex = 1;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // frmSelectMonitoringFolder
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 337);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelDesc);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 270);
            this.Name = "frmSelectMonitoringFolder";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FRM_NEWFOLDER_CAPTION";
            this.panelDesc.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.winPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
