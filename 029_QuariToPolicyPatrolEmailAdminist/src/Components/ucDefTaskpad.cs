/*
 * A task pad user control that shows and edits an anti-virus scanning component's settings:
 * whether scanning is on, a disclaimer template, how often updates are checked, license key files,
 * and engine counters. UpdateInformation reads system parameters from the component computer's
 * Codebase, plus a registry value, into the controls. The change handlers write each edit back at
 * once through DataUtils and RegUtils, and most registry writes also set ReloadUpdComponents to
 * "1". Handlers skip their writes while the inherited Loading flag is true, and they read the
 * Rights that UpdateSecurity stores. Leaving checks the disclaimer choice and rewrites the
 * interval when the pad is left. Most members catch exceptions and show them in frmException
 * rather than letting them reach the host.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  using System;
  using System.IO;
  using System.ComponentModel;
  using System.Drawing;
  using System.Data;
  using System.Windows.Forms;
  using System.Reflection;

  using XceedEditorsEnums = Xceed.Editors;
  using XceedSmartUIControlsToolBar = Xceed.SmartUI.Controls.ToolBar;
  using XceedSmartUIControlsMenuBar = Xceed.SmartUI.Controls.MenuBar;

  using QuariTo.PolicyPatrol.Email.Administration.Utils;
  using QuariTo.PolicyPatrol.Email.Administration.Resources;

  /// <summary>
  /// Taskpad shown for one folder; Folder, Rights, Loading and StatusBarEvent come from
  /// ucBaseTaskpad, and the host calls the overridden members to refresh, secure and fill its
  /// toolbar and context menu.
  /// </summary>
  public class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
  {
    private System.Windows.Forms.Panel panelTop;
    internal System.Windows.Forms.Label lblCaption;
    internal System.Windows.Forms.PictureBox picCaption;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Hidden toolbar that only holds the tools; UpdateToolbar lends its items to the host's
    /// toolbar.
    /// </summary>
    private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
    private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
    private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
    /// <summary>
    /// Hidden menu bar whose contextMenuParent items are copied into the host's context menu by
    /// UpdateContextMenu.
    /// </summary>
    private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
    private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
    private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
    private Xceed.Editors.WinPanel panelGroupScanning;
    private Xceed.Editors.WinPanel winPanel1;
    private Xceed.Editors.WinPanel panelConnectionMain;
    private System.Windows.Forms.Label lblGroupScanning;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.PictureBox pictureBox1;
    /// <summary>
    /// Drives whether panelDisclaimer and panelActions are enabled; its own Enabled state follows
    /// the Edit right, and the write-back handler checks it.
    /// </summary>
    private Xceed.Editors.WinCheckBox chkEnableScanning;
    private System.Windows.Forms.Panel panel10;
    private System.Windows.Forms.Panel panel13;
    private System.Windows.Forms.Panel panel22;
    private Xceed.Editors.WinPanel panelActions;
    private System.Windows.Forms.LinkLabel linkActions;
    private Xceed.Editors.WinButton btnActions;
    private System.Windows.Forms.Panel panelDisclaimer;
    private Xceed.Editors.WinCheckBox chkDisclaimer;
    private Xceed.Editors.WinPanel winPanel2;
    /// <summary>
    /// Read-only display of the chosen disclaimer template's name; its Tag carries the template id
    /// used by Leaving and btnDisclaimer_Click.
    /// </summary>
    private Xceed.Editors.WinTextBox txtDisclaimer;
    private Xceed.Editors.WinButton btnDisclaimer;
    private System.Windows.Forms.Panel panel12;
    private Xceed.Editors.WinPanel panelGroupLicense;
    private Xceed.Editors.WinPanel winPanel7;
    private Xceed.Editors.WinPanel winPanel8;
    private Xceed.Editors.WinPanel panelLicenses;
    private System.Windows.Forms.LinkLabel linkLicense;
    private Xceed.Editors.WinButton btnLicense;
    private Xceed.Editors.WinPanel panelExpires;
    /// <summary>
    /// Text is always a formatted resource string with the expiry value substituted in.
    /// </summary>
    private System.Windows.Forms.Label lblLicenseExpiresOn;
    private System.Windows.Forms.Label lblGroupLicense;
    private System.Windows.Forms.Panel panel21;
    private System.Windows.Forms.PictureBox pictureBox2;
    private Xceed.Editors.WinPanel panelGroupUpdates;
    private Xceed.Editors.WinPanel winPanel4;
    private Xceed.Editors.WinPanel winPanel5;
    private System.Windows.Forms.Label lblGroupUpdates;
    private System.Windows.Forms.Panel panel23;
    private System.Windows.Forms.PictureBox pictureBox3;
    private System.Windows.Forms.Panel panel24;
    private System.Windows.Forms.Panel panelLeft2;
    private System.Windows.Forms.Panel panelTopLine;
    private System.Windows.Forms.Label lblDesc;
    private System.Windows.Forms.Panel panel1;
    private Xceed.Editors.WinPanel winPanel18;
    private Xceed.Editors.WinPanel winPanel19;
    private System.Windows.Forms.Label lblGroupStatistics;
    private System.Windows.Forms.Panel panel6;
    private System.Windows.Forms.PictureBox pictureBox4;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Label lblLastUpdatedCaption;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Label lblNoScanned;
    private System.Windows.Forms.Label lblNoScannedCaption;
    private System.Windows.Forms.Panel panel7;
    private System.Windows.Forms.Label lblNoInfected;
    private System.Windows.Forms.Label lblNoInfectedCaption;
    private System.Windows.Forms.Panel panel8;
    private System.Windows.Forms.Label lblNoSuspicious;
    private System.Windows.Forms.Label lblNoSuspiciousCaption;
    private System.Windows.Forms.Label lblLastUpdated;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel9;
    private System.Windows.Forms.Label lblNoPassword;
    private System.Windows.Forms.Label lblNoPasswordCaption;
    private Xceed.Editors.WinPanel panelGroupStatisticsEx;
    private System.Windows.Forms.Panel panelInterval;
    /// <summary>
    /// Unit selector; the constructor adds hours then days, so index 0 means hours and index 1
    /// means days everywhere below.
    /// </summary>
    private Xceed.Editors.WinComboBox comboInterval;
    private Xceed.Editors.WinButton dropDownButton1;
    private System.Windows.Forms.Panel panel11;
    /// <summary>
    /// Integer entry for the update interval; the handlers below hold it to the range 1 to 999.
    /// </summary>
    private Xceed.Editors.WinNumericTextBox txtInterval;
    private System.Windows.Forms.Label lblInterval;
    private System.Windows.Forms.Panel panel14;

    /// <summary>
    /// The passed handler is kept as StatusBarEvent so UpdateStatusbar can raise it; any failure
    /// during setup is reported in a dialog and the control is still created.
    /// </summary>
    public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
    {
      QuariTo.PolicyPatrol.Email.Administration.Utils.frmException objExceptionForm;
      try
      {
        //
        // Required for Windows Form Designer support
        //
        this.InitializeComponent();
        // Font and the saved control size are applied after InitializeComponent, because both work
        // on the controls it creates.
        ResourceUtils.UpdateFont(this);
        LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
        //-----------------initialization-------------------
        this.StatusBarEvent = StatusbarEventHandler;
        //---------------resources--------------------------
        this.lblCaption.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLCAPTION");
        this.lblDesc.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLDESC");
        this.lblGroupScanning.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_GROUPSCAN");
        this.chkEnableScanning.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_CHKENABLEAV");
        this.chkDisclaimer.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_CHKSTAMPMESSAGEWITHDISCLAIMER");
        this.linkActions.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLACTIONS");
        this.lblGroupUpdates.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_GROUPUPDATES");
        this.lblInterval.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLCHECKFORUPDATESEVERY");
        // The order of these two adds fixes the index meaning: 0 is hours, 1 is days;
        // UpdateInformation, Leaving and the interval handlers all depend on it.
        comboInterval.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_HOURS"));
        comboInterval.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_DAYS"));
        this.lblGroupLicense.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_GROUPLICENSE");
        // Starts with the "unknown" text as the expiry value; UpdateInformation later replaces it
        // with the stored expiry.
        this.lblLicenseExpiresOn.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLLICENSEEXPIES", ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_CONSTANT_UNKNOWN"));
        this.linkLicense.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LINKADDLICENSE");
        this.lblGroupStatistics.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_GROUPINFORMATION");
        this.lblLastUpdatedCaption.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLLASTUPDATED");
        this.lblNoScannedCaption.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLNOSCANNED");
        this.lblNoInfectedCaption.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLNOINFECTED");
        this.lblNoSuspiciousCaption.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLNOSUSPICIOUS");
        this.lblNoPasswordCaption.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLNOPASSWORDPROT");
        //-----------------toolbar stuff--------------------
        contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
        toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
        // --------------- Size Fixes -------------
        ResourceUtils.EnsureControlWidth(lblInterval);
        // Widens the password caption to fit its translated text, then gives that width to the
        // four other statistic captions so every value label starts at the same x position.
        ResourceUtils.EnsureControlWidth(lblNoPasswordCaption);
        lblLastUpdatedCaption.Width = lblNoPasswordCaption.Width;
        lblNoScannedCaption.Width = lblNoPasswordCaption.Width;
        lblNoInfectedCaption.Width = lblNoPasswordCaption.Width;
        lblNoSuspiciousCaption.Width = lblNoPasswordCaption.Width;
      }
      catch (Exception e)
      {
        // This dialog gets no component, unlike the other handlers in this control.
        objExceptionForm = new frmException(e);
        objExceptionForm.ShowDialog();
      }
    }

    /// <summary>
    /// Saves the control size here, matching LayoutUtils.LoadControlSize in the constructor, so the
    /// next instance can restore it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      QuariTo.PolicyPatrol.Email.Administration.Utils.frmException objExceptionForm;
      try
      {
        if (disposing)
        {
          LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
          if(components != null)
          {
            components.Dispose();
          }
        }
        // Runs for both disposing values, so base cleanup also happens on the finalizer path.
        base.Dispose(disposing);
      }
      catch (Exception e)
      {
        // Errors during disposal are shown to the user instead of being thrown.
        objExceptionForm = new frmException(e, this.Folder.Component);
        objExceptionForm.ShowDialog();
      }
    }

    //check and save the updated settings
    public override void Leaving()
    {
      int iInterval;
      QuariTo.PolicyPatrol.Email.Administration.Utils.frmException objExceptionForm;
      try
      {
        //check that a disclaimer was selected
        if (this.Folder.Component.Computer.Disconnecting == false && this.chkDisclaimer.Enabled == true && this.chkDisclaimer.Checked == true &&
          MiscUtils.ToInt32(this.txtDisclaimer.Tag) == 0)
        {
          //tell the user that it failed...
          MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_VALIDATION_NODISCLAIMERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
          // Clears only the stored disclaimer flag; the checkbox stays checked on screen until the
          // next UpdateInformation.
          DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_DISCLAIMER", 0);
        }
        //store ui information
        try
        {
          // The raw number is stored here; the unit index is stored separately by
          // comboUnit_SelectedIndexChanged.
          DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_UPDATE_INTERVAL", this.txtInterval.Value.ToString());
          iInterval = Convert.ToInt32(this.txtInterval.Value);
          int iUpdateIntervalUnit = this.comboInterval.SelectedIndex;
          // The registry gets the interval in minutes: 3 hours gives 3*60 = 180, and 2 days gives
          // 2*60*24 = 2880.
          if (iUpdateIntervalUnit == 1) //days
          {
            iInterval = iInterval * 60 * 24;
          }
          else //hours
          {
            iInterval = iInterval * 60;
          }
          // The Ex variant writes on the component's computer, which may be remote.
          RegUtils.SetLocalMachineCustomStringEx(this.Folder.Component.Computer, "SOFTWARE\\QuariTo\\Policy Patrol\\5\\AV\\Klav", "UpdateInterval", iInterval.ToString());
          // Sets ReloadUpdComponents to "1" after each change to the update settings.
          RegUtils.SetPPStringEx(this.Folder.Component.Computer, "ReloadUpdComponents", "1");
        }
        catch
        {

        }
      }
      catch (Exception e)
      {
        objExceptionForm = new frmException(e, this.Folder.Component);
        objExceptionForm.ShowDialog();
      }

    }

    public override void ClearInformation()
    {
    }

    public override void UpdateSecurity()
    {
      QuariTo.PolicyPatrol.Email.Administration.Utils.frmException objExceptionForm;
      try
      {
        // Rights are fetched again on every call; the other handlers read this stored value.
        this.Rights = this.Folder.GetFolderRights();
        this.chkEnableScanning.Enabled = this.Rights.Edit;
        // Only the Create right shows the separator, and only the Owner right shows the properties
        // tool, which matches the Owner check in contextMenuComponentProperties_Click.
        this.toolSep1.Visible = this.Rights.Create;
        this.toolFolderProperties.Visible = this.Rights.Owner;
        // Adding a license needs the Edit right and either a local computer or a cluster where
        // ProcessorInstalled reads "1". That matches btnAddLic_Click, which uses this machine's
        // registry and file system.
        this.btnLicense.Enabled = ((this.Rights.Edit) && ((this.Folder.Component.Computer.IsLocal) || (((this.Folder.Component.Computer.Cluster) && (RegUtils.GetPPString("ProcessorInstalled").Equals("1"))))));
      }
      catch (Exception e)
      {
        objExceptionForm = new frmException(e, this.Folder.Component);
        objExceptionForm.ShowDialog();
      }
    }

    public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
    {
      QuariTo.PolicyPatrol.Email.Administration.Utils.frmException objExceptionForm;
      try
      {
        // The items are added to the host toolbar without clearing it first, unlike
        // UpdateContextMenu.
        for (int i = 0; i < this.smartToolBar1.Items.Count; i++)
        {
          toolbar.Items.Add(this.smartToolBar1.Items[i]);
        }
      }
      catch (Exception e)
      {
        objExceptionForm = new frmException(e, this.Folder.Component);
        objExceptionForm.ShowDialog();
      }
    }

    public override void UpdateContextMenu(XceedSmartUIControlsMenuBar.PopupMenuItem contextMenu)
    {
      QuariTo.PolicyPatrol.Email.Administration.Utils.frmException objExceptionForm;
      try
      {
        // Clears the host menu first, so items from whatever filled it before don't pile up.
        contextMenu.Items.Clear();

        for (int i = 0; i < this.contextMenuParent.Items.Count; i++)
        {
          contextMenu.Items.Add(this.contextMenuParent.Items[i]);
        }
      }
      catch (Exception e)
      {
        objExceptionForm = new frmException(e, this.Folder.Component);
        objExceptionForm.ShowDialog();
      }
    }

    //display the current settings
    public override void UpdateInformation()
    {
      QuariTo.PolicyPatrol.Email.Administration.Utils.frmException objExceptionForm;
      try
      {
        //get setting to say whether anti-virus scanning is enabled...
        this.chkEnableScanning.Checked = DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_ENABLE", 1) == 1 ? true : false;
        // Falls back to 1 when no interval is stored; the unit below falls back to index 1, which
        // is days.
        this.txtInterval.Value = DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_UPDATE_INTERVAL", 1);
        this.comboInterval.SelectedIndex = DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_UPDATE_UNIT", 1);
        // The scanning checkbox is assigned first, so its handler has already set
        // panelDisclaimer.Enabled by the time the disclaimer handler reads it. The disclaimer
        // shows as checked only when scanning is enabled.
        this.chkDisclaimer.Checked = (this.chkEnableScanning.Checked && (DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_DISCLAIMER", 0) == 1));
        //update disclaimer id label
        if (this.chkDisclaimer.Checked == true)
        {
          // Tag holds the template id, 0 while none has been chosen; Leaving() reads a null or 0
          // Tag as no template.
          this.txtDisclaimer.Tag = DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_DISCLAIMERID", 0);
          // Looks up the template's display name in PP4_TEMPLATES by the stored id.
          this.txtDisclaimer.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + this.txtDisclaimer.Tag.ToString(), "NAME");
        }
        else
        {
          this.txtDisclaimer.Tag = null;
          this.txtDisclaimer.Text = "";
        }
        //update date last update
        try
        {
          string strLastUpdated = "";
          // A local computer is read through the plain registry call; a remote one goes through
          // the Ex call, which takes the Computer.
          if (this.Folder.Component.Computer.IsLocal)
          {
            strLastUpdated = RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\5\\AV\\Klav", "LastUpdated", "");
          }
          else
          {
            strLastUpdated = RegUtils.GetLocalMachineCustomStringEx(this.Folder.Component.Computer, "SOFTWARE\\QuariTo\\Policy Patrol\\5\\AV\\Klav", "LastUpdated", "");
          }
          // An empty value shows "N/A". A value that fails to parse throws into the catch below,
          // which also shows "N/A".
          if (strLastUpdated.Length > 0)
          {
            System.DateTime Date = MiscUtils.ConvertDateStringToDate(strLastUpdated);
            this.lblLastUpdated.Text = Date.ToString();
          }
          else
          {
            this.lblLastUpdated.Text = "N/A";
          }
        }
        catch
        {
          this.lblLastUpdated.Text = "N/A";
        }
        // If the expiry parameter is missing, the "expired" text is substituted; btnAddLic_Click
        // stores the "unknown" text instead.
        this.lblLicenseExpiresOn.Text = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_LBLLICENSEEXPIES", DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_LICENSE_EXPIRES", ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_CONSTANT_EXPIRED")));
        // The four counters are shown exactly as stored, and each defaults to "0".
        this.lblNoScanned.Text = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_ENGINE_NOSCANNED", "0");
        this.lblNoInfected.Text = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_ENGINE_NOINFECTED", "0");
        this.lblNoSuspicious.Text = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_ENGINE_NOSUSPICIOUS", "0");
        this.lblNoPassword.Text = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_ENGINE_NOPWDPROT", "0");
      }
      catch (Exception e)
      {
        objExceptionForm = new frmException(e, this.Folder.Component);
        objExceptionForm.ShowDialog();
      }
    }

    private void UpdateStatusbar(string text, int progress)
    {
      QuariTo.PolicyPatrol.Email.Administration.Utils.frmException objExceptionForm;
      try
      {
        // The status bar delegate receives this control as sender, plus the text, an empty second
        // string and the progress value.
        object[] args = {this, new PP_StatusBarUpdateExEventArgs(text, "", progress)};
        this.StatusBarEvent.DynamicInvoke(args);
      }
      catch (Exception e)
      {
        objExceptionForm = new frmException(e, this.Folder.Component);
        objExceptionForm.ShowDialog();
      }
    }

    #region Toolbar events
    /// <summary>
    /// Both the toolbar tool and the context menu item are wired to this handler, and it acts only
    /// for users with the Owner right.
    /// </summary>
    private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
    {
      QuariTo.PolicyPatrol.Email.Administration.Utils.frmException objExceptionForm;
      try
      {
        if (this.Rights.Owner)
        {
          this.Folder.Component.ComponentProperties(this.FindForm());
        }
      }
      catch (Exception ex)
      {
        objExceptionForm = new frmException(ex, this.Folder.Component);
        objExceptionForm.ShowDialog();
      }
    }
    #endregion

    #region Form events
    /// <summary>
    /// Handler for chkEnableScanning. The disclaimer and actions panels follow the checkbox only
    /// when the user also has the Edit right.
    /// </summary>
    private void chkEnableKaspersky_CheckedChanged(object sender, System.EventArgs e)
    {
      this.panelDisclaimer.Enabled = (this.chkEnableScanning.Checked && this.Rights.Edit);
      this.panelActions.Enabled = (this.chkEnableScanning.Checked && this.Rights.Edit);
      // Writes only when not loading and when the checkbox is enabled, which UpdateSecurity ties
      // to the Edit right.
      if (!this.Loading && this.chkEnableScanning.Enabled)
      {
        DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_ENABLE", this.chkEnableScanning.Checked ? 1 : 0);
        // The registry flag is the inverse of the checkbox: a checked box writes UpdateDisable
        // "0".
        RegUtils.SetLocalMachineCustomStringEx(this.Folder.Component.Computer, "SOFTWARE\\QuariTo\\Policy Patrol\\5\\AV\\Klav", "UpdateDisable", this.chkEnableScanning.Checked ? "0" : "1");
        RegUtils.SetPPStringEx(this.Folder.Component.Computer, "ReloadUpdComponents", "1");
      }
    }

    private void chkDisclaimer_CheckedChanged(object sender, System.EventArgs e)
    {
      // The template box is enabled only when its panel is enabled, the box is checked and the
      // user has the Edit right.
      this.txtDisclaimer.Enabled = (this.panelDisclaimer.Enabled && this.chkDisclaimer.Checked && Rights.Edit);
      if (!Loading && this.chkDisclaimer.Enabled)
      {
        // Only the on/off flag is written here; the template id is written by btnDisclaimer_Click.
        DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_DISCLAIMER", this.chkDisclaimer.Checked ? 1 : 0);
      }
    }

    private void comboInterval_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // The text area is read-only, so a click on it toggles the list open or closed.
      this.comboInterval.DroppedDown = !this.comboInterval.DroppedDown;
    }

    /// <summary>
    /// Checks the typed interval, then saves it and rewrites the registry minutes, in the same way
    /// as Leaving.
    /// </summary>
    private void txtInterval_ValueChanged(object sender, System.EventArgs e)
    {
      try
      {
        if (!Loading)
        {
          int iInterval;
          // Non-numeric text makes Convert throw, and the catch at the end sets the text to "1".
          if (Convert.ToInt32(this.txtInterval.TextBoxArea.Text) < 1 || Convert.ToInt32(this.txtInterval.TextBoxArea.Text) > 999)
          {
            //tell the user that it failed...
            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_VALIDATION_INVALIDINTERVAL"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Restores the stored interval when it lies between 1 and 998; otherwise the text
            // becomes "1".
            iInterval = DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_UPDATE_INTERVAL", 1);
            if (iInterval > 0 && iInterval < 999)
            {
              this.txtInterval.TextBoxArea.Text = iInterval.ToString();
            }
            else
            {
              this.txtInterval.TextBoxArea.Text = "1";
            }
            //select everything...
            this.txtInterval.TextBoxArea.SelectAll();
          }
          //store ui information
          DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_UPDATE_INTERVAL", this.txtInterval.Value.ToString());
          // Example: a value of 12 with hours selected gives 12*60 = 720 minutes.
          iInterval = Convert.ToInt32(this.txtInterval.Value);
          int iUpdateIntervalUnit = this.comboInterval.SelectedIndex;
          if (iUpdateIntervalUnit == 1) //days
          {
            iInterval = iInterval * 60 * 24;
          }
          else //hours
          {
            iInterval = iInterval * 60;
          }
          RegUtils.SetLocalMachineCustomStringEx(this.Folder.Component.Computer, "SOFTWARE\\QuariTo\\Policy Patrol\\5\\AV\\Klav", "UpdateInterval", iInterval.ToString());
          RegUtils.SetPPStringEx(this.Folder.Component.Computer, "ReloadUpdComponents", "1");
        }
      }
      catch
      {
        this.txtInterval.TextBoxArea.Text = "1";
      }
    }

    private void txtInterval_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      this.txtInterval_ValueChanged(sender, new System.EventArgs());
    }

    /// <summary>
    /// Stores the unit index as text, then recomputes the minutes with the current number. For
    /// example, 5 with days selected gives 5*60*24 = 7200.
    /// </summary>
    private void comboUnit_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (!Loading)
      {
        DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_UPDATE_UNIT", this.comboInterval.SelectedIndex.ToString());
        int iInterval = Convert.ToInt32(this.txtInterval.Value);
        int iUpdateIntervalUnit = this.comboInterval.SelectedIndex;
        if (iUpdateIntervalUnit == 1) //days
        {
          iInterval = iInterval * 60 * 24;
        }
        else //hours
        {
          iInterval = iInterval * 60;
        }
        RegUtils.SetLocalMachineCustomStringEx(this.Folder.Component.Computer, "SOFTWARE\\QuariTo\\Policy Patrol\\5\\AV\\Klav", "UpdateInterval", iInterval.ToString());
        RegUtils.SetPPStringEx(this.Folder.Component.Computer, "ReloadUpdComponents", "1");
      }
    }

    private void btnDisclaimer_Click(object sender, System.EventArgs e)
    {
      //allow the user to pick a template to use for the disclaimer
      frmSelectTemplate frm = new frmSelectTemplate("DISCLAIMER");
      // The dialog is limited to "DISCLAIMER" templates and preselects the current Tag id, or 0
      // when none is chosen.
      frm.FillListEx(this.Folder, MiscUtils.ToInt32(this.txtDisclaimer.Tag));
      // Only OK changes anything: the name, the Tag and the stored id are updated together, so
      // Leaving sees a non-zero Tag.
      if (frm.ShowDialog(this) == DialogResult.OK)
      {
        this.txtDisclaimer.Text = frm.SelectedItem.Name;
        this.txtDisclaimer.Tag = frm.SelectedItem.ID;
        DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_DISCLAIMERID", this.txtDisclaimer.Tag.ToString());
      }
      // The dialog is disposed after either result.
      frm.Dispose();
    }

    private void linkActions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      // The link and the button run the same code.
      this.btnActions_Click(sender, new System.EventArgs());
    }

    private void btnActions_Click(object sender, System.EventArgs e)
    {
      //can happen that if double click on the label, triggers the actions dialog and hide the panel
      //causing the item to change to another taskpad....
      QuariTo.PolicyPatrol.Email.Administration.Utils.frmException objExceptionForm;
      try
      {
        // Loading doubles as a re-entry guard: a second click while the dialog is open returns at
        // once.
        if (this.Loading == true)
        {
          return;
        }
        // While Loading is set, the change handlers raised by the refresh below skip their writes.
        this.Loading = true;
        if (this.Rights.Edit == true)
        {
          // Asks the component for the property pages of its "KLAV" item; a null result skips the
          // dialog.
          Control[] ctlPages = this.Folder.Component.ComponentDescriptor.GetItemPropertyPages("KLAV");
          // The pad is refreshed only when ItemProperties returns true.
          if (ctlPages != null && this.Folder.ItemProperties(this.FindForm(), ctlPages, "", ResourceUtils.GetString("PP4_KASPERSKY_PROPERTIES_CAPTION"), ResourceUtils.GetString("PP4_KASPERSKY_PROPERTIES_LBLTITLE"), ResourceUtils.GetString("PP4_KASPERSKY_PROPERTIES_LBLTITLEDESC"), "", "AV", false))
          {
            this.UpdateInformation();
          }
        }
        this.Loading = false;
      }
      catch (Exception ex)
      {
        objExceptionForm = new frmException(ex, this.Folder.Component);
        objExceptionForm.ShowDialog();
      }
    }

    private void linkLicense_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      this.btnAddLic_Click(sender, new System.EventArgs());
    }

    private void btnAddLic_Click(object sender, System.EventArgs e)
    {
      //let the user select a file...
      OpenFileDialog ofd = new OpenFileDialog();
      ofd.Title = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_ADDLICENSE_CAPTION"); 
      ofd.CheckFileExists = true;
      ofd.CheckPathExists = true;
      ofd.Filter = ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_ADDLICENSE_FILTER"); 
      ofd.Multiselect = false;
      // Nothing changes unless a file is chosen.
      if (ofd.ShowDialog(this) == DialogResult.OK)
      {
        // The trailing backslash is stripped so the "\\" join below gives exactly one separator.
        string strLicenseDir = MiscUtils.StripBackslash(RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\5\\AV\\Klav", "LicensePath", ""));
        // Example: picking C:\tmp\new.key with a license folder of D:\Lic gives D:\Lic\new.key.
        string strNewLicense = strLicenseDir + "\\" + MiscUtils.ExtractFilename(ofd.FileName);

        string[] strFiles = Directory.GetFiles(strLicenseDir, "*.key");
        foreach (string strFile in strFiles)
        {
          // Every other .key file is moved unless its name starts with "kav_". With the example
          // above, D:\Lic\old.key goes to D:\Lic\Old keys\old.key and D:\Lic\kav_a.key stays. All
          // comparisons ignore case.
          if (!strFile.ToLower().Equals(strNewLicense.ToLower()) && !MiscUtils.ExtractFilename(strFile.ToLower()).StartsWith("kav_"))
          {
            //check that the directory exists
            if (!Directory.Exists(strLicenseDir + "\\Old keys"))
            {
              Directory.CreateDirectory(strLicenseDir + "\\Old keys");
            }
            //move the file - if permissions not allowed - then they will stay
            try
            {
              // A same-named file already in Old keys is deleted first, so File.Move doesn't fail
              // on an existing target.
              if (File.Exists(MiscUtils.CreatePathFilename(strLicenseDir + "\\Old keys", MiscUtils.ExtractFilename(strFile))))
              {
                File.Delete(MiscUtils.CreatePathFilename(strLicenseDir + "\\Old keys", MiscUtils.ExtractFilename(strFile)));
              }
              File.Move(strFile, MiscUtils.CreatePathFilename(strLicenseDir + "\\Old keys", MiscUtils.ExtractFilename(strFile)));
            }
            catch
            {

            }
          }
        }

        // The copy is skipped when the user picked the file that is already in the license folder.
        // Otherwise the copy overwrites any file with that name.
        if (!ofd.FileName.ToLower().Equals(strNewLicense.ToLower()))
        {
          //copy the file selected to the license directory
          File.Copy(ofd.FileName, strNewLicense, true);
        }

        // Sets the REINIT parameter to "1" after the new key is in place.
        DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_REINIT", "1");

        // Replaces the old expiry with the "unknown" text, so the refresh below stops showing the
        // old date.
        DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_KASPERSKY_LICENSE_EXPIRES", ResourceUtils.GetString("PP4_KASPERSKY_TASKPAD_CONSTANT_UNKNOWN"));

        this.UpdateInformation();
      }
    }

    private void txtInterval_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Blocks comma, period and minus, so only whole numbers of zero or more can be typed.
      if (e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-')
      {
        e.Handled = true;
      }
    }

    private void txtInterval_TextBoxArea_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      try
      {
        int iStartValue = 1;
        int iEndValue = 999;
        // Values outside 1 to 999 cancel validation and keep focus in the box; the message appears
        // only when the box is enabled.
        if ((int)(sender as Xceed.Editors.WinNumericTextBox).Value < iStartValue || (int)(sender as Xceed.Editors.WinNumericTextBox).Value > iEndValue)
        {
          if ((sender as Xceed.Editors.WinNumericTextBox).Enabled == true)
          {
            //tell the user that it failed...
            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID", iStartValue.ToString(), iEndValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          e.Cancel = true;
        }
      }
      catch
      {
      }

    }

    #endregion

    private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
    {

    }

    private void menuHelp_Click(object sender, EventArgs e)
    {

    }



    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
      this.panelTop = new System.Windows.Forms.Panel();
      this.lblCaption = new System.Windows.Forms.Label();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
      this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
      this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
      this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
      this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
      this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
      this.panelGroupScanning = new Xceed.Editors.WinPanel();
      this.winPanel1 = new Xceed.Editors.WinPanel();
      this.panelConnectionMain = new Xceed.Editors.WinPanel();
      this.panelDisclaimer = new System.Windows.Forms.Panel();
      this.winPanel2 = new Xceed.Editors.WinPanel();
      this.txtDisclaimer = new Xceed.Editors.WinTextBox();
      this.btnDisclaimer = new Xceed.Editors.WinButton();
      this.panel12 = new System.Windows.Forms.Panel();
      this.chkDisclaimer = new Xceed.Editors.WinCheckBox();
      this.panel14 = new System.Windows.Forms.Panel();
      this.panel10 = new System.Windows.Forms.Panel();
      this.panel13 = new System.Windows.Forms.Panel();
      this.panelActions = new Xceed.Editors.WinPanel();
      this.linkActions = new System.Windows.Forms.LinkLabel();
      this.btnActions = new Xceed.Editors.WinButton();
      this.panel22 = new System.Windows.Forms.Panel();
      this.chkEnableScanning = new Xceed.Editors.WinCheckBox();
      this.lblGroupScanning = new System.Windows.Forms.Label();
      this.panel3 = new System.Windows.Forms.Panel();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.panelGroupLicense = new Xceed.Editors.WinPanel();
      this.winPanel7 = new Xceed.Editors.WinPanel();
      this.winPanel8 = new Xceed.Editors.WinPanel();
      this.panelLicenses = new Xceed.Editors.WinPanel();
      this.linkLicense = new System.Windows.Forms.LinkLabel();
      this.btnLicense = new Xceed.Editors.WinButton();
      this.panelExpires = new Xceed.Editors.WinPanel();
      this.lblLicenseExpiresOn = new System.Windows.Forms.Label();
      this.lblGroupLicense = new System.Windows.Forms.Label();
      this.panel21 = new System.Windows.Forms.Panel();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.panelGroupUpdates = new Xceed.Editors.WinPanel();
      this.winPanel4 = new Xceed.Editors.WinPanel();
      this.winPanel5 = new Xceed.Editors.WinPanel();
      this.panel24 = new System.Windows.Forms.Panel();
      this.panelInterval = new System.Windows.Forms.Panel();
      this.comboInterval = new Xceed.Editors.WinComboBox();
      this.dropDownButton1 = new Xceed.Editors.WinButton();
      this.panel11 = new System.Windows.Forms.Panel();
      this.txtInterval = new Xceed.Editors.WinNumericTextBox();
      this.lblInterval = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.lblGroupUpdates = new System.Windows.Forms.Label();
      this.panel23 = new System.Windows.Forms.Panel();
      this.pictureBox3 = new System.Windows.Forms.PictureBox();
      this.panelLeft2 = new System.Windows.Forms.Panel();
      this.panelTopLine = new System.Windows.Forms.Panel();
      this.lblDesc = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panelGroupStatisticsEx = new Xceed.Editors.WinPanel();
      this.winPanel18 = new Xceed.Editors.WinPanel();
      this.winPanel19 = new Xceed.Editors.WinPanel();
      this.panel9 = new System.Windows.Forms.Panel();
      this.lblNoPassword = new System.Windows.Forms.Label();
      this.lblNoPasswordCaption = new System.Windows.Forms.Label();
      this.panel8 = new System.Windows.Forms.Panel();
      this.lblNoSuspicious = new System.Windows.Forms.Label();
      this.lblNoSuspiciousCaption = new System.Windows.Forms.Label();
      this.panel7 = new System.Windows.Forms.Panel();
      this.lblNoInfected = new System.Windows.Forms.Label();
      this.lblNoInfectedCaption = new System.Windows.Forms.Label();
      this.panel5 = new System.Windows.Forms.Panel();
      this.lblNoScanned = new System.Windows.Forms.Label();
      this.lblNoScannedCaption = new System.Windows.Forms.Label();
      this.panel4 = new System.Windows.Forms.Panel();
      this.lblLastUpdated = new System.Windows.Forms.Label();
      this.lblLastUpdatedCaption = new System.Windows.Forms.Label();
      this.lblGroupStatistics = new System.Windows.Forms.Label();
      this.panel6 = new System.Windows.Forms.Panel();
      this.pictureBox4 = new System.Windows.Forms.PictureBox();
      this.panelTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
      this.panelGroupScanning.SuspendLayout();
      this.winPanel1.SuspendLayout();
      this.panelConnectionMain.SuspendLayout();
      this.panelDisclaimer.SuspendLayout();
      this.winPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtDisclaimer)).BeginInit();
      this.txtDisclaimer.SuspendLayout();
      this.panel13.SuspendLayout();
      this.panelActions.SuspendLayout();
      this.panelGroupLicense.SuspendLayout();
      this.winPanel7.SuspendLayout();
      this.winPanel8.SuspendLayout();
      this.panelLicenses.SuspendLayout();
      this.panelExpires.SuspendLayout();
      this.panelGroupUpdates.SuspendLayout();
      this.winPanel4.SuspendLayout();
      this.winPanel5.SuspendLayout();
      this.panel24.SuspendLayout();
      this.panelInterval.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboInterval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboInterval.DropDownControl)).BeginInit();
      this.comboInterval.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtInterval)).BeginInit();
      this.panelTopLine.SuspendLayout();
      this.panelGroupStatisticsEx.SuspendLayout();
      this.winPanel18.SuspendLayout();
      this.winPanel19.SuspendLayout();
      this.panel9.SuspendLayout();
      this.panel8.SuspendLayout();
      this.panel7.SuspendLayout();
      this.panel5.SuspendLayout();
      this.panel4.SuspendLayout();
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
      this.lblCaption.Text = "kaspersky labs anti virus";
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
      this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
      // 
      // contextMenuBar
      // 
      this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                         this.contextMenuParent});
      this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
      this.contextMenuBar.Name = "contextMenuBar";
      this.contextMenuBar.Size = new System.Drawing.Size(648, 24);
      this.contextMenuBar.TabIndex = 51;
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
      // panelGroupScanning
      // 
      this.panelGroupScanning.Controls.Add(this.winPanel1);
      this.panelGroupScanning.Controls.Add(this.panel3);
      this.panelGroupScanning.Controls.Add(this.pictureBox1);
      this.panelGroupScanning.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelGroupScanning.DockPadding.All = 5;
      this.panelGroupScanning.Location = new System.Drawing.Point(8, 142);
      this.panelGroupScanning.Name = "panelGroupScanning";
      this.panelGroupScanning.Size = new System.Drawing.Size(632, 124);
      this.panelGroupScanning.TabIndex = 91;
      // 
      // winPanel1
      // 
      this.winPanel1.Controls.Add(this.panelConnectionMain);
      this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel1.Location = new System.Drawing.Point(5, 12);
      this.winPanel1.Name = "winPanel1";
      this.winPanel1.Size = new System.Drawing.Size(622, 107);
      this.winPanel1.TabIndex = 88;
      this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // panelConnectionMain
      // 
      this.panelConnectionMain.Controls.Add(this.panelDisclaimer);
      this.panelConnectionMain.Controls.Add(this.panel10);
      this.panelConnectionMain.Controls.Add(this.panel13);
      this.panelConnectionMain.Controls.Add(this.chkEnableScanning);
      this.panelConnectionMain.Controls.Add(this.lblGroupScanning);
      this.panelConnectionMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelConnectionMain.Location = new System.Drawing.Point(0, 0);
      this.panelConnectionMain.Name = "panelConnectionMain";
      this.panelConnectionMain.Size = new System.Drawing.Size(622, 107);
      this.panelConnectionMain.TabIndex = 88;
      // 
      // panelDisclaimer
      // 
      this.panelDisclaimer.Controls.Add(this.winPanel2);
      this.panelDisclaimer.Controls.Add(this.chkDisclaimer);
      this.panelDisclaimer.Controls.Add(this.panel14);
      this.panelDisclaimer.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelDisclaimer.Enabled = false;
      this.panelDisclaimer.Location = new System.Drawing.Point(0, 64);
      this.panelDisclaimer.Name = "panelDisclaimer";
      this.panelDisclaimer.Size = new System.Drawing.Size(622, 40);
      this.panelDisclaimer.TabIndex = 81;
      // 
      // winPanel2
      // 
      this.winPanel2.Controls.Add(this.txtDisclaimer);
      this.winPanel2.Controls.Add(this.panel12);
      this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.winPanel2.Location = new System.Drawing.Point(16, 20);
      this.winPanel2.Name = "winPanel2";
      this.winPanel2.Size = new System.Drawing.Size(606, 20);
      this.winPanel2.TabIndex = 79;
      // 
      // txtDisclaimer
      // 
      this.txtDisclaimer.Controls.Add(this.txtDisclaimer.TextBoxArea);
      this.txtDisclaimer.Controls.Add(this.btnDisclaimer);
      this.txtDisclaimer.Dock = System.Windows.Forms.DockStyle.Left;
      this.txtDisclaimer.DropDownButton = null;
      this.txtDisclaimer.Enabled = false;
      this.txtDisclaimer.Location = new System.Drawing.Point(16, 0);
      this.txtDisclaimer.Name = "txtDisclaimer";
      this.txtDisclaimer.Size = new System.Drawing.Size(236, 20);
      this.txtDisclaimer.TabIndex = 82;
      this.txtDisclaimer.TextBoxArea.Name = "";
      this.txtDisclaimer.TextBoxArea.ReadOnly = true;
      this.txtDisclaimer.TextBoxArea.TabIndex = 0;
      this.txtDisclaimer.TextBoxArea.TabStop = false;
      // 
      // btnDisclaimer
      // 
      this.btnDisclaimer.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnDisclaimer.Location = new System.Drawing.Point(210, 0);
      this.btnDisclaimer.Name = "btnDisclaimer";
      this.btnDisclaimer.Size = new System.Drawing.Size(24, 18);
      this.btnDisclaimer.TabIndex = 1;
      this.btnDisclaimer.Text = "...";
      this.btnDisclaimer.Click += new System.EventHandler(this.btnDisclaimer_Click);
      // 
      // panel12
      // 
      this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel12.Location = new System.Drawing.Point(0, 0);
      this.panel12.Name = "panel12";
      this.panel12.Size = new System.Drawing.Size(16, 20);
      this.panel12.TabIndex = 9;
      // 
      // chkDisclaimer
      // 
      this.chkDisclaimer.Checked = false;
      this.chkDisclaimer.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkDisclaimer.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkDisclaimer.Location = new System.Drawing.Point(16, 0);
      this.chkDisclaimer.Name = "chkDisclaimer";
      this.chkDisclaimer.Size = new System.Drawing.Size(606, 20);
      this.chkDisclaimer.TabIndex = 78;
      this.chkDisclaimer.Text = "add disclaimer";
      this.chkDisclaimer.CheckedChanged += new System.EventHandler(this.chkDisclaimer_CheckedChanged);
      // 
      // panel14
      // 
      this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel14.Location = new System.Drawing.Point(0, 0);
      this.panel14.Name = "panel14";
      this.panel14.Size = new System.Drawing.Size(16, 40);
      this.panel14.TabIndex = 80;
      // 
      // panel10
      // 
      this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel10.Location = new System.Drawing.Point(0, 60);
      this.panel10.Name = "panel10";
      this.panel10.Size = new System.Drawing.Size(622, 4);
      this.panel10.TabIndex = 79;
      // 
      // panel13
      // 
      this.panel13.Controls.Add(this.panelActions);
      this.panel13.Controls.Add(this.panel22);
      this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel13.Location = new System.Drawing.Point(0, 36);
      this.panel13.Name = "panel13";
      this.panel13.Size = new System.Drawing.Size(622, 24);
      this.panel13.TabIndex = 80;
      // 
      // panelActions
      // 
      this.panelActions.Controls.Add(this.linkActions);
      this.panelActions.Controls.Add(this.btnActions);
      this.panelActions.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelActions.DockPadding.Bottom = 2;
      this.panelActions.DockPadding.Right = 2;
      this.panelActions.DockPadding.Top = 2;
      this.panelActions.Enabled = false;
      this.panelActions.Location = new System.Drawing.Point(16, 0);
      this.panelActions.Name = "panelActions";
      this.panelActions.Size = new System.Drawing.Size(606, 26);
      this.panelActions.TabIndex = 11;
      // 
      // linkActions
      // 
      this.linkActions.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkActions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkActions.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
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
      // panel22
      // 
      this.panel22.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel22.Location = new System.Drawing.Point(0, 0);
      this.panel22.Name = "panel22";
      this.panel22.Size = new System.Drawing.Size(16, 24);
      this.panel22.TabIndex = 10;
      // 
      // chkEnableScanning
      // 
      this.chkEnableScanning.Checked = false;
      this.chkEnableScanning.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkEnableScanning.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkEnableScanning.Location = new System.Drawing.Point(0, 16);
      this.chkEnableScanning.Name = "chkEnableScanning";
      this.chkEnableScanning.Size = new System.Drawing.Size(622, 20);
      this.chkEnableScanning.TabIndex = 76;
      this.chkEnableScanning.Text = "enable";
      this.chkEnableScanning.CheckedChanged += new System.EventHandler(this.chkEnableKaspersky_CheckedChanged);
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
      // panel3
      // 
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(5, 7);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(622, 5);
      this.panel3.TabIndex = 90;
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
      // panelGroupLicense
      // 
      this.panelGroupLicense.Controls.Add(this.winPanel7);
      this.panelGroupLicense.Controls.Add(this.panel21);
      this.panelGroupLicense.Controls.Add(this.pictureBox2);
      this.panelGroupLicense.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelGroupLicense.DockPadding.All = 5;
      this.panelGroupLicense.Location = new System.Drawing.Point(8, 266);
      this.panelGroupLicense.Name = "panelGroupLicense";
      this.panelGroupLicense.Size = new System.Drawing.Size(632, 78);
      this.panelGroupLicense.TabIndex = 93;
      // 
      // winPanel7
      // 
      this.winPanel7.Controls.Add(this.winPanel8);
      this.winPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel7.Location = new System.Drawing.Point(5, 12);
      this.winPanel7.Name = "winPanel7";
      this.winPanel7.Size = new System.Drawing.Size(622, 61);
      this.winPanel7.TabIndex = 88;
      this.winPanel7.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // winPanel8
      // 
      this.winPanel8.Controls.Add(this.panelLicenses);
      this.winPanel8.Controls.Add(this.panelExpires);
      this.winPanel8.Controls.Add(this.lblGroupLicense);
      this.winPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel8.Location = new System.Drawing.Point(0, 0);
      this.winPanel8.Name = "winPanel8";
      this.winPanel8.Size = new System.Drawing.Size(622, 61);
      this.winPanel8.TabIndex = 88;
      // 
      // panelLicenses
      // 
      this.panelLicenses.Controls.Add(this.linkLicense);
      this.panelLicenses.Controls.Add(this.btnLicense);
      this.panelLicenses.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelLicenses.DockPadding.All = 2;
      this.panelLicenses.Location = new System.Drawing.Point(0, 36);
      this.panelLicenses.Name = "panelLicenses";
      this.panelLicenses.Size = new System.Drawing.Size(622, 26);
      this.panelLicenses.TabIndex = 8;
      // 
      // linkLicense
      // 
      this.linkLicense.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkLicense.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkLicense.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkLicense.LinkColor = System.Drawing.SystemColors.ControlText;
      this.linkLicense.Location = new System.Drawing.Point(32, 2);
      this.linkLicense.Name = "linkLicense";
      this.linkLicense.Size = new System.Drawing.Size(588, 22);
      this.linkLicense.TabIndex = 98;
      this.linkLicense.TabStop = true;
      this.linkLicense.Text = "add license...";
      this.linkLicense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkLicense.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
      this.linkLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLicense_LinkClicked);
      // 
      // btnLicense
      // 
      this.btnLicense.CanSelect = false;
      this.btnLicense.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnLicense.Image = ((System.Drawing.Image)(resources.GetObject("btnLicense.Image")));
      this.btnLicense.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnLicense.Location = new System.Drawing.Point(2, 2);
      this.btnLicense.Margins = new Xceed.Editors.Margins(7, 0, 2, 0);
      this.btnLicense.Name = "btnLicense";
      this.btnLicense.Size = new System.Drawing.Size(30, 22);
      this.btnLicense.TabIndex = 6;
      this.btnLicense.TabStop = false;
      this.btnLicense.Click += new System.EventHandler(this.btnAddLic_Click);
      // 
      // panelExpires
      // 
      this.panelExpires.Controls.Add(this.lblLicenseExpiresOn);
      this.panelExpires.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelExpires.DockPadding.All = 2;
      this.panelExpires.Location = new System.Drawing.Point(0, 16);
      this.panelExpires.Name = "panelExpires";
      this.panelExpires.Size = new System.Drawing.Size(622, 20);
      this.panelExpires.TabIndex = 7;
      // 
      // lblLicenseExpiresOn
      // 
      this.lblLicenseExpiresOn.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblLicenseExpiresOn.Location = new System.Drawing.Point(2, 2);
      this.lblLicenseExpiresOn.Name = "lblLicenseExpiresOn";
      this.lblLicenseExpiresOn.Size = new System.Drawing.Size(618, 16);
      this.lblLicenseExpiresOn.TabIndex = 0;
      this.lblLicenseExpiresOn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblGroupLicense
      // 
      this.lblGroupLicense.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblGroupLicense.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblGroupLicense.Location = new System.Drawing.Point(0, 0);
      this.lblGroupLicense.Name = "lblGroupLicense";
      this.lblGroupLicense.Size = new System.Drawing.Size(622, 16);
      this.lblGroupLicense.TabIndex = 0;
      this.lblGroupLicense.Text = "license";
      this.lblGroupLicense.UseMnemonic = false;
      // 
      // panel21
      // 
      this.panel21.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel21.Location = new System.Drawing.Point(5, 7);
      this.panel21.Name = "panel21";
      this.panel21.Size = new System.Drawing.Size(622, 5);
      this.panel21.TabIndex = 90;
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
      // panelGroupUpdates
      // 
      this.panelGroupUpdates.Controls.Add(this.winPanel4);
      this.panelGroupUpdates.Controls.Add(this.panel23);
      this.panelGroupUpdates.Controls.Add(this.pictureBox3);
      this.panelGroupUpdates.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelGroupUpdates.DockPadding.All = 5;
      this.panelGroupUpdates.Location = new System.Drawing.Point(8, 344);
      this.panelGroupUpdates.Name = "panelGroupUpdates";
      this.panelGroupUpdates.Size = new System.Drawing.Size(632, 58);
      this.panelGroupUpdates.TabIndex = 94;
      // 
      // winPanel4
      // 
      this.winPanel4.Controls.Add(this.winPanel5);
      this.winPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel4.Location = new System.Drawing.Point(5, 12);
      this.winPanel4.Name = "winPanel4";
      this.winPanel4.Size = new System.Drawing.Size(622, 41);
      this.winPanel4.TabIndex = 88;
      this.winPanel4.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // winPanel5
      // 
      this.winPanel5.Controls.Add(this.panel24);
      this.winPanel5.Controls.Add(this.panel2);
      this.winPanel5.Controls.Add(this.lblGroupUpdates);
      this.winPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel5.Location = new System.Drawing.Point(0, 0);
      this.winPanel5.Name = "winPanel5";
      this.winPanel5.Size = new System.Drawing.Size(622, 41);
      this.winPanel5.TabIndex = 88;
      // 
      // panel24
      // 
      this.panel24.Controls.Add(this.panelInterval);
      this.panel24.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel24.Location = new System.Drawing.Point(0, 20);
      this.panel24.Name = "panel24";
      this.panel24.Size = new System.Drawing.Size(622, 20);
      this.panel24.TabIndex = 7;
      // 
      // panelInterval
      // 
      this.panelInterval.Controls.Add(this.comboInterval);
      this.panelInterval.Controls.Add(this.panel11);
      this.panelInterval.Controls.Add(this.txtInterval);
      this.panelInterval.Controls.Add(this.lblInterval);
      this.panelInterval.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelInterval.Location = new System.Drawing.Point(0, 0);
      this.panelInterval.Name = "panelInterval";
      this.panelInterval.Size = new System.Drawing.Size(622, 20);
      this.panelInterval.TabIndex = 100;
      // 
      // comboInterval
      // 
      this.comboInterval.AllowFreeText = false;
      this.comboInterval.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
                                                                           new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
      this.comboInterval.Controls.Add(this.comboInterval.TextBoxArea);
      this.comboInterval.Controls.Add(this.dropDownButton1);
      this.comboInterval.Dock = System.Windows.Forms.DockStyle.Left;
      this.comboInterval.DropDownButton = this.dropDownButton1;
      this.comboInterval.DropDownControl.Size = new System.Drawing.Size(90, 32);
      this.comboInterval.DropDownControl.TabIndex = 0;
      this.comboInterval.DropDownResizable = false;
      this.comboInterval.Location = new System.Drawing.Point(196, 0);
      this.comboInterval.Name = "comboInterval";
      this.comboInterval.Size = new System.Drawing.Size(92, 20);
      this.comboInterval.TabIndex = 8;
      this.comboInterval.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
      this.comboInterval.TextBoxArea.HideCaret = true;
      this.comboInterval.TextBoxArea.Name = "";
      this.comboInterval.TextBoxArea.ReadOnly = true;
      this.comboInterval.TextBoxArea.SelectOnFocus = true;
      this.comboInterval.TextBoxArea.TabIndex = 0;
      this.comboInterval.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboInterval_TextBoxArea_MouseDown);
      this.comboInterval.UIStyle = Xceed.UI.UIStyle.Office2003;
      this.comboInterval.SelectedIndexChanged += new System.EventHandler(this.comboUnit_SelectedIndexChanged);
      // 
      // dropDownButton1
      // 
      this.dropDownButton1.BackColor = System.Drawing.SystemColors.Control;
      this.dropDownButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.DownArrow);
      this.dropDownButton1.CanSelect = false;
      this.dropDownButton1.CausesValidation = false;
      this.dropDownButton1.Dock = System.Windows.Forms.DockStyle.Right;
      this.dropDownButton1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dropDownButton1.Location = new System.Drawing.Point(74, 0);
      this.dropDownButton1.Name = "dropDownButton1";
      this.dropDownButton1.Size = new System.Drawing.Size(16, 18);
      this.dropDownButton1.TabIndex = 1;
      // 
      // panel11
      // 
      this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel11.Location = new System.Drawing.Point(192, 0);
      this.panel11.Name = "panel11";
      this.panel11.Size = new System.Drawing.Size(4, 20);
      this.panel11.TabIndex = 7;
      // 
      // txtInterval
      // 
      this.txtInterval.AllowDropDown = false;
      this.txtInterval.Controls.Add(this.txtInterval.TextBoxArea);
      this.txtInterval.DataType = typeof(int);
      this.txtInterval.Dock = System.Windows.Forms.DockStyle.Left;
      this.txtInterval.DropDownButton = null;
      this.txtInterval.DropDownControl.CausesValidation = false;
      this.txtInterval.DropDownControl.Size = new System.Drawing.Size(135, 110);
      this.txtInterval.DropDownControl.TabIndex = 0;
      this.txtInterval.Location = new System.Drawing.Point(156, 0);
      this.txtInterval.Name = "txtInterval";
      this.txtInterval.Size = new System.Drawing.Size(36, 20);
      this.txtInterval.TabIndex = 6;
      this.txtInterval.TextBoxArea.Name = "";
      this.txtInterval.TextBoxArea.SelectOnFocus = true;
      this.txtInterval.TextBoxArea.TabIndex = 0;
      this.txtInterval.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInterval_TextBoxArea_KeyPress);
      this.txtInterval.TextBoxArea.Validating += new System.ComponentModel.CancelEventHandler(this.txtInterval_TextBoxArea_Validating);
      this.txtInterval.UIStyle = Xceed.UI.UIStyle.Office2003;
      this.txtInterval.ValueChanged += new System.EventHandler(this.txtInterval_ValueChanged);
      // 
      // lblInterval
      // 
      this.lblInterval.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblInterval.Location = new System.Drawing.Point(0, 0);
      this.lblInterval.Name = "lblInterval";
      this.lblInterval.Size = new System.Drawing.Size(156, 20);
      this.lblInterval.TabIndex = 0;
      this.lblInterval.Text = "Check for updates every:";
      this.lblInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel2
      // 
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 16);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(622, 4);
      this.panel2.TabIndex = 80;
      // 
      // lblGroupUpdates
      // 
      this.lblGroupUpdates.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblGroupUpdates.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblGroupUpdates.Location = new System.Drawing.Point(0, 0);
      this.lblGroupUpdates.Name = "lblGroupUpdates";
      this.lblGroupUpdates.Size = new System.Drawing.Size(622, 16);
      this.lblGroupUpdates.TabIndex = 0;
      this.lblGroupUpdates.Text = "updates";
      this.lblGroupUpdates.UseMnemonic = false;
      // 
      // panel23
      // 
      this.panel23.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel23.Location = new System.Drawing.Point(5, 7);
      this.panel23.Name = "panel23";
      this.panel23.Size = new System.Drawing.Size(622, 5);
      this.panel23.TabIndex = 90;
      // 
      // pictureBox3
      // 
      this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
      this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Top;
      this.pictureBox3.Location = new System.Drawing.Point(5, 5);
      this.pictureBox3.Name = "pictureBox3";
      this.pictureBox3.Size = new System.Drawing.Size(542, 2);
      this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox3.TabIndex = 89;
      this.pictureBox3.TabStop = false;
      // 
      // panelLeft2
      // 
      this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelLeft2.Location = new System.Drawing.Point(0, 90);
      this.panelLeft2.Name = "panelLeft2";
      this.panelLeft2.Size = new System.Drawing.Size(8, 534);
      this.panelLeft2.TabIndex = 95;
      // 
      // panelTopLine
      // 
      this.panelTopLine.Controls.Add(this.lblDesc);
      this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTopLine.DockPadding.All = 5;
      this.panelTopLine.Location = new System.Drawing.Point(8, 90);
      this.panelTopLine.Name = "panelTopLine";
      this.panelTopLine.Size = new System.Drawing.Size(632, 52);
      this.panelTopLine.TabIndex = 96;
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
      // panel1
      // 
      this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel1.Location = new System.Drawing.Point(640, 90);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(8, 534);
      this.panel1.TabIndex = 97;
      // 
      // panelGroupStatisticsEx
      // 
      this.panelGroupStatisticsEx.Controls.Add(this.winPanel18);
      this.panelGroupStatisticsEx.Controls.Add(this.panel6);
      this.panelGroupStatisticsEx.Controls.Add(this.pictureBox4);
      this.panelGroupStatisticsEx.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelGroupStatisticsEx.DockPadding.All = 5;
      this.panelGroupStatisticsEx.Location = new System.Drawing.Point(8, 402);
      this.panelGroupStatisticsEx.Name = "panelGroupStatisticsEx";
      this.panelGroupStatisticsEx.Size = new System.Drawing.Size(632, 134);
      this.panelGroupStatisticsEx.TabIndex = 98;
      // 
      // winPanel18
      // 
      this.winPanel18.Controls.Add(this.winPanel19);
      this.winPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel18.Location = new System.Drawing.Point(5, 12);
      this.winPanel18.Name = "winPanel18";
      this.winPanel18.Size = new System.Drawing.Size(622, 117);
      this.winPanel18.TabIndex = 88;
      this.winPanel18.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // winPanel19
      // 
      this.winPanel19.Controls.Add(this.panel9);
      this.winPanel19.Controls.Add(this.panel8);
      this.winPanel19.Controls.Add(this.panel7);
      this.winPanel19.Controls.Add(this.panel5);
      this.winPanel19.Controls.Add(this.panel4);
      this.winPanel19.Controls.Add(this.lblGroupStatistics);
      this.winPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel19.Location = new System.Drawing.Point(0, 0);
      this.winPanel19.Name = "winPanel19";
      this.winPanel19.Size = new System.Drawing.Size(622, 117);
      this.winPanel19.TabIndex = 88;
      // 
      // panel9
      // 
      this.panel9.Controls.Add(this.lblNoPassword);
      this.panel9.Controls.Add(this.lblNoPasswordCaption);
      this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel9.Location = new System.Drawing.Point(0, 96);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(622, 20);
      this.panel9.TabIndex = 78;
      // 
      // lblNoPassword
      // 
      this.lblNoPassword.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblNoPassword.Location = new System.Drawing.Point(240, 0);
      this.lblNoPassword.Name = "lblNoPassword";
      this.lblNoPassword.Size = new System.Drawing.Size(382, 20);
      this.lblNoPassword.TabIndex = 1;
      this.lblNoPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblNoPasswordCaption
      // 
      this.lblNoPasswordCaption.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblNoPasswordCaption.Location = new System.Drawing.Point(0, 0);
      this.lblNoPasswordCaption.Name = "lblNoPasswordCaption";
      this.lblNoPasswordCaption.Size = new System.Drawing.Size(240, 20);
      this.lblNoPasswordCaption.TabIndex = 0;
      this.lblNoPasswordCaption.Text = "Password protected attachments found:";
      this.lblNoPasswordCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel8
      // 
      this.panel8.Controls.Add(this.lblNoSuspicious);
      this.panel8.Controls.Add(this.lblNoSuspiciousCaption);
      this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel8.Location = new System.Drawing.Point(0, 76);
      this.panel8.Name = "panel8";
      this.panel8.Size = new System.Drawing.Size(622, 20);
      this.panel8.TabIndex = 77;
      // 
      // lblNoSuspicious
      // 
      this.lblNoSuspicious.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblNoSuspicious.Location = new System.Drawing.Point(240, 0);
      this.lblNoSuspicious.Name = "lblNoSuspicious";
      this.lblNoSuspicious.Size = new System.Drawing.Size(382, 20);
      this.lblNoSuspicious.TabIndex = 1;
      this.lblNoSuspicious.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblNoSuspiciousCaption
      // 
      this.lblNoSuspiciousCaption.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblNoSuspiciousCaption.Location = new System.Drawing.Point(0, 0);
      this.lblNoSuspiciousCaption.Name = "lblNoSuspiciousCaption";
      this.lblNoSuspiciousCaption.Size = new System.Drawing.Size(240, 20);
      this.lblNoSuspiciousCaption.TabIndex = 0;
      this.lblNoSuspiciousCaption.Text = "number of suspicious messages:";
      this.lblNoSuspiciousCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel7
      // 
      this.panel7.Controls.Add(this.lblNoInfected);
      this.panel7.Controls.Add(this.lblNoInfectedCaption);
      this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel7.Location = new System.Drawing.Point(0, 56);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(622, 20);
      this.panel7.TabIndex = 76;
      // 
      // lblNoInfected
      // 
      this.lblNoInfected.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblNoInfected.Location = new System.Drawing.Point(240, 0);
      this.lblNoInfected.Name = "lblNoInfected";
      this.lblNoInfected.Size = new System.Drawing.Size(382, 20);
      this.lblNoInfected.TabIndex = 1;
      this.lblNoInfected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblNoInfectedCaption
      // 
      this.lblNoInfectedCaption.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblNoInfectedCaption.Location = new System.Drawing.Point(0, 0);
      this.lblNoInfectedCaption.Name = "lblNoInfectedCaption";
      this.lblNoInfectedCaption.Size = new System.Drawing.Size(240, 20);
      this.lblNoInfectedCaption.TabIndex = 0;
      this.lblNoInfectedCaption.Text = "number of infected messages:";
      this.lblNoInfectedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel5
      // 
      this.panel5.Controls.Add(this.lblNoScanned);
      this.panel5.Controls.Add(this.lblNoScannedCaption);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel5.Location = new System.Drawing.Point(0, 36);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(622, 20);
      this.panel5.TabIndex = 75;
      // 
      // lblNoScanned
      // 
      this.lblNoScanned.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblNoScanned.Location = new System.Drawing.Point(240, 0);
      this.lblNoScanned.Name = "lblNoScanned";
      this.lblNoScanned.Size = new System.Drawing.Size(382, 20);
      this.lblNoScanned.TabIndex = 1;
      this.lblNoScanned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblNoScannedCaption
      // 
      this.lblNoScannedCaption.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblNoScannedCaption.Location = new System.Drawing.Point(0, 0);
      this.lblNoScannedCaption.Name = "lblNoScannedCaption";
      this.lblNoScannedCaption.Size = new System.Drawing.Size(240, 20);
      this.lblNoScannedCaption.TabIndex = 0;
      this.lblNoScannedCaption.Text = "number of messaged scanned:";
      this.lblNoScannedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.lblLastUpdated);
      this.panel4.Controls.Add(this.lblLastUpdatedCaption);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel4.Location = new System.Drawing.Point(0, 16);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(622, 20);
      this.panel4.TabIndex = 74;
      // 
      // lblLastUpdated
      // 
      this.lblLastUpdated.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblLastUpdated.Location = new System.Drawing.Point(240, 0);
      this.lblLastUpdated.Name = "lblLastUpdated";
      this.lblLastUpdated.Size = new System.Drawing.Size(382, 20);
      this.lblLastUpdated.TabIndex = 2;
      this.lblLastUpdated.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblLastUpdatedCaption
      // 
      this.lblLastUpdatedCaption.Dock = System.Windows.Forms.DockStyle.Left;
      this.lblLastUpdatedCaption.Location = new System.Drawing.Point(0, 0);
      this.lblLastUpdatedCaption.Name = "lblLastUpdatedCaption";
      this.lblLastUpdatedCaption.Size = new System.Drawing.Size(240, 20);
      this.lblLastUpdatedCaption.TabIndex = 0;
      this.lblLastUpdatedCaption.Text = "anti-virus database last updated:";
      this.lblLastUpdatedCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
      // panel6
      // 
      this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel6.Location = new System.Drawing.Point(5, 7);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(622, 5);
      this.panel6.TabIndex = 90;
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
      // ucDefTaskpad
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.panelGroupStatisticsEx);
      this.Controls.Add(this.panelGroupUpdates);
      this.Controls.Add(this.panelGroupLicense);
      this.Controls.Add(this.panelGroupScanning);
      this.Controls.Add(this.panelTopLine);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panelLeft2);
      this.Controls.Add(this.panelTop);
      this.Controls.Add(this.smartToolBar1);
      this.Controls.Add(this.contextMenuBar);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucDefTaskpad";
      this.Size = new System.Drawing.Size(648, 624);
      this.panelTop.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
      this.panelGroupScanning.ResumeLayout(false);
      this.winPanel1.ResumeLayout(false);
      this.panelConnectionMain.ResumeLayout(false);
      this.panelDisclaimer.ResumeLayout(false);
      this.winPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtDisclaimer)).EndInit();
      this.txtDisclaimer.ResumeLayout(false);
      this.panel13.ResumeLayout(false);
      this.panelActions.ResumeLayout(false);
      this.panelGroupLicense.ResumeLayout(false);
      this.winPanel7.ResumeLayout(false);
      this.winPanel8.ResumeLayout(false);
      this.panelLicenses.ResumeLayout(false);
      this.panelExpires.ResumeLayout(false);
      this.panelGroupUpdates.ResumeLayout(false);
      this.winPanel4.ResumeLayout(false);
      this.winPanel5.ResumeLayout(false);
      this.panel24.ResumeLayout(false);
      this.panelInterval.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.comboInterval.DropDownControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboInterval)).EndInit();
      this.comboInterval.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtInterval)).EndInit();
      this.panelTopLine.ResumeLayout(false);
      this.panelGroupStatisticsEx.ResumeLayout(false);
      this.winPanel18.ResumeLayout(false);
      this.winPanel19.ResumeLayout(false);
      this.panel9.ResumeLayout(false);
      this.panel8.ResumeLayout(false);
      this.panel7.ResumeLayout(false);
      this.panel5.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
