/*
 * Provides the black/white-list task pane: the constructor loads localized texts, UpdateSecurity
 * turns folder rights into visible or enabled controls, and UpdateInformation reads the learning
 * flag into the checkbox. Every list link or button opens the shared item-properties dialog for
 * one filter list. Each call passes a list id string, a set of property pages and resource keys.
 * The "Exclusions" button seeds that list once from user e-mail domains. The Loading flag keeps
 * the checkbox from writing back a value that UpdateInformation has just read from the system
 * parameters.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using CodeBase;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.UI;
using Xceed.Grid;
using Xceed.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	/// <summary>
	/// Relies on the base class for Folder, Rights, Loading, StatusBarEvent and UpdateStatusbar;
	/// every override here catches its own exceptions and shows them in frmException instead of
	/// rethrowing.
	/// </summary>
	public class ucBWListTasklist : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTasklist {
    private System.Windows.Forms.Panel panelTop;
    internal System.Windows.Forms.Label lblCaption;
    internal System.Windows.Forms.PictureBox picCaption;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Hidden designer toolbar; its items are handed to the host toolbar by UpdateToolbar rather
    /// than shown here.
    /// </summary>
    private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
    private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
    private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
    /// <summary>
    /// Hidden parent item whose children are copied into the host context menu by
    /// UpdateContextMenu.
    /// </summary>
    private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
    private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuFolderProperties;
    private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel12;
    private System.Windows.Forms.Panel panelLeft2;
    private System.Windows.Forms.Panel panelTopLine;
    private System.Windows.Forms.Label lblDesc;
    private WinPanel winPanel1;
    private Panel panel21;
    private PictureBox pictureBox1;
    /// <summary>
    /// Mirrors the SYS_WHITELIST_LEARNING_ENABLE system parameter; its CheckedChanged handler
    /// writes user changes back and enables or disables btnLearnExclude.
    /// </summary>
    private WinCheckBox chkEnableLearning;
    private WinPanel panelEmailWhitelist;
    private LinkLabel linkEmailWhitelist;
    private WinButton btnEmailWhitelist;
    private Label lblGroupWhitelist;
    private Panel panel23;
    private WinPanel panelWordWhitelist;
    private LinkLabel linkWordWhitelist;
    private WinButton btnWordWhitelist;
    private WinPanel panelIPWhitelist;
    private LinkLabel linkIPWhitelist;
    private WinPanel panelWhitelistMain;
    private WinPanel panelGroupBlacklist;
    private WinPanel winPanel3;
    private WinPanel winPanel4;
    private WinPanel panelIPBlacklist;
    private LinkLabel linkIPBlacklist;
    private WinButton btnIPBlacklist;
    private WinPanel panelWordBlacklist;
    private LinkLabel linkWordBlacklist;
    private WinButton btnWordBlacklist;
    private WinPanel panelEmailBlacklist;
    private LinkLabel linkEmailBlacklist;
    private WinButton btnEmailBlacklist;
    private Label lblGroupBlacklist;
    private Panel panel11;
    private PictureBox pictureBox2;
    /// <summary>
    /// Container of all whitelist rows; UpdateSecurity enables it only when the folder rights allow
    /// editing.
    /// </summary>
    private Panel panelWhitelistOptions;
    /// <summary>
    /// Container of all blacklist rows, enabled by the same Edit right as the whitelist panel.
    /// </summary>
    private Panel panelBlacklistOptions;
    /// <summary>
    /// Enabled only while chkEnableLearning is checked, so the exclusion list can be opened only
    /// with learning on.
    /// </summary>
    private WinButton btnLearnExclude;
    private Panel panelLearningEx;
    private Panel panelLearningExLeft;
    private WinPanel panelGroupWhitelistEx;
    private WinButton btnIPWhitelist;
    /// <summary>
    /// Receives the host's status bar handler and stores it on the base before any status update
    /// can run.
    /// </summary>
    public ucBWListTasklist(PP_StatusBarUpdateExEventHandler StatusbarEventHandler) {
      try {
        InitializeComponent();
        Resources.ResourceUtils.UpdateFont(this);
        // Restores a saved control size; Dispose stores it again through SaveControlSize, so the
        // two calls pair up.
        Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
        base.StatusBarEvent = StatusbarEventHandler;
        // Designer placeholder texts are replaced here by localized strings; lblCaption and
        // lblDesc may later be overwritten by the folder name and description.
        lblCaption.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLCAPTION");
        lblDesc.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLDESC");
        lblGroupWhitelist.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_GROUPWHITELIST");
        linkEmailWhitelist.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLWHITELISTEMAIL");
        chkEnableLearning.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_CHKWHITELISTLEARNING");
        btnLearnExclude.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLLEARNINGEXCLUDE");
        linkWordWhitelist.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLWHITELISTWORD");
        linkIPWhitelist.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLWHITELISTIP");
        lblGroupBlacklist.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_GROUPBLACKLIST");
        linkEmailBlacklist.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLBLACKLISTEMAIL");
        linkWordBlacklist.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLBLACKLISTWORD");
        linkIPBlacklist.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_LBLBLACKLISTIP");
        // Toolbar Tool tip
        contextMenuFolderProperties.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_FOLDERPROPERTIES");
        toolFolderProperties.ToolTipText = Resources.ResourceUtils.GetString("ALLFORMS_TOOLTIP_FOLDERPROPERTIES");
        // Runs after the checkbox text has been assigned, so the width check sees the localized
        // text rather than the designer text.
        Resources.ResourceUtils.EnsureControlWidth(this.chkEnableLearning);
      }
      catch(Exception e1) {
        // A failure during construction is shown in a dialog and swallowed, so the control is
        // still returned to the caller.
        Utils.frmException e2 = new Utils.frmException(e1);
        e2.ShowDialog();
      }
    }
    #region Tasklist base overrides

    #region Tasklist internals
    /// <summary>
    /// Saves the layout before the designer components are disposed, and only on an explicit
    /// dispose, not during finalization.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      try {
        if( disposing )  {
          Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
          if(components != null)
            components.Dispose();
        }
        base.Dispose( disposing );
      }
      catch (Exception e1) {
        Utils.frmException e2 = new Utils.frmException(e1, this.Folder.Component);
        e2.ShowDialog();
      }
    }
    #endregion

    #region Tasklist methods
    /// <summary>
    /// Nothing to clear: the only loaded value is the checkbox, which UpdateInformation rereads
    /// each time.
    /// </summary>
    public override void ClearInformation() {
    }
    #endregion

    #region Tasklist properties

    #endregion

    #region Tasklist updaters
    /// <summary>
    /// Stores the rights in the base Rights field; the click handlers check Rights.Owner and
    /// Rights.Edit later instead of asking the folder again.
    /// </summary>
    public override void UpdateSecurity() {
      try {
        Rights = this.Folder.GetFolderRights();
        // Owner controls the folder-properties tool and its separator; Edit controls both option
        // panels, so a user can have either right without the other.
        this.toolFolderProperties.Visible = Rights.Owner;
        this.toolSep1.Visible = Rights.Owner;
        panelWhitelistOptions.Enabled = Rights.Edit;
        panelBlacklistOptions.Enabled = Rights.Edit;
      }
      catch(Exception e1) {
        Utils.frmException e2 = new Utils.frmException(e1, this.Folder.Component);
        e2.ShowDialog();
      }
    }

    /// <summary>
    /// Appends each item of the hidden toolbar to the host toolbar; unlike UpdateContextMenu, it
    /// does not clear the target first.
    /// </summary>
    public override void UpdateToolbar(SmartToolBar toolbar) {
      try {
        for(int i = 0; i < this.smartToolBar1.Items.Count; i++) {
          toolbar.Items.Add(this.smartToolBar1.Items[i]);
        }
      }
      catch(Exception e1) {
        Utils.frmException e2 = new Utils.frmException(e1, this.Folder.Component);
        e2.ShowDialog();
      }
    }

    /// <summary>
    /// Clears the host menu first so items from a previously shown task list do not remain, then
    /// adds this pane's items in order.
    /// </summary>
    public override void UpdateContextMenu(PopupMenuItem contextMenu) {
      try {
        contextMenu.Items.Clear();
        for(int i = 0; i < this.contextMenuParent.Items.Count; i++) {
          contextMenu.Items.Add(this.contextMenuParent.Items[i]);
        }
      }
      catch(Exception e1) {
        Utils.frmException e2 = new Utils.frmException(e1, this.Folder.Component);
        e2.ShowDialog();
      }
    }

    /// <summary>
    /// Loading is set before Checked changes, so chkEnableLearning_CheckedChanged skips writing the
    /// parameter it is being loaded from.
    /// </summary>
    public override void UpdateInformation() {
      try {
        this.Loading = true;
        // The default "1" means learning counts as enabled when the parameter is absent; any
        // stored value other than "1" unchecks the box.
        chkEnableLearning.Checked = Utils.DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_WHITELIST_LEARNING_ENABLE", "1").Equals("1");
        // Empty texts and a zero value reset the status bar for this pane.
        UpdateStatusbar("", "", 0);
        this.Loading = false;
      }
      catch(Exception e1) {
        // Loading is reset in the error path too; otherwise later checkbox clicks would never be
        // saved.
        this.Loading = false;
        Utils.frmException e2 = new Utils.frmException(e1, this.Folder.Component);
        e2.ShowDialog();
      }
    }
    #endregion

    #endregion

    #region Event Handlers
    #region ContextMenu
    /// <summary>
    /// Shared by the toolbar tool and the context menu item; it does nothing unless the cached
    /// Rights say the user is owner.
    /// </summary>
    private void contextMenuFolderProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
      try {
        // The caption and description are refreshed only when FolderProperties returns true,
        // replacing the localized texts set in the constructor.
        if (Rights.Owner && this.Folder.FolderProperties(this.FindForm(), false, false)) {
          lblCaption.Text = Folder.Name;
          lblDesc.Text = Folder.Description;
        }
      }
      catch(Exception e1) {
        Utils.frmException e2 = new Utils.frmException(e1, this.Folder.Component);
        e2.ShowDialog();
      }
    }
    #endregion

    #region Controls
    /// <summary>
    /// Writes 1 or 0, while UpdateInformation compares the stored value with the string "1"; both
    /// sides must keep that encoding.
    /// </summary>
    private void chkEnableLearning_CheckedChanged(object sender, System.EventArgs e) {
      if(!this.Loading) {
        Utils.DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_WHITELIST_LEARNING_ENABLE", this.chkEnableLearning.Checked ? 1 : 0);
      }
      // Runs even while loading, so the exclusion button follows the checkbox after
      // UpdateInformation as well as after a click.
      this.btnLearnExclude.Enabled = this.chkEnableLearning.Checked;
    }

    /// <summary>
    /// Link labels forward to their button handler with empty event arguments, so both controls
    /// share one code path.
    /// </summary>
    private void linkLearnExclude_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      this.btnLearnExclude_Click(sender, new System.EventArgs());
    }

    /// <summary>
    /// When SYS_AS_PREDEF_EXCLUDE is 0, it asks once whether to prefill the exclusion list.
    /// Whatever the answer, it then opens that list's dialog. A "No" leaves the flag at 0, so the
    /// question comes back on the next click.
    /// </summary>
    private void btnLearnExclude_Click(object sender, System.EventArgs e) {
      if (Utils.DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_AS_PREDEF_EXCLUDE", 0) == 0) {
        DialogResult dr = MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_BWLIST_WEXCLUDE_QUESTION"), Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (dr == DialogResult.Yes) {
          // The flag is set before the tables are scanned, so a later click does not seed the same
          // domains again.
          Utils.DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_AS_PREDEF_EXCLUDE", "1");
          // Every exit from the seeding block, including each table-open error, calls pf.CloseIt
          // so the progress form does not stay open.
          Utils.ProgressFormEx pf = new Utils.ProgressFormEx(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false); // build progressform
          // fill hashtable with unique domains
          Hashtable table1 = new Hashtable();
          Data4 d1 = new Data4(this.Folder.Component.Computer.Codebase, "PP4_USERS");
          Utils.frmDataError fdce;
          // Data4 reports open failures through the codebase errorCode, not by throwing, so the
          // code checks the code after each open.
          if (this.Folder.Component.Computer.Codebase.errorCode != 0) {
            fdce = new Utils.frmDataError(this.Folder.Component.Computer.Codebase);
            pf.CloseIt();
            fdce.ShowDialog();
            fdce.Dispose();
            return;
          }
          Field4 fType = new Field4(d1, "TYPE");
          Field4 fEmail = new Field4(d1, "EMAIL");
          d1.top();
          while (d1.eof() == 0) {
            // Only PP4_USERS rows with TYPE 0 contribute; rows from PP4_USERS_PROXY below are all
            // taken without a type filter.
            if (fType.getInt() == 0) {
              // Lowercasing makes "Example.COM" and "example.com" a single key; addresses for
              // which GetEmailDomain returns an empty string are skipped.
              string domain = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GetEmailDomain(fEmail.str()).ToLower();
              if (domain.Length > 0 && !table1.ContainsKey(domain))
                table1.Add(domain, null);
            }
            // Moves to the next record; the loop ends when eof() becomes nonzero, and an empty
            // table skips the loop entirely.
            d1.skip(1);
          }
          // Each table is closed before the next one is opened, so at most one table is open at a
          // time.
          d1.close();
          Data4 d2 = new Data4(this.Folder.Component.Computer.Codebase, "PP4_USERS_PROXY");
          if (this.Folder.Component.Computer.Codebase.errorCode != 0) {
            fdce = new Utils.frmDataError(this.Folder.Component.Computer.Codebase);
            pf.CloseIt();
            fdce.ShowDialog();
            fdce.Dispose();
            return;
          }
          Field4 fEmailProxy = new Field4(d2, "EMAIL");
          d2.top();
          while (d2.eof() == 0) {
            string domain = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GetEmailDomain(fEmailProxy.str()).ToLower();
            if (domain.Length > 0 && !table1.ContainsKey(domain))
              table1.Add(domain, null);
            d2.skip(1);
          }
          d2.close();
          // With no domains collected, the filter table is never opened and nothing is appended.
          if (table1.Count > 0) {
            // first open Filters table
            Data4 d3 = new Data4(this.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS"); // open a data table
            if (this.Folder.Component.Computer.Codebase.errorCode != 0) {
              fdce = new Utils.frmDataError(this.Folder.Component.Computer.Codebase);
              pf.CloseIt();
              fdce.ShowDialog();
              fdce.Dispose();
              return;
            }
            Field4 fFltID = new Field4(d3, "FLT_ID");
            Field4 fData = new Field4(d3, "DATA");
            Field4 fData2 = new Field4(d3, "DATA2");
            Field4 fDataRegex = new Field4(d3, "DATA_REGEX");
            Field4 fDataHash = new Field4(d3, "DATA_HASH");
            Field4 fDataHash2 = new Field4(d3, "DATA_HASH2");
            Field4 fAltHash = new Field4(d3, "ALT_HASH");
            Field4 fAltHash2 = new Field4(d3, "ALT_HASH2");
            Field4 fCaseSens = new Field4(d3, "CASE_SENS");
            Field4 fMultiCount = new Field4(d3, "MULTI_CNT");
            Field4 fIsRegex = new Field4(d3, "IS_REGEX");
            Field4 fHasWildcards = new Field4(d3, "HAS_WLDCRD");
            Field4 fScore = new Field4(d3, "SCORE");
            // All rows are appended under one lockAll, which unlock releases only after the last
            // append.
            d3.lockAll();  // since this action could take some time to execute, lock the table
            foreach (DictionaryEntry item in table1) {
              string key = item.Key.ToString();
              // appendStart and blank prepare an empty record; the field assignments that follow
              // fill it, and append() writes it.
              d3.appendStart();
              d3.blank();
              // 1100003 is the same list id passed to ItemProperties below, so the seeded rows
              // appear in the dialog that opens next.
              fFltID.assignInt(1100003);
              fData.assignUnicode(key);
              // DATA gets the Unicode form and DATA2 the plain form of the same domain; both hash
              // pairs are computed from that same key.
              fData2.assign(key);
              fDataHash.assignInt(key.GetHashCode());
              fDataHash2.assignInt(key.GetHashCode());
              // The alternative hash is stored as a string with a trailing "\0" added.
              fAltHash.assign(Utils.MiscUtils.GetAltHashCode(key) + "\0");
              fAltHash2.assign(Utils.MiscUtils.GetAltHashCode(key) + "\0");
              // All flag and score columns are written as 0 and DATA_REGEX as an empty string, so
              // each row holds a plain domain entry.
              fCaseSens.assignInt(0);
              fMultiCount.assignInt(0);
              fIsRegex.assignInt(0);
              fScore.assignInt(0);
              fHasWildcards.assignInt(0);
              fDataRegex.assignUnicode("");
              d3.append();
            }
            d3.unlock();
            d3.close();
          }
          pf.CloseIt();
        }
      }
      // The exclusion dialog needs the filters component's "EMAIL" page; if that component is not
      // found, the click does nothing more.
      PP_Component c1 = this.Folder.Component.Computer.FindComponent("PPE_FILTERS.DLL");
      if (c1 != null) {
        Control[] ic = new Control[2];
        ic[0] = c1.ComponentDescriptor.GetItemPropertyPage("EMAIL");
        ic[1] = new ucStepModified();
        // The "WHITELISTEXCLUDE" key and list id 1100003 select the exclusion list; its return
        // value is ignored, so the pane is not refreshed.
        this.Folder.ItemProperties(this.FindForm(), ic, "1100003", QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_BWLIST_PROPERTIES_WEXCLUDE_CAPTION"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_BWLIST_PROPERTIES_WEXCLUDE_TITLE"), 
        QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_BWLIST_PROPERTIES_WEXCLUDE_TITLEDESC"), "", "WHITELISTEXCLUDE", false);
        // Brings the hosting form back to the front after the modal dialog closes.
        this.FindForm().BringToFront();
      }
    }

    private void linkEmailWhitelist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      this.btnEmailWhitelist_Click(sender, new System.EventArgs());
    }
    /// <summary>
    /// Returns without a message when the user lacks Edit rights. The pages are the filters
    /// component's "EMAIL" page followed by ucStepModified. List id "1000003" and the resource keys
    /// choose the list and the dialog texts.
    /// </summary>
    private void btnEmailWhitelist_Click(object sender, System.EventArgs e) {
      if (!Rights.Edit) return;
      try {
        PP_Component c1 = this.Folder.Component.Computer.FindComponent("PPE_FILTERS.DLL");
        if (c1 != null) {
          Control[] ic = new Control[2];
          ic[0] = c1.ComponentDescriptor.GetItemPropertyPage("EMAIL");
          ic[1] = new ucStepModified();
          bool changed = this.Folder.ItemProperties(this.FindForm(), ic, "1000003", Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_EMAILWHITELISTNAME_CAPTION"), Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_EMAILWHITELISTNAME_TITLE"),
            Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_EMAILWHITELISTNAME_TITLEDESC"), "", "EMAILWHITELIST", false);
          if (changed) {
            // Called only when the dialog reports a change; UpdateInformation rereads just the
            // learning checkbox, under the Loading guard.
            UpdateInformation();
          }
          this.FindForm().BringToFront();
        }
      }
      catch (Exception e1) {
        Utils.frmException e2 = new Utils.frmException(e1, this.Folder.Component);
        e2.ShowDialog();
      }
    }

    private void linkWordWhitelist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      this.btnWordWhitelist_Click(sender, new System.EventArgs());
    }
    /// <summary>
    /// Same flow as the e-mail whitelist, but with the "WORD" page, list id "1000004" and the
    /// WORDWHITELIST key.
    /// </summary>
    private void btnWordWhitelist_Click(object sender, System.EventArgs e) {
      if (!Rights.Edit) return;
      try {
        PP_Component c1 = this.Folder.Component.Computer.FindComponent("PPE_FILTERS.DLL");
        if (c1 != null) {
          Control[] ic = new Control[2];
          ic[0] = c1.ComponentDescriptor.GetItemPropertyPage("WORD");
          ic[1] = new ucStepModified();
          bool changed = this.Folder.ItemProperties(this.FindForm(), ic, "1000004", Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_WORDWHITELISTNAME_CAPTION"), Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_WORDWHITELISTNAME_TITLE"),
            Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_WORDWHITELISTNAME_TITLEDESC"), "", "WORDWHITELIST", false);
          if (changed) {
            UpdateInformation();
          }
          this.FindForm().BringToFront();
        }
      }
      catch (Exception e1) {
        Utils.frmException e2 = new Utils.frmException(e1, this.Folder.Component);
        e2.ShowDialog();
      }
    }

    private void linkIPWhitelist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      this.btnIPWhitelist_Click(sender, new System.EventArgs());
    }
    private void btnIPWhitelist_Click(object sender, System.EventArgs e) {
      if (!Rights.Edit) return;
      try {
        // Unlike the e-mail and word lists, the pages come from this folder's own component by the
        // "IPRNGWHITELIST" key; a null result skips the dialog.
        Control[] ic = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("IPRNGWHITELIST");
        if (ic != null) {
          // The IP whitelist uses list id "100001".
          bool changed = this.Folder.ItemProperties(this.FindForm(), ic, "100001", Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_IPWHITELISTNAME_CAPTION"), Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_IPWHITELISTNAME_TITLE"),
            Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_IPWHITELISTNAME_TITLEDESC"), "", "IPWHITELIST", false);
          if (changed) {
            UpdateInformation();
          }
          this.FindForm().BringToFront();
        }
      }
      catch (Exception e1) {
        Utils.frmException e2 = new Utils.frmException(e1, this.Folder.Component);
        e2.ShowDialog();
      }
    }

    private void linkEmailBlacklist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      this.btnEmailBlacklist_Click(sender, new System.EventArgs());
    }
    /// <summary>
    /// Blacklists add ucStep_Category between the item page and ucStepModified, so this dialog has
    /// three pages instead of two.
    /// </summary>
    private void btnEmailBlacklist_Click(object sender, System.EventArgs e) {
      if (!Rights.Edit) return;
      try {
        PP_Component c1 = this.Folder.Component.Computer.FindComponent("PPE_FILTERS.DLL");
        if (c1 != null) {
          Control[] ic = new Control[3];
          ic[0] = c1.ComponentDescriptor.GetItemPropertyPage("EMAIL");
          ic[1] = new ucStep_Category();
          ic[2] = new ucStepModified();
          // List id "1000001" with the EMAILBLACKLIST key selects the e-mail blacklist.
          bool changed = this.Folder.ItemProperties(this.FindForm(), ic, "1000001", Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_EMAILBLACKLISTNAME_CAPTION"), Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_EMAILBLACKLISTNAME_TITLE"),
            Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_EMAILBLACKLISTNAME_TITLEDESC"), "", "EMAILBLACKLIST", false);
          if (changed) {
            UpdateInformation();
          }
          this.FindForm().BringToFront();
        }
      }
      catch (Exception e1) {
        Utils.frmException e2 = new Utils.frmException(e1, this.Folder.Component);
        e2.ShowDialog();
      }
    }

    private void linkWordBlacklist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      this.btnWordBlacklist_Click(sender, new System.EventArgs());
    }
    /// <summary>
    /// Same three-page layout as the e-mail blacklist, but with the "WORD" page and list id
    /// "1000002".
    /// </summary>
    private void btnWordBlacklist_Click(object sender, System.EventArgs e) {
      if (!Rights.Edit) return;
      try {
        PP_Component c1 = this.Folder.Component.Computer.FindComponent("PPE_FILTERS.DLL");
        if (c1 != null) {
          Control[] ic = new Control[3];
          ic[0] = c1.ComponentDescriptor.GetItemPropertyPage("WORD");
          ic[1] = new ucStep_Category();
          ic[2] = new ucStepModified();
          bool changed = this.Folder.ItemProperties(this.FindForm(), ic, "1000002", Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_WORDBLACKLISTNAME_CAPTION"), Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_WORDBLACKLISTNAME_TITLE"),
            Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_WORDBLACKLISTNAME_TITLEDESC"), "", "WORDBLACKLIST", false);
          if (changed) {
            UpdateInformation();
          }
          this.FindForm().BringToFront();
        }
      }
      catch (Exception e1) {
        Utils.frmException e2 = new Utils.frmException(e1, this.Folder.Component);
        e2.ShowDialog();
      }
    }

    private void linkIPBlacklist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      this.btnIPBlacklist_Click(sender, new System.EventArgs());
    }
    private void btnIPBlacklist_Click(object sender, System.EventArgs e) {
      if (!Rights.Edit) return;
      try {
        // Pages come from this folder's component under "IPRNGBLACKLIST"; as with the IP
        // whitelist, a null array means no dialog opens.
        Control[] ic = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("IPRNGBLACKLIST");
        if (ic != null) {
          // Passes list id "1000003" with the IPBLACKLIST key; a change triggers the same
          // UpdateInformation refresh as the other lists.
          bool changed = this.Folder.ItemProperties(this.FindForm(), ic, "1000003", Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_IPBLACKLISTNAME_CAPTION"), Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_IPBLACKLISTNAME_TITLE"),
            Resources.ResourceUtils.GetString("PP4_FILTERS_COMPONENT_PROPERTIES_IPBLACKLISTNAME_TITLEDESC"), "", "IPBLACKLIST", false);
          if (changed) {
            UpdateInformation();
          }
          this.FindForm().BringToFront();
        }
      }
      catch (Exception e1) {
        Utils.frmException e2 = new Utils.frmException(e1, this.Folder.Component);
        e2.ShowDialog();
      }
    }
    #endregion
    #endregion

    #region Private methods
    #endregion

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucBWListTasklist));
      this.panelTop = new System.Windows.Forms.Panel();
      this.lblCaption = new System.Windows.Forms.Label();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
      this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
      this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
      this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
      this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
      this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panelGroupBlacklist = new Xceed.Editors.WinPanel();
      this.winPanel3 = new Xceed.Editors.WinPanel();
      this.winPanel4 = new Xceed.Editors.WinPanel();
      this.panelBlacklistOptions = new System.Windows.Forms.Panel();
      this.panelIPBlacklist = new Xceed.Editors.WinPanel();
      this.linkIPBlacklist = new System.Windows.Forms.LinkLabel();
      this.btnIPBlacklist = new Xceed.Editors.WinButton();
      this.panelWordBlacklist = new Xceed.Editors.WinPanel();
      this.linkWordBlacklist = new System.Windows.Forms.LinkLabel();
      this.btnWordBlacklist = new Xceed.Editors.WinButton();
      this.panelEmailBlacklist = new Xceed.Editors.WinPanel();
      this.linkEmailBlacklist = new System.Windows.Forms.LinkLabel();
      this.btnEmailBlacklist = new Xceed.Editors.WinButton();
      this.lblGroupBlacklist = new System.Windows.Forms.Label();
      this.panel11 = new System.Windows.Forms.Panel();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.panelGroupWhitelistEx = new Xceed.Editors.WinPanel();
      this.winPanel1 = new Xceed.Editors.WinPanel();
      this.panelWhitelistMain = new Xceed.Editors.WinPanel();
      this.panelWhitelistOptions = new System.Windows.Forms.Panel();
      this.panelIPWhitelist = new Xceed.Editors.WinPanel();
      this.linkIPWhitelist = new System.Windows.Forms.LinkLabel();
      this.btnIPWhitelist = new Xceed.Editors.WinButton();
      this.panelWordWhitelist = new Xceed.Editors.WinPanel();
      this.linkWordWhitelist = new System.Windows.Forms.LinkLabel();
      this.btnWordWhitelist = new Xceed.Editors.WinButton();
      this.panel23 = new System.Windows.Forms.Panel();
      this.panelLearningEx = new System.Windows.Forms.Panel();
      this.btnLearnExclude = new Xceed.Editors.WinButton();
      this.chkEnableLearning = new Xceed.Editors.WinCheckBox();
      this.panelLearningExLeft = new System.Windows.Forms.Panel();
      this.panelEmailWhitelist = new Xceed.Editors.WinPanel();
      this.linkEmailWhitelist = new System.Windows.Forms.LinkLabel();
      this.btnEmailWhitelist = new Xceed.Editors.WinButton();
      this.lblGroupWhitelist = new System.Windows.Forms.Label();
      this.panel21 = new System.Windows.Forms.Panel();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.panelTopLine = new System.Windows.Forms.Panel();
      this.lblDesc = new System.Windows.Forms.Label();
      this.panel12 = new System.Windows.Forms.Panel();
      this.panelLeft2 = new System.Windows.Forms.Panel();
      this.panelTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
      this.panel1.SuspendLayout();
      this.panelGroupBlacklist.SuspendLayout();
      this.winPanel3.SuspendLayout();
      this.winPanel4.SuspendLayout();
      this.panelBlacklistOptions.SuspendLayout();
      this.panelIPBlacklist.SuspendLayout();
      this.panelWordBlacklist.SuspendLayout();
      this.panelEmailBlacklist.SuspendLayout();
      this.panelGroupWhitelistEx.SuspendLayout();
      this.winPanel1.SuspendLayout();
      this.panelWhitelistMain.SuspendLayout();
      this.panelWhitelistOptions.SuspendLayout();
      this.panelIPWhitelist.SuspendLayout();
      this.panelWordWhitelist.SuspendLayout();
      this.panelLearningEx.SuspendLayout();
      this.panelEmailWhitelist.SuspendLayout();
      this.panelTopLine.SuspendLayout();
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
      this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.contextMenuParent});
      this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
      this.contextMenuBar.Name = "contextMenuBar";
      this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
      this.contextMenuBar.TabIndex = 62;
      this.contextMenuBar.Text = "contextMenuBar";
      this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2007Black;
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
      // panel1
      // 
      this.panel1.Controls.Add(this.panelGroupBlacklist);
      this.panel1.Controls.Add(this.panelGroupWhitelistEx);
      this.panel1.Controls.Add(this.panelTopLine);
      this.panel1.Controls.Add(this.panel12);
      this.panel1.Controls.Add(this.panelLeft2);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 90);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(648, 386);
      this.panel1.TabIndex = 72;
      // 
      // panelGroupBlacklist
      // 
      this.panelGroupBlacklist.Controls.Add(this.winPanel3);
      this.panelGroupBlacklist.Controls.Add(this.panel11);
      this.panelGroupBlacklist.Controls.Add(this.pictureBox2);
      this.panelGroupBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelGroupBlacklist.DockPadding.All = 5;
      this.panelGroupBlacklist.Location = new System.Drawing.Point(8, 196);
      this.panelGroupBlacklist.Name = "panelGroupBlacklist";
      this.panelGroupBlacklist.Size = new System.Drawing.Size(632, 116);
      this.panelGroupBlacklist.TabIndex = 1;
      // 
      // winPanel3
      // 
      this.winPanel3.Controls.Add(this.winPanel4);
      this.winPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel3.Location = new System.Drawing.Point(5, 12);
      this.winPanel3.Name = "winPanel3";
      this.winPanel3.Size = new System.Drawing.Size(622, 99);
      this.winPanel3.TabIndex = 88;
      this.winPanel3.UIStyle = Xceed.UI.UIStyle.Office2007Black;
      // 
      // winPanel4
      // 
      this.winPanel4.Controls.Add(this.panelBlacklistOptions);
      this.winPanel4.Controls.Add(this.lblGroupBlacklist);
      this.winPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel4.Location = new System.Drawing.Point(0, 0);
      this.winPanel4.Name = "winPanel4";
      this.winPanel4.Size = new System.Drawing.Size(622, 99);
      this.winPanel4.TabIndex = 88;
      // 
      // panelBlacklistOptions
      // 
      this.panelBlacklistOptions.Controls.Add(this.panelIPBlacklist);
      this.panelBlacklistOptions.Controls.Add(this.panelWordBlacklist);
      this.panelBlacklistOptions.Controls.Add(this.panelEmailBlacklist);
      this.panelBlacklistOptions.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelBlacklistOptions.Location = new System.Drawing.Point(0, 16);
      this.panelBlacklistOptions.Name = "panelBlacklistOptions";
      this.panelBlacklistOptions.Size = new System.Drawing.Size(622, 132);
      this.panelBlacklistOptions.TabIndex = 80;
      // 
      // panelIPBlacklist
      // 
      this.panelIPBlacklist.Controls.Add(this.linkIPBlacklist);
      this.panelIPBlacklist.Controls.Add(this.btnIPBlacklist);
      this.panelIPBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelIPBlacklist.DockPadding.Bottom = 2;
      this.panelIPBlacklist.DockPadding.Right = 2;
      this.panelIPBlacklist.DockPadding.Top = 2;
      this.panelIPBlacklist.Location = new System.Drawing.Point(0, 52);
      this.panelIPBlacklist.Name = "panelIPBlacklist";
      this.panelIPBlacklist.Size = new System.Drawing.Size(622, 26);
      this.panelIPBlacklist.TabIndex = 2;
      // 
      // linkIPBlacklist
      // 
      this.linkIPBlacklist.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkIPBlacklist.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkIPBlacklist.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkIPBlacklist.LinkColor = System.Drawing.SystemColors.ControlText;
      this.linkIPBlacklist.Location = new System.Drawing.Point(30, 2);
      this.linkIPBlacklist.Name = "linkIPBlacklist";
      this.linkIPBlacklist.Size = new System.Drawing.Size(590, 22);
      this.linkIPBlacklist.TabIndex = 94;
      this.linkIPBlacklist.TabStop = true;
      this.linkIPBlacklist.Text = "ip whitelist";
      this.linkIPBlacklist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkIPBlacklist.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkIPBlacklist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkIPBlacklist_LinkClicked);
      // 
      // btnIPBlacklist
      // 
      this.btnIPBlacklist.CanSelect = false;
      this.btnIPBlacklist.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnIPBlacklist.Image = ((System.Drawing.Image)(resources.GetObject("btnIPBlacklist.Image")));
      this.btnIPBlacklist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnIPBlacklist.Location = new System.Drawing.Point(0, 2);
      this.btnIPBlacklist.Margins = new Xceed.Editors.Margins(7, 0, 2, 0);
      this.btnIPBlacklist.Name = "btnIPBlacklist";
      this.btnIPBlacklist.Size = new System.Drawing.Size(30, 22);
      this.btnIPBlacklist.TabIndex = 6;
      this.btnIPBlacklist.TabStop = false;
      this.btnIPBlacklist.Click += new System.EventHandler(this.btnIPBlacklist_Click);
      // 
      // panelWordBlacklist
      // 
      this.panelWordBlacklist.Controls.Add(this.linkWordBlacklist);
      this.panelWordBlacklist.Controls.Add(this.btnWordBlacklist);
      this.panelWordBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelWordBlacklist.DockPadding.Bottom = 2;
      this.panelWordBlacklist.DockPadding.Right = 2;
      this.panelWordBlacklist.DockPadding.Top = 2;
      this.panelWordBlacklist.Location = new System.Drawing.Point(0, 26);
      this.panelWordBlacklist.Name = "panelWordBlacklist";
      this.panelWordBlacklist.Size = new System.Drawing.Size(622, 26);
      this.panelWordBlacklist.TabIndex = 1;
      // 
      // linkWordBlacklist
      // 
      this.linkWordBlacklist.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkWordBlacklist.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkWordBlacklist.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkWordBlacklist.LinkColor = System.Drawing.SystemColors.ControlText;
      this.linkWordBlacklist.Location = new System.Drawing.Point(30, 2);
      this.linkWordBlacklist.Name = "linkWordBlacklist";
      this.linkWordBlacklist.Size = new System.Drawing.Size(590, 22);
      this.linkWordBlacklist.TabIndex = 94;
      this.linkWordBlacklist.TabStop = true;
      this.linkWordBlacklist.Text = "word whitelist";
      this.linkWordBlacklist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkWordBlacklist.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkWordBlacklist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWordBlacklist_LinkClicked);
      // 
      // btnWordBlacklist
      // 
      this.btnWordBlacklist.CanSelect = false;
      this.btnWordBlacklist.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnWordBlacklist.Image = ((System.Drawing.Image)(resources.GetObject("btnWordBlacklist.Image")));
      this.btnWordBlacklist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnWordBlacklist.Location = new System.Drawing.Point(0, 2);
      this.btnWordBlacklist.Margins = new Xceed.Editors.Margins(7, 0, 2, 0);
      this.btnWordBlacklist.Name = "btnWordBlacklist";
      this.btnWordBlacklist.Size = new System.Drawing.Size(30, 22);
      this.btnWordBlacklist.TabIndex = 6;
      this.btnWordBlacklist.TabStop = false;
      this.btnWordBlacklist.Click += new System.EventHandler(this.btnWordBlacklist_Click);
      // 
      // panelEmailBlacklist
      // 
      this.panelEmailBlacklist.Controls.Add(this.linkEmailBlacklist);
      this.panelEmailBlacklist.Controls.Add(this.btnEmailBlacklist);
      this.panelEmailBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelEmailBlacklist.DockPadding.Bottom = 2;
      this.panelEmailBlacklist.DockPadding.Right = 2;
      this.panelEmailBlacklist.DockPadding.Top = 2;
      this.panelEmailBlacklist.Location = new System.Drawing.Point(0, 0);
      this.panelEmailBlacklist.Name = "panelEmailBlacklist";
      this.panelEmailBlacklist.Size = new System.Drawing.Size(622, 26);
      this.panelEmailBlacklist.TabIndex = 0;
      // 
      // linkEmailBlacklist
      // 
      this.linkEmailBlacklist.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkEmailBlacklist.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkEmailBlacklist.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkEmailBlacklist.LinkColor = System.Drawing.SystemColors.ControlText;
      this.linkEmailBlacklist.Location = new System.Drawing.Point(30, 2);
      this.linkEmailBlacklist.Name = "linkEmailBlacklist";
      this.linkEmailBlacklist.Size = new System.Drawing.Size(590, 22);
      this.linkEmailBlacklist.TabIndex = 94;
      this.linkEmailBlacklist.TabStop = true;
      this.linkEmailBlacklist.Text = "email whitelist";
      this.linkEmailBlacklist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkEmailBlacklist.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkEmailBlacklist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEmailBlacklist_LinkClicked);
      // 
      // btnEmailBlacklist
      // 
      this.btnEmailBlacklist.CanSelect = false;
      this.btnEmailBlacklist.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnEmailBlacklist.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailBlacklist.Image")));
      this.btnEmailBlacklist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnEmailBlacklist.Location = new System.Drawing.Point(0, 2);
      this.btnEmailBlacklist.Margins = new Xceed.Editors.Margins(7, 0, 2, 0);
      this.btnEmailBlacklist.Name = "btnEmailBlacklist";
      this.btnEmailBlacklist.Size = new System.Drawing.Size(30, 22);
      this.btnEmailBlacklist.TabIndex = 6;
      this.btnEmailBlacklist.TabStop = false;
      this.btnEmailBlacklist.Click += new System.EventHandler(this.btnEmailBlacklist_Click);
      // 
      // lblGroupBlacklist
      // 
      this.lblGroupBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblGroupBlacklist.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblGroupBlacklist.Location = new System.Drawing.Point(0, 0);
      this.lblGroupBlacklist.Name = "lblGroupBlacklist";
      this.lblGroupBlacklist.Size = new System.Drawing.Size(622, 16);
      this.lblGroupBlacklist.TabIndex = 0;
      this.lblGroupBlacklist.Text = "blacklist";
      // 
      // panel11
      // 
      this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel11.Location = new System.Drawing.Point(5, 7);
      this.panel11.Name = "panel11";
      this.panel11.Size = new System.Drawing.Size(622, 5);
      this.panel11.TabIndex = 90;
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
      // panelGroupWhitelistEx
      // 
      this.panelGroupWhitelistEx.Controls.Add(this.winPanel1);
      this.panelGroupWhitelistEx.Controls.Add(this.panel21);
      this.panelGroupWhitelistEx.Controls.Add(this.pictureBox1);
      this.panelGroupWhitelistEx.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelGroupWhitelistEx.DockPadding.All = 5;
      this.panelGroupWhitelistEx.Location = new System.Drawing.Point(8, 52);
      this.panelGroupWhitelistEx.Name = "panelGroupWhitelistEx";
      this.panelGroupWhitelistEx.Size = new System.Drawing.Size(632, 144);
      this.panelGroupWhitelistEx.TabIndex = 0;
      // 
      // winPanel1
      // 
      this.winPanel1.Controls.Add(this.panelWhitelistMain);
      this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel1.Location = new System.Drawing.Point(5, 12);
      this.winPanel1.Name = "winPanel1";
      this.winPanel1.Size = new System.Drawing.Size(622, 127);
      this.winPanel1.TabIndex = 88;
      this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2007Black;
      // 
      // panelWhitelistMain
      // 
      this.panelWhitelistMain.Controls.Add(this.panelWhitelistOptions);
      this.panelWhitelistMain.Controls.Add(this.lblGroupWhitelist);
      this.panelWhitelistMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelWhitelistMain.Location = new System.Drawing.Point(0, 0);
      this.panelWhitelistMain.Name = "panelWhitelistMain";
      this.panelWhitelistMain.Size = new System.Drawing.Size(622, 127);
      this.panelWhitelistMain.TabIndex = 88;
      // 
      // panelWhitelistOptions
      // 
      this.panelWhitelistOptions.Controls.Add(this.panelIPWhitelist);
      this.panelWhitelistOptions.Controls.Add(this.panelWordWhitelist);
      this.panelWhitelistOptions.Controls.Add(this.panel23);
      this.panelWhitelistOptions.Controls.Add(this.panelLearningEx);
      this.panelWhitelistOptions.Controls.Add(this.panelEmailWhitelist);
      this.panelWhitelistOptions.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelWhitelistOptions.Location = new System.Drawing.Point(0, 16);
      this.panelWhitelistOptions.Name = "panelWhitelistOptions";
      this.panelWhitelistOptions.Size = new System.Drawing.Size(622, 132);
      this.panelWhitelistOptions.TabIndex = 80;
      // 
      // panelIPWhitelist
      // 
      this.panelIPWhitelist.Controls.Add(this.linkIPWhitelist);
      this.panelIPWhitelist.Controls.Add(this.btnIPWhitelist);
      this.panelIPWhitelist.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelIPWhitelist.DockPadding.Bottom = 2;
      this.panelIPWhitelist.DockPadding.Right = 2;
      this.panelIPWhitelist.DockPadding.Top = 2;
      this.panelIPWhitelist.Location = new System.Drawing.Point(0, 82);
      this.panelIPWhitelist.Name = "panelIPWhitelist";
      this.panelIPWhitelist.Size = new System.Drawing.Size(622, 26);
      this.panelIPWhitelist.TabIndex = 4;
      // 
      // linkIPWhitelist
      // 
      this.linkIPWhitelist.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkIPWhitelist.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkIPWhitelist.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkIPWhitelist.LinkColor = System.Drawing.SystemColors.ControlText;
      this.linkIPWhitelist.Location = new System.Drawing.Point(30, 2);
      this.linkIPWhitelist.Name = "linkIPWhitelist";
      this.linkIPWhitelist.Size = new System.Drawing.Size(590, 22);
      this.linkIPWhitelist.TabIndex = 94;
      this.linkIPWhitelist.TabStop = true;
      this.linkIPWhitelist.Text = "ip whitelist";
      this.linkIPWhitelist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkIPWhitelist.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkIPWhitelist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkIPWhitelist_LinkClicked);
      // 
      // btnIPWhitelist
      // 
      this.btnIPWhitelist.CanSelect = false;
      this.btnIPWhitelist.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnIPWhitelist.Image = ((System.Drawing.Image)(resources.GetObject("btnIPWhitelist.Image")));
      this.btnIPWhitelist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnIPWhitelist.Location = new System.Drawing.Point(0, 2);
      this.btnIPWhitelist.Margins = new Xceed.Editors.Margins(7, 0, 2, 0);
      this.btnIPWhitelist.Name = "btnIPWhitelist";
      this.btnIPWhitelist.Size = new System.Drawing.Size(30, 22);
      this.btnIPWhitelist.TabIndex = 6;
      this.btnIPWhitelist.TabStop = false;
      this.btnIPWhitelist.Click += new System.EventHandler(this.btnIPWhitelist_Click);
      // 
      // panelWordWhitelist
      // 
      this.panelWordWhitelist.Controls.Add(this.linkWordWhitelist);
      this.panelWordWhitelist.Controls.Add(this.btnWordWhitelist);
      this.panelWordWhitelist.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelWordWhitelist.DockPadding.Bottom = 2;
      this.panelWordWhitelist.DockPadding.Right = 2;
      this.panelWordWhitelist.DockPadding.Top = 2;
      this.panelWordWhitelist.Location = new System.Drawing.Point(0, 56);
      this.panelWordWhitelist.Name = "panelWordWhitelist";
      this.panelWordWhitelist.Size = new System.Drawing.Size(622, 26);
      this.panelWordWhitelist.TabIndex = 3;
      // 
      // linkWordWhitelist
      // 
      this.linkWordWhitelist.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkWordWhitelist.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkWordWhitelist.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkWordWhitelist.LinkColor = System.Drawing.SystemColors.ControlText;
      this.linkWordWhitelist.Location = new System.Drawing.Point(30, 2);
      this.linkWordWhitelist.Name = "linkWordWhitelist";
      this.linkWordWhitelist.Size = new System.Drawing.Size(590, 22);
      this.linkWordWhitelist.TabIndex = 94;
      this.linkWordWhitelist.TabStop = true;
      this.linkWordWhitelist.Text = "word whitelist";
      this.linkWordWhitelist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkWordWhitelist.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkWordWhitelist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWordWhitelist_LinkClicked);
      // 
      // btnWordWhitelist
      // 
      this.btnWordWhitelist.CanSelect = false;
      this.btnWordWhitelist.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnWordWhitelist.Image = ((System.Drawing.Image)(resources.GetObject("btnWordWhitelist.Image")));
      this.btnWordWhitelist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnWordWhitelist.Location = new System.Drawing.Point(0, 2);
      this.btnWordWhitelist.Margins = new Xceed.Editors.Margins(7, 0, 2, 0);
      this.btnWordWhitelist.Name = "btnWordWhitelist";
      this.btnWordWhitelist.Size = new System.Drawing.Size(30, 22);
      this.btnWordWhitelist.TabIndex = 6;
      this.btnWordWhitelist.TabStop = false;
      this.btnWordWhitelist.Click += new System.EventHandler(this.btnWordWhitelist_Click);
      // 
      // panel23
      // 
      this.panel23.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel23.Location = new System.Drawing.Point(0, 52);
      this.panel23.Name = "panel23";
      this.panel23.Size = new System.Drawing.Size(622, 4);
      this.panel23.TabIndex = 16;
      // 
      // panelLearningEx
      // 
      this.panelLearningEx.Controls.Add(this.btnLearnExclude);
      this.panelLearningEx.Controls.Add(this.chkEnableLearning);
      this.panelLearningEx.Controls.Add(this.panelLearningExLeft);
      this.panelLearningEx.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelLearningEx.DockPadding.Bottom = 2;
      this.panelLearningEx.DockPadding.Right = 2;
      this.panelLearningEx.DockPadding.Top = 2;
      this.panelLearningEx.Location = new System.Drawing.Point(0, 26);
      this.panelLearningEx.Name = "panelLearningEx";
      this.panelLearningEx.Size = new System.Drawing.Size(622, 26);
      this.panelLearningEx.TabIndex = 1;
      // 
      // btnLearnExclude
      // 
      this.btnLearnExclude.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnLearnExclude.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnLearnExclude.Location = new System.Drawing.Point(320, 2);
      this.btnLearnExclude.Name = "btnLearnExclude";
      this.btnLearnExclude.Size = new System.Drawing.Size(92, 22);
      this.btnLearnExclude.TabIndex = 1;
      this.btnLearnExclude.Text = "Exclusions";
      this.btnLearnExclude.Click += new System.EventHandler(this.btnLearnExclude_Click);
      // 
      // chkEnableLearning
      // 
      this.chkEnableLearning.Checked = false;
      this.chkEnableLearning.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkEnableLearning.Dock = System.Windows.Forms.DockStyle.Left;
      this.chkEnableLearning.Location = new System.Drawing.Point(32, 2);
      this.chkEnableLearning.Name = "chkEnableLearning";
      this.chkEnableLearning.Size = new System.Drawing.Size(288, 22);
      this.chkEnableLearning.TabIndex = 0;
      this.chkEnableLearning.Text = "Enable automatic learning from outgoing mail";
      this.chkEnableLearning.CheckedChanged += new System.EventHandler(this.chkEnableLearning_CheckedChanged);
      // 
      // panelLearningExLeft
      // 
      this.panelLearningExLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelLearningExLeft.Location = new System.Drawing.Point(0, 2);
      this.panelLearningExLeft.Name = "panelLearningExLeft";
      this.panelLearningExLeft.Size = new System.Drawing.Size(32, 22);
      this.panelLearningExLeft.TabIndex = 96;
      // 
      // panelEmailWhitelist
      // 
      this.panelEmailWhitelist.Controls.Add(this.linkEmailWhitelist);
      this.panelEmailWhitelist.Controls.Add(this.btnEmailWhitelist);
      this.panelEmailWhitelist.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelEmailWhitelist.DockPadding.Bottom = 2;
      this.panelEmailWhitelist.DockPadding.Right = 2;
      this.panelEmailWhitelist.DockPadding.Top = 2;
      this.panelEmailWhitelist.Location = new System.Drawing.Point(0, 0);
      this.panelEmailWhitelist.Name = "panelEmailWhitelist";
      this.panelEmailWhitelist.Size = new System.Drawing.Size(622, 26);
      this.panelEmailWhitelist.TabIndex = 0;
      // 
      // linkEmailWhitelist
      // 
      this.linkEmailWhitelist.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkEmailWhitelist.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkEmailWhitelist.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkEmailWhitelist.LinkColor = System.Drawing.SystemColors.ControlText;
      this.linkEmailWhitelist.Location = new System.Drawing.Point(30, 2);
      this.linkEmailWhitelist.Name = "linkEmailWhitelist";
      this.linkEmailWhitelist.Size = new System.Drawing.Size(590, 22);
      this.linkEmailWhitelist.TabIndex = 94;
      this.linkEmailWhitelist.TabStop = true;
      this.linkEmailWhitelist.Text = "email whitelist";
      this.linkEmailWhitelist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkEmailWhitelist.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkEmailWhitelist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEmailWhitelist_LinkClicked);
      // 
      // btnEmailWhitelist
      // 
      this.btnEmailWhitelist.CanSelect = false;
      this.btnEmailWhitelist.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnEmailWhitelist.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailWhitelist.Image")));
      this.btnEmailWhitelist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnEmailWhitelist.Location = new System.Drawing.Point(0, 2);
      this.btnEmailWhitelist.Margins = new Xceed.Editors.Margins(7, 0, 2, 0);
      this.btnEmailWhitelist.Name = "btnEmailWhitelist";
      this.btnEmailWhitelist.Size = new System.Drawing.Size(30, 22);
      this.btnEmailWhitelist.TabIndex = 6;
      this.btnEmailWhitelist.TabStop = false;
      this.btnEmailWhitelist.Click += new System.EventHandler(this.btnEmailWhitelist_Click);
      // 
      // lblGroupWhitelist
      // 
      this.lblGroupWhitelist.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblGroupWhitelist.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblGroupWhitelist.Location = new System.Drawing.Point(0, 0);
      this.lblGroupWhitelist.Name = "lblGroupWhitelist";
      this.lblGroupWhitelist.Size = new System.Drawing.Size(622, 16);
      this.lblGroupWhitelist.TabIndex = 0;
      this.lblGroupWhitelist.Text = "whitelist";
      // 
      // panel21
      // 
      this.panel21.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel21.Location = new System.Drawing.Point(5, 7);
      this.panel21.Name = "panel21";
      this.panel21.Size = new System.Drawing.Size(622, 5);
      this.panel21.TabIndex = 90;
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
      this.panelTopLine.TabIndex = 101;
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
      // panel12
      // 
      this.panel12.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel12.Location = new System.Drawing.Point(640, 0);
      this.panel12.Name = "panel12";
      this.panel12.Size = new System.Drawing.Size(8, 386);
      this.panel12.TabIndex = 100;
      // 
      // panelLeft2
      // 
      this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelLeft2.Location = new System.Drawing.Point(0, 0);
      this.panelLeft2.Name = "panelLeft2";
      this.panelLeft2.Size = new System.Drawing.Size(8, 386);
      this.panelLeft2.TabIndex = 99;
      // 
      // ucBWListTasklist
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panelTop);
      this.Controls.Add(this.smartToolBar1);
      this.Controls.Add(this.contextMenuBar);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucBWListTasklist";
      this.Size = new System.Drawing.Size(648, 476);
      this.panelTop.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panelGroupBlacklist.ResumeLayout(false);
      this.winPanel3.ResumeLayout(false);
      this.winPanel4.ResumeLayout(false);
      this.panelBlacklistOptions.ResumeLayout(false);
      this.panelIPBlacklist.ResumeLayout(false);
      this.panelWordBlacklist.ResumeLayout(false);
      this.panelEmailBlacklist.ResumeLayout(false);
      this.panelGroupWhitelistEx.ResumeLayout(false);
      this.winPanel1.ResumeLayout(false);
      this.panelWhitelistMain.ResumeLayout(false);
      this.panelWhitelistOptions.ResumeLayout(false);
      this.panelIPWhitelist.ResumeLayout(false);
      this.panelWordWhitelist.ResumeLayout(false);
      this.panelLearningEx.ResumeLayout(false);
      this.panelEmailWhitelist.ResumeLayout(false);
      this.panelTopLine.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

  }
}
