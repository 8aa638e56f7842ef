/*
 * Windows Forms user control that shows and edits sender and recipient verification settings for
 * the email administration console. Checkboxes and numeric boxes mirror system parameters.
 * UpdateInformation reads them through DataUtils.GetSystemParameter, and each change handler
 * writes them back. The shared Loading flag blocks those writes while values are being loaded, and
 * it also keeps the button handlers from running twice at once. The grid lists records from the
 * PP4_RECIPVER table, each row tagged with its record id. The New, Edit and Delete buttons, the
 * context menus and the keyboard all lead to a wizard, to property pages or to deletion, followed
 * by a reload. UpdateSecurity reads the folder rights once and keeps them in Rights, which the
 * menus and buttons consult afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.Grid;
using Xceed.Grid.Viewers;
using Xceed.Grid.Editors;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// tasklist for recipient and sender verification
	/// </summary>

	public class ucRecipTasklist : ucBaseTasklist

	{																		

		#region local vars
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hidden toolbar whose tools are copied into the host's toolbar by UpdateToolbar; it is
		/// never shown itself.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Images for the first grid column; the constructor turns them into that column's viewer,
		/// and UpdateInformation stores index 0 in every row.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		/// <summary>
		/// Hidden, zero-sized menu bar that ShowItemContextMenu moves to the click point so its
		/// drop-down opens there as the per-row context menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		/// <summary>
		/// Hidden menu bar whose items (New, separator, Folder properties) UpdateContextMenu copies
		/// into the host's context menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewItem;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
		private Xceed.Grid.Column colDomain;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colPath;
		private System.Windows.Forms.Panel panel10;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private Xceed.Editors.WinPanel panelGroupSender;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinPanel panelWhitelistMain;
		private System.Windows.Forms.Panel panelSenderOptions;
		private Xceed.Editors.WinPanel panelSPFActions;
		private System.Windows.Forms.LinkLabel linkSPFAction;
		private Xceed.Editors.WinButton btnSPFAction;
		private System.Windows.Forms.Panel panel22;
		private System.Windows.Forms.Panel panelEnableSPF;
		private Xceed.Editors.WinCheckBox chkEnableSPF;
		private System.Windows.Forms.Label lblGroupSender;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelNeverSendDSN;
		private Xceed.Editors.WinPanel panelGroupRecipient;
		private Xceed.Editors.WinPanel winPanel18;
		private Xceed.Editors.WinPanel winPanel19;
		private System.Windows.Forms.Label lblGroupRecipient;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Panel panelRecipientOptions;
		private System.Windows.Forms.Panel panelEnableHarvestProtection;
		/// <summary>
		/// Invalid-recipient count that triggers dropping the SMTP connection; it is enabled only
		/// while chkDropSMTPConnection is checked, and 1–999 is accepted.
		/// </summary>
		private Xceed.Editors.WinNumericTextBox txtAddressHarvestThreshold;
		private System.Windows.Forms.Label lblInvalidRecipients;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Editors.WinPanel winPanel3;
		private Xceed.Editors.WinCheckBox chkRejectDelay;
		private System.Windows.Forms.Label lblDelaySeconds;
		private System.Windows.Forms.Panel panel21;
		private System.Windows.Forms.Label lblRecipientLookup;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnDel;
		private System.Windows.Forms.Panel panel5;
		private Xceed.Editors.WinButton btnProperties;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private Xceed.Editors.WinPanel winPanel4;
		private Xceed.Editors.WinCheckBox chkDropSMTPConnection;
		private Xceed.Editors.WinPanel panelSenderCalloutAttemptConnectAction;
		private System.Windows.Forms.LinkLabel linkSenderCalloutAttemptConnectAction;
		private Xceed.Editors.WinButton btnSenderCalloutAttemptConnectAction;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panelSenderCalloutCheckMX;
		private Xceed.Editors.WinCheckBox chkSenderCalloutCheckMX;
		private System.Windows.Forms.Panel panelSenderCalloutAttemptConnect;
		private Xceed.Editors.WinCheckBox chkSenderCalloutAttemptConnect;
		private Xceed.Editors.WinPanel panelSenderCalloutCheckMXAction;
		private System.Windows.Forms.LinkLabel linkSenderCalloutCheckMXAction;
		private Xceed.Editors.WinButton btnSenderCalloutCheckMXAction;
		private System.Windows.Forms.Panel panel7;
		/// <summary>
		/// Delay in seconds before invalid recipient responses; it is enabled only while
		/// chkRejectDelay is checked, and 1–999 is accepted.
		/// </summary>
		private Xceed.Editors.WinNumericTextBox txtRejectDelay;
		private System.Windows.Forms.Panel panelRecipVerBlacklist;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel11;
		private Xceed.Editors.WinCheckBox chkRecipverBlacklistIP;
		private Xceed.Editors.WinCheckBox chkNeverSendDSN;
		#endregion
	
		  
		/// <summary>
		/// Builds the designer controls, then applies the font, the saved size and all localized
		/// texts. Any exception is shown in a modal frmException and not rethrown, so the control
		/// can come back only partly set up.
		/// </summary>
		public ucRecipTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)

		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				// Replaces the designer's bold Tahoma font on the Edit menu item with a copy of
				// the control's own font, taken after ResourceUtils.UpdateFont has run.
				contextMenuItemProperties.Font = new Font(this.Font.Name,this.Font.Size,this.Font.Style);
								
				// Restores the size that Dispose stores with SaveControlSize under the same
				// executing-assembly key.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Keeps the caller's handler in the inherited StatusBarEvent member.
				StatusBarEvent=StatusbarEventHandler;

				//local strings
				lblCaption.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_LBLCAPTION");
				// The localized strings below overwrite the designer's placeholder texts, so
				// editing a Text in InitializeComponent has no visible effect for these controls.
				lblDesc.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_LBLDESC");

				lblGroupSender.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_GROUPSENDER");
				chkEnableSPF.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_CHKSPF");
				linkSPFAction.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_LINKSPFACTIONS");

				chkSenderCalloutCheckMX.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_CHKSENDERCALLOUTCHECKMX");
				linkSenderCalloutCheckMXAction.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_LINKSENDERCALLOUTCHECKMX");
				chkSenderCalloutAttemptConnect.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_CHKSENDERCALLOUTATTEMPTCONNECT");
				linkSenderCalloutAttemptConnectAction.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_LINKSENDERCALLOUTATTEMPTCONNECT");
				chkNeverSendDSN.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_CHKNEVERSENDDSN");

				lblGroupRecipient.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_GROUPRECIPIENT");
				chkDropSMTPConnection.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_CHKDROPWHEN");
				lblInvalidRecipients.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_LBLINVALIDRECIPIENTSFOUND");
				chkRecipverBlacklistIP.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_CHKBLACKLISTIPWHENDROPPING");
				chkRejectDelay.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_CHKDELAYREJECT");
				lblDelaySeconds.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_LBLDELAYSEC");
				lblRecipientLookup.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_LBLRECIPIENTLOOKUPPOINTS");

				// The image viewer maps the integer IMAGE cell value to an index in
				// imagelistItems, so a value of 0 shows the first image.
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				// The designer gives these columns no titles; they come only from these resource
				// strings.
				colDomain.Title=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_COLDOMAIN");
				colType.Title=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_COLTYPE");
				colPath.Title=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_COLPATH");
				
				contextMenuNewItem.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_MENU_NEWITEM");
				contextMenuFolderProperties.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
				contextMenuItemProperties.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				contextMenuItemDelete.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				contextMenuItemRefresh.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
			
				toolFolderProperties.ToolTipText=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TOOLTIP_FOLDERPROPERTIES");
				toolRefresh.ToolTipText = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TOOLTIP_REFRESH");
				
				btnNew.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_NEW");
				btnDel.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_DELETE");
				btnProperties.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_EDIT");

				// Must run after the localized text has been assigned to chkRejectDelay, because
				// that text is what the width is measured against.
				ResourceUtils.EnsureControlWidth(chkRejectDelay);//make sure drop down would really see the full text
			}
			catch (Exception e)
			{
				// Construction errors end up here. Nothing after the failing step runs, so later
				// captions can keep their designer text.
				frmException fex = new frmException(e);
				fex.ShowDialog();

			}
		}


		/// <summary>
		/// Saves the control size only on an explicit dispose, and does so before the designer
		/// components are released.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
						

					if (components != null) 
					{
						components.Dispose();
					}
				}
				// Runs inside the same try, so an exception here is shown in a dialog and not
				// passed to the caller.
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer-generated layout. With docking, a control added later to a Controls collection
		/// is docked first. In panelRecipientOptions, panelEnableHarvestProtection is added last
		/// and ends up at the top (y 0), followed by panel6, panelRecipVerBlacklist, panel9 and
		/// panel1, so reordering the Add calls reorders the rows on screen. The toolbar tools, menu
		/// items and grid cell templates share handlers: a double-click on any cell calls
		/// btnProperties_Click, and right-click or the Apps key on the first three cells calls
		/// ShowItemContextMenu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucRecipTasklist));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colDomain = new Xceed.Grid.Column();
			this.colPath = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
			this.contextMenuSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
			this.panel10 = new System.Windows.Forms.Panel();
			this.panelGroupRecipient = new Xceed.Editors.WinPanel();
			this.winPanel18 = new Xceed.Editors.WinPanel();
			this.winPanel19 = new Xceed.Editors.WinPanel();
			this.panelRecipientOptions = new System.Windows.Forms.Panel();
			this.winPanel4 = new Xceed.Editors.WinPanel();
			this.lblRecipientLookup = new System.Windows.Forms.Label();
			this.panel21 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblDelaySeconds = new System.Windows.Forms.Label();
			this.winPanel3 = new Xceed.Editors.WinPanel();
			this.txtRejectDelay = new Xceed.Editors.WinNumericTextBox();
			this.chkRejectDelay = new Xceed.Editors.WinCheckBox();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panelRecipVerBlacklist = new System.Windows.Forms.Panel();
			this.chkRecipverBlacklistIP = new Xceed.Editors.WinCheckBox();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnDel = new Xceed.Editors.WinButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnNew = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panelEnableHarvestProtection = new System.Windows.Forms.Panel();
			this.lblInvalidRecipients = new System.Windows.Forms.Label();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.txtAddressHarvestThreshold = new Xceed.Editors.WinNumericTextBox();
			this.chkDropSMTPConnection = new Xceed.Editors.WinCheckBox();
			this.lblGroupRecipient = new System.Windows.Forms.Label();
			this.panel12 = new System.Windows.Forms.Panel();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.panelGroupSender = new Xceed.Editors.WinPanel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panelWhitelistMain = new Xceed.Editors.WinPanel();
			this.panelSenderOptions = new System.Windows.Forms.Panel();
			this.panelNeverSendDSN = new System.Windows.Forms.Panel();
			this.chkNeverSendDSN = new Xceed.Editors.WinCheckBox();
			this.panelSenderCalloutAttemptConnectAction = new Xceed.Editors.WinPanel();
			this.linkSenderCalloutAttemptConnectAction = new System.Windows.Forms.LinkLabel();
			this.btnSenderCalloutAttemptConnectAction = new Xceed.Editors.WinButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panelSenderCalloutAttemptConnect = new System.Windows.Forms.Panel();
			this.chkSenderCalloutAttemptConnect = new Xceed.Editors.WinCheckBox();
			this.panelSenderCalloutCheckMXAction = new Xceed.Editors.WinPanel();
			this.linkSenderCalloutCheckMXAction = new System.Windows.Forms.LinkLabel();
			this.btnSenderCalloutCheckMXAction = new Xceed.Editors.WinButton();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panelSenderCalloutCheckMX = new System.Windows.Forms.Panel();
			this.chkSenderCalloutCheckMX = new Xceed.Editors.WinCheckBox();
			this.panelSPFActions = new Xceed.Editors.WinPanel();
			this.linkSPFAction = new System.Windows.Forms.LinkLabel();
			this.btnSPFAction = new Xceed.Editors.WinButton();
			this.panel22 = new System.Windows.Forms.Panel();
			this.panelEnableSPF = new System.Windows.Forms.Panel();
			this.chkEnableSPF = new Xceed.Editors.WinCheckBox();
			this.lblGroupSender = new System.Windows.Forms.Label();
			this.panel13 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.panel10.SuspendLayout();
			this.panelGroupRecipient.SuspendLayout();
			this.winPanel18.SuspendLayout();
			this.winPanel19.SuspendLayout();
			this.panelRecipientOptions.SuspendLayout();
			this.winPanel4.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRejectDelay)).BeginInit();
			this.panelRecipVerBlacklist.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelEnableHarvestProtection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAddressHarvestThreshold)).BeginInit();
			this.panelGroupSender.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.panelWhitelistMain.SuspendLayout();
			this.panelSenderOptions.SuspendLayout();
			this.panelNeverSendDSN.SuspendLayout();
			this.panelSenderCalloutAttemptConnectAction.SuspendLayout();
			this.panelSenderCalloutAttemptConnect.SuspendLayout();
			this.panelSenderCalloutCheckMXAction.SuspendLayout();
			this.panelSenderCalloutCheckMX.SuspendLayout();
			this.panelSPFActions.SuspendLayout();
			this.panelEnableSPF.SuspendLayout();
			this.panelTopLine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 74);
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
			this.smartToolBar1.Items.AddRange(new object[] {
																this.toolFolderProperties,
																this.toolSep1,
																this.toolRefresh});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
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
			// toolRefresh
			// 
			this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// toolNewItem
			// 
			this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
			this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colDomain);
			this.gridItems.Columns.Add(this.colPath);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(620, 54);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colDomain});
			this.gridItems.TabIndex = 2;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.System;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colDomain
			// 
			this.colDomain.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colDomain.VisibleIndex = 1;
			this.colDomain.Width = 200;
			this.colDomain.Initialize("DOMAIN", typeof(string));
			// 
			// colPath
			// 
			this.colPath.SortDirection = Xceed.Grid.SortDirection.None;
			this.colPath.VisibleIndex = 3;
			this.colPath.Width = 200;
			this.colPath.Initialize("PATH", typeof(string));
			// 
			// colType
			// 
			this.colType.SortDirection = Xceed.Grid.SortDirection.None;
			this.colType.VisibleIndex = 2;
			this.colType.Initialize("TYPE", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.Initialize("DOMAIN");
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column12.Initialize("PATH");
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column13.Initialize("TYPE");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("DOMAIN");
			this.cellcolumnManagerRow1column12.Initialize("PATH");
			this.cellcolumnManagerRow1column13.Initialize("TYPE");
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new object[] {
																	 this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBarItems.TabIndex = 61;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.System;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new object[] {
																	   this.contextMenuItemProperties,
																	   this.contextMenuItemSep1,
																	   this.contextMenuItemDelete,
																	   this.contextMenuItemSep2,
																	   this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuItemProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemProperties.Image")));
			this.contextMenuItemProperties.Text = "contextMenuItemProperties";
			this.contextMenuItemProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemProperties_Click);
			// 
			// contextMenuItemDelete
			// 
			this.contextMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDelete.Image")));
			this.contextMenuItemDelete.Text = "contextMenuItemDelete";
			this.contextMenuItemDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDelete_Click);
			// 
			// contextMenuItemRefresh
			// 
			this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
			this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuBar.Items.AddRange(new object[] {
																this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
			this.contextMenuBar.TabIndex = 62;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.System;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new object[] {
																   this.contextMenuNewItem,
																   this.contextMenuSep1,
																   this.contextMenuFolderProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuNewItem
			// 
			this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
			this.contextMenuNewItem.Text = "contextMenuNewItem";
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewItem_Click);
			// 
			// contextMenuFolderProperties
			// 
			this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
			this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
			this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.panelGroupRecipient);
			this.panel10.Controls.Add(this.panelGroupSender);
			this.panel10.Controls.Add(this.panelTopLine);
			this.panel10.Controls.Add(this.panel3);
			this.panel10.Controls.Add(this.panel2);
			this.panel10.Controls.Add(this.panelLeft2);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel10.Location = new System.Drawing.Point(0, 114);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(648, 454);
			this.panel10.TabIndex = 70;
			// 
			// panelGroupRecipient
			// 
			this.panelGroupRecipient.Controls.Add(this.winPanel18);
			this.panelGroupRecipient.Controls.Add(this.panel12);
			this.panelGroupRecipient.Controls.Add(this.pictureBox4);
			this.panelGroupRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGroupRecipient.DockPadding.All = 5;
			this.panelGroupRecipient.Location = new System.Drawing.Point(8, 240);
			this.panelGroupRecipient.Name = "panelGroupRecipient";
			this.panelGroupRecipient.Size = new System.Drawing.Size(632, 206);
			this.panelGroupRecipient.TabIndex = 102;
			// 
			// winPanel18
			// 
			this.winPanel18.Controls.Add(this.winPanel19);
			this.winPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel18.Location = new System.Drawing.Point(5, 12);
			this.winPanel18.Name = "winPanel18";
			this.winPanel18.Size = new System.Drawing.Size(622, 189);
			this.winPanel18.TabIndex = 88;
			this.winPanel18.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// winPanel19
			// 
			this.winPanel19.Controls.Add(this.panelRecipientOptions);
			this.winPanel19.Controls.Add(this.lblGroupRecipient);
			this.winPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel19.Location = new System.Drawing.Point(0, 0);
			this.winPanel19.Name = "winPanel19";
			this.winPanel19.Size = new System.Drawing.Size(622, 189);
			this.winPanel19.TabIndex = 88;
			// 
			// panelRecipientOptions
			// 
			this.panelRecipientOptions.Controls.Add(this.winPanel4);
			this.panelRecipientOptions.Controls.Add(this.lblRecipientLookup);
			this.panelRecipientOptions.Controls.Add(this.panel21);
			this.panelRecipientOptions.Controls.Add(this.panel1);
			this.panelRecipientOptions.Controls.Add(this.panel9);
			this.panelRecipientOptions.Controls.Add(this.panelRecipVerBlacklist);
			this.panelRecipientOptions.Controls.Add(this.panelButtons);
			this.panelRecipientOptions.Controls.Add(this.panel6);
			this.panelRecipientOptions.Controls.Add(this.panelEnableHarvestProtection);
			this.panelRecipientOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRecipientOptions.Location = new System.Drawing.Point(0, 16);
			this.panelRecipientOptions.Name = "panelRecipientOptions";
			this.panelRecipientOptions.Size = new System.Drawing.Size(622, 173);
			this.panelRecipientOptions.TabIndex = 1;
			// 
			// winPanel4
			// 
			this.winPanel4.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(3));
			this.winPanel4.Controls.Add(this.gridItems);
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel4.Location = new System.Drawing.Point(0, 88);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(622, 56);
			this.winPanel4.TabIndex = 104;
			// 
			// lblRecipientLookup
			// 
			this.lblRecipientLookup.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRecipientLookup.Location = new System.Drawing.Point(0, 72);
			this.lblRecipientLookup.Name = "lblRecipientLookup";
			this.lblRecipientLookup.Size = new System.Drawing.Size(622, 16);
			this.lblRecipientLookup.TabIndex = 87;
			this.lblRecipientLookup.Text = "recipient lookup points";
			// 
			// panel21
			// 
			this.panel21.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel21.Location = new System.Drawing.Point(0, 68);
			this.panel21.Name = "panel21";
			this.panel21.Size = new System.Drawing.Size(622, 4);
			this.panel21.TabIndex = 86;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblDelaySeconds);
			this.panel1.Controls.Add(this.winPanel3);
			this.panel1.Controls.Add(this.txtRejectDelay);
			this.panel1.Controls.Add(this.chkRejectDelay);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 48);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(622, 20);
			this.panel1.TabIndex = 85;
			// 
			// lblDelaySeconds
			// 
			this.lblDelaySeconds.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDelaySeconds.Location = new System.Drawing.Point(276, 0);
			this.lblDelaySeconds.Name = "lblDelaySeconds";
			this.lblDelaySeconds.Size = new System.Drawing.Size(346, 20);
			this.lblDelaySeconds.TabIndex = 81;
			this.lblDelaySeconds.Text = "seconds";
			this.lblDelaySeconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel3
			// 
			this.winPanel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel3.Location = new System.Drawing.Point(272, 0);
			this.winPanel3.Name = "winPanel3";
			this.winPanel3.Size = new System.Drawing.Size(4, 20);
			this.winPanel3.TabIndex = 80;
			// 
			// txtRejectDelay
			// 
			this.txtRejectDelay.AllowDropDown = false;
			this.txtRejectDelay.Controls.Add(this.txtRejectDelay.TextBoxArea);
			this.txtRejectDelay.DataType = typeof(int);
			this.txtRejectDelay.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtRejectDelay.DropDownButton = null;
			this.txtRejectDelay.DropDownControl.CausesValidation = false;
			this.txtRejectDelay.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtRejectDelay.DropDownControl.TabIndex = 0;
			this.txtRejectDelay.Enabled = false;
			this.txtRejectDelay.Location = new System.Drawing.Point(232, 0);
			this.txtRejectDelay.Name = "txtRejectDelay";
			this.txtRejectDelay.Size = new System.Drawing.Size(40, 20);
			this.txtRejectDelay.TabIndex = 2;
			this.txtRejectDelay.TextBoxArea.Name = "";
			this.txtRejectDelay.TextBoxArea.SelectOnFocus = true;
			this.txtRejectDelay.TextBoxArea.TabIndex = 0;
			this.txtRejectDelay.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddressHarvestThreshold_TextBoxArea_KeyPress);
			this.txtRejectDelay.Validating += new System.ComponentModel.CancelEventHandler(this.txtRejectDelay_Validating);
			this.txtRejectDelay.ValueChanged += new System.EventHandler(this.txtRejectDelay_ValueChanged);
			// 
			// chkRejectDelay
			// 
			this.chkRejectDelay.Checked = false;
			this.chkRejectDelay.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkRejectDelay.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkRejectDelay.Location = new System.Drawing.Point(0, 0);
			this.chkRejectDelay.Name = "chkRejectDelay";
			this.chkRejectDelay.Size = new System.Drawing.Size(232, 20);
			this.chkRejectDelay.TabIndex = 78;
			this.chkRejectDelay.Text = "Delay invalid recipient responses";
			this.chkRejectDelay.CheckedChanged += new System.EventHandler(this.chkRejectDelay_CheckedChanged);
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(0, 44);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(622, 4);
			this.panel9.TabIndex = 106;
			// 
			// panelRecipVerBlacklist
			// 
			this.panelRecipVerBlacklist.Controls.Add(this.chkRecipverBlacklistIP);
			this.panelRecipVerBlacklist.Controls.Add(this.panel11);
			this.panelRecipVerBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRecipVerBlacklist.Location = new System.Drawing.Point(0, 24);
			this.panelRecipVerBlacklist.Name = "panelRecipVerBlacklist";
			this.panelRecipVerBlacklist.Size = new System.Drawing.Size(622, 20);
			this.panelRecipVerBlacklist.TabIndex = 105;
			// 
			// chkRecipverBlacklistIP
			// 
			this.chkRecipverBlacklistIP.Checked = false;
			this.chkRecipverBlacklistIP.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkRecipverBlacklistIP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkRecipverBlacklistIP.Location = new System.Drawing.Point(20, 0);
			this.chkRecipverBlacklistIP.Name = "chkRecipverBlacklistIP";
			this.chkRecipverBlacklistIP.Size = new System.Drawing.Size(602, 20);
			this.chkRecipverBlacklistIP.TabIndex = 78;
			this.chkRecipverBlacklistIP.Text = "blacklist ip address when dropping smtp connection";
			this.chkRecipverBlacklistIP.CheckedChanged += new System.EventHandler(this.chkRecipverBlacklistIP_CheckedChanged);
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel11.Location = new System.Drawing.Point(0, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(20, 20);
			this.panel11.TabIndex = 79;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnDel);
			this.panelButtons.Controls.Add(this.panel5);
			this.panelButtons.Controls.Add(this.btnProperties);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnNew);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 144);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(622, 29);
			this.panelButtons.TabIndex = 103;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnDel
			// 
			this.btnDel.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
			this.btnDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDel.Location = new System.Drawing.Point(192, 4);
			this.btnDel.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(100, 25);
			this.btnDel.TabIndex = 6;
			this.btnDel.Text = "DELETE";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(188, 4);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(4, 25);
			this.panel5.TabIndex = 5;
			// 
			// btnProperties
			// 
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnProperties.Image = ((System.Drawing.Image)(resources.GetObject("btnProperties.Image")));
			this.btnProperties.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnProperties.Location = new System.Drawing.Point(96, 4);
			this.btnProperties.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(100, 25);
			this.btnProperties.TabIndex = 1;
			this.btnProperties.Text = "EDIT";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonsSep1.Location = new System.Drawing.Point(92, 4);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 25);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(0, 4);
			this.btnNew.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(100, 25);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "NEW";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(622, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 20);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(622, 4);
			this.panel6.TabIndex = 84;
			// 
			// panelEnableHarvestProtection
			// 
			this.panelEnableHarvestProtection.Controls.Add(this.lblInvalidRecipients);
			this.panelEnableHarvestProtection.Controls.Add(this.winPanel2);
			this.panelEnableHarvestProtection.Controls.Add(this.txtAddressHarvestThreshold);
			this.panelEnableHarvestProtection.Controls.Add(this.chkDropSMTPConnection);
			this.panelEnableHarvestProtection.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEnableHarvestProtection.Location = new System.Drawing.Point(0, 0);
			this.panelEnableHarvestProtection.Name = "panelEnableHarvestProtection";
			this.panelEnableHarvestProtection.Size = new System.Drawing.Size(622, 20);
			this.panelEnableHarvestProtection.TabIndex = 1;
			// 
			// lblInvalidRecipients
			// 
			this.lblInvalidRecipients.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblInvalidRecipients.Location = new System.Drawing.Point(276, 0);
			this.lblInvalidRecipients.Name = "lblInvalidRecipients";
			this.lblInvalidRecipients.Size = new System.Drawing.Size(346, 20);
			this.lblInvalidRecipients.TabIndex = 79;
			this.lblInvalidRecipients.Text = "invalid recipients have been detected";
			this.lblInvalidRecipients.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel2.Location = new System.Drawing.Point(272, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(4, 20);
			this.winPanel2.TabIndex = 80;
			// 
			// txtAddressHarvestThreshold
			// 
			this.txtAddressHarvestThreshold.AllowDropDown = false;
			this.txtAddressHarvestThreshold.Controls.Add(this.txtAddressHarvestThreshold.TextBoxArea);
			this.txtAddressHarvestThreshold.DataType = typeof(int);
			this.txtAddressHarvestThreshold.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtAddressHarvestThreshold.DropDownButton = null;
			this.txtAddressHarvestThreshold.DropDownControl.CausesValidation = false;
			this.txtAddressHarvestThreshold.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtAddressHarvestThreshold.DropDownControl.TabIndex = 0;
			this.txtAddressHarvestThreshold.Enabled = false;
			this.txtAddressHarvestThreshold.Location = new System.Drawing.Point(232, 0);
			this.txtAddressHarvestThreshold.Name = "txtAddressHarvestThreshold";
			this.txtAddressHarvestThreshold.Size = new System.Drawing.Size(40, 20);
			this.txtAddressHarvestThreshold.TabIndex = 2;
			this.txtAddressHarvestThreshold.TextBoxArea.Name = "";
			this.txtAddressHarvestThreshold.TextBoxArea.SelectOnFocus = true;
			this.txtAddressHarvestThreshold.TextBoxArea.TabIndex = 0;
			this.txtAddressHarvestThreshold.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddressHarvestThreshold_TextBoxArea_KeyPress);
			this.txtAddressHarvestThreshold.Validating += new System.ComponentModel.CancelEventHandler(this.txtAddressHarvestThreshold_Validating);
			this.txtAddressHarvestThreshold.ValueChanged += new System.EventHandler(this.txtAddressHarvestThreshold_ValueChanged);
			// 
			// chkDropSMTPConnection
			// 
			this.chkDropSMTPConnection.Checked = false;
			this.chkDropSMTPConnection.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkDropSMTPConnection.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkDropSMTPConnection.Location = new System.Drawing.Point(0, 0);
			this.chkDropSMTPConnection.Name = "chkDropSMTPConnection";
			this.chkDropSMTPConnection.Size = new System.Drawing.Size(232, 20);
			this.chkDropSMTPConnection.TabIndex = 78;
			this.chkDropSMTPConnection.Text = "Drop SMTP connection when";
			this.chkDropSMTPConnection.CheckedChanged += new System.EventHandler(this.chkDropSMTPConnection_CheckedChanged);
			// 
			// lblGroupRecipient
			// 
			this.lblGroupRecipient.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblGroupRecipient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGroupRecipient.Location = new System.Drawing.Point(0, 0);
			this.lblGroupRecipient.Name = "lblGroupRecipient";
			this.lblGroupRecipient.Size = new System.Drawing.Size(622, 16);
			this.lblGroupRecipient.TabIndex = 0;
			this.lblGroupRecipient.Text = "recipient verification";
			this.lblGroupRecipient.UseMnemonic = false;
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
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 89;
			this.pictureBox4.TabStop = false;
			// 
			// panelGroupSender
			// 
			this.panelGroupSender.Controls.Add(this.winPanel1);
			this.panelGroupSender.Controls.Add(this.panel13);
			this.panelGroupSender.Controls.Add(this.pictureBox1);
			this.panelGroupSender.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGroupSender.DockPadding.All = 5;
			this.panelGroupSender.Location = new System.Drawing.Point(8, 52);
			this.panelGroupSender.Name = "panelGroupSender";
			this.panelGroupSender.Size = new System.Drawing.Size(632, 188);
			this.panelGroupSender.TabIndex = 70;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.panelWhitelistMain);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(5, 12);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(622, 171);
			this.winPanel1.TabIndex = 88;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// panelWhitelistMain
			// 
			this.panelWhitelistMain.Controls.Add(this.panelSenderOptions);
			this.panelWhitelistMain.Controls.Add(this.lblGroupSender);
			this.panelWhitelistMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWhitelistMain.Location = new System.Drawing.Point(0, 0);
			this.panelWhitelistMain.Name = "panelWhitelistMain";
			this.panelWhitelistMain.Size = new System.Drawing.Size(622, 171);
			this.panelWhitelistMain.TabIndex = 88;
			// 
			// panelSenderOptions
			// 
			this.panelSenderOptions.Controls.Add(this.panelNeverSendDSN);
			this.panelSenderOptions.Controls.Add(this.panelSenderCalloutAttemptConnectAction);
			this.panelSenderOptions.Controls.Add(this.panelSenderCalloutAttemptConnect);
			this.panelSenderOptions.Controls.Add(this.panelSenderCalloutCheckMXAction);
			this.panelSenderOptions.Controls.Add(this.panelSenderCalloutCheckMX);
			this.panelSenderOptions.Controls.Add(this.panelSPFActions);
			this.panelSenderOptions.Controls.Add(this.panelEnableSPF);
			this.panelSenderOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSenderOptions.Location = new System.Drawing.Point(0, 16);
			this.panelSenderOptions.Name = "panelSenderOptions";
			this.panelSenderOptions.Size = new System.Drawing.Size(622, 155);
			this.panelSenderOptions.TabIndex = 80;
			// 
			// panelNeverSendDSN
			// 
			this.panelNeverSendDSN.Controls.Add(this.chkNeverSendDSN);
			this.panelNeverSendDSN.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNeverSendDSN.Location = new System.Drawing.Point(0, 138);
			this.panelNeverSendDSN.Name = "panelNeverSendDSN";
			this.panelNeverSendDSN.Size = new System.Drawing.Size(622, 20);
			this.panelNeverSendDSN.TabIndex = 19;
			// 
			// chkNeverSendDSN
			// 
			this.chkNeverSendDSN.Checked = false;
			this.chkNeverSendDSN.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkNeverSendDSN.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkNeverSendDSN.Location = new System.Drawing.Point(0, 0);
			this.chkNeverSendDSN.Name = "chkNeverSendDSN";
			this.chkNeverSendDSN.Size = new System.Drawing.Size(622, 20);
			this.chkNeverSendDSN.TabIndex = 78;
			this.chkNeverSendDSN.Text = "never send DSN to users not in white list";
			this.chkNeverSendDSN.CheckedChanged += new System.EventHandler(this.chkNeverSendDSN_CheckedChanged);
			// 
			// panelSenderCalloutAttemptConnectAction
			// 
			this.panelSenderCalloutAttemptConnectAction.Controls.Add(this.linkSenderCalloutAttemptConnectAction);
			this.panelSenderCalloutAttemptConnectAction.Controls.Add(this.btnSenderCalloutAttemptConnectAction);
			this.panelSenderCalloutAttemptConnectAction.Controls.Add(this.panel4);
			this.panelSenderCalloutAttemptConnectAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSenderCalloutAttemptConnectAction.DockPadding.Bottom = 2;
			this.panelSenderCalloutAttemptConnectAction.DockPadding.Right = 2;
			this.panelSenderCalloutAttemptConnectAction.DockPadding.Top = 2;
			this.panelSenderCalloutAttemptConnectAction.Enabled = false;
			this.panelSenderCalloutAttemptConnectAction.Location = new System.Drawing.Point(0, 112);
			this.panelSenderCalloutAttemptConnectAction.Name = "panelSenderCalloutAttemptConnectAction";
			this.panelSenderCalloutAttemptConnectAction.Size = new System.Drawing.Size(622, 26);
			this.panelSenderCalloutAttemptConnectAction.TabIndex = 100;
			// 
			// linkSenderCalloutAttemptConnectAction
			// 
			this.linkSenderCalloutAttemptConnectAction.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkSenderCalloutAttemptConnectAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkSenderCalloutAttemptConnectAction.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkSenderCalloutAttemptConnectAction.LinkColor = System.Drawing.SystemColors.ControlText;
			this.linkSenderCalloutAttemptConnectAction.Location = new System.Drawing.Point(46, 2);
			this.linkSenderCalloutAttemptConnectAction.Name = "linkSenderCalloutAttemptConnectAction";
			this.linkSenderCalloutAttemptConnectAction.Size = new System.Drawing.Size(574, 22);
			this.linkSenderCalloutAttemptConnectAction.TabIndex = 94;
			this.linkSenderCalloutAttemptConnectAction.TabStop = true;
			this.linkSenderCalloutAttemptConnectAction.Text = "action";
			this.linkSenderCalloutAttemptConnectAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkSenderCalloutAttemptConnectAction.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkSenderCalloutAttemptConnectAction.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSenderCalloutAttemptConnectAction_LinkClicked);
			// 
			// btnSenderCalloutAttemptConnectAction
			// 
			this.btnSenderCalloutAttemptConnectAction.CanSelect = false;
			this.btnSenderCalloutAttemptConnectAction.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSenderCalloutAttemptConnectAction.Image = ((System.Drawing.Image)(resources.GetObject("btnSenderCalloutAttemptConnectAction.Image")));
			this.btnSenderCalloutAttemptConnectAction.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSenderCalloutAttemptConnectAction.Location = new System.Drawing.Point(16, 2);
			this.btnSenderCalloutAttemptConnectAction.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
			this.btnSenderCalloutAttemptConnectAction.Name = "btnSenderCalloutAttemptConnectAction";
			this.btnSenderCalloutAttemptConnectAction.Size = new System.Drawing.Size(30, 22);
			this.btnSenderCalloutAttemptConnectAction.TabIndex = 6;
			this.btnSenderCalloutAttemptConnectAction.TabStop = false;
			this.btnSenderCalloutAttemptConnectAction.Click += new System.EventHandler(this.btnSenderCalloutAttemptConnectAction_Click);
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 2);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(16, 22);
			this.panel4.TabIndex = 96;
			// 
			// panelSenderCalloutAttemptConnect
			// 
			this.panelSenderCalloutAttemptConnect.Controls.Add(this.chkSenderCalloutAttemptConnect);
			this.panelSenderCalloutAttemptConnect.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSenderCalloutAttemptConnect.Location = new System.Drawing.Point(0, 92);
			this.panelSenderCalloutAttemptConnect.Name = "panelSenderCalloutAttemptConnect";
			this.panelSenderCalloutAttemptConnect.Size = new System.Drawing.Size(622, 20);
			this.panelSenderCalloutAttemptConnect.TabIndex = 102;
			// 
			// chkSenderCalloutAttemptConnect
			// 
			this.chkSenderCalloutAttemptConnect.Checked = false;
			this.chkSenderCalloutAttemptConnect.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSenderCalloutAttemptConnect.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSenderCalloutAttemptConnect.Location = new System.Drawing.Point(0, 0);
			this.chkSenderCalloutAttemptConnect.Name = "chkSenderCalloutAttemptConnect";
			this.chkSenderCalloutAttemptConnect.Size = new System.Drawing.Size(622, 20);
			this.chkSenderCalloutAttemptConnect.TabIndex = 78;
			this.chkSenderCalloutAttemptConnect.Text = "attempt to connect to mail server";
			this.chkSenderCalloutAttemptConnect.CheckedChanged += new System.EventHandler(this.chkSenderCalloutAttemptConnect_CheckedChanged);
			// 
			// panelSenderCalloutCheckMXAction
			// 
			this.panelSenderCalloutCheckMXAction.Controls.Add(this.linkSenderCalloutCheckMXAction);
			this.panelSenderCalloutCheckMXAction.Controls.Add(this.btnSenderCalloutCheckMXAction);
			this.panelSenderCalloutCheckMXAction.Controls.Add(this.panel7);
			this.panelSenderCalloutCheckMXAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSenderCalloutCheckMXAction.DockPadding.Bottom = 2;
			this.panelSenderCalloutCheckMXAction.DockPadding.Right = 2;
			this.panelSenderCalloutCheckMXAction.DockPadding.Top = 2;
			this.panelSenderCalloutCheckMXAction.Enabled = false;
			this.panelSenderCalloutCheckMXAction.Location = new System.Drawing.Point(0, 66);
			this.panelSenderCalloutCheckMXAction.Name = "panelSenderCalloutCheckMXAction";
			this.panelSenderCalloutCheckMXAction.Size = new System.Drawing.Size(622, 26);
			this.panelSenderCalloutCheckMXAction.TabIndex = 103;
			// 
			// linkSenderCalloutCheckMXAction
			// 
			this.linkSenderCalloutCheckMXAction.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkSenderCalloutCheckMXAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkSenderCalloutCheckMXAction.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkSenderCalloutCheckMXAction.LinkColor = System.Drawing.SystemColors.ControlText;
			this.linkSenderCalloutCheckMXAction.Location = new System.Drawing.Point(46, 2);
			this.linkSenderCalloutCheckMXAction.Name = "linkSenderCalloutCheckMXAction";
			this.linkSenderCalloutCheckMXAction.Size = new System.Drawing.Size(574, 22);
			this.linkSenderCalloutCheckMXAction.TabIndex = 94;
			this.linkSenderCalloutCheckMXAction.TabStop = true;
			this.linkSenderCalloutCheckMXAction.Text = "action";
			this.linkSenderCalloutCheckMXAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkSenderCalloutCheckMXAction.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkSenderCalloutCheckMXAction.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSenderCalloutCheckMXAction_LinkClicked);
			// 
			// btnSenderCalloutCheckMXAction
			// 
			this.btnSenderCalloutCheckMXAction.CanSelect = false;
			this.btnSenderCalloutCheckMXAction.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSenderCalloutCheckMXAction.Image = ((System.Drawing.Image)(resources.GetObject("btnSenderCalloutCheckMXAction.Image")));
			this.btnSenderCalloutCheckMXAction.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSenderCalloutCheckMXAction.Location = new System.Drawing.Point(16, 2);
			this.btnSenderCalloutCheckMXAction.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
			this.btnSenderCalloutCheckMXAction.Name = "btnSenderCalloutCheckMXAction";
			this.btnSenderCalloutCheckMXAction.Size = new System.Drawing.Size(30, 22);
			this.btnSenderCalloutCheckMXAction.TabIndex = 6;
			this.btnSenderCalloutCheckMXAction.TabStop = false;
			this.btnSenderCalloutCheckMXAction.Click += new System.EventHandler(this.btnSenderCalloutCheckMXAction_Click);
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel7.Location = new System.Drawing.Point(0, 2);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(16, 22);
			this.panel7.TabIndex = 96;
			// 
			// panelSenderCalloutCheckMX
			// 
			this.panelSenderCalloutCheckMX.Controls.Add(this.chkSenderCalloutCheckMX);
			this.panelSenderCalloutCheckMX.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSenderCalloutCheckMX.Location = new System.Drawing.Point(0, 46);
			this.panelSenderCalloutCheckMX.Name = "panelSenderCalloutCheckMX";
			this.panelSenderCalloutCheckMX.Size = new System.Drawing.Size(622, 20);
			this.panelSenderCalloutCheckMX.TabIndex = 101;
			// 
			// chkSenderCalloutCheckMX
			// 
			this.chkSenderCalloutCheckMX.Checked = false;
			this.chkSenderCalloutCheckMX.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSenderCalloutCheckMX.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSenderCalloutCheckMX.Location = new System.Drawing.Point(0, 0);
			this.chkSenderCalloutCheckMX.Name = "chkSenderCalloutCheckMX";
			this.chkSenderCalloutCheckMX.Size = new System.Drawing.Size(622, 20);
			this.chkSenderCalloutCheckMX.TabIndex = 78;
			this.chkSenderCalloutCheckMX.Text = "check for MX record";
			this.chkSenderCalloutCheckMX.CheckedChanged += new System.EventHandler(this.chkSenderCalloutCheckMX_CheckedChanged);
			// 
			// panelSPFActions
			// 
			this.panelSPFActions.Controls.Add(this.linkSPFAction);
			this.panelSPFActions.Controls.Add(this.btnSPFAction);
			this.panelSPFActions.Controls.Add(this.panel22);
			this.panelSPFActions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSPFActions.DockPadding.Bottom = 2;
			this.panelSPFActions.DockPadding.Right = 2;
			this.panelSPFActions.DockPadding.Top = 2;
			this.panelSPFActions.Enabled = false;
			this.panelSPFActions.Location = new System.Drawing.Point(0, 20);
			this.panelSPFActions.Name = "panelSPFActions";
			this.panelSPFActions.Size = new System.Drawing.Size(622, 26);
			this.panelSPFActions.TabIndex = 1;
			// 
			// linkSPFAction
			// 
			this.linkSPFAction.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkSPFAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkSPFAction.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkSPFAction.LinkColor = System.Drawing.SystemColors.ControlText;
			this.linkSPFAction.Location = new System.Drawing.Point(46, 2);
			this.linkSPFAction.Name = "linkSPFAction";
			this.linkSPFAction.Size = new System.Drawing.Size(574, 22);
			this.linkSPFAction.TabIndex = 94;
			this.linkSPFAction.TabStop = true;
			this.linkSPFAction.Text = "actions";
			this.linkSPFAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkSPFAction.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkSPFAction.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSPFAction_LinkClicked);
			// 
			// btnSPFAction
			// 
			this.btnSPFAction.CanSelect = false;
			this.btnSPFAction.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSPFAction.Image = ((System.Drawing.Image)(resources.GetObject("btnSPFAction.Image")));
			this.btnSPFAction.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSPFAction.Location = new System.Drawing.Point(16, 2);
			this.btnSPFAction.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
			this.btnSPFAction.Name = "btnSPFAction";
			this.btnSPFAction.Size = new System.Drawing.Size(30, 22);
			this.btnSPFAction.TabIndex = 6;
			this.btnSPFAction.TabStop = false;
			this.btnSPFAction.Click += new System.EventHandler(this.btnSPFAction_Click);
			// 
			// panel22
			// 
			this.panel22.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel22.Location = new System.Drawing.Point(0, 2);
			this.panel22.Name = "panel22";
			this.panel22.Size = new System.Drawing.Size(16, 22);
			this.panel22.TabIndex = 95;
			// 
			// panelEnableSPF
			// 
			this.panelEnableSPF.Controls.Add(this.chkEnableSPF);
			this.panelEnableSPF.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEnableSPF.Location = new System.Drawing.Point(0, 0);
			this.panelEnableSPF.Name = "panelEnableSPF";
			this.panelEnableSPF.Size = new System.Drawing.Size(622, 20);
			this.panelEnableSPF.TabIndex = 0;
			// 
			// chkEnableSPF
			// 
			this.chkEnableSPF.Checked = false;
			this.chkEnableSPF.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkEnableSPF.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnableSPF.Location = new System.Drawing.Point(0, 0);
			this.chkEnableSPF.Name = "chkEnableSPF";
			this.chkEnableSPF.Size = new System.Drawing.Size(622, 20);
			this.chkEnableSPF.TabIndex = 78;
			this.chkEnableSPF.Text = "enable spf";
			this.chkEnableSPF.CheckedChanged += new System.EventHandler(this.chkEnableSPF_CheckedChanged);
			// 
			// lblGroupSender
			// 
			this.lblGroupSender.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblGroupSender.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGroupSender.Location = new System.Drawing.Point(0, 0);
			this.lblGroupSender.Name = "lblGroupSender";
			this.lblGroupSender.Size = new System.Drawing.Size(622, 16);
			this.lblGroupSender.TabIndex = 0;
			this.lblGroupSender.Text = "sender verification";
			// 
			// panel13
			// 
			this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel13.Location = new System.Drawing.Point(5, 7);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(622, 5);
			this.panel13.TabIndex = 90;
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
			this.panelTopLine.Size = new System.Drawing.Size(632, 52);
			this.panelTopLine.TabIndex = 103;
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
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(8, 446);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(632, 8);
			this.panel3.TabIndex = 106;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(640, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(8, 454);
			this.panel2.TabIndex = 105;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 0);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(8, 454);
			this.panelLeft2.TabIndex = 104;
			// 
			// numericEditor1
			// 
			this.numericEditor1.TemplateControl.AllowDropDown = false;
			this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor1.TemplateControl.Controls.Add(this.numericEditor1.TemplateControl.TextBoxArea);
			this.numericEditor1.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor1.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor1.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor1.TemplateControl.Name = "";
			this.numericEditor1.TemplateControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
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
			// textEditor2
			// 
			this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor2.TemplateControl.Controls.Add(this.textEditor2.TemplateControl.TextBoxArea);
			this.textEditor2.TemplateControl.DropDownButton = null;
			this.textEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor2.TemplateControl.Name = "";
			this.textEditor2.TemplateControl.TabIndex = 0;
			this.textEditor2.TemplateControl.TextBoxArea.Name = "";
			this.textEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor3
			// 
			this.textEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor3.TemplateControl.Controls.Add(this.textEditor3.TemplateControl.TextBoxArea);
			this.textEditor3.TemplateControl.DropDownButton = null;
			this.textEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor3.TemplateControl.Name = "";
			this.textEditor3.TemplateControl.TabIndex = 0;
			this.textEditor3.TemplateControl.TextBoxArea.Name = "";
			this.textEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// ucRecipTasklist
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel10);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucRecipTasklist";
			this.Size = new System.Drawing.Size(648, 568);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.panel10.ResumeLayout(false);
			this.panelGroupRecipient.ResumeLayout(false);
			this.winPanel18.ResumeLayout(false);
			this.winPanel19.ResumeLayout(false);
			this.panelRecipientOptions.ResumeLayout(false);
			this.winPanel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRejectDelay)).EndInit();
			this.panelRecipVerBlacklist.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelEnableHarvestProtection.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtAddressHarvestThreshold)).EndInit();
			this.panelGroupSender.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.panelWhitelistMain.ResumeLayout(false);
			this.panelSenderOptions.ResumeLayout(false);
			this.panelNeverSendDSN.ResumeLayout(false);
			this.panelSenderCalloutAttemptConnectAction.ResumeLayout(false);
			this.panelSenderCalloutAttemptConnect.ResumeLayout(false);
			this.panelSenderCalloutCheckMXAction.ResumeLayout(false);
			this.panelSenderCalloutCheckMX.ResumeLayout(false);
			this.panelSPFActions.ResumeLayout(false);
			this.panelEnableSPF.ResumeLayout(false);
			this.panelTopLine.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		

		/// <summary>
		/// Empties only the grid rows; the option checkboxes keep their values until the next
		/// UpdateInformation.
		/// </summary>
		public override void ClearInformation() // used to clear out the taskpad information
		{
			try
			{
				// Clear out items, but don't dispose because they are disposed in ucBaseTaskList
				gridItems.DataRows.Clear();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Reads the folder rights and stores them in Rights for all later handlers. Edit and
		/// Delete also need a selected row, the same rule gridItems_SelectedRowsChanged applies.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
				Rights=Folder.GetFolderRights();
									
				btnNew.Enabled = Rights.Create;
				btnDel.Enabled = ((gridItems.SelectedRows.Count > 0) && Rights.Delete);
				btnProperties.Enabled = ((gridItems.SelectedRows.Count > 0) && Rights.Edit);
				// panelRecipientOptions contains the grid and the New/Edit/Delete buttons as well,
				// so without the Edit right the whole recipient section, including New, is
				// disabled.
				panelSenderOptions.Enabled=Rights.Edit;
				panelRecipientOptions.Enabled=Rights.Edit;

				toolNewItem.Visible = Rights.Create;
				toolSep1.Visible = Rights.Create;
				// The folder-properties tool is shown to owners only, matching the Rights.Owner
				// check in contextMenuFolderProperties_Click.
				toolFolderProperties.Visible=Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Adds each tool of the hidden smartToolBar1 to the host toolbar. These are the same tool
		/// objects, so their Click handlers in this control still fire and the visibility set in
		/// UpdateSecurity carries over. The host toolbar is not cleared first.
		/// </summary>
		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				for (int ctr=0; ctr < this.smartToolBar1.Items.Count; ctr++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[ctr]);
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Clears the host menu and fills it with the items of contextMenuParent in their designer
		/// order.
		/// </summary>
		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				contextMenu.Items.Clear();
				for (int ctr=0; ctr < this.contextMenuParent.Items.Count; ctr++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[ctr]);
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Adjusts the folder context menu to the current Rights just before it opens. The
		/// separator is shown only when both of its neighbours are. For example, Create without
		/// Owner shows New and hides both the separator and Folder properties.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				try
				{
					this.contextMenuNewItem.Visible = Rights.Create;
					this.contextMenuSep1.Visible = (Rights.Create && Rights.Owner);
					this.contextMenuFolderProperties.Visible = Rights.Owner;
				}
				catch (Exception ex)
				{
					frmException f = new frmException(ex, Folder.Component);
					f.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}
		

		/// <summary>
		/// Reloads every option and the recipient grid. Loading is set first, so assigning Checked
		/// and Value below does not write the values back. The CheckedChanged handlers still run
		/// their enabling lines outside the Loading check, so dependent panels follow the loaded
		/// values.
		/// </summary>
		public override void UpdateInformation() 
		{
			try
			{
				Loading=true;
				// Counts records for the progress percentage reported in the loop.
				DummyCtr1=0;

				// Flags are stored as text: only an exact "1" checks a box, and "0" is passed as
				// the default.
				this.chkEnableSPF.Checked=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_RECIPVER_ENABLE_SPF","0").Equals("1");

				this.chkSenderCalloutCheckMX.Checked=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_SENDERCALLOUT_CHECKMX","0").Equals("1");
				this.chkSenderCalloutAttemptConnect.Checked=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_SENDERCALLOUT_CHECKSMTP","0").Equals("1");
				this.chkNeverSendDSN.Checked=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"MP_ANTISPAM_NEVER_SEND_DSN","0").Equals("1");

				this.chkDropSMTPConnection.Checked=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_RECIPVER_ADDRESSHARVEST_PROTECTION","0").Equals("1");
				// Convert.ToInt32 throws on a non-numeric stored value. The catch then resets
				// Loading and shows the error, and the remaining parameters and the grid are not
				// loaded.
				this.txtAddressHarvestThreshold.Value=Convert.ToInt32(DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_RECIPVER_ADDRESSHARVEST_THRESHOLD","2"));
				this.chkRecipverBlacklistIP.Checked=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_RECIPVER_ADDRESSHARVEST_BLACKLIST_IP","0").Equals("1");

				this.chkRejectDelay.Checked=DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_RECIPVER_REJECTDELAY_ENABLE","0").Equals("1");
				this.txtRejectDelay.Value=Convert.ToInt32(DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_RECIPVER_REJECT_DELAY","10"));

				// Remembers the grid selection before the rows are rebuilt; RestoreGridSelection
				// puts it back once the table has been read.
				base.SaveAndClearGridSelection(this.gridItems);

				CodeBase.Data4 data = new CodeBase.Data4(Folder.Component.Computer.Codebase, @"PP4_RECIPVER");
				// If the table fails to open, the error form is shown and the method returns
				// early.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError fErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(Folder.Component.Computer.Codebase);
					fErr.ShowDialog();
					fErr.Dispose();
					Loading = false;
					return;
				}
				else
				{
					// Binds each column of the PP4_RECIPVER record by name; the values are read
					// from the current record as the loop moves.
					CodeBase.Field4 fRecipID = new CodeBase.Field4(data, "RECIP_ID");
                    CodeBase.Field4 fType = new CodeBase.Field4(data, "TYPE");
                    CodeBase.Field4 fAnyDomain = new CodeBase.Field4(data, "ANY_DOMAIN");
					CodeBase.Field4 fDomain = new CodeBase.Field4(data, "DOMAIN");
					CodeBase.Field4 fDefServer= new CodeBase.Field4(data, "DEF_SERVER");
					CodeBase.Field4 fServer = new CodeBase.Field4(data, "SERVER");
					CodeBase.Field4 fPath = new CodeBase.Field4(data, "PATH");
					// Walks the table from the first record. eof() returns 0 while records remain,
					// and each pass calls skip(1).
					data.top();
					while (0 == data.eof())
					{
						// Records with a nonzero deleted() flag get no grid row, but they still
						// advance the progress counter.
						if (0 == data.deleted())
						{
							Xceed.Grid.DataRow gridRow;
							gridRow=gridItems.DataRows.AddNew();
							
							gridRow.Cells["IMAGE"].Value=0;
							// ANY_DOMAIN set to 1 shows a localized "any domain" text in place of
							// the stored domain. btnDel_Click and btnProperties_Click then use
							// that text as the row's name.
							if (1 == fAnyDomain.getInt())
							{
                                gridRow.Cells["DOMAIN"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_DESCRIPTION_ANYDOMAIN");
							}
							else
							{
								gridRow.Cells["DOMAIN"].Value = fDomain.str();
							}
                            // TYPE selects both the TYPE text and how PATH is described. Any value
                            // other than 1–4 leaves both cells empty, and btnProperties_Click
                            // later finds no property pages for such a row.
                            int recipType = fType.getInt();
                            switch (recipType)
                            {
                                case 1:// Active Directory
                                    gridRow.Cells["TYPE"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_AD");
                                    // With DEF_SERVER at 1, only the path is shown; otherwise both
                                    // the server and the path are formatted into the text.
                                    if (1 == fDefServer.getInt())
                                    {
                                        gridRow.Cells["PATH"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_DESCRIPTION_PATH", fPath.str());
                                    }
                                    else
                                    {
                                        gridRow.Cells["PATH"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_DESCRIPTION_COMPUTERANDPATH", fServer.str(), fPath.str());
                                    }
                                    break;
                                case 2:// Exchange 5.5
                                    gridRow.Cells["TYPE"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_EX55");
                                    gridRow.Cells["PATH"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_DESCRIPTION_PATH", fServer.str());
                                    break;
                                case 3:// Other LDAP base
                                    gridRow.Cells["TYPE"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_OTHERLDAP");
                                    gridRow.Cells["PATH"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_DESCRIPTION_PATH", fServer.str());
                                    break;
                                case 4: // Policy parameters
                                    gridRow.Cells["TYPE"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_FILTER");
									// For this type the PATH field holds a filter id. The row
									// shows the NAME of the PP4_FILTERS record whose FLT_ID equals
									// the trimmed PATH.
									gridRow.Cells["PATH"].Value = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_FILTERS","FLT_ID=" + fPath.str().Trim(), "NAME");
                                    break;
                            }
							// The record id kept here is what btnProperties_Click passes as the
							// item id and what btnDel_Click passes to DeleteFromTable.
							// btnProperties_Click casts it back with (int), so it must stay an
							// int.
							gridRow.Tag=fRecipID.getInt();
							gridRow.Visible = false;
							// Commits the new row to the grid.
							gridRow.EndEdit();
						}
						// Reports progress per record against the table's full record count. With
						// 4 records, the second pass calls GetPercentage with 2 and 4.
						UpdateStatusbar(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"),"",MiscUtils.GetPercentage(++DummyCtr1, Convert.ToInt32(data.recCount())));
						data.skip(1);
					}
					data.close();

					// Restores the selection saved before the reload, after the table is closed.
					base.RestoreGridSelection(this.gridItems);

				}

                // The item count shown is the number of grid rows, which excludes deleted records.
                UpdateStatusbar("", QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);

				Loading=false;
			}
			catch (Exception ex)
			{
				Loading = false;
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Runs when the user leaves this task list. A threshold or delay outside 1–999 unchecks
		/// its checkbox, and that fires the CheckedChanged handler, which stores 0 for the enable
		/// flag and disables the box. A Value of null converts to 0 and is treated the same way.
		/// Exceptions are ignored.
		/// </summary>
		public override void Leaving()
		{
			try
			{
				if (Convert.ToInt32(txtAddressHarvestThreshold.Value) < 1 || Convert.ToInt32(txtAddressHarvestThreshold.Value) > 999)
				{
					this.chkDropSMTPConnection.Checked=false;
				}
				if (Convert.ToInt32(txtRejectDelay.Value) < 1 || Convert.ToInt32(txtRejectDelay.Value) > 999)
				{
					this.chkRejectDelay.Checked=false;
				}
			}
			catch
			{}
		}

		#region private functions
		
		private bool NameExistsInGrid(string Name, Xceed.Grid.DataRow ExcludeRow)
		{
			try
			{
				foreach (Xceed.Grid.DataRow row in gridItems.DataRows)
				{
					if (!row.Equals(ExcludeRow))
					{
						if (row.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()))
							return true;
					}
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
			return false;
		}
		/// <summary>
		/// Opens the row context menu at a point given relative to sender.
		/// </summary>
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				// When a cell was clicked, that row alone becomes selected and current, so Edit
				// and Delete act on the clicked row.
				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell)sender;
					gridItems.SelectedRows.Clear();
					gridItems.SelectedRows.Add(cell.ParentRow);
					gridItems.CurrentRow = cell.ParentRow;
					// The point goes to screen coordinates and back into this control's client
					// coordinates, because the menu bar is parented to this control below.
					pt = cell.PointToScreen(pt);
					pt = PointToClient(pt);
				}
				else
				{
					pt = gridItems.PointToScreen(pt);
					pt = PointToClient(pt);
				}
				// Edit and Delete, each with its separator, appear only when a row is selected and
				// the matching right is held.
				this.contextMenuItemProperties.Visible = (gridItems.SelectedRows.Count > 0 && Rights.Edit);
				this.contextMenuItemSep1.Visible = (gridItems.SelectedRows.Count > 0 ) && Rights.Edit;
				this.contextMenuItemDelete.Visible = (gridItems.SelectedRows.Count > 0 && Rights.Delete);
				this.contextMenuItemSep2.Visible = (gridItems.SelectedRows.Count > 0 ) && Rights.Delete;
				
				// The menu bar is undocked and given zero size so that only its drop-down appears.
				// It is then placed at the converted point before the drop-down opens.
				this.contextMenuBarItems.Parent = this;
				this.contextMenuBarItems.Dock = DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;

				contextMenuItemParent.FitHeightToLayout = false;
				contextMenuItemParent.FitWidthToLayout = false;
				contextMenuItemParent.Visible = false;

				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;
				contextMenuItemParent.OpenDropDown();
			}
			catch(Exception e)
			{
				frmException f = new frmException(e);
				f.ShowDialog();
			}
		}
		
		#endregion
	
		#region context menu clicks

		/// <summary>
		/// Also the Click handler of toolNewItem.
		/// </summary>
		private void contextMenuNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)	{btnNew_Click(sender, new EventArgs());}

		/// <summary>
		/// Only owners can open folder properties. When the dialog returns true, the caption and
		/// description are refreshed from the folder.
		/// </summary>
		private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (Rights.Owner && Folder.FolderProperties(FindForm(), false, false))
				{
					lblCaption.Text = Folder.Name;
					lblDesc.Text = Folder.Description;
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)	{btnProperties_Click(sender, new EventArgs());}

		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)	{btnDel_Click(sender, new EventArgs());}

		/// <summary>
		/// Reloads the options and the grid from storage, dropping nothing the user has set, since
		/// each option is written as soon as it changes.
		/// </summary>
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				UpdateInformation();				
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}
		#endregion

		#region grid events
		/// <summary>
		/// Keeps Edit and Delete enabled only while a row is selected and the right is held, the
		/// same rule UpdateSecurity applies.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				btnDel.Enabled = ((gridItems.SelectedRows.Count > 0) && Rights.Delete);
				btnProperties.Enabled = ((gridItems.SelectedRows.Count > 0) && Rights.Edit);
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}
		
		private void gridItems_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// The Apps key opens the row menu with the grid's Left and Top as the anchor
				// point.
				if (e.KeyCode == Keys.Apps) ShowItemContextMenu(sender, new Point(gridItems.Left,gridItems.Top));
			}
			catch(Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}
		
		private void gridItems_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// Right-click opens the row menu at the mouse position within the sender.
				if (e.Button == MouseButtons.Right) ShowItemContextMenu(sender, new Point(e.X,e.Y));
			}
			catch(Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}
		}
		/// <summary>
		/// Type-ahead search on the DOMAIN column. The search object is created on the first key
		/// press and reused for later keys.
		/// </summary>
		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (gridSearch == null)
			{
				gridSearch = new GridSearch(gridItems, "DOMAIN");
			}
			gridSearch.DoSearch(e.KeyChar);
		}
		#endregion

		#region button / toolbar clicks
		/// <summary>
		/// Starts the new-recipient wizard. Loading keeps a second click, or a checkbox write, from
		/// running while the wizard is open.
		/// </summary>
		private void btnNew_Click(object sender, EventArgs e)
		{
			try
			{
				if (Loading) return;
				Loading = true;
				if (Rights.Create)
				{
                    BaseUCWizard uc = null;
                    // The saved preference, keyed by the component file name plus "_RECIP",
                    // decides whether the wizard starts after its welcome step (ucStep1_RECIP) or
                    // at it (ucStep0_RECIP).
                    if (QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.SkipWelcomStepInWizard(Folder.Component.ComponentDescriptor.Filename + "_RECIP"))
                    {
                        uc = new ucStep1_RECIP();
                    }
                    else
                    {
                        uc = new ucStep0_RECIP();
                    }

                    if (Folder.NewItemWizard(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_CAPTION"),"", uc, "", false))
					{
						// UpdateInformation sets and then clears Loading itself, so the guard is
						// already off when it returns.
						UpdateInformation();			
					}
				}
				Loading = false;
			}
			catch (Exception ex)
			{
				Loading = false;
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Deletes the first selected row after a confirmation that names its DOMAIN text. Only
		/// that row is removed from the grid and the count is refreshed; there is no full reload.
		/// </summary>
		private void btnDel_Click(object sender, EventArgs e)
		{
			try
			{
				if (Loading) return;
				
				if (gridItems.SelectedRows.Count > 0 && Rights.Delete)
				{
                    Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					if (MessageBox.Show(this.FindForm(),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_DELETE_CONFIRM", row.Cells["DOMAIN"].Value.ToString()), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
					{
                        DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_RECIPVER", "TAG_PK",Convert.ToInt32(row.Tag) );
                        row.Remove();
                        UpdateStatusbar("", QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);
					}
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the property pages for the first selected row. Cell double-clicks arrive here too.
		/// </summary>
		private void btnProperties_Click(object sender, EventArgs e)
		{
			try
			{
				if (Loading) return;
				Loading = true;
				if (gridItems.SelectedRows.Count > 0 && Rights.Edit)
				{
					Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					System.Windows.Forms.Control[] ctrlList=null;
                    // The page set is picked by comparing the row's TYPE text with the same
                    // localized strings UpdateInformation wrote. A row whose TYPE matches none of
                    // them gets a null list and nothing opens.
                    if (((string)row.Cells["TYPE"].Value).Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_AD")))
                    {
                        ctrlList = Folder.Component.ComponentDescriptor.GetItemPropertyPages("RECIP_AD");
                    }
                    else if (((string)row.Cells["TYPE"].Value).Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_EX55")))
                    {
                        ctrlList = Folder.Component.ComponentDescriptor.GetItemPropertyPages("RECIP_EX55");
                    }
                    else if (((string)row.Cells["TYPE"].Value).Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_OTHERLDAP")))
                    {
                        ctrlList = Folder.Component.ComponentDescriptor.GetItemPropertyPages("RECIP_LDAP");
                    }
                    else if (((string)row.Cells["TYPE"].Value).Equals(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_FILTER")))
                    {
                        ctrlList = Folder.Component.ComponentDescriptor.GetItemPropertyPages("RECIP_FILTER");
                    }

					if (ctrlList != null)
					{
						if (Folder.ItemProperties(FindForm(), ctrlList, ((int)row.Tag).ToString(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_RECIPVER_PROPERTIES_CAPTION", row.Cells["DOMAIN"].Value.ToString()),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_RECIPVER_PROPERTIES_LBLTITLE"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_RECIPVER_PROPERTIES_LBLTITLEDESC"), "", "", false))
						{
							UpdateInformation();			
						}
						// Brings the hosting form forward again once the property dialog has
						// closed, whether or not anything was saved.
						FindForm().BringToFront();

					}
				}
				Loading = false;
			}
			catch (Exception ex)
			{
				Loading = false;
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}


        #endregion

		#region event handler ucRecipVerExecOptions

		// spf
		private void chkEnableSPF_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes the flag only for user changes; the actions panel follows the checkbox in
			// both cases.
			if (false==Loading)
			{
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_RECIPVER_ENABLE_SPF",(this.chkEnableSPF.Checked ? 1 : 0));
			}
			this.panelSPFActions.Enabled=this.chkEnableSPF.Checked;
		}
		/// <summary>
		/// The link and the button open the same SPF settings.
		/// </summary>
		private void linkSPFAction_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e){btnSPFAction_Click(sender, new EventArgs());}
		/// <summary>
		/// Opens the SPF property pages for a fixed item id and reloads everything if they report a
		/// save. Rights.Edit is required.
		/// </summary>
		private void btnSPFAction_Click(object sender, EventArgs e)
		{
			try
			{
				if (Loading) return;
				Loading = true;
				if (Rights.Edit)
				{
					System.Windows.Forms.Control[] ctrlList=Folder.Component.ComponentDescriptor.GetItemPropertyPages("SPF");
					if (ctrlList != null)
					{
						if (Folder.ItemProperties(FindForm(), ctrlList, "1000040", QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_SPF_PROPERTIES_CAPTION"),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_SPF_PROPERTIES_LBLTITLE"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_SPF_PROPERTIES_LBLTITLEDESC"), "", @"SPF", false))
						{
							UpdateInformation();			
						}
						FindForm().BringToFront();

					}
				}
				Loading = false;
			}
			catch (Exception ex)
			{
				Loading = false;
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		// sender callout / verification
		private void chkSenderCalloutCheckMX_CheckedChanged(object sender, System.EventArgs e)
		{
			// Besides its own flag, recomputes SYS_SENDERCALLOUT_ENABLE as the OR of both callout
			// boxes. For example, MX unchecked while connect stays checked stores CHECKMX "0" and
			// ENABLE "1".
			if (false==Loading)
			{
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_SENDERCALLOUT_CHECKMX",this.chkSenderCalloutCheckMX.Checked ? "1" : "0");
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_SENDERCALLOUT_ENABLE",		( (this.chkSenderCalloutCheckMX.Checked) || (this.chkSenderCalloutAttemptConnect.Checked) ) ? "1" : "0");
			}
			this.panelSenderCalloutCheckMXAction.Enabled=this.chkSenderCalloutCheckMX.Checked;
		}
		private void linkSenderCalloutCheckMXAction_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e){btnSenderCalloutCheckMXAction_Click(sender, new EventArgs());}
		/// <summary>
		/// Opens the MX-check property pages for its fixed item id; this follows the same guard and
		/// reload pattern as btnSPFAction_Click.
		/// </summary>
		private void btnSenderCalloutCheckMXAction_Click(object sender, EventArgs e)
		{
			try
			{
				if (Loading) return;
				Loading = true;
				if (Rights.Edit)
				{
					System.Windows.Forms.Control[] ctrlList=Folder.Component.ComponentDescriptor.GetItemPropertyPages("SENDERCALLOUT_MX");
					if (ctrlList != null)
					{
						if (Folder.ItemProperties(FindForm(), ctrlList, "1000060", QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_SENDERCALLOUT_VERIFYMX_PROPERTIES_CAPTION"),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_SENDERCALLOUT_VERIFYMX_PROPERTIES_LBLTITLE"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_SENDERCALLOUT_VERIFYMX_PROPERTIES_LBLTITLEDESC"), "", @"SENDERCALLOUT_MX", false))
						{
							UpdateInformation();			
						}
						FindForm().BringToFront();
					}
				}
				Loading = false;
			}
			catch (Exception ex)
			{
				Loading = false;
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}
		
		/// <summary>
		/// Mirrors chkSenderCalloutCheckMX_CheckedChanged: writes CHECKSMTP and the combined ENABLE
		/// flag, then enables the action row.
		/// </summary>
		private void chkSenderCalloutAttemptConnect_CheckedChanged(object sender, System.EventArgs e)
		{
			if (false==Loading)
			{
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_SENDERCALLOUT_CHECKSMTP",this.chkSenderCalloutAttemptConnect.Checked ? "1" : "0");
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_SENDERCALLOUT_ENABLE",		( (this.chkSenderCalloutCheckMX.Checked) || (this.chkSenderCalloutAttemptConnect.Checked) ) ? "1" : "0");
			}
			this.panelSenderCalloutAttemptConnectAction.Enabled=this.chkSenderCalloutAttemptConnect.Checked;
		}
		private void linkSenderCalloutAttemptConnectAction_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e){btnSenderCalloutAttemptConnectAction_Click(sender, new EventArgs());}
		/// <summary>
		/// Opens the connect-check property pages for its fixed item id, with the same guard and
		/// reload as the other action buttons.
		/// </summary>
		private void btnSenderCalloutAttemptConnectAction_Click(object sender, EventArgs e)
		{
			try
			{
				if (Loading) return;
				Loading = true;
				if (Rights.Edit)
				{
					System.Windows.Forms.Control[] ctrlList=Folder.Component.ComponentDescriptor.GetItemPropertyPages("SENDERCALLOUT_SMTP");
					if (ctrlList != null)
					{
						if (Folder.ItemProperties(FindForm(), ctrlList, "1000061", QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_SENDERCALLOUT_VERIFYSMTP_PROPERTIES_CAPTION"),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_SENDERCALLOUT_VERIFYSMTP_PROPERTIES_LBLTITLE"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_SENDERCALLOUT_VERIFYSMTP_PROPERTIES_LBLTITLEDESC"), "", @"SENDERCALLOUT_SMTP", false))
						{
							UpdateInformation();			
						}
						FindForm().BringToFront();
					}
				}
				Loading = false;
			}
			catch (Exception ex)
			{
				Loading = false;
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

        // never send dsn
        private void chkNeverSendDSN_CheckedChanged(object sender, System.EventArgs e)
        {
            // No dependent controls here, so nothing runs while loading.
            if (false == Loading)
            {
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "MP_ANTISPAM_NEVER_SEND_DSN", this.chkNeverSendDSN.Checked ? 1 : 0);
            }
        }

        // drop SMTP connection
        private void chkDropSMTPConnection_CheckedChanged(object sender, System.EventArgs e)
		{
			// Stores the flag, and when the box is checked with no recipient lookup points in the
			// grid, asks what to do.
			if (false==Loading)
			{
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_RECIPVER_ADDRESSHARVEST_PROTECTION",(this.chkDropSMTPConnection.Checked ? 1 : 0));
				if (this.chkDropSMTPConnection.Checked && gridItems.DataRows.Count == 0)
				{
					DialogResult res=MessageBox.Show(this.FindForm(),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_ADDRESSHARVENT_ENABLE_INFORMATION"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
					switch (res)
					{
						// Yes starts the new-recipient wizard, which passes its Loading guard
						// because Loading is false here.
						case DialogResult.Yes:
							// new recipient ver addr
							btnNew_Click(sender, new EventArgs());
							break;
						case DialogResult.No:
							// leave checked
							break;
						// Unchecking fires this handler again, which stores 0 and disables the
						// dependent controls; the return skips the now redundant tail of this
						// outer call.
						case DialogResult.Cancel:
							this.chkDropSMTPConnection.Checked=false;
							return;
					}
				}
			}
			// The threshold box and the blacklist option follow the checkbox, also during loading.
			this.txtAddressHarvestThreshold.Enabled=this.chkDropSMTPConnection.Checked;
			this.panelRecipVerBlacklist.Enabled=this.chkDropSMTPConnection.Checked;
		}
		private void txtAddressHarvestThreshold_ValueChanged(object sender, System.EventArgs e)
		{
            // Each change is stored at once; the 1–999 range is enforced only by the Validating
            // handler and Leaving.
            if (!Loading)
			{
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_RECIPVER_ADDRESSHARVEST_THRESHOLD",Convert.ToInt32(this.txtAddressHarvestThreshold.Value));
			}
		}

        // reject delay
        private void chkRejectDelay_CheckedChanged(object sender, System.EventArgs e)
        {
            // Stores the flag for user changes; the delay box follows the checkbox in both cases.
            if (false == Loading)
            {
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_RECIPVER_REJECTDELAY_ENABLE", (this.chkRejectDelay.Checked ? 1 : 0));
            }
            this.txtRejectDelay.Enabled = this.chkRejectDelay.Checked;
        }
        private void txtRejectDelay_ValueChanged(object sender, System.EventArgs e)
        {
            // Stored on every change, like the threshold, with the range checked separately.
            if (!Loading)
            {
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_RECIPVER_REJECT_DELAY", Convert.ToInt32(this.txtRejectDelay.Value));
            }
        }

		// blacklist ip address when dropping
		private void chkRecipverBlacklistIP_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only written for user changes; the panel holding it is enabled by
			// chkDropSMTPConnection_CheckedChanged.
			if (false==Loading)
			{
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"SYS_RECIPVER_ADDRESSHARVEST_BLACKLIST_IP",(this.chkRecipverBlacklistIP.Checked ? 1 : 0));
			}
		}

        // ensure numeric values are entered
		private void txtAddressHarvestThreshold_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Blocks comma, period and minus, so only non-negative whole numbers can be typed. The
			// designer wires txtRejectDelay to this handler too.
			if (e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-') 
			{
				e.Handled = true;
			}
		}
		/// <summary>
		/// Rejects values outside 1–999 by setting Cancel, which keeps focus in the box. For
		/// example, 1000 shows the message and cancels. A disabled box gets no message but is still
		/// cancelled. Exceptions are ignored.
		/// </summary>
		private void txtAddressHarvestThreshold_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int minval=1;
				int maxval=999;
				if (Convert.ToInt32(((Xceed.Editors.WinNumericTextBox)sender).Value) < minval || Convert.ToInt32(((Xceed.Editors.WinNumericTextBox)sender).Value) > maxval) 
				{
					if (((Xceed.Editors.WinNumericTextBox)sender).Enabled==true)
					{
						MessageBox.Show(this.FindForm(),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID",minval.ToString(),maxval.ToString()),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Stop );
					}
					e.Cancel = true;
				}
			}
			catch
			{
			}
		}

        // reject delay
        private void txtRejectDelay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same 1–999 rule and message as the threshold check, applied to the reject delay.
            try
            {
                int minval = 1;
                int maxval = 999;
                if (Convert.ToInt32(((Xceed.Editors.WinNumericTextBox)sender).Value) < minval || Convert.ToInt32(((Xceed.Editors.WinNumericTextBox)sender).Value) > maxval)
                {
                    if (((Xceed.Editors.WinNumericTextBox)sender).Enabled == true)
                    {
                        MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID", minval.ToString(), maxval.ToString()), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }
        #endregion

    }
}
