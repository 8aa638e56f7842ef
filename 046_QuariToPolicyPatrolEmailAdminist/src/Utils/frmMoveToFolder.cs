/*
 * Shows a modal dialog in which the user picks the destination folder for moving the folder passed
 * to the constructor. The constructor localizes the captions and restores the saved window size.
 * FillFolderList then climbs from the source folder's node in the main tree to the nearest node
 * tagged with a PP_Component and copies only the PP_Folder-tagged nodes beneath it into this
 * dialog's tree, using CreateChildNodes recursively. OK rejects the source folder itself and, when
 * requested, any destination without Create right, then closes with DialogResult.OK. The caller
 * then reads DestinationFolder.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Resources;

	using Xceed.Editors;
	using Xceed.SmartUI.Controls.TreeView;
    using QuariTo.PolicyPatrol.Email.Administration.Resources;

    /// <summary>
    /// Move to folder form.
    /// </summary>
    public class frmMoveToFolder : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelClient;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelCaption_sep1;
        private System.Windows.Forms.Panel panelCaption_sep2;
        private System.Windows.Forms.Panel panelDesc;
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.ImageList imagelistItems;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
        private WinPanel panelButtons;
        private WinButton btnOK;
        private Panel panelButtonsSep1;
        private WinButton btnCancel;
        private WinButton btnHelp;
        private WinPanel panelButtonsTop1;
        private Panel panelButtonsTop2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitleDesc;
        private System.Windows.Forms.Label lblTitle;
        private Xceed.Editors.WinPanel winPanel2;
        private System.Windows.Forms.Label lblItems;
        private Xceed.Editors.WinButton btnNew;
        private System.Windows.Forms.ToolTip toolTip;

		/// <summary>
		/// The previously selected node, kept so that its icon can be reset to index 0 when the
		/// selection moves.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.Node	LastItemSelected	= null;
		/// <summary>
		/// The folder being moved. FillFolderList starts from its FolderNode, OK compares its
		/// FolderID, and every error dialog here is given its Component.
		/// </summary>
		private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder	Folder	= null;

		/// <summary>
		/// When true, OK accepts a destination only if that folder's rights grant Create.
		/// </summary>
		private bool	CheckDestinationCreateRight	= true;
		public	frmMoveToFolder(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, bool CheckDestinationCreateRight)
		{
            try 
            {
                InitializeComponent();
                ResourceUtils.UpdateFont(this);
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                // Must be assigned before FillFolderList runs, because the tree is built starting
                // from Folder.FolderNode.
                this.Folder = Folder;
                this.CheckDestinationCreateRight	= CheckDestinationCreateRight;

                // captions
                Text				= ResourceUtils.GetString("FRM_MOVETOFOLDER_CAPTION");
                lblTitle.Text       = ResourceUtils.GetString("FRM_MOVETOFOLDER_TITLE");
                lblTitleDesc.Text	= ResourceUtils.GetString("FRM_MOVETOFOLDER_TITLEDESC");
                lblItems.Text		= ResourceUtils.GetString("FRM_MOVETOFOLDER_LBLFOLDERS");
                btnNew.Text			= ResourceUtils.GetString("BTN_NEW");
                toolTip.SetToolTip(btnNew, ResourceUtils.GetString("FRM_MOVETOFOLDER_TOOLTIP_NEWITEM"));
                btnOK.Text			= ResourceUtils.GetString("BTN_OK");
                btnCancel.Text		= ResourceUtils.GetString("BTN_CANCEL");
                btnHelp.Text        = ResourceUtils.GetString("BTN_HELP");

                FillFolderList();

                // Selecting the first root raises SelectedItemChanged, which sets the icons and
                // the OK and New states. With an empty tree nothing is selected, and OK then does
                // nothing when clicked.
                if(treeviewItems.Items.Count > 0) 
                {
                    treeviewItems.SelectedItem			= treeviewItems.Items[0];
                }
            }
            catch(Exception ex)
            {
                frmException	ExDialog = new frmException(ex, this.Folder.Component); 
                ExDialog.ShowDialog();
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
                    // Runs only on an explicit dispose, so the next opening can restore this size
                    // through LoadControlSize.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch(Exception ex2)
            {
                frmException	ExDialog = new frmException(ex2, Folder.Component); 
                ExDialog.ShowDialog();
            }
		}

        public QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder DestinationFolder
        {
            get
            {
                // Null when nothing is selected. Otherwise it is the same PP_Folder object that
                // the main tree's node carries, because CreateChildNodes copies the Tag reference.
                return (treeviewItems.SelectedItem != null ? (QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder)treeviewItems.SelectedItem.Tag : null);
            }
        }
        #region Event handlers
		private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
		{
			try 
			{
				// Image 1 marks the selected node and image 0 every other node. Only the old and
				// new selections are touched, so no full pass over the tree is needed.
				if(LastItemSelected != null) 
				{
					LastItemSelected.ImageIndex		= 0;
				}
				if(treeviewItems.SelectedItem != null) 
				{
					treeviewItems.SelectedItem.ImageIndex	= 1;
				}
				LastItemSelected				= (Xceed.SmartUI.Controls.TreeView.Node)treeviewItems.SelectedItem;

				btnOK.Enabled					= (treeviewItems.SelectedItem != null);
				// New starts disabled and is enabled only for a selected PP_Folder whose rights
				// report Owner.
				btnNew.Enabled					= false;
				if(treeviewItems.SelectedItem != null && treeviewItems.SelectedItem.Tag != null && treeviewItems.SelectedItem.Tag is QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder) 
				{
					btnNew.Enabled	= (((QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder)treeviewItems.SelectedItem.Tag).GetFolderRights().Owner);
				}
			}
            catch(Exception ex)
            {
                frmException	ExDialog = new frmException(ex, Folder.Component); 
                ExDialog.ShowDialog();
            }
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
            try 
            {
				if(treeviewItems.SelectedItem != null)
				{
					// Choosing the source folder itself is rejected by comparing FolderIDs, and
					// the dialog stays open.
					if(Folder.FolderID == (treeviewItems.SelectedItem.Tag as QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder).FolderID)
					{
						MessageBox.Show(this, ResourceUtils.GetString("FRM_MOVETOFOLDER_VALIDATION_SOURCEANDDESTINATIONSAME"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						if(CheckDestinationCreateRight)
						{
							// This local Folder hides the field inside this block, so Folder.Name
							// in the message below is the destination's name, not the source's.
							QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder		Folder		= (QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder)treeviewItems.SelectedItem.Tag;
							PP_FolderRights	Rights						= Folder.GetFolderRights();
							if(Rights.Create == false)
							{
								MessageBox.Show(this, ResourceUtils.GetString("FRM_MOVETOFOLDER_VALIDATION_NOCREATERIGHT", Folder.Name), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								// Setting DialogResult ends the modal loop. Close then dismisses
								// the form, and the caller reads DestinationFolder.
								DialogResult					= DialogResult.OK;
								Close();
							}
						}
						else
						{
							DialogResult					= DialogResult.OK;
							Close();
						}
					}
				}
			}
            catch(Exception ex)
            {
                frmException	ExDialog = new frmException(ex, Folder.Component); 
                ExDialog.ShowDialog();
            }
		}

        private void btnNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                if(treeviewItems.SelectedItem != null && treeviewItems.SelectedItem.Tag != null && treeviewItems.SelectedItem.Tag is QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder) 
                {
					// Folders whose component descriptor filename is exactly "PPE_FOLDERS.DLL"
					// (case-sensitive Equals) are created through NewItemWizard. All others use
					// CreateSubFolder. Either path rebuilds the whole list only when creation
					// reports success.
					if(((QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder)treeviewItems.SelectedItem.Tag).Component.ComponentDescriptor.Filename.Equals("PPE_FOLDERS.DLL"))
					{
						if(((QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder)treeviewItems.SelectedItem.Tag).NewItemWizard(ResourceUtils.GetString("PP4_FOLDERS_WIZARD_CAPTION"), "", "", false) == true) 
						{
							FillFolderList();
						}
					}
					else
					{
						QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder		FolderRoot	= (QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder)treeviewItems.SelectedItem.Tag;
						QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder		FolderNew	= null;
						if(FolderRoot.CreateSubFolder(out FolderNew))
						{
							FillFolderList();
						}
					}
                }
            }
            catch(Exception ex)
            {
                frmException	ExDialog = new frmException(ex, Folder.Component); 
                ExDialog.ShowDialog();
            }
        }
		#endregion

		#region Utility methods
		/// <summary>
		/// Rebuilds the tree from scratch. It walks up from the source folder's node, testing that
		/// node first, to the first ancestor tagged PP_Component. For example, Sub → Inbox →
		/// Component stops at Component, and each child of Component is then copied. If no node on
		/// the chain is a component, the list stays empty.
		/// </summary>
		private void FillFolderList()
		{
			try 
			{
				treeviewItems.Items.Clear();
				Xceed.SmartUI.Controls.TreeView.Node	RootNode	= null;
				Xceed.SmartUI.Controls.TreeView.Node	CurrentNode	= Folder.FolderNode;
				do 
				{
					if(CurrentNode.Tag is PP_Component)
					{
						RootNode		= CurrentNode;
						break;
					}

					CurrentNode			= (Xceed.SmartUI.Controls.TreeView.Node)CurrentNode.ParentItem;
				}while(CurrentNode != null);
				if(RootNode != null)
				{
					foreach(Xceed.SmartUI.Controls.TreeView.Node Node in RootNode.Items)
					{
						CreateChildNodes(Node, null);
					}
				}
			}
            catch(Exception ex)
            {
                frmException	ExDialog = new frmException(ex, Folder.Component); 
                ExDialog.ShowDialog();
            }
		}

		/// <summary>
		/// Copies CurrentNode under ParentNode, or as a root when ParentNode is null, and then
		/// recurses into its children. A node whose Tag is not a PP_Folder is skipped together with
		/// its whole subtree, so only folders can be chosen.
		/// </summary>
		private void	CreateChildNodes(Xceed.SmartUI.Controls.TreeView.Node CurrentNode, Xceed.SmartUI.Controls.TreeView.Node ParentNode)
		{
			try
			{
				if(CurrentNode.Tag is QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder)
				{
					Xceed.SmartUI.Controls.TreeView.Node	NewNode	= new Xceed.SmartUI.Controls.TreeView.Node();
					// Keeps an ampersand in a folder name displayed as text instead of being
					// treated as an access-key marker.
					NewNode.UseMnemonic					= false;
					NewNode.Text						= CurrentNode.Text;
					NewNode.Tag							= CurrentNode.Tag;
					NewNode.ImageIndex					= 0;
					// Each copied node treats a double-click as pressing OK.
					NewNode.DoubleClick					+= new System.EventHandler(newNode_DoubleClick);
					if(ParentNode == null)
					{
						treeviewItems.Items.Add(NewNode);
					}
					else
					{
						ParentNode.Items.Add(NewNode);
					}

					foreach(Xceed.SmartUI.Controls.TreeView.Node Node in CurrentNode.Items)
					{
						CreateChildNodes(Node, NewNode);
					}
				}
			}
			catch(Exception exCreateChildNodes)
			{
                frmException	ExDialog = new frmException(exCreateChildNodes, Folder.Component); 
                ExDialog.ShowDialog();
			}
		}

		/// <summary>
		/// Goes through the same validation as the OK button, so a double-click cannot bypass the
		/// same-folder or Create-right checks.
		/// </summary>
		private void newNode_DoubleClick(object sender, System.EventArgs e)
		{
			btnOK_Click(sender, e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMoveToFolder));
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
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(328, 20);
			this.lblTitle.TabIndex = 43;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Standard;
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
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Standard;
			// 
			// lblItems
			// 
			this.lblItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblItems.Location = new System.Drawing.Point(0, 0);
			this.lblItems.Name = "lblItems";
			this.lblItems.Size = new System.Drawing.Size(260, 21);
			this.lblItems.TabIndex = 11;
			this.lblItems.Text = "folders:";
			this.lblItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(260, 0);
			this.btnNew.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(80, 21);
			this.btnNew.TabIndex = 1;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// frmMoveToFolder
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
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 270);
			this.Name = "frmMoveToFolder";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "FRM_NEWFOLDER_CAPTION";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

        #region Event handlers
        /// <summary>
        /// Opens the help topic for folder selection, with this dialog as the owner.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Unlike the other handlers, this call is not wrapped in a try/catch that routes
            // errors to frmException.
            HelpUtils.ShowHelp(this, "SelectFolder.htm");
        }

		#endregion
    }
}
