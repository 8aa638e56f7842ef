/*
 * A modal dialog that lets the user browse the containers and organizational units of an Active
 * Directory domain and pick one, whose distinguished name is then read from RootNode. The
 * constructor only stores the server name and credentials, so FillADList must be called before the
 * dialog is shown; the form never fills the tree by itself. FillADList reads the default naming
 * context from rootDSE, adds it as the top node and loads that node's immediate children. Each
 * child gets a placeholder child so it shows as expandable. Expanding a node that still has its
 * placeholder removes the placeholder and queries that node's children, so the directory is read
 * one level at a time on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.DirectoryServices;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// This form shows a user a list of organizational units on a remote (or local) Active Directory Server.
	/// </summary>
	public class frmBrowseForADRoot : Form
	{

		#region " Private Declarations "

		private Panel panelCaption;
		private Label lblTitleDesc;
		private Label lblTitle;
		private PictureBox pictureBox1;
		private Panel panelCaption_Sep1;
		private Panel panelCaption_Sep2;
		private Panel panelClient;
		private Panel panelClientBottom;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// An empty ComputerName gives an LDAP path with no server part, and an empty UserName or
		/// Password leaves that DirectoryEntry credential unset.
		/// </summary>
		private string ComputerName = "";
		private string UserName = "";
		private string Password = "";
		private ImageList imagelistItems;
		private SmartTreeView treeviewItems;
		private WinPanel panelButtons;
		private WinButton btnOK;
		private Panel panelButtonsSep1;
		private WinButton btnCancel;
		private WinButton btnHelp;
		private WinPanel panelButtonsTop1;
		private Panel panelButtonsTop2;

		#endregion // Private Declarations


		#region " Constructor / Destructor "

		/// <summary>
		/// Constructor
		/// </summary>
		public frmBrowseForADRoot(string computername, string username, string password) : base()
		{

			InitializeComponent();

            Resources.ResourceUtils.UpdateFont(this);

			// These values are kept for every later query, including the loads triggered when a
			// node is expanded.
			this.ComputerName = computername;
			this.UserName = username;
			this.Password = password;

			this.Text = ResourceUtils.GetString("FRMBROWSEFORADROOT_CAPTION");
			this.lblTitle.Text = ResourceUtils.GetString("FRMBROWSEFORADROOT_TITLE");
			this.lblTitleDesc.Text = ResourceUtils.GetString("FRMBROWSEFORADROOT_TITLEDESC");
			this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
			this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion // Constructor / Destructor


		#region " Properties "

		/// <summary>
		/// Every real node's Tag holds a distinguished name (the root's Tag is the naming context),
		/// so this returns that DN, or an empty string when nothing is selected.
		/// </summary>
		public string RootNode
		{
			get
			{
				if (treeviewItems.SelectedItem != null)
					return treeviewItems.SelectedItem.Tag.ToString();
				else
					return "";
			}
		}

		#endregion // Properties


		#region " Methods "
	
		/// <summary>
		/// An empty root tells the private overload to start from the server's naming context and
		/// build the top node itself.
		/// </summary>
		public void FillADList()
		{
			FillADList("",null);
		}

		/// <summary>
		/// Searches one level below root and adds one child under parentnode for each container or
		/// OU found; when root is empty, it first creates the top node and uses it as parentnode.
		/// </summary>
		private void FillADList(string root,Node parentnode)
		{
			DirectorySearcher dsFind = null; 
			DirectoryEntry de = null;
			SearchResultCollection results = null;
			string currentdn = root;
			try
			{
				Cursor = Cursors.WaitCursor;
				treeviewItems.SuspendUpdate();
				// Lets the wait cursor and suspended tree repaint before the blocking LDAP calls
				// start.
				Application.DoEvents();

				if (currentdn.Equals(""))
				{
					currentdn = GetNamingContext(this.ComputerName,this.UserName,this.Password);
					// A null naming context means the server or credentials failed; the method
					// returns with the tree empty, and the finally block still restores the cursor
					// and tree updates.
					if (currentdn == null)
						return;

					Node newnode = new Node();
					newnode.UseMnemonic = false;
					newnode.Text = currentdn;
					newnode.Tag = currentdn;
					newnode.ImageIndex = 0;
					newnode.Expanded = false;
					newnode.ExpandedChanged += new EventHandler(newnode_ExpandedChanged);
					treeviewItems.Items.Add(newnode);

					parentnode = newnode;
					// The top node gets no placeholder, so any ExpandedChanged raised here finds
					// none and does not start a second load; this call fills the top node directly
					// instead.
					parentnode.Expanded = true;
				}

				de = new DirectoryEntry();
				if (this.UserName.Length > 0)
					de.Username = this.UserName;
				if (this.Password.Length > 0)
					de.Password = this.Password;
				de.Path = "LDAP://" + (this.ComputerName.Equals("") ? "" : this.ComputerName + "/") + currentdn;

				dsFind = new DirectorySearcher();
				dsFind.Filter = "(|(objectClass=container)(objectClass=organizationalUnit))"; // only show containers and organizational units
				dsFind.SearchRoot = de;
				dsFind.PageSize = 100000; // set the page size to something large so we return enough entries
				dsFind.SearchScope = SearchScope.OneLevel; // Limit results to one level deep (i.e. just immediate children)
				dsFind.PropertiesToLoad.Add("objectClass");
				dsFind.PropertiesToLoad.Add("cn"); // container
				dsFind.PropertiesToLoad.Add("distinguishedName"); // AD path to container
				dsFind.PropertiesToLoad.Add("ou"); // organizational unit

				// Creates a SearchResultCollection object containing
				// all the entries that are found.
				results = dsFind.FindAll();

				Node newGroup;
				foreach (SearchResult result in results)
				{
					Application.DoEvents();
					// Make sure we have a distinguished name (for tagnode value)
					if (result.Properties.Contains("distinguishedName"))
					{
						// Results without a distinguishedName are skipped. The ou value is checked
						// before cn, so organizational units are labelled by their ou name.
						if (result.Properties.Contains("ou"))
						{
							newGroup = new Node();
							newGroup.UseMnemonic = false;
							newGroup.Text = result.Properties["ou"][0].ToString();
							newGroup.Tag = result.Properties["distinguishedName"][0].ToString();
							newGroup.ImageIndex = 0;
							newGroup.Expanded = false;
							newGroup.ExpandedChanged += new EventHandler(newnode_ExpandedChanged);
							// The placeholder makes the node expandable without querying its
							// children now; newnode_ExpandedChanged replaces it on first
							// expansion.
							CreateDummyNode(newGroup);
							parentnode.Items.Add(newGroup);
						}
						else if (result.Properties.Contains("cn"))
						{
							newGroup = new Node();
							newGroup.UseMnemonic = false;
							newGroup.Text = result.Properties["cn"][0].ToString();
							newGroup.Tag = result.Properties["distinguishedName"][0].ToString();
							newGroup.ImageIndex = 0;
							newGroup.Expanded = false;
							newGroup.ExpandedChanged += new EventHandler(newnode_ExpandedChanged);
							CreateDummyNode(newGroup);
							parentnode.Items.Add(newGroup);
						}
					}
				}
			}
			finally
			{
				// Releases the LDAP objects and restores the cursor and tree updates even when the
				// search throws. The exception still reaches the caller, which on the expansion
				// path is newnode_ExpandedChanged.
				if (results != null)
					results.Dispose();
				if (de != null)
				{
					de.Close();
					de.Dispose();
				}
				if (dsFind != null)
					dsFind.Dispose();

				Cursor = Cursors.Default;
				treeviewItems.ResumeUpdate();
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Returns the naming context for the specified computer as a DN string
		/// </summary>
		/// <param name="szComputer">Computer name, like "" for local or "dc1" or the server FQDN.</param>
		/// <returns>Returns the naming context for the specified computer as a DN string, or null if the naming context cannot be returned (i.e. error contacting the specified computer, or invalid credentials)</returns>
		public static string GetNamingContext(string szComputer, string UserName, string Password)
		{
			// Binds to rootDSE and reads defaultNamingContext. Any failure, including a missing
			// value, is caught and turned into null.
			string sNamingContext="";
			DirectoryEntry de = null;
			try
			{
				de = new DirectoryEntry();
				if (UserName.Length > 0)
					de.Username = UserName;
				if (Password.Length > 0)
					de.Password = Password;

				if (szComputer=="")
				{
					de.Path="LDAP://rootDSE";
				}
				else
				{
					de.Path="LDAP://"+szComputer+"/rootDSE";
				}
				sNamingContext=de.Properties["defaultNamingContext"][0].ToString();
			}
			catch
			{
				return null;
			}
			finally
			{
				if (de != null)
				{
					de.Close();
					de.Dispose();
				}
			}

			return sNamingContext;
		}

		private void CreateDummyNode(Node parentnode)
		{
			Node newnode = new Node();
			newnode.Text = "";
			// Placeholders are recognised only by this Tag sentinel, which HasDummyNode and
			// RemoveDummyNode compare against; all three must use the same string.
			newnode.Tag = "~~REMOVE~~";
			newnode.Expanded = false;
			parentnode.Items.Add(newnode);
		}

		private void RemoveDummyNode(Node parentnode)
		{
			foreach (Node child in parentnode.Items)
			{
				if (child.Tag.ToString().Equals("~~REMOVE~~"))
				{
					// The loop breaks right after the removal because changing the collection
					// while enumerating it would break the foreach; only the first placeholder is
					// removed.
					parentnode.Items.Remove(child);
					break;
				}
			}
		}
		
		private bool HasDummyNode(Node parentnode)
		{
			foreach (Node child in parentnode.Items)
			{
				if (child.Tag.ToString().Equals("~~REMOVE~~"))
					return true;
			}
			return false;
		}
		
		#endregion // Methods


		#region " Event Handlers "

		private void btnOK_Click(object sender, EventArgs e)
		{
			// SelectedItemChanged already disables OK when nothing is selected; this check also
			// covers the Enter key, since btnOK is the AcceptButton.
			if (treeviewItems.SelectedItem == null)
				return;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void treeviewItems_ItemDoubleClick(object sender, SmartItemEventArgs e)
		{
			(e.Item as Node).Expanded = !(e.Item as Node).Expanded;
		}

		private void treeviewItems_SelectedItemChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = (treeviewItems.SelectedItem != null);
		}

		/// <summary>
		/// Loads children only on the first expansion, because the placeholder is removed before
		/// FillADList runs. Collapsing and expanding again does not query again, and after a failed
		/// load the node has no placeholder left, so expanding it will not retry.
		/// </summary>
		private void newnode_ExpandedChanged(object sender, EventArgs e)
		{
			try
			{
				treeviewItems.SuspendUpdate();
				if ((sender as Node).Expanded
					&& (HasDummyNode((Node)sender)))
				{
					RemoveDummyNode((Node)sender);
                    FillADList((sender as Node).Tag.ToString(), (Node)sender);
				}
			}
			catch (Exception ex)
			{
				// The exception message is inserted into the localized error text shown to the
				// user.
				string sMsg = ResourceUtils.GetString("FRMBROWSEFORADROOT_ERR_READADNODE",ex.Message);
				MessageBox.Show(this,sMsg,ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
				treeviewItems.ResumeUpdate();
			}
		}
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			HelpUtils.ShowHelp(this,"SelectADRoot.htm");
		}
		#endregion // Event Handlers


		#region " Windows Form Designer generated code "

		/// <summary>
		/// Designer layout. btnCancel closes the dialog through its DialogResult of Cancel and is
		/// also the form's CancelButton, while btnOK is the AcceptButton.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBrowseForADRoot));
			this.panelCaption = new System.Windows.Forms.Panel();
            this.lblTitleDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelClientBottom = new System.Windows.Forms.Panel();
            this.panelButtons = new Xceed.Editors.WinPanel();
            this.btnOK = new Xceed.Editors.WinButton();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Xceed.Editors.WinButton();
            this.btnHelp = new Xceed.Editors.WinButton();
            this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
            this.panelButtonsTop2 = new System.Windows.Forms.Panel();
            this.panelCaption.SuspendLayout();
            this.panelClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelCaption.Controls.Add(this.lblTitleDesc);
            this.panelCaption.Controls.Add(this.lblTitle);
            this.panelCaption.Controls.Add(this.pictureBox1);
            this.panelCaption.Controls.Add(this.panelCaption_Sep1);
            this.panelCaption.Controls.Add(this.panelCaption_Sep2);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(342, 40);
            this.panelCaption.TabIndex = 6;
            // 
            // lblTitleDesc
            // 
            this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
            this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(310, 16);
            this.lblTitleDesc.TabIndex = 8;
            this.lblTitleDesc.Text = "[description]";
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(310, 20);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "[PROPERTIES CAPTION]";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.UseMnemonic = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 38);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelCaption_Sep1
            // 
            this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
            this.panelCaption_Sep1.Name = "panelCaption_Sep1";
            this.panelCaption_Sep1.Size = new System.Drawing.Size(342, 1);
            this.panelCaption_Sep1.TabIndex = 2;
            // 
            // panelCaption_Sep2
            // 
            this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
            this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
            this.panelCaption_Sep2.Name = "panelCaption_Sep2";
            this.panelCaption_Sep2.Size = new System.Drawing.Size(342, 1);
            this.panelCaption_Sep2.TabIndex = 3;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.treeviewItems);
            this.panelClient.Controls.Add(this.panelClientBottom);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 40);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(342, 318);
            this.panelClient.TabIndex = 7;
            // 
            // treeviewItems
            // 
            this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeviewItems.ItemsImageList = this.imagelistItems;
            this.treeviewItems.Location = new System.Drawing.Point(10, 10);
            this.treeviewItems.Name = "treeviewItems";
            this.treeviewItems.Size = new System.Drawing.Size(322, 275);
            this.treeviewItems.TabIndex = 55;
            this.treeviewItems.Text = "treeviewItems";
            this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
            this.treeviewItems.ItemDoubleClick += new Xceed.SmartUI.SmartItemEventHandler(this.treeviewItems_ItemDoubleClick);
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelClientBottom
            // 
            this.panelClientBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelClientBottom.Location = new System.Drawing.Point(10, 285);
            this.panelClientBottom.Name = "panelClientBottom";
            this.panelClientBottom.Size = new System.Drawing.Size(322, 4);
            this.panelClientBottom.TabIndex = 53;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.btnOK,
                                                                                       this.panelButtonsSep1,
                                                                                       this.btnCancel,
                                                                                       this.btnHelp,
                                                                                       this.panelButtonsTop1,
                                                                                       this.panelButtonsTop2});
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 289);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(322, 29);
            this.panelButtons.TabIndex = 100;
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2000;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(134, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtonsSep1
            // 
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonsSep1.Location = new System.Drawing.Point(226, 5);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
            this.panelButtonsSep1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(230, 5);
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
            this.panelButtonsTop1.Size = new System.Drawing.Size(322, 4);
            this.panelButtonsTop1.TabIndex = 0;
            // 
            // panelButtonsTop2
            // 
            this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop2.Name = "panelButtonsTop2";
            this.panelButtonsTop2.Size = new System.Drawing.Size(322, 1);
            this.panelButtonsTop2.TabIndex = 1;
            // 
            // frmBrowseForADRoot
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(342, 373);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelCaption);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 200);
            this.Name = "frmBrowseForADRoot";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PP30_UTILS_FRMBROWSEFORADROOT_CAPTION";
            this.panelCaption.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

	}
}
