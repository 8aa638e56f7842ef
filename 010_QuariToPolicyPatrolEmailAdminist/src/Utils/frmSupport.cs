/*
 * A support-request dialog that puts its captions through resource lookups and prefills the
 * contact fields from a Support registry key. Helper methods turn the entered fields into an XML
 * customer file, a plain text block or a comment string. Other helpers gather diagnostics: an XML
 * list of file versions found by a recursive folder search, and the captured output of a script
 * run through cscript. A progress form, once assigned, receives percent updates from a status
 * callback. The constructor and Dispose show errors in an exception dialog, while the helper
 * methods swallow theirs.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils 
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	public partial class frmSupport:Form
	{
        private Panel panelClient;
        private Panel panelCaption_sep2;
        private Panel panelCaption_sep1;
        private Panel panelDesc;
        private PictureBox picCaption;
        private GroupBox groupInfo;
        private Panel panel2;
        private Panel panel1;
        private Label lblName;
        private Panel panel3;
        private Label lblTel;
        private Label lblMaint;
        private Panel panel5;
        private RadioButton radioEmail;
        private Label lblCompany;
        private GroupBox groupSend;
        private Label lblProb;
        private Label lblIssue;
        private Label lblEmail;
        private Panel panel6;
        private Panel panel7;
        private RadioButton radioSave;
        private Xceed.Editors.WinTextBox txtName;
        private Xceed.Editors.WinTextBox txtCompany;
        private Xceed.Editors.WinTextBox txtEmail;
        private Xceed.Editors.WinTextBox txtTel;
        private Xceed.Editors.WinTextBox txtMaint;
        private Xceed.Editors.WinTextBox txtIssue;
        private Xceed.Editors.WinPanel panelButtons;
        private Xceed.Editors.WinButton btnOK;
        private Panel panelButtonsSep1;
        private Xceed.Editors.WinButton btnCancel;
        private Xceed.Editors.WinPanel panelButtonsTop1;
        private Panel panelButtonsTop2;
        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Editors.WinTextBox txtProb;
        private Xceed.Editors.WinCheckBox chkConfig;
        private Xceed.Editors.WinCheckBox chkLog;
        private Label lblTitleDesc;
        private Label lblTitle;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Starts null; zip_GlobalStatus checks it, so status callbacks that arrive before a
        /// progress form is assigned are ignored.
        /// </summary>
        private ProgressFormEx g_progressform = null;


		public frmSupport()
		{
			// A failure anywhere in this block shows frmException and construction still finishes,
			// possibly with some captions left as designer placeholders or fields empty.
			try
			{
			//
			// Required for Windows Form Designer support
			//
			    this.InitializeComponent();
		    	
			// Update resource strings
			    ResourceUtils.UpdateFont(this);
			    // These lookups replace the designer placeholder texts such as "[PROPERTIES
			    // CAPTION]" and "BTN_OK".
			    this.Text = ResourceUtils.GetString("FRM_SUPPORT_CAPTION");
			    this.lblTitle.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLTITLE");
			    this.lblTitleDesc.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLTITLEDESC");
			    this.groupInfo.Text = ResourceUtils.GetString("FRM_SUPPORT_GROUPINFORMATION");
			    this.lblName.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLNAME");
			    this.lblCompany.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLCOMPANYNAME");
			    this.lblEmail.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLEMAIL");
			    this.lblTel.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLTEL");
			    this.lblMaint.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLMAINTID");
			    this.lblIssue.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLISSUEID");
			    this.lblProb.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLPROBDESC");
			    this.chkConfig.Text = ResourceUtils.GetString("FRM_SUPPORT_CHKINCLUDECONFIG");
			    this.chkLog.Text = ResourceUtils.GetString("FRM_SUPPORT_CHKINCLUDELOG");
			    this.groupSend.Text = ResourceUtils.GetString("FRM_SUPPORT_GROUPSEND");
			    this.radioEmail.Text = ResourceUtils.GetString("FRM_SUPPORT_RADIOEMAIL");
			    this.radioSave.Text = ResourceUtils.GetString("FRM_SUPPORT_RADIOSAVE");
			    this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
			    this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
	            
                // Get default items from registry if possible
		        this.txtName.Text = RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\5\\Support",
		    	    "Name","");
		        this.txtCompany.Text = RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\5\\Support",
		    	    "Company","");
		        this.txtEmail.Text = RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\5\\Support",
		    	    "Email","");
		        this.txtTel.Text = RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\5\\Support",
		    	    "Telephone","");
		        this.txtMaint.Text = RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\5\\Support",
		    	    "MaintID","");
		    	
		        this.txtName.Focus();
			}
			catch(Exception E) 
			{
				frmException Dlg = new frmException(E);
				Dlg.ShowDialog();
			}
		}
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Errors raised while disposing are shown in a dialog instead of propagating to the
			// caller.
			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				// Runs for both values of disposing; components are released only when disposing
				// is true.
				base.Dispose( disposing );
			}
			catch(Exception E) 
			{
				frmException Dlg = new frmException(E);
				Dlg.ShowDialog();
			}
		}
		#endregion
		#region Create Information Files
		/// <summary>
		/// A call with fs null creates the file and the VERSIONINFORMATION root, and recursive
		/// calls pass the shared stream and writer so every folder lands in the same document.
		/// SearchFiles is a '|'-separated pattern list, and each pattern is searched separately.
		/// For example, "*.dll|*.*" lists a.dll twice, once per pattern.
		/// </summary>
		private void CreateVersionFile(string SearchPath, string SearchFiles,
			string OutputFilename, System.IO.FileStream fs,
			System.Xml.XmlTextWriter xw)
		{
			try
			{
				// Records whether this call opened the writer, so only the outermost call closes
				// the root element and the streams.
				bool ownsWriter = (fs==null);
				if(fs==null)
				{
					fs = new System.IO.FileStream(OutputFilename, System.IO.FileMode.Create,
						System.IO.FileAccess.Write);
					// ASCII output turns any non-ASCII characters in paths or versions into '?'.
					xw = new System.Xml.XmlTextWriter(fs, System.Text.Encoding.ASCII);
					xw.Formatting = System.Xml.Formatting.Indented;
					xw.WriteStartDocument();
					xw.WriteStartElement("VERSIONINFORMATION");
					xw.WriteAttributeString("version","Policy Patrol Email 5");
					xw.WriteAttributeString("generated",DateTime.Now.ToString());
					xw.WriteAttributeString("searchScope",SearchFiles);
				}

				xw.WriteStartElement("FOLDER");
				xw.WriteAttributeString("path",SearchPath);
				string[] FileTypes = SearchFiles.Split("|".ToCharArray());
				foreach(string strType in FileTypes)
				{
					// A pattern that throws skips only that pattern; the remaining patterns are
					// still searched.
					try
					{
						string[] foundFiles = System.IO.Directory.GetFiles(SearchPath,strType);
						foreach(string foundFile in foundFiles)
						{
							xw.WriteStartElement("FILE");
							xw.WriteAttributeString("name",MiscUtils.ExtractFilename(foundFile));
							// The version and lastUpdated attributes are each optional: if reading
							// one fails, the FILE element keeps its name and whatever else
							// succeeded.
							try
							{
							   System.Diagnostics.FileVersionInfo fVi = 
								System.Diagnostics.FileVersionInfo.GetVersionInfo(foundFile);
							   xw.WriteAttributeString("version",fVi.FileVersion);
							}
							catch{}
							try
							{
								System.IO.FileInfo fi = new System.IO.FileInfo(foundFile);
								xw.WriteAttributeString("lastUpdated",fi.LastWriteTime.ToString());
							}
							catch{}
							xw.WriteEndElement();
						}
					}
					catch{}
				}
				// FOLDER is closed before recursing, so subfolders become sibling FOLDER elements
				// rather than nested ones, written depth-first.
				xw.WriteEndElement();
				string[] foundFolders = System.IO.Directory.GetDirectories(SearchPath);
				foreach(string foundFolder in foundFolders)
				{
					CreateVersionFile(foundFolder,SearchFiles,OutputFilename,fs,xw);
				}
				if(ownsWriter)
				{
					xw.WriteEndElement();
					xw.Close();
					fs.Close();
				}
			}
			catch{}
		}

		/// <summary>
		/// Uses UTF-8, unlike the version file, so non-ASCII contact details survive. ppVersion
		/// comes from an uninstall registry entry, with "5" passed as the default argument. Any
		/// failure is swallowed, so the caller cannot tell whether the file was written.
		/// </summary>
		private void CreateCustomerInfoFile(string Filename)
		{
			try
			{
				System.IO.FileStream fs = new System.IO.FileStream(Filename, System.IO.FileMode.Create,
						System.IO.FileAccess.Write);
				System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(fs, System.Text.Encoding.UTF8);
				xw.Formatting = System.Xml.Formatting.Indented;
				xw.WriteStartDocument();
				xw.WriteStartElement("SUPPORT");
				xw.WriteAttributeString("version","Policy Patrol Email 5");
				xw.WriteAttributeString("ppVersion",RegUtils.GetLocalMachineCustomString("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{F5CF604B-4680-48DC-AA94-144D1C88C49F}",
					"DisplayVersion","5"));
				xw.WriteAttributeString("generated",DateTime.Now.ToString());
				xw.WriteElementString("NAME",this.txtName.Text);
				xw.WriteElementString("COMPANY",this.txtCompany.Text);
				xw.WriteElementString("EMAIL",this.txtEmail.Text);
				xw.WriteElementString("TELEPHONE",this.txtTel.Text);
				xw.WriteElementString("MAINTENANCEID",this.txtMaint.Text);
				xw.WriteElementString("ISSUEID",this.txtIssue.Text);
				xw.WriteElementString("DESCRIPTION",this.txtProb.Text);
				xw.WriteEndElement();
				xw.WriteEndDocument();
				xw.Close();
				fs.Close();
			}
			catch{}
		}

		/// <summary>
		/// Builds CRLF-separated "Label:value" lines under a header line. The description goes last
		/// under its own label line because it may span several lines.
		/// </summary>
		private string CreateCustomerInfo()
		{
			System.Text.StringBuilder strData = new System.Text.StringBuilder();
			strData.Append("Policy Patrol Email support request\r\n\r\n");
			strData.Append("Name:" + this.txtName.Text + "\r\n");
			strData.Append("Company:" + this.txtCompany.Text + "\r\n");
			strData.Append("Email:" + this.txtEmail.Text + "\r\n");
			strData.Append("Telephone:" + this.txtTel.Text + "\r\n");
			strData.Append("Maintenance ID:" + this.txtMaint.Text + "\r\n");
			strData.Append("Issue ID:" + this.txtIssue.Text + "\r\n");
			strData.Append("PP Version:" + RegUtils.GetLocalMachineCustomString("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{F5CF604B-4680-48DC-AA94-144D1C88C49F}",
					"DisplayVersion","5") + "\r\n");
			strData.Append("Description:\r\n" + this.txtProb.Text + "\r\n");
			return strData.ToString();
		}

		/// <summary>
		/// Runs smtpreg2.vbs from ToolPath with /enum under cscript and writes its standard output
		/// to OutputFilename. The script path is quoted so a ToolPath with spaces still works. It
		/// returns false only when an exception escapes, so an empty capture (RunCommands returns
		/// "" on read errors) still returns true.
		/// </summary>
		private bool CreateMetabaselog(string ToolPath, string OutputFilename)
		{
			try
			{
				string strArg = "\"" + MiscUtils.CreatePathFilename(ToolPath,"smtpreg2.vbs") + "\" /enum";
				System.Diagnostics.ProcessStartInfo psi =
					new System.Diagnostics.ProcessStartInfo("cscript.exe",strArg);
				// Redirecting standard output requires UseShellExecute to be false, which is why
				// both are set.
				psi.RedirectStandardOutput = true;
				psi.UseShellExecute = false;
				psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
				string strOutput = RunCommands(System.Diagnostics.Process.Start(psi));
				System.IO.FileStream fs = new System.IO.FileStream(OutputFilename, System.IO.FileMode.Create,
					System.IO.FileAccess.Write);
				System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
				sw.Write(strOutput);
				sw.Close();
				fs.Close();
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads standard output line by line until ReadLine returns null at the end of the stream,
		/// rejoining the lines with CRLF. For example, output "a\nb" becomes "a\r\nb\r\n". On a
		/// read error any text gathered so far is discarded and "" is returned.
		/// </summary>
		public string RunCommands(System.Diagnostics.Process VSCmd)
		{
			try
			{
				System.IO.StreamReader sOut = VSCmd.StandardOutput;
				string sPrintNext = "";
				string sReturn = "";
				while((sPrintNext = sOut.ReadLine()) != null) 
				{        
					sReturn += sPrintNext + "\r\n";
				}
				return sReturn;
			}
			catch{}
			return "";
		}
	
				 
		/// <summary>
		/// Fills the ref parameter with the same field lines as CreateCustomerInfo, but without the
		/// header line.
		/// </summary>
		private void zip_ZipComment(ref string sComment)
		{
			System.Text.StringBuilder strData = new System.Text.StringBuilder();
			strData.Append("Name:" + this.txtName.Text + "\r\n");
			strData.Append("Company:" + this.txtCompany.Text + "\r\n");
			strData.Append("Email:" + this.txtEmail.Text + "\r\n");
			strData.Append("Telephone:" + this.txtTel.Text + "\r\n");
			strData.Append("Maintenance ID:" + this.txtMaint.Text + "\r\n");
			strData.Append("Issue ID:" + this.txtIssue.Text + "\r\n");
			strData.Append("PP version:" + RegUtils.GetLocalMachineCustomString("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{F5CF604B-4680-48DC-AA94-144D1C88C49F}",
					"DisplayVersion","5") + "\r\n");
			strData.Append("Description:\r\n" + this.txtProb.Text + "\r\n");
			sComment = strData.ToString();
		}

		/// <summary>
		/// Of all the counters passed in, only nBytesPercent is used, forwarded as the overall
		/// progress.
		/// </summary>
		private void zip_GlobalStatus(int lFilesTotal, int lFilesProcessed, 
			int lFilesSkipped, short nFilesPercent, int lBytesTotal, 
			int lBytesProcessed, 
			int lBytesSkipped, short nBytesPercent, int lBytesOutput, short nCompressionRatio)
		{
			if(this.g_progressform!=null)
			{
				this.g_progressform.UpdateStatus(nBytesPercent);
			}
		}
		#endregion
		#region Designer Generated Code - DO NOT MODIFY THIS
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSupport));
            this.panelDesc = new System.Windows.Forms.Panel();
            this.lblTitleDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_sep2 = new System.Windows.Forms.Panel();
            this.panelCaption_sep1 = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.groupSend = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioSave = new System.Windows.Forms.RadioButton();
            this.radioEmail = new System.Windows.Forms.RadioButton();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.groupInfo = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtProb = new Xceed.Editors.WinTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.chkLog = new Xceed.Editors.WinCheckBox();
            this.chkConfig = new Xceed.Editors.WinCheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblProb = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtIssue = new Xceed.Editors.WinTextBox();
            this.lblIssue = new System.Windows.Forms.Label();
            this.txtMaint = new Xceed.Editors.WinTextBox();
            this.lblMaint = new System.Windows.Forms.Label();
            this.txtTel = new Xceed.Editors.WinTextBox();
            this.lblTel = new System.Windows.Forms.Label();
            this.txtEmail = new Xceed.Editors.WinTextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtCompany = new Xceed.Editors.WinTextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtName = new Xceed.Editors.WinTextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelButtons = new Xceed.Editors.WinPanel();
            this.btnOK = new Xceed.Editors.WinButton();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Xceed.Editors.WinButton();
            this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
            this.panelButtonsTop2 = new System.Windows.Forms.Panel();
            this.panelDesc.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.groupSend.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupInfo.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProb)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDesc
            // 
            this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelDesc.Controls.Add(this.lblTitleDesc);
            this.panelDesc.Controls.Add(this.lblTitle);
            this.panelDesc.Controls.Add(this.picCaption);
            this.panelDesc.Controls.Add(this.panelCaption_sep2);
            this.panelDesc.Controls.Add(this.panelCaption_sep1);
            this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDesc.Location = new System.Drawing.Point(0, 0);
            this.panelDesc.Name = "panelDesc";
            this.panelDesc.Size = new System.Drawing.Size(644, 40);
            this.panelDesc.TabIndex = 1;
            // 
            // lblTitleDesc
            // 
            this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
            this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(612, 16);
            this.lblTitleDesc.TabIndex = 4;
            this.lblTitleDesc.Text = "[description]";
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(612, 20);
            this.lblTitle.TabIndex = 5;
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
            // panelCaption_sep2
            // 
            this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep2.Location = new System.Drawing.Point(0, 38);
            this.panelCaption_sep2.Name = "panelCaption_sep2";
            this.panelCaption_sep2.Size = new System.Drawing.Size(644, 1);
            this.panelCaption_sep2.TabIndex = 2;
            // 
            // panelCaption_sep1
            // 
            this.panelCaption_sep1.BackColor = System.Drawing.Color.White;
            this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep1.Location = new System.Drawing.Point(0, 39);
            this.panelCaption_sep1.Name = "panelCaption_sep1";
            this.panelCaption_sep1.Size = new System.Drawing.Size(644, 1);
            this.panelCaption_sep1.TabIndex = 3;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.groupSend);
            this.panelClient.Controls.Add(this.winPanel1);
            this.panelClient.Controls.Add(this.groupInfo);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 40);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(644, 356);
            this.panelClient.TabIndex = 2;
            // 
            // groupSend
            // 
            this.groupSend.Controls.Add(this.panel5);
            this.groupSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupSend.Location = new System.Drawing.Point(10, 260);
            this.groupSend.Name = "groupSend";
            this.groupSend.Size = new System.Drawing.Size(624, 63);
            this.groupSend.TabIndex = 1;
            this.groupSend.TabStop = false;
            this.groupSend.Text = "sending method";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radioSave);
            this.panel5.Controls.Add(this.radioEmail);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(3, 17);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(305, 43);
            this.panel5.TabIndex = 0;
            // 
            // radioSave
            // 
            this.radioSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioSave.Location = new System.Drawing.Point(0, 20);
            this.radioSave.Name = "radioSave";
            this.radioSave.Size = new System.Drawing.Size(305, 20);
            this.radioSave.TabIndex = 2;
            this.radioSave.Text = "save information to a file";
            // 
            // radioEmail
            // 
            this.radioEmail.Checked = true;
            this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioEmail.Location = new System.Drawing.Point(0, 0);
            this.radioEmail.Name = "radioEmail";
            this.radioEmail.Size = new System.Drawing.Size(305, 20);
            this.radioEmail.TabIndex = 1;
            this.radioEmail.TabStop = true;
            this.radioEmail.Text = "send via email";
            // 
            // winPanel1
            // 
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winPanel1.Location = new System.Drawing.Point(10, 323);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(624, 4);
            this.winPanel1.TabIndex = 102;
            // 
            // groupInfo
            // 
            this.groupInfo.Controls.Add(this.panel2);
            this.groupInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupInfo.Location = new System.Drawing.Point(10, 10);
            this.groupInfo.Name = "groupInfo";
            this.groupInfo.Size = new System.Drawing.Size(624, 250);
            this.groupInfo.TabIndex = 0;
            this.groupInfo.TabStop = false;
            this.groupInfo.Text = "support request information";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtProb);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.lblProb);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(618, 223);
            this.panel2.TabIndex = 2;
            // 
            // txtProb
            // 
            this.txtProb.Controls.Add(this.txtProb.TextBoxArea);
            this.txtProb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProb.DropDownButton = null;
            this.txtProb.Location = new System.Drawing.Point(304, 16);
            this.txtProb.Name = "txtProb";
            this.txtProb.Size = new System.Drawing.Size(314, 159);
            this.txtProb.TabIndex = 1;
            // 
            // txtProb.TextBoxArea
            // 
            this.txtProb.TextBoxArea.AcceptsReturn = true;
            this.txtProb.TextBoxArea.Multiline = true;
            this.txtProb.TextBoxArea.Name = "";
            this.txtProb.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProb.TextBoxArea.SelectOnFocus = true;
            this.txtProb.TextBoxArea.TabIndex = 0;
            this.txtProb.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.chkLog);
            this.panel6.Controls.Add(this.chkConfig);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(304, 175);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(314, 48);
            this.panel6.TabIndex = 6;
            // 
            // chkLog
            // 
            this.chkLog.Checked = true;
            this.chkLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkLog.Location = new System.Drawing.Point(0, 24);
            this.chkLog.Name = "chkLog";
            this.chkLog.Size = new System.Drawing.Size(314, 20);
            this.chkLog.TabIndex = 3;
            this.chkLog.Text = "log";
            this.chkLog.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // chkConfig
            // 
            this.chkConfig.Checked = true;
            this.chkConfig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkConfig.Location = new System.Drawing.Point(0, 4);
            this.chkConfig.Name = "chkConfig";
            this.chkConfig.Size = new System.Drawing.Size(314, 20);
            this.chkConfig.TabIndex = 2;
            this.chkConfig.Text = "config";
            this.chkConfig.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(314, 4);
            this.panel7.TabIndex = 1;
            // 
            // lblProb
            // 
            this.lblProb.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProb.Location = new System.Drawing.Point(304, 0);
            this.lblProb.Name = "lblProb";
            this.lblProb.Size = new System.Drawing.Size(314, 16);
            this.lblProb.TabIndex = 3;
            this.lblProb.Text = "Problem description:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtIssue);
            this.panel1.Controls.Add(this.lblIssue);
            this.panel1.Controls.Add(this.txtMaint);
            this.panel1.Controls.Add(this.lblMaint);
            this.panel1.Controls.Add(this.txtTel);
            this.panel1.Controls.Add(this.lblTel);
            this.panel1.Controls.Add(this.txtEmail);
            this.panel1.Controls.Add(this.lblEmail);
            this.panel1.Controls.Add(this.txtCompany);
            this.panel1.Controls.Add(this.lblCompany);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(304, 223);
            this.panel1.TabIndex = 0;
            // 
            // txtIssue
            // 
            this.txtIssue.Controls.Add(this.txtIssue.TextBoxArea);
            this.txtIssue.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtIssue.DropDownButton = null;
            this.txtIssue.Location = new System.Drawing.Point(0, 196);
            this.txtIssue.Name = "txtIssue";
            this.txtIssue.Size = new System.Drawing.Size(300, 20);
            this.txtIssue.TabIndex = 17;
            // 
            // txtIssue.TextBoxArea
            // 
            this.txtIssue.TextBoxArea.Name = "";
            this.txtIssue.TextBoxArea.SelectOnFocus = true;
            this.txtIssue.TextBoxArea.TabIndex = 0;
            this.txtIssue.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblIssue
            // 
            this.lblIssue.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIssue.Location = new System.Drawing.Point(0, 180);
            this.lblIssue.Name = "lblIssue";
            this.lblIssue.Size = new System.Drawing.Size(300, 16);
            this.lblIssue.TabIndex = 9;
            this.lblIssue.Text = "your issue id:";
            // 
            // txtMaint
            // 
            this.txtMaint.Controls.Add(this.txtMaint.TextBoxArea);
            this.txtMaint.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtMaint.DropDownButton = null;
            this.txtMaint.Location = new System.Drawing.Point(0, 160);
            this.txtMaint.Name = "txtMaint";
            this.txtMaint.Size = new System.Drawing.Size(300, 20);
            this.txtMaint.TabIndex = 16;
            // 
            // txtMaint.TextBoxArea
            // 
            this.txtMaint.TextBoxArea.Name = "";
            this.txtMaint.TextBoxArea.SelectOnFocus = true;
            this.txtMaint.TextBoxArea.TabIndex = 0;
            this.txtMaint.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblMaint
            // 
            this.lblMaint.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMaint.Location = new System.Drawing.Point(0, 144);
            this.lblMaint.Name = "lblMaint";
            this.lblMaint.Size = new System.Drawing.Size(300, 16);
            this.lblMaint.TabIndex = 7;
            this.lblMaint.Text = "your maintenance id:";
            // 
            // txtTel
            // 
            this.txtTel.Controls.Add(this.txtTel.TextBoxArea);
            this.txtTel.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtTel.DropDownButton = null;
            this.txtTel.Location = new System.Drawing.Point(0, 124);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(300, 20);
            this.txtTel.TabIndex = 15;
            // 
            // txtTel.TextBoxArea
            // 
            this.txtTel.TextBoxArea.Name = "";
            this.txtTel.TextBoxArea.SelectOnFocus = true;
            this.txtTel.TextBoxArea.TabIndex = 0;
            this.txtTel.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblTel
            // 
            this.lblTel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTel.Location = new System.Drawing.Point(0, 108);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(300, 16);
            this.lblTel.TabIndex = 5;
            this.lblTel.Text = "your telephone:";
            // 
            // txtEmail
            // 
            this.txtEmail.Controls.Add(this.txtEmail.TextBoxArea);
            this.txtEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtEmail.DropDownButton = null;
            this.txtEmail.Location = new System.Drawing.Point(0, 88);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(300, 20);
            this.txtEmail.TabIndex = 14;
            // 
            // txtEmail.TextBoxArea
            // 
            this.txtEmail.TextBoxArea.Name = "";
            this.txtEmail.TextBoxArea.SelectOnFocus = true;
            this.txtEmail.TextBoxArea.TabIndex = 0;
            this.txtEmail.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblEmail
            // 
            this.lblEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEmail.Location = new System.Drawing.Point(0, 72);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(300, 16);
            this.lblEmail.TabIndex = 3;
            this.lblEmail.Text = "your email address:";
            // 
            // txtCompany
            // 
            this.txtCompany.Controls.Add(this.txtCompany.TextBoxArea);
            this.txtCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCompany.DropDownButton = null;
            this.txtCompany.Location = new System.Drawing.Point(0, 52);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(300, 20);
            this.txtCompany.TabIndex = 13;
            // 
            // txtCompany.TextBoxArea
            // 
            this.txtCompany.TextBoxArea.Name = "";
            this.txtCompany.TextBoxArea.SelectOnFocus = true;
            this.txtCompany.TextBoxArea.TabIndex = 0;
            this.txtCompany.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblCompany
            // 
            this.lblCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCompany.Location = new System.Drawing.Point(0, 36);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(300, 16);
            this.lblCompany.TabIndex = 11;
            this.lblCompany.Text = "your company name:";
            // 
            // txtName
            // 
            this.txtName.Controls.Add(this.txtName.TextBoxArea);
            this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtName.DropDownButton = null;
            this.txtName.Location = new System.Drawing.Point(0, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 20);
            this.txtName.TabIndex = 12;
            // 
            // txtName.TextBoxArea
            // 
            this.txtName.TextBoxArea.Name = "";
            this.txtName.TextBoxArea.SelectOnFocus = true;
            this.txtName.TextBoxArea.TabIndex = 0;
            this.txtName.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(300, 16);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "your name:";
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(300, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(4, 223);
            this.panel3.TabIndex = 2;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.panelButtonsSep1);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.panelButtonsTop1);
            this.panelButtons.Controls.Add(this.panelButtonsTop2);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 327);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(624, 29);
            this.panelButtons.TabIndex = 101;
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(436, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtonsSep1
            // 
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonsSep1.Location = new System.Drawing.Point(528, 5);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
            this.panelButtonsSep1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(532, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "BTN_CANCEL";
            // 
            // panelButtonsTop1
            // 
            this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
            this.panelButtonsTop1.Name = "panelButtonsTop1";
            this.panelButtonsTop1.Size = new System.Drawing.Size(624, 4);
            this.panelButtonsTop1.TabIndex = 0;
            // 
            // panelButtonsTop2
            // 
            this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop2.Name = "panelButtonsTop2";
            this.panelButtonsTop2.Size = new System.Drawing.Size(624, 1);
            this.panelButtonsTop2.TabIndex = 1;
            // 
            // frmSupport
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(644, 411);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelDesc);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            // The caption text is set before the border style: Mono sizes the window from ClientSize
            // when the border style is set, with a title bar only if the form has a text by then.
            this.Text = "PP30_COMPUTERPAD_FRM_LOGIN_CAPTION";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(650, 400);
            this.Name = "frmSupport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelDesc.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.groupSend.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupInfo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtProb)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtIssue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
