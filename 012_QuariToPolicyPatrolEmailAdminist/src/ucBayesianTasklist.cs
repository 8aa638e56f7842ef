/*
 * A user control for the Bayesian filter settings, which are kept as system parameters in the
 * computer's database. It also shows the legitimate and spam message counts and offers tasks for
 * item properties, the word list, import and clearing the filter table. The host calls
 * UpdateSecurity to fill Rights and UpdateInformation to load values, and it takes this control's
 * toolbar and menu items through UpdateToolbar and UpdateContextMenu. The inherited Loading flag
 * is set while values are loaded, so the change handlers don't write them back. The dialog-opening
 * handlers use the same flag to block re-entry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucBayesianTasklist.
	/// </summary>
	public class ucBayesianTasklist : ucBaseTasklist
	{
		private System.Windows.Forms.Panel panelTop;

		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		
		/// <summary>
		/// Container for the designer components; Dispose releases it after saving the layout.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Stays invisible; it only holds the toolbar items that UpdateToolbar copies into the host
		/// toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Invisible as well; contextMenuParent's items are what UpdateContextMenu hands to the
		/// host's popup menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinPanel panelConnectionMain;
		private System.Windows.Forms.Panel panel11;
		private Xceed.Editors.WinPanel panelActions;
		private System.Windows.Forms.LinkLabel linkActions;
		private Xceed.Editors.WinButton btnActions;
		private System.Windows.Forms.Panel panel22;
		private System.Windows.Forms.Label lblGroupScanning;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelLearning;
		/// <summary>
		/// The selected index, 0 to 4, is the value stored as SYS_BAYESIAN_THRESHOLD.
		/// </summary>
		private Xceed.Editors.WinComboBox comboThreshold;
		private Xceed.Editors.WinButton btnComboThreshold;
		private Xceed.Editors.WinCheckBox chkEnableLearning;
		private Xceed.Editors.WinCheckBox chkEnableProtection;
		private Xceed.Editors.WinPanel panelWords;
		private System.Windows.Forms.LinkLabel linkWords;
		private Xceed.Editors.WinButton btnWords;
		private Xceed.Editors.WinPanel panelImport;
		private System.Windows.Forms.LinkLabel linkImport;
		private Xceed.Editors.WinButton btnImport;
		private Xceed.Editors.WinPanel panelClear;
		private System.Windows.Forms.LinkLabel linkClear;
		private Xceed.Editors.WinPanel panelGroupStatistics;
		private Xceed.Editors.WinPanel winPanel18;
		private Xceed.Editors.WinPanel winPanel19;
		private System.Windows.Forms.Label lblGroupStatistics;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblNoLegitimate;
		private System.Windows.Forms.Label lblNoLegitimateCaption;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblNoSpam;
		private System.Windows.Forms.Label lblNoSpamCaption;
		private Xceed.Editors.WinPanel panelThreshold;
		private System.Windows.Forms.Label lblThreshold;
		private Xceed.Editors.WinPanel panelGroupScanningEx;
		private System.Windows.Forms.Panel panelScanningOptionsEx;
		private System.Windows.Forms.Panel panel4;
		/// <summary>
		/// Hidden in the designer; its click handler imports message files from a fixed folder.
		/// </summary>
		private System.Windows.Forms.Button btnImportFromPath;

		private Xceed.Editors.WinButton btnClear;

		public ucBayesianTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			// Any failure during setup opens the exception dialog instead of propagating, so later
			// captions may keep their designer text.
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Language
				ResourceUtils.UpdateFont(this);

				// Load Layout
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);


				// The handler is kept on the inherited StatusBarEvent member.
				StatusBarEvent = StatusbarEventHandler;

				// General
				lblGroupScanning.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_GROUPBAYESIAN");
				lblCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LBLCAPTION");
				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LBLDESC");

				chkEnableLearning.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_CHKENABLELEARNING");
				chkEnableProtection.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_CHKENABLEPROTECTION");
				lblThreshold.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_LBLTHRESHOLD");
				// The items are added from very high to very low, so index 0 is very high and
				// index 2 is normal, which is UpdateInformation's default. Reordering these lines
				// changes what every stored threshold means.
				comboThreshold.Items.Add(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_VERYHIGH"));
				comboThreshold.Items.Add(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_HIGH"));
				comboThreshold.Items.Add(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_NORMAL"));
				comboThreshold.Items.Add(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_LOW"));
				comboThreshold.Items.Add(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_COMBOTHRESHOLD_VERYLOW"));

				lblGroupStatistics.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_GROUPSTATISTICS");
				lblNoLegitimateCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LBLNOLEGITIMATE");
				lblNoSpamCaption.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LBLNOSPAM");

				// ContextMenu
				contextMenuFolderProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_FOLDERPROPERTIES");

				// Tasks
				linkActions.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LINKACTION");
				linkWords.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LINKWORDS");
				linkImport.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LINKIMPORT");
				linkClear.Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_LINKCLEAR");
			}
			catch(Exception exp)
			{
				frmException expForm = new frmException(exp);
				expForm.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The layout is saved only on an explicit dispose (disposing true) and before the
			// components are released. An exception here shows the dialog and skips base.Dispose.
			try
			{
				if(disposing)
				{
					// Save Layout
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
			
					// Dispose Components
					if(components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);
			}
			catch(Exception exp)
			{
				frmException expForm = new frmException(exp, Folder.Component);
				expForm.ShowDialog();
			}
		}
		#region Variables

		#endregion

		#region Methodes
		#region Clear Information

		/// <summary>
		/// Left empty because UpdateInformation overwrites every value this control shows.
		/// </summary>
		public override void ClearInformation()
		{
		}

		#endregion
		#region Update Security

		/// <summary>
		/// Rights is read by most handlers before they act, so this has to run before the user can
		/// use the control.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				this.Rights = Folder.GetFolderRights();
				// Only folder owners see the folder-properties tool and its separator; Edit rights
				// control the two checkboxes.
				toolFolderProperties.Visible = Rights.Owner;
				toolSep1.Visible = Rights.Owner;

				chkEnableProtection.Enabled = Rights.Edit;
				chkEnableLearning.Enabled = Rights.Edit;
			}
			catch(Exception exp)
			{
				frmException expForm = new frmException(exp, Folder.Component);
				expForm.ShowDialog();
			}
		}
		#endregion
		#region Update Toolbar and ContextMenu
		/// <summary>
		/// Appends each item of the hidden toolbar to the host toolbar, without clearing the host
		/// toolbar first.
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				// Add Information
				for(int i=0; i<smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}
			catch(Exception exp)
			{
				frmException expForm = new frmException(exp, Folder.Component);
				expForm.ShowDialog();
			}
		}
		/// <summary>
		/// Unlike UpdateToolbar, this empties the host menu first, so the menu holds only this
		/// control's items.
		/// </summary>
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				// Clear Menu
				contextMenu.Items.Clear();

				// Add Information
				for(int i=0; i<contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch(Exception exp)
			{
				frmException expForm = new frmException(exp, Folder.Component);
				expForm.ShowDialog();
			}
		}
		#endregion
		#region Update Information
		/// <summary>
		/// Reads each setting from the database and sets the controls under Loading = true. The
		/// change handlers therefore neither persist the values again nor show the too-few-messages
		/// prompts. Missing parameters fall back to off, threshold 2 (normal) and counts of "0".
		/// For example, a stored SYS_BAYESIAN_ENABLE of 1 checks the protection box, and that
		/// handler still enables the options panel if the user has Edit rights.
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				Loading = true;

				// Structure Information
				chkEnableLearning.Checked = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_LEARNING_ENABLE", 0).Equals(1);
				chkEnableProtection.Checked = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_ENABLE", 0).Equals(1);
				comboThreshold.SelectedIndex = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_THRESHOLD", 2);
				// The counts are shown as trimmed text, not parsed as numbers.
				lblNoLegitimate.Text = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOLEGMESSAGES", "0").Trim();
				lblNoSpam.Text = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOSPAMMESSAGES", "0").Trim();
				
				// Override Text
				UpdateStatusbar("", "", 0);

				Loading = false;
			}
			catch(Exception exp)
			{
				// Reset here too, because a stuck Loading flag would make every later edit be
				// silently ignored.
				Loading = false;
				frmException expForm = new frmException(exp, Folder.Component);
				expForm.ShowDialog();
			}
		}
		#endregion
		#endregion

		#region Events


		#region Context Menu

		/// <summary>
		/// Shared by the toolbar tool and the menu item. When the properties dialog reports
		/// success, the caption and description are reloaded from the folder.
		/// </summary>
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if(Rights.Owner)
					if(Folder.FolderProperties(this.FindForm(), false, false))
					{
						lblCaption.Text = Folder.Name;
						lblDesc.Text = Folder.Description;
					}
			}
			catch(Exception exp)
			{
				frmException expForm = new frmException(exp, Folder.Component);
				expForm.ShowDialog();
			}
		}

		#endregion
		#region Connection

		/// <summary>
		/// The text area is read-only, so a click in it toggles the drop-down in the same way as
		/// the arrow button.
		/// </summary>
		private void comboThreshold_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			comboThreshold.DroppedDown = !comboThreshold.DroppedDown;
		}

		/// <summary>
		/// Each link handler forwards to its button handler, so both controls take one path with
		/// the same checks.
		/// </summary>
		private void linkActions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.btnActions_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// Loading blocks a second click while the modal dialog is open and blocks clicks during a
		/// load. When UpdateInformation runs below, it already clears Loading before the final
		/// reset.
		/// </summary>
		private void btnActions_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(Loading)
					return;

				Loading = true;

				if(Rights.Edit)
				{
					// Load Control
					System.Windows.Forms.Control[] ctrl = Folder.Component.ComponentDescriptor.GetItemPropertyPages("BAYESIAN");
					// When no property pages are registered for this item, nothing is shown.
					if(ctrl != null)
					{
						// Show Item Properties
						if(Folder.ItemProperties(this.FindForm(), ctrl, "1000010", 
							ResourceUtils.GetString("PP4_ANTISPAM_BAYESIAN_PROPETIES_CAPTION"), 
							ResourceUtils.GetString("PP4_ANTISPAM_BAYESIAN_PROPETIES_TITLE"), 
							ResourceUtils.GetString("PP4_ANTISPAM_BAYESIAN_PROPETIES_TITLEDESC"), "", 
							"BAYESIAN", false))
						{
							this.UpdateInformation();
						}
						// Brings the hosting form back to the front after the dialog closes.
						this.FindForm().BringToFront();
					}
				}

				Loading = false;
			}
			catch(Exception exp)
			{
				Loading = false;
				frmException expForm = new frmException(exp, Folder.Component);
				expForm.ShowDialog();
			}
		}

		/// <summary>
		/// Runs only when the user checks the box. The stored legitimate and spam counts are
		/// compared with their minimums, which default to 1000. For example, 400 legitimate
		/// messages against 1000 shows a warning with both numbers, and No is the default button.
		/// Any answer but Yes unchecks the box. That re-enters this handler with Checked false,
		/// which stores 0 and disables the panel before the outer call returns.
		/// </summary>
		private void chkEnableProtection_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkEnableProtection.Checked && !Loading)
			{
				// Check Number of messages
				if(DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOLEGMESSAGES", 0) < DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_MINLEGMESSAGES", 1000))
					if(MessageBox.Show(this.FindForm(), 
						ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_NOTENOUGHLEGMESSAGES_QUESTION", DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOLEGMESSAGES", 0).ToString(), DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_MINLEGMESSAGES", 1000).ToString()), 
						ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), 
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					{
						chkEnableProtection.Checked = false;
						return;
					}

				// Check Number of messages
				if(DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOSPAMMESSAGES", 0) < DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_MINSPAMMESSAGES", 1000))
					if(MessageBox.Show(this.FindForm(), 
						ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_STEP1_NOTENOUGHSPAMMESSAGES_QUESTION", DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOSPAMMESSAGES", 0).ToString(), DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_MINSPAMMESSAGES", 1000).ToString()), 
						ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), 
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					{
						chkEnableProtection.Checked = false;
						return;
					}
			}

			// Writes 1 or 0 at once; nothing is written during a load.
			if(!Loading)
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_ENABLE", (chkEnableProtection.Checked ? 1 : 0));

			// Kept outside the Loading check so that UpdateInformation also sets the panel's
			// state; the panel needs both a checked box and Edit rights.
			panelScanningOptionsEx.Enabled = chkEnableProtection.Checked && Rights.Edit;
		}

		/// <summary>
		/// The learning flag is saved as 1 or 0 on every user change.
		/// </summary>
		private void chkEnableLearning_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!Loading)
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_LEARNING_ENABLE", (chkEnableLearning.Checked ? 1 : 0));
		}

		/// <summary>
		/// Saves the new index at once; during a load the index set from the database is not
		/// written back.
		/// </summary>
		private void comboThreshold_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!Loading)
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_THRESHOLD", comboThreshold.SelectedIndex);
		}
		#endregion
		#region Tasks

		private void linkWords_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.btnWords_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// Same Loading guard as btnActions_Click. The word dialog is filled before it is shown and
		/// disposed afterwards, because ShowDialog leaves the form alive.
		/// </summary>
		private void btnWords_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(Loading)
					return;

				Loading = true;

				if(Rights.Edit)
				{
					frmBayesianWords frm = new frmBayesianWords(Folder);
					frm.FillList(FindForm());
					frm.ShowDialog(this);
					frm.Dispose();
				}

				Loading = false;
			}
			catch(Exception exp)
			{
				Loading = false;
				frmException expForm = new frmException(exp, Folder.Component);
				expForm.ShowDialog();
			}
		}

		private void linkImport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.btnImport_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// Unlike the other task handlers, this one has no Loading guard. A CSV import reads a
		/// file. Otherwise messages are fetched from the server path, using the options dialog's
		/// credentials or, if it has none, ones from a login dialog.
		/// </summary>
		private void btnImport_Click(object sender, System.EventArgs e)
		{
			if(!Rights.Edit)
				return;
			frmImportOptions frm = new frmImportOptions(Folder);
			if(frm.ShowDialog(FindForm()) == DialogResult.OK)
			{
				if(frm.ImportCSV)
				{
					// CSV
					BayeisanImportUtils.ImportCSV(this.FindForm(), Folder.Component.Computer.Codebase, frm.Filename, frm.Legitimate);
				}
				else
				{
					string username = frm.UserName;
					string domain = frm.UserDomain;
					string password = frm.UserPassword;
					bool ntlm = frm.UseNTLM;
					bool ssl = frm.UseSSL;

					// Get Credidentials
					if(!frm.GotCredentials)
					{
						// The login dialog is pointed at the component's computer address with
						// forms authentication hidden. Cancelling it ends the import without a
						// refresh.
						frmMailBoxLoginEx frmLogin = new frmMailBoxLoginEx(true, !frm.ImportFromPublicFolder);
						frmLogin.Server = Folder.Component.Computer.IP;
						frmLogin.ShowUseFormAuth = false;
						if(frmLogin.ShowDialog(this) != DialogResult.OK)
							return;

						username = frmLogin.UserName;
						domain = frmLogin.UserDomain;
						password = frmLogin.Password;
						ntlm = frmLogin.UseNTLM;
						ssl = frmLogin.UseSSL;
					}

					// WebDAV
					string webexception;
					BayeisanImportUtils.ImportWebDAV(this.FindForm(), Folder.Component.Computer.Codebase, frm.Path, domain, username, password, ntlm, ssl, false, frm.Legitimate, out webexception);
				}

				// Reloads the settings so the counts reflect the imported messages.
				UpdateInformation();
			}
		}

		private void linkClear_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.btnClear_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// Only Yes proceeds; No and Cancel leave the table alone. The table is locked, emptied and
		/// compacted. Both counts and the enable flag are then reset to "0", so the refresh shows
		/// protection off and zero messages.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			if(!Rights.Edit)
				return;
			if(MessageBox.Show(this.FindForm(), 
				   ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BAYESIAN_CLEARDATABASE_CONFIRM"), 
				   ResourceUtils.GetString("MSGBOX_EXCLAMATION_CAPTION"), 
				   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				// Progress Form
				ProgressFormEx progressFormEx = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"), false);

				// Clear Table
				CodeBase.Data4 fileBAYESIAN = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_BAYESIAN");
				// A failed open leaves a non-zero error code on the shared database object. It is
				// reset so later operations don't see it, and the progress form is closed before
				// leaving.
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					// Reset Error
					Folder.Component.Computer.Codebase.errorCode = 0;
					progressFormEx.CloseIt();
					return;
				}


				// zap removes the records and pack compacts the file, both while every record is
				// locked.
				fileBAYESIAN.lockAll();
				fileBAYESIAN.zap();
				fileBAYESIAN.pack();
				fileBAYESIAN.unlock();

				// Close Data4 File
				fileBAYESIAN.close();

				// Reset Parameter
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOLEGMESSAGES", "0");
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_NOSPAMMESSAGES", "0");
				// Protection is switched off along with the counts, because the emptied table
				// holds nothing to classify with.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BAYESIAN_ENABLE", "0");
			
				// Close ProgressForm
				progressFormEx.CloseIt();

				// Update
				UpdateInformation();
			}
		}

		#endregion

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucBayesianTasklist));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelGroupScanningEx = new Xceed.Editors.WinPanel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panelConnectionMain = new Xceed.Editors.WinPanel();
			this.panelLearning = new System.Windows.Forms.Panel();
			this.chkEnableLearning = new Xceed.Editors.WinCheckBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panelClear = new Xceed.Editors.WinPanel();
			this.linkClear = new System.Windows.Forms.LinkLabel();
			this.btnClear = new Xceed.Editors.WinButton();
			this.panelImport = new Xceed.Editors.WinPanel();
			this.linkImport = new System.Windows.Forms.LinkLabel();
			this.btnImport = new Xceed.Editors.WinButton();
			this.panelWords = new Xceed.Editors.WinPanel();
			this.linkWords = new System.Windows.Forms.LinkLabel();
			this.btnWords = new Xceed.Editors.WinButton();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panelScanningOptionsEx = new System.Windows.Forms.Panel();
			this.panelActions = new Xceed.Editors.WinPanel();
			this.linkActions = new System.Windows.Forms.LinkLabel();
			this.btnActions = new Xceed.Editors.WinButton();
			this.panelThreshold = new Xceed.Editors.WinPanel();
			this.comboThreshold = new Xceed.Editors.WinComboBox();
			this.btnComboThreshold = new Xceed.Editors.WinButton();
			this.lblThreshold = new System.Windows.Forms.Label();
			this.panel22 = new System.Windows.Forms.Panel();
			this.chkEnableProtection = new Xceed.Editors.WinCheckBox();
			this.lblGroupScanning = new System.Windows.Forms.Label();
			this.panel15 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelGroupStatistics = new Xceed.Editors.WinPanel();
			this.winPanel18 = new Xceed.Editors.WinPanel();
			this.winPanel19 = new Xceed.Editors.WinPanel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblNoSpam = new System.Windows.Forms.Label();
			this.lblNoSpamCaption = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblNoLegitimate = new System.Windows.Forms.Label();
			this.lblNoLegitimateCaption = new System.Windows.Forms.Label();
			this.lblGroupStatistics = new System.Windows.Forms.Label();
			this.panel12 = new System.Windows.Forms.Panel();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.btnImportFromPath = new System.Windows.Forms.Button();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.panelTopLine.SuspendLayout();
			this.panelGroupScanningEx.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.panelConnectionMain.SuspendLayout();
			this.panelLearning.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panelClear.SuspendLayout();
			this.panelImport.SuspendLayout();
			this.panelWords.SuspendLayout();
			this.panelScanningOptionsEx.SuspendLayout();
			this.panelActions.SuspendLayout();
			this.panelThreshold.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboThreshold.DropDownControl)).BeginInit();
			this.comboThreshold.SuspendLayout();
			this.panelGroupStatistics.SuspendLayout();
			this.winPanel18.SuspendLayout();
			this.winPanel19.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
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
			this.panelTop.Size = new System.Drawing.Size(648, 40);
			this.panelTop.TabIndex = 26;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Location = new System.Drawing.Point(40, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(608, 40);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "PP30_FILTERS_TASKLIST_LBLCAPTION";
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
			this.smartToolBar1.Size = new System.Drawing.Size(648, 26);
			this.smartToolBar1.TabIndex = 50;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBar.TabIndex = 62;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					this.contextMenuFolderProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuFolderProperties
			// 
			this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
			this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
			this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// toolSep1
			// 
			this.toolSep1.Cursor = System.Windows.Forms.Cursors.Default;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 90);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 370);
			this.panelLeft2.TabIndex = 96;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(640, 90);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(8, 370);
			this.panel1.TabIndex = 98;
			// 
			// panelTopLine
			// 
			this.panelTopLine.Controls.Add(this.lblDesc);
			this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopLine.DockPadding.All = 5;
			this.panelTopLine.Location = new System.Drawing.Point(8, 90);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(632, 52);
			this.panelTopLine.TabIndex = 99;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(5, 5);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(622, 42);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelGroupScanningEx
			// 
			this.panelGroupScanningEx.Controls.Add(this.winPanel1);
			this.panelGroupScanningEx.Controls.Add(this.panel15);
			this.panelGroupScanningEx.Controls.Add(this.pictureBox1);
			this.panelGroupScanningEx.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGroupScanningEx.DockPadding.All = 5;
			this.panelGroupScanningEx.Location = new System.Drawing.Point(8, 142);
			this.panelGroupScanningEx.Name = "panelGroupScanningEx";
			this.panelGroupScanningEx.Size = new System.Drawing.Size(632, 210);
			this.panelGroupScanningEx.TabIndex = 100;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.panelConnectionMain);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(5, 12);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(622, 193);
			this.winPanel1.TabIndex = 88;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panelConnectionMain
			// 
			this.panelConnectionMain.Controls.Add(this.panelLearning);
			this.panelConnectionMain.Controls.Add(this.panel4);
			this.panelConnectionMain.Controls.Add(this.panel11);
			this.panelConnectionMain.Controls.Add(this.panelScanningOptionsEx);
			this.panelConnectionMain.Controls.Add(this.chkEnableProtection);
			this.panelConnectionMain.Controls.Add(this.lblGroupScanning);
			this.panelConnectionMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelConnectionMain.Location = new System.Drawing.Point(0, 0);
			this.panelConnectionMain.Name = "panelConnectionMain";
			this.panelConnectionMain.Size = new System.Drawing.Size(622, 193);
			this.panelConnectionMain.TabIndex = 88;
			// 
			// panelLearning
			// 
			this.panelLearning.Controls.Add(this.chkEnableLearning);
			this.panelLearning.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelLearning.Location = new System.Drawing.Point(0, 172);
			this.panelLearning.Name = "panelLearning";
			this.panelLearning.Size = new System.Drawing.Size(622, 20);
			this.panelLearning.TabIndex = 3;
			// 
			// chkEnableLearning
			// 
			this.chkEnableLearning.Checked = false;
			this.chkEnableLearning.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkEnableLearning.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnableLearning.Location = new System.Drawing.Point(0, 0);
			this.chkEnableLearning.Name = "chkEnableLearning";
			this.chkEnableLearning.Size = new System.Drawing.Size(622, 20);
			this.chkEnableLearning.TabIndex = 3;
			this.chkEnableLearning.Text = "learning";
			this.chkEnableLearning.CheckedChanged += new System.EventHandler(this.chkEnableLearning_CheckedChanged);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panelClear);
			this.panel4.Controls.Add(this.panelImport);
			this.panel4.Controls.Add(this.panelWords);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 92);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(622, 80);
			this.panel4.TabIndex = 2;
			// 
			// panelClear
			// 
			this.panelClear.Controls.Add(this.linkClear);
			this.panelClear.Controls.Add(this.btnClear);
			this.panelClear.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelClear.DockPadding.Bottom = 2;
			this.panelClear.DockPadding.Right = 2;
			this.panelClear.DockPadding.Top = 2;
			this.panelClear.Location = new System.Drawing.Point(0, 52);
			this.panelClear.Name = "panelClear";
			this.panelClear.Size = new System.Drawing.Size(622, 26);
			this.panelClear.TabIndex = 4;
			// 
			// linkClear
			// 
			this.linkClear.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkClear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkClear.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkClear.LinkColor = System.Drawing.SystemColors.ControlText;
			this.linkClear.Location = new System.Drawing.Point(30, 2);
			this.linkClear.Name = "linkClear";
			this.linkClear.Size = new System.Drawing.Size(590, 22);
			this.linkClear.TabIndex = 94;
			this.linkClear.TabStop = true;
			this.linkClear.Text = "clear";
			this.linkClear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkClear.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkClear_LinkClicked);
			// 
			// btnClear
			// 
			this.btnClear.CanSelect = false;
			this.btnClear.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
			this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClear.Location = new System.Drawing.Point(0, 2);
			this.btnClear.Margins = new Xceed.Editors.Margins(7, 0, 2, 0);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(30, 22);
			this.btnClear.TabIndex = 6;
			this.btnClear.TabStop = false;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// panelImport
			// 
			this.panelImport.Controls.Add(this.linkImport);
			this.panelImport.Controls.Add(this.btnImport);
			this.panelImport.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelImport.DockPadding.Bottom = 2;
			this.panelImport.DockPadding.Right = 2;
			this.panelImport.DockPadding.Top = 2;
			this.panelImport.Location = new System.Drawing.Point(0, 26);
			this.panelImport.Name = "panelImport";
			this.panelImport.Size = new System.Drawing.Size(622, 26);
			this.panelImport.TabIndex = 1;
			// 
			// linkImport
			// 
			this.linkImport.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkImport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkImport.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkImport.LinkColor = System.Drawing.SystemColors.ControlText;
			this.linkImport.Location = new System.Drawing.Point(30, 2);
			this.linkImport.Name = "linkImport";
			this.linkImport.Size = new System.Drawing.Size(590, 22);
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
			this.btnImport.Location = new System.Drawing.Point(0, 2);
			this.btnImport.Margins = new Xceed.Editors.Margins(7, 0, 2, 0);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(30, 22);
			this.btnImport.TabIndex = 6;
			this.btnImport.TabStop = false;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// panelWords
			// 
			this.panelWords.Controls.Add(this.linkWords);
			this.panelWords.Controls.Add(this.btnWords);
			this.panelWords.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWords.DockPadding.Bottom = 2;
			this.panelWords.DockPadding.Right = 2;
			this.panelWords.DockPadding.Top = 2;
			this.panelWords.Location = new System.Drawing.Point(0, 0);
			this.panelWords.Name = "panelWords";
			this.panelWords.Size = new System.Drawing.Size(622, 26);
			this.panelWords.TabIndex = 0;
			// 
			// linkWords
			// 
			this.linkWords.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkWords.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkWords.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkWords.LinkColor = System.Drawing.SystemColors.ControlText;
			this.linkWords.Location = new System.Drawing.Point(30, 2);
			this.linkWords.Name = "linkWords";
			this.linkWords.Size = new System.Drawing.Size(590, 22);
			this.linkWords.TabIndex = 94;
			this.linkWords.TabStop = true;
			this.linkWords.Text = "view words";
			this.linkWords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkWords.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkWords.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWords_LinkClicked);
			// 
			// btnWords
			// 
			this.btnWords.CanSelect = false;
			this.btnWords.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnWords.Image = ((System.Drawing.Image)(resources.GetObject("btnWords.Image")));
			this.btnWords.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnWords.Location = new System.Drawing.Point(0, 2);
			this.btnWords.Margins = new Xceed.Editors.Margins(7, 0, 2, 0);
			this.btnWords.Name = "btnWords";
			this.btnWords.Size = new System.Drawing.Size(30, 22);
			this.btnWords.TabIndex = 6;
			this.btnWords.TabStop = false;
			this.btnWords.Click += new System.EventHandler(this.btnWords_Click);
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel11.Location = new System.Drawing.Point(0, 88);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(622, 4);
			this.panel11.TabIndex = 79;
			// 
			// panelScanningOptionsEx
			// 
			this.panelScanningOptionsEx.Controls.Add(this.panelActions);
			this.panelScanningOptionsEx.Controls.Add(this.panelThreshold);
			this.panelScanningOptionsEx.Controls.Add(this.panel22);
			this.panelScanningOptionsEx.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelScanningOptionsEx.Enabled = false;
			this.panelScanningOptionsEx.Location = new System.Drawing.Point(0, 36);
			this.panelScanningOptionsEx.Name = "panelScanningOptionsEx";
			this.panelScanningOptionsEx.Size = new System.Drawing.Size(622, 52);
			this.panelScanningOptionsEx.TabIndex = 1;
			// 
			// panelActions
			// 
			this.panelActions.Controls.Add(this.linkActions);
			this.panelActions.Controls.Add(this.btnActions);
			this.panelActions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelActions.DockPadding.Bottom = 2;
			this.panelActions.DockPadding.Right = 2;
			this.panelActions.DockPadding.Top = 2;
			this.panelActions.Location = new System.Drawing.Point(16, 24);
			this.panelActions.Name = "panelActions";
			this.panelActions.Size = new System.Drawing.Size(606, 26);
			this.panelActions.TabIndex = 1;
			// 
			// linkActions
			// 
			this.linkActions.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkActions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkActions.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkActions.LinkColor = System.Drawing.SystemColors.ControlText;
			this.linkActions.Location = new System.Drawing.Point(30, 2);
			this.linkActions.Name = "linkActions";
			this.linkActions.Size = new System.Drawing.Size(574, 22);
			this.linkActions.TabIndex = 94;
			this.linkActions.TabStop = true;
			this.linkActions.Text = "configure actions";
			this.linkActions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkActions.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkActions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkActions_LinkClicked);
			// 
			// btnActions
			// 
			this.btnActions.CanSelect = false;
			this.btnActions.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnActions.Image = ((System.Drawing.Image)(resources.GetObject("btnActions.Image")));
			this.btnActions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnActions.Location = new System.Drawing.Point(0, 2);
			this.btnActions.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
			this.btnActions.Name = "btnActions";
			this.btnActions.Size = new System.Drawing.Size(30, 22);
			this.btnActions.TabIndex = 6;
			this.btnActions.TabStop = false;
			this.btnActions.Click += new System.EventHandler(this.btnActions_Click);
			// 
			// panelThreshold
			// 
			this.panelThreshold.Controls.Add(this.btnImportFromPath);
			this.panelThreshold.Controls.Add(this.comboThreshold);
			this.panelThreshold.Controls.Add(this.lblThreshold);
			this.panelThreshold.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelThreshold.DockPadding.Bottom = 2;
			this.panelThreshold.DockPadding.Right = 2;
			this.panelThreshold.DockPadding.Top = 2;
			this.panelThreshold.Location = new System.Drawing.Point(16, 0);
			this.panelThreshold.Name = "panelThreshold";
			this.panelThreshold.Size = new System.Drawing.Size(606, 24);
			this.panelThreshold.TabIndex = 0;
			// 
			// comboThreshold
			// 
			this.comboThreshold.AllowFreeText = false;
			this.comboThreshold.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
																					new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboThreshold.Controls.Add(this.comboThreshold.TextBoxArea);
			this.comboThreshold.Controls.Add(this.btnComboThreshold);
			this.comboThreshold.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboThreshold.DropDownButton = this.btnComboThreshold;
			this.comboThreshold.DropDownControl.Size = new System.Drawing.Size(178, 80);
			this.comboThreshold.DropDownControl.TabIndex = 0;
			this.comboThreshold.DropDownResizable = false;
			this.comboThreshold.Location = new System.Drawing.Point(76, 2);
			this.comboThreshold.Name = "comboThreshold";
			this.comboThreshold.Size = new System.Drawing.Size(180, 20);
			this.comboThreshold.TabIndex = 0;
			this.comboThreshold.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboThreshold.TextBoxArea.HideCaret = true;
			this.comboThreshold.TextBoxArea.Name = "";
			this.comboThreshold.TextBoxArea.ReadOnly = true;
			this.comboThreshold.TextBoxArea.SelectOnFocus = true;
			this.comboThreshold.TextBoxArea.TabIndex = 0;
			this.comboThreshold.TextBoxArea.MouseDown += new MouseEventHandler(this.comboThreshold_TextBoxArea_MouseDown);
			this.comboThreshold.SelectedIndexChanged += new System.EventHandler(this.comboThreshold_SelectedIndexChanged);
			// 
			// btnComboThreshold
			// 
			this.btnComboThreshold.BackColor = System.Drawing.SystemColors.Control;
			this.btnComboThreshold.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Black, Xceed.Editors.ButtonImageType.DownArrow);
			this.btnComboThreshold.CanSelect = false;
			this.btnComboThreshold.CausesValidation = false;
			this.btnComboThreshold.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnComboThreshold.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnComboThreshold.Location = new System.Drawing.Point(162, 0);
			this.btnComboThreshold.Name = "btnComboThreshold";
			this.btnComboThreshold.Size = new System.Drawing.Size(16, 18);
			this.btnComboThreshold.TabIndex = 1;
			// 
			// lblThreshold
			// 
			this.lblThreshold.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblThreshold.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblThreshold.Location = new System.Drawing.Point(0, 2);
			this.lblThreshold.Name = "lblThreshold";
			this.lblThreshold.Size = new System.Drawing.Size(76, 20);
			this.lblThreshold.TabIndex = 3;
			this.lblThreshold.Text = "Threshold:";
			this.lblThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel22
			// 
			this.panel22.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel22.Location = new System.Drawing.Point(0, 0);
			this.panel22.Name = "panel22";
			this.panel22.Size = new System.Drawing.Size(16, 52);
			this.panel22.TabIndex = 10;
			// 
			// chkEnableProtection
			// 
			this.chkEnableProtection.Checked = false;
			this.chkEnableProtection.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkEnableProtection.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnableProtection.Location = new System.Drawing.Point(0, 16);
			this.chkEnableProtection.Name = "chkEnableProtection";
			this.chkEnableProtection.Size = new System.Drawing.Size(622, 20);
			this.chkEnableProtection.TabIndex = 0;
			this.chkEnableProtection.Text = "enable";
			this.chkEnableProtection.CheckedChanged += new System.EventHandler(this.chkEnableProtection_CheckedChanged);
			// 
			// lblGroupScanning
			// 
			this.lblGroupScanning.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblGroupScanning.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGroupScanning.Location = new System.Drawing.Point(0, 0);
			this.lblGroupScanning.Name = "lblGroupScanning";
			this.lblGroupScanning.Size = new System.Drawing.Size(622, 16);
			this.lblGroupScanning.TabIndex = 0;
			this.lblGroupScanning.Text = "scanning";
			// 
			// panel15
			// 
			this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel15.Location = new System.Drawing.Point(5, 7);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(622, 5);
			this.panel15.TabIndex = 90;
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
			// panelGroupStatistics
			// 
			this.panelGroupStatistics.Controls.Add(this.winPanel18);
			this.panelGroupStatistics.Controls.Add(this.panel12);
			this.panelGroupStatistics.Controls.Add(this.pictureBox4);
			this.panelGroupStatistics.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGroupStatistics.DockPadding.All = 5;
			this.panelGroupStatistics.Location = new System.Drawing.Point(8, 352);
			this.panelGroupStatistics.Name = "panelGroupStatistics";
			this.panelGroupStatistics.Size = new System.Drawing.Size(632, 80);
			this.panelGroupStatistics.TabIndex = 101;
			// 
			// winPanel18
			// 
			this.winPanel18.Controls.Add(this.winPanel19);
			this.winPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel18.Location = new System.Drawing.Point(5, 12);
			this.winPanel18.Name = "winPanel18";
			this.winPanel18.Size = new System.Drawing.Size(622, 63);
			this.winPanel18.TabIndex = 88;
			this.winPanel18.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// winPanel19
			// 
			this.winPanel19.Controls.Add(this.panel3);
			this.winPanel19.Controls.Add(this.panel2);
			this.winPanel19.Controls.Add(this.lblGroupStatistics);
			this.winPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel19.Location = new System.Drawing.Point(0, 0);
			this.winPanel19.Name = "winPanel19";
			this.winPanel19.Size = new System.Drawing.Size(622, 63);
			this.winPanel19.TabIndex = 88;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lblNoSpam);
			this.panel3.Controls.Add(this.lblNoSpamCaption);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 36);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(622, 20);
			this.panel3.TabIndex = 73;
			// 
			// lblNoSpam
			// 
			this.lblNoSpam.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoSpam.Location = new System.Drawing.Point(212, 0);
			this.lblNoSpam.Name = "lblNoSpam";
			this.lblNoSpam.Size = new System.Drawing.Size(64, 20);
			this.lblNoSpam.TabIndex = 1;
			this.lblNoSpam.Text = "0";
			this.lblNoSpam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNoSpamCaption
			// 
			this.lblNoSpamCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoSpamCaption.Location = new System.Drawing.Point(0, 0);
			this.lblNoSpamCaption.Name = "lblNoSpamCaption";
			this.lblNoSpamCaption.Size = new System.Drawing.Size(212, 20);
			this.lblNoSpamCaption.TabIndex = 0;
			this.lblNoSpamCaption.Text = "no. spam messages scanned:";
			this.lblNoSpamCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblNoLegitimate);
			this.panel2.Controls.Add(this.lblNoLegitimateCaption);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 16);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(622, 20);
			this.panel2.TabIndex = 72;
			// 
			// lblNoLegitimate
			// 
			this.lblNoLegitimate.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoLegitimate.Location = new System.Drawing.Point(212, 0);
			this.lblNoLegitimate.Name = "lblNoLegitimate";
			this.lblNoLegitimate.Size = new System.Drawing.Size(64, 20);
			this.lblNoLegitimate.TabIndex = 1;
			this.lblNoLegitimate.Text = "0";
			this.lblNoLegitimate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNoLegitimateCaption
			// 
			this.lblNoLegitimateCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoLegitimateCaption.Location = new System.Drawing.Point(0, 0);
			this.lblNoLegitimateCaption.Name = "lblNoLegitimateCaption";
			this.lblNoLegitimateCaption.Size = new System.Drawing.Size(212, 20);
			this.lblNoLegitimateCaption.TabIndex = 0;
			this.lblNoLegitimateCaption.Text = "no. legitimate messages scanned:";
			this.lblNoLegitimateCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblGroupStatistics
			// 
			this.lblGroupStatistics.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblGroupStatistics.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGroupStatistics.Location = new System.Drawing.Point(0, 0);
			this.lblGroupStatistics.Name = "lblGroupStatistics";
			this.lblGroupStatistics.Size = new System.Drawing.Size(622, 16);
			this.lblGroupStatistics.TabIndex = 0;
			this.lblGroupStatistics.Text = "statistics";
			this.lblGroupStatistics.UseMnemonic = false;
			// 
			// panel12
			// 
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(5, 7);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(622, 5);
			this.panel12.TabIndex = 90;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(5, 5);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(600, 2);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 89;
			this.pictureBox4.TabStop = false;
			// 
			// btnImportFromPath
			// 
			this.btnImportFromPath.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnImportFromPath.Location = new System.Drawing.Point(528, 2);
			this.btnImportFromPath.Name = "btnImportFromPath";
			this.btnImportFromPath.Size = new System.Drawing.Size(76, 20);
			this.btnImportFromPath.TabIndex = 4;
			this.btnImportFromPath.Text = "Import";
			this.btnImportFromPath.Visible = false;
			this.btnImportFromPath.Click += new System.EventHandler(this.btnImportFromPath_Click);
			// 
			// ucBayesianTasklist
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelGroupStatistics);
			this.Controls.Add(this.panelGroupScanningEx);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucBayesianTasklist";
			this.Size = new System.Drawing.Size(648, 460);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.panelTopLine.ResumeLayout(false);
			this.panelGroupScanningEx.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.panelConnectionMain.ResumeLayout(false);
			this.panelLearning.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panelClear.ResumeLayout(false);
			this.panelImport.ResumeLayout(false);
			this.panelWords.ResumeLayout(false);
			this.panelScanningOptionsEx.ResumeLayout(false);
			this.panelActions.ResumeLayout(false);
			this.panelThreshold.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboThreshold.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboThreshold)).EndInit();
			this.comboThreshold.ResumeLayout(false);
			this.panelGroupStatistics.ResumeLayout(false);
			this.winPanel18.ResumeLayout(false);
			this.winPanel19.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Imports message files from the fixed folder as non-legitimate (the false argument),
		/// without a settings refresh afterwards.
		/// </summary>
		private void btnImportFromPath_Click(object sender, System.EventArgs e)
		{
			string importException;
			BayeisanImportUtils.ImportEmlFiles(this.FindForm(), Folder.Component.Computer.Codebase, "C:\\MAIL spam messages", false, out importException);
		}

	}
}
