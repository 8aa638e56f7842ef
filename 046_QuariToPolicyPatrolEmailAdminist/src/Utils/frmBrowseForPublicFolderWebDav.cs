/*
 * Lets the user pick an Exchange mailbox folder or public folder by listing folders over WebDAV
 * and showing them in a tree. The caller constructs the dialog and calls FillList, which builds
 * the root URL and fills the tree, then shows the dialog. Once the user accepts, Path gives the
 * chosen folder's href and DisplayPath gives a slash-joined name path. CreateMailBoxFolders sends
 * a WebDAV SEARCH for the subfolders of one URL, adds a node for each result and recurses into it,
 * using the credentials FillList stored in fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System.Threading;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Dialog for browsing mailbox or public folders over WebDAV.
	/// </summary>
	
	public class frmBrowseForPublicFolderWebDav : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Panel panelClient;
		private System.ComponentModel.IContainer components;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
        private System.Windows.Forms.Panel panel1;
        private Xceed.Editors.WinPanel panelButtons;
        private Xceed.Editors.WinButton btnOK;
        private System.Windows.Forms.Panel panelButtonsSep1;
        private Xceed.Editors.WinButton btnCancel;
        private Xceed.Editors.WinButton btnHelp;
        private Xceed.Editors.WinPanel panelButtonsTop1;
        private System.Windows.Forms.Panel panelButtonsTop2;
        private Xceed.Editors.WinPanel winPanel2;
        private System.Windows.Forms.ImageList imagelistItems;
        private Xceed.Editors.WinTextBox txtSelPath;
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.Label lblTitleDesc;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelCaption_Sep1;
        private System.Windows.Forms.Panel panelCaption_Sep2;

        PP_Computer Computer = null;

        /// <summary>
        /// Set by FillList and read again by each recursive CreateMailBoxFolders call, so FillList
        /// must run before any subfolder request.
        /// </summary>
        string UserName = "";
        string Password = "";
        string Domain = "";
        string MailboxName = "";
        /// <summary>
        /// Chooses between the public folder root and a mailbox root. It also sets the root node's
        /// text and decides whether DisplayPath adds MailboxName in front.
        /// </summary>
        bool PublicFolders = false;
        bool UseNTLM = false;

		/// <summary>
		/// Only stores the arguments and localizes the texts. The tree stays empty until FillList
		/// is called, and FillList overwrites the credentials stored here.
		/// </summary>
		public frmBrowseForPublicFolderWebDav(PP_Computer Computer, string username, string password)
		{
			InitializeComponent();
            ResourceUtils.UpdateFont(this);

            this.Computer = Computer;
            this.UserName = username;
            this.Password = password;

            Text = ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_CAPTION");

            lblTitle.Text = ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_LBLTITLE");
            lblTitleDesc.Text = ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_LBLTITLEDESC");

            btnOK.Text = ResourceUtils.GetString("BTN_OK");
            btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
            btnHelp.Text = ResourceUtils.GetString("BTN_HELP");


		}

		/// <summary>
		/// Clean up any resources being used.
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
		       
        public bool FillList(string szServer, string szDomain, string szUserName, string szPassword, 
                             string szMailboxName, bool ShowPublicFolders, bool UseSSL, bool UseNTLM,
                             out string ErrorMessage)
        {

            ErrorMessage = "";

            this.UserName = szUserName;
            this.Password = szPassword;
            this.Domain = szDomain;
            this.MailboxName = szMailboxName;
            this.PublicFolders = ShowPublicFolders;
            this.UseNTLM = UseNTLM;

      
            string szURL = "";
            string szURL_SSL = "";
            if (ShowPublicFolders)
            {
                szURL = "http://" + szServer + "/Public";
                szURL_SSL = "https://" + szServer + "/Public";
            }
            else
            {
                szURL = "http://" + szServer + "/Exchange/" + szMailboxName + "/";
                szURL_SSL = "https://" + szServer + "/Exchange/" + szMailboxName + "/";
            }

            if (UseSSL)
            {
                LogUtils.LogToFile("Agent: Browsing for folders: " + szURL_SSL);   

                return CreateMailBoxFolders(szServer, szURL_SSL, szUserName, szPassword, szDomain,
                                              null, UseNTLM, out ErrorMessage);
            }
            else
            {
                LogUtils.LogToFile("Agent: Browsing for folders: " + szURL);   

                return CreateMailBoxFolders(szServer, szURL, szUserName, szPassword, szDomain,
                                                  null, UseNTLM, out ErrorMessage);
            }
        }

        public string Path
        {
            get
            {
                // Returns the raw href held in the selected node's Tag. This needs a selected node
                // with a non-null Tag, and the OK button is enabled only in that case.
                return treeviewItems.SelectedItem.Tag.ToString();
            }
        }

        public string DisplayPath
        {
            get
            {
                string s = "";

                Xceed.SmartUI.Controls.TreeView.Node node = (Xceed.SmartUI.Controls.TreeView.Node)treeviewItems.SelectedItem;

                // Walks upward from the selection and adds the text of each node that has a Tag in
                // front of s, so the root (Tag null) is left out. The walk ends on reaching a node
                // whose ParentItem is null. For B under A under a root with no parent item, s
                // becomes "A/B/", or "mbx/A/B/" for mailbox mbx.
                do
                {
                    if (node.Tag != null)
                    {
                        s = node.Text + "/" + s;
                    }

                    node = (Xceed.SmartUI.Controls.TreeView.Node)node.ParentItem;

                }
                while (node.ParentItem != null);

                if (!PublicFolders)
                {
                    s = MailboxName + "/" + s;
                }
                return s;

            }
        }

        private bool CreateMailBoxFolders(string strServer, string strMailboxURI, string strUserName, string strPassword,
                                            string strDomain,
                                            Xceed.SmartUI.Controls.TreeView.Node parentnode, bool UseNTLM,
                                          out string ErrorMessage)
        {
            ErrorMessage = "";

            try
            {
                // A null parent marks the top-level call. That call creates the root node with a
                // null Tag, so the selection handler keeps OK disabled for it and DisplayPath
                // skips it.
                if (parentnode == null)
                {
                    Xceed.SmartUI.Controls.TreeView.Node node1 = new Xceed.SmartUI.Controls.TreeView.Node();
                    if (PublicFolders)
                    {
                        node1.Text = ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_PUBLICFOLDERS");
                    }
                    else
                    {
                        node1.Text = MailboxName;
                    }
                    node1.ImageIndex = 0;
                    node1.Expanded = true;


                    node1.Tag = null;
                    treeviewItems.Items.Add(node1);

                    parentnode = node1;
                }

                System.Net.HttpWebRequest request = null;
                System.Net.WebResponse response = null;
                System.Net.CredentialCache creds = null;
                string strSearchXML = "";

                byte[] buffer;
                System.IO.Stream stream = null;
                System.IO.Stream stream2 = null;
                System.Xml.XmlDocument xmldoc = null;
                System.Xml.XmlNodeList xmlnodes = null;

                // Asks for the immediate children of strMailboxURI that are folders. Only the href
                // of each result is used below.
                strSearchXML = "<?xml version='1.0'?><D:searchrequest xmlns:D='DAV:'><D:sql>SELECT \"urn:schemas:httpmail:fromname\"  FROM Scope('SHALLOW TRAVERSAL OF \"" + strMailboxURI + "\"') WHERE \"DAV:isfolder\" = true    </D:sql> </D:searchrequest>";

                string strCookies = "";

                creds = new System.Net.CredentialCache();
                // An empty user name falls back to the process's default credentials. Otherwise
                // the credential is registered for this exact URI with NTLM or Basic.
                if (strUserName.Length > 0)
                {
                    creds.Add(new Uri(strMailboxURI), UseNTLM ? "NTLM" : "Basic", new System.Net.NetworkCredential(strUserName, strPassword, strDomain));
                }



                request = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(strMailboxURI);
                if (strUserName.Length == 0)
                {
                    request.Credentials = System.Net.CredentialCache.DefaultCredentials;
                }
                else
                {
                    request.Credentials = creds;
                }

                if (strCookies.Length > 0)
                {
                    request.Headers.Add("Cookie", strCookies);
                }

                request.Method = "SEARCH";
                // The timeout is in milliseconds, so a stalled request throws after 10 seconds and
                // the catch below reports it.
                request.Timeout = 10000;

                buffer = System.Text.Encoding.UTF8.GetBytes(strSearchXML);
                // ContentLength must be the UTF-8 byte count of the body, because that many bytes
                // are written to the request stream.
                request.ContentLength = buffer.Length;
                // This sets the policy for the whole process, not just this request. It affects
                // every later HTTPS connection made through ServicePointManager.
                System.Net.ServicePointManager.CertificatePolicy = new CertPolicy();
                request.Proxy = System.Net.WebProxy.GetDefaultProxy();

                request.ContentType = "text/xml";

                request.Headers.Add("Translate", "F");

                stream = request.GetRequestStream();
                stream.Write(buffer, 0, buffer.Length);

                // The request stream is closed before GetResponse so the body is complete when the
                // request is sent.
                stream.Close();

                // and issue the Http request
                // (Mono reports HaveResponse only once GetResponse has read the answer, so the
                // wait below would never end before it)
                response = (System.Net.HttpWebResponse)request.GetResponse();

                int i = 0;
                while (!request.HaveResponse)
                {
                    Thread.Sleep(1000);
                    i++;
                    if (i > 120)
                    {
                        ErrorMessage = "Response timout (2 minutes)";
                        return false;
                    }
                }

                stream2 = response.GetResponseStream();

                xmldoc = new System.Xml.XmlDocument();
                xmldoc.Load(stream2);
                // GetElementsByTagName matches the qualified name, so only href elements written
                // with the a: prefix are found.
                xmlnodes = xmldoc.GetElementsByTagName("a:href");

                // Paired with ResumeUpdate after the loop. Nested calls suspend and resume the
                // tree in their turn.
                treeviewItems.SuspendUpdate();

                for (int x = 0; x < xmlnodes.Count; x++)
                {
                    // Lets the UI process messages between items, because each item can trigger
                    // further synchronous requests.
                    System.Windows.Forms.Application.DoEvents();

                    // The check ignores case, so both item.eml and ITEM.EML hrefs are skipped.
                    if (!xmlnodes[x].InnerText.ToUpper().EndsWith(".EML"))
                    {

                        Xceed.SmartUI.Controls.TreeView.Node node = new Xceed.SmartUI.Controls.TreeView.Node();
                        string szFolderName = xmlnodes[x].InnerText;

                        if (szFolderName.EndsWith("/"))
                            szFolderName = szFolderName.Substring(0, szFolderName.Length-1);

                        szFolderName = szFolderName.Substring(szFolderName.LastIndexOf("/") + 1);
                        szFolderName =System.Web.HttpUtility.UrlDecode(szFolderName);
                    


                        node.Text = szFolderName;
                        node.ImageIndex = 0;

                        // The full href is kept as the node's Tag. It serves as the URL for the
                        // child search and is the value Path returns.
                        node.Tag = xmlnodes[x].InnerText;
                        node.Expanded = false;

                        parentnode.Items.Add(node);

                        string szSubError;
                        // Recurses into each folder with the credential fields. The sub-error is
                        // discarded, so a failed subfolder listing just leaves that branch without
                        // children.
                        CreateMailBoxFolders(strServer, node.Tag.ToString(), UserName, Password, Domain, node, UseNTLM, out szSubError);
                    }

                }

                treeviewItems.ResumeUpdate();

                stream2.Close();
                response.Close();
                return true;

            }
            catch (Exception ex)
            {
                // Any failure in this call, including the request timeout, is logged and returned
                // as false with the exception message.
                LogUtils.LogToFile(PP_LogTypeEnum.Error,"Agent: Error when enumerating folders: " + ex.Message);
                ErrorMessage = ex.Message;
            }


            return false;
        }


        private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
        {
            bool bOKEnabled = false;
            string szPath = "";
            
            // OK is enabled and the href is shown only for a node with a Tag. Clearing the
            // selection or choosing the root empties the text box and disables OK.
            if (treeviewItems.SelectedItem != null)
            {
                if (treeviewItems.SelectedItem.Tag != null)
                {
                    bOKEnabled = true;
                    szPath = treeviewItems.SelectedItem.Tag.ToString();
                }
            }
            txtSelPath.Text = szPath;
            btnOK.Enabled = bOKEnabled;
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            HelpUtils.ShowHelp(this, "SelectPublicFolder.htm");
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Text values set here are placeholders or resource keys. The constructor replaces the
        /// caption, titles and button texts with localized strings. OK starts disabled until a
        /// folder is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBrowseForPublicFolderWebDav));
            this.panelClient = new System.Windows.Forms.Panel();
            this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSelPath = new Xceed.Editors.WinTextBox();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.panelButtons = new Xceed.Editors.WinPanel();
            this.btnOK = new Xceed.Editors.WinButton();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Xceed.Editors.WinButton();
            this.btnHelp = new Xceed.Editors.WinButton();
            this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
            this.panelButtonsTop2 = new System.Windows.Forms.Panel();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblTitleDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
            this.panelClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelPath)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.treeviewItems);
            this.panelClient.Controls.Add(this.panel1);
            this.panelClient.Controls.Add(this.txtSelPath);
            this.panelClient.Controls.Add(this.winPanel2);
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
            this.treeviewItems.Size = new System.Drawing.Size(322, 251);
            this.treeviewItems.TabIndex = 0;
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
            this.panel1.Location = new System.Drawing.Point(10, 261);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(322, 4);
            this.panel1.TabIndex = 56;
            // 
            // txtSelPath
            // 
            this.txtSelPath.Controls.Add(this.txtSelPath.TextBoxArea);
            this.txtSelPath.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtSelPath.DropDownButton = null;
            this.txtSelPath.Location = new System.Drawing.Point(10, 265);
            this.txtSelPath.Name = "txtSelPath";
            // 
            // 
            // 
            this.txtSelPath.TextBoxArea.HideCaret = true;
            this.txtSelPath.TextBoxArea.Name = "";
            this.txtSelPath.TextBoxArea.ReadOnly = true;
            this.txtSelPath.TextBoxArea.TabIndex = 0;
            this.txtSelPath.TextBoxArea.TabStop = false;
            this.txtSelPath.Size = new System.Drawing.Size(322, 20);
            this.txtSelPath.TabIndex = 103;
            this.txtSelPath.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // winPanel2
            // 
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winPanel2.Location = new System.Drawing.Point(10, 285);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(322, 4);
            this.winPanel2.TabIndex = 102;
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
            this.panelButtons.Location = new System.Drawing.Point(10, 289);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(322, 29);
            this.panelButtons.TabIndex = 100;
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(134, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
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
            this.panelCaption.TabIndex = 8;
            // 
            // lblTitleDesc
            // 
            this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
            this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(310, 16);
            this.lblTitleDesc.TabIndex = 6;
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
            this.lblTitle.TabIndex = 7;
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
            // frmBrowseForPublicFolderWebDav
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
            this.Name = "frmBrowseForPublicFolderWebDav";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PP30_UTILS_FRMBROWSEFORADROOT_CAPTION";
            this.panelClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelPath)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelCaption.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

    }

    /// <summary>
    /// Installed through ServicePointManager before each folder search to decide whether HTTPS
    /// connections may proceed.
    /// </summary>
    public class CertPolicy : System.Net.ICertificatePolicy
    {
        public bool CheckValidationResult(System.Net.ServicePoint srvPoint, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
            System.Net.WebRequest request, int certificateProblem)
        {
            // certificateProblem is 0 only when validation reported no problem. Any nonzero code
            // rejects the certificate, and the request then fails.
            return certificateProblem == 0;
        }
    }

}
