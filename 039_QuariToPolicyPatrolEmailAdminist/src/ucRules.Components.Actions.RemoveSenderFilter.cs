/*
 * Configures a rule action that points at one email filter and a mode, email or domain, and
 * supplies the editor control for those settings. ActRemoveSenderFilter holds the action's
 * metadata and creates one ucActRemoveSenderFilter as its dialog when first asked. The control
 * keeps the chosen filter ID in txtFilter.Tag and its name in txtFilter.Text. SetData fills these
 * from a stored string such as "E12", the browse button replaces them through frmSelectFilter,
 * ValidateSelection checks them and GetData encodes them again. GetComponentIDList and
 * TranslateData work only on the stored string, listing or remapping the filter IDs it holds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Rule Action: RemoveSenderFilter
	/// </summary>
	public class ucActRemoveSenderFilter : ucBaseRuleDialog
	{      
    /// <summary>
    /// Both images come from picture boxes that the designer hides, so they serve only as image
    /// holders for the base dialog.
    /// </summary>
    public override Image CaptionImage { get { return picCaption.Image; } }
    public override Image CategoryImage { get { return picCategory.Image; } }
    
    /// <summary>
    /// minimal size of the control
    /// </summary>
    public override Size MinimumSize{ get { return new Size(440, 220); } }
    
    /// <summary>
    /// The associated action
    /// </summary>
    private BaseAction Action = null;
    
    /// <summary>
    /// the parameter folder
    /// </summary>
    private PP_Folder Folder = null;
    
    /// <summary>
    /// Initializes a new instance of the <see cref="ucActRemoveSenderFilter"/> class.
    /// </summary>
    /// <param name="Action">the associated action</param>
    public ucActRemoveSenderFilter(BaseAction Action)
    {
      // Errors are shown in frmException and not rethrown, so the caller can receive a partly
      // initialized control.
      try
      {
        InitializeComponent();
        ResourceUtils.UpdateFont(this);
        // Restores a saved control size; Dispose saves it again before the control goes away.
        LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
        
        lblFilter.Text = ResourceUtils.GetString("PP4_RULES_FRMREMOVESENDERTOFILTER_LBLFILTER");
        btnFilter.Text = ResourceUtils.GetString("BTN_BROWSE");
        radioEmail.Text = ResourceUtils.GetString("PP4_RULES_FRMREMOVESENDERTOFILTER_RADIOEMAIL");
        radioDomain.Text = ResourceUtils.GetString("PP4_RULES_FRMREMOVESENDERTOFILTER_RADIODOMAIN");

        this.Action = Action;
      }
      catch (Exception exc)
      {
        (new frmException(exc)).ShowDialog();
      }
    }
    
    /// <summary>
    /// true, if control is data complete
    /// </summary>
    /// <param name="ShowMessage">shows a meeesage box if data is not complete</param>
    /// <returns>true, if complete</returns>
    public override bool ValidateSelection(bool ShowMessage)
    {
      try
      {
        // Tag stays null until SetData finds an E or D entry or the browse dialog returns OK, so a
        // name in Text alone does not count as a selection.
        if (txtFilter.Tag == null)
        {
          if (ShowMessage)
            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMREMOVESENDERTOFILTER_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }
        if (!radioEmail.Checked && !radioDomain.Checked)
        {
          if (ShowMessage)
            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMREMOVESENDERTOFILTER_VALIDATION_NOTYPESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }
      }
      catch (Exception exc)
      {
        (new frmException(exc)).ShowDialog();
      }
      return true;
    }
    
    /// <summary>
    /// set the data of this control using the given
    /// data string. this data string is already
    /// technically encoded (not formatted) and
    /// can be stored in the database. the format
    /// of this info is different for every action/condition
    /// mostly a vertical bar to seperate the different
    /// single informations required be the action, but
    /// certain actions may differ here too
    /// </summary>
    /// <param name="Folder">current folder</param>
    /// <param name="Data">the data string</param>
    public override void SetData(PP_Folder Folder, string Data)
    {
      try
      {
        // Resets to no filter and email mode first, so Data that holds no E or D entry leaves Tag
        // null and ValidateSelection then fails.
        txtFilter.Tag = null;
        txtFilter.Text = "";
        radioEmail.Checked = true;
        radioDomain.Checked = false;

        this.Folder = Folder;
        if (Data.Length > 0)
        {
          // Each non-empty entry's first letter picks the mode and the rest is the filter ID; e.g.
          // "D7" checks radioDomain, stores "7" in Tag and shows the NAME of PP4_FILTERS row
          // FLT_ID=7. If several entries are present the last one wins, and other first letters
          // are skipped.
          string[] DataArray = Data.Split("|".ToCharArray());
          foreach (string ActionRight in DataArray)
            if (ActionRight.Length > 0)
              switch (ActionRight.Substring(0, 1))
              {
                case "E": //Email
                  radioEmail.Checked = true;
                  txtFilter.Tag = ActionRight.Substring(1);
                  // The lookup goes through Folder.Component.Computer.Codebase, so a null Folder
                  // throws here and the catch shows the error, leaving the fields as reset.
                  txtFilter.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + MiscUtils.ToInt32(ActionRight.Substring(1)), "NAME");
                  break;
                case "D": //Domain
                  radioDomain.Checked = true;
                  txtFilter.Tag = ActionRight.Substring(1);
                  txtFilter.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + MiscUtils.ToInt32(ActionRight.Substring(1)), "NAME");
                  break;
              }
        }
      }
      catch (Exception exc)
      {
        (new frmException(exc)).ShowDialog();
      }
    }
    
    /// <summary>
    /// gets the data in the controls which shall be stored in the
    /// database. technical encoded data string, description is grouped data string according to the information/description of the function. the returned strings will differ for every
    ///  action/condition very often a | is used to seperate
    /// the different informations. when using the description
    /// the informations in the description are grouped
    /// </summary>
    /// <param name="Data">the data string</param>
    /// <param name="Description">the description</param>
    public override void GetData(out string Data, out string Description)
    {
      Data = "";
      Description = "";
      try
      {
        // Writes a single entry with no separator; e.g. domain mode with Tag 7 gives "D7". A null
        // Tag throws before either value is assigned, so both outputs stay empty; callers should
        // check ValidateSelection first.
        Data = (radioEmail.Checked ? "E" : "D") + txtFilter.Tag.ToString();
        Description = txtFilter.Text;
      }
      catch (Exception exc)
      {
        (new frmException(exc)).ShowDialog();
      }
    }
    
    /// <summary>
    /// returns component ids that where used inside this action
    /// </summary>
    /// <param name="Data">data info</param>
    public override int[] GetComponentIDList(PP_Folder Folder, string Data)
    {
      // Works on the stored string only, without touching the controls, so it can run for actions
      // whose dialog was never shown.
      ArrayList ComponentIDList = new ArrayList();
      string[] DataArray = Data.Split("|".ToCharArray());
      int ComponentID;
      foreach (string ActionRight in DataArray)
        if (ActionRight.Length > 0)
        {
          // Everything after the first character is read as the ID whatever the letter; e.g.
          // "E12|D0" yields only 12, since IDs that are not positive are dropped.
          ComponentID = MiscUtils.ToInt32(ActionRight.Substring(1));
          if (ComponentID > 0)
            ComponentIDList.Add(ComponentID);
        }
      // ArrayList.ToArray with the Int32 type builds a typed array, which is what makes the cast
      // to int[] valid.
      return (int[])ComponentIDList.ToArray(Type.GetType("System.Int32"));
    }
    
    /// <summary>
    /// translates old ids to new ids and stores it into newdata
    /// </summary>
    /// <param name="TranslateIDs">translation hashtable</param>
    /// <param name="Folder">folder</param>
    /// <param name="OldData">old data</param>
    /// <param name="NewData">new data</param>
    public override bool TranslateData(PP_Folder Folder, Hashtable TranslateIDs, string OldData, out string NewData)
    {
      // Rebuilds the string entry by entry, joining with "|" and keeping each mode letter; e.g.
      // "E12" with 12 mapped to 30 becomes "E30". Unmapped or non-positive IDs are copied
      // unchanged, and empty entries are dropped.
      NewData = "";
      string[] DataArray = OldData.Split("|".ToCharArray());
      int ComponentID;
      foreach (string ActionRight in DataArray)
        if (ActionRight.Length > 0)
        {
          ComponentID = MiscUtils.ToInt32(ActionRight.Substring(1));
          if (ComponentID > 0)
          {
            // Hashtable compares boxed keys by type and value, so only int keys match; a key
            // stored as a long or string would leave the entry untranslated.
            if (TranslateIDs.ContainsKey(ComponentID))
            {
              if (NewData.Length > 0)
                NewData += "|";
              NewData += ActionRight.Substring(0, 1) + TranslateIDs[ComponentID].ToString();
            }
            else
            {
              if (NewData.Length > 0)
                NewData += "|";
              NewData += ActionRight;
            }
          }
          else
          {
            if (NewData.Length > 0)
              NewData += "|";
            NewData += ActionRight;
          }
        }
      // Returns true for every input; the result is carried in NewData.
      return true;
    }

    #region Designer generated code
  
    private System.Windows.Forms.PictureBox picCategory;

    private System.Windows.Forms.Panel panelOptionsTop;
    private System.Windows.Forms.Panel panelTag;
    private System.Windows.Forms.RadioButton radioDomain;
    private System.Windows.Forms.RadioButton radioEmail;
    private System.Windows.Forms.Label lblFilter;
    private Xceed.Editors.WinTextBox txtFilter;
    private Xceed.Editors.WinButton btnFilter;
    private System.Windows.Forms.PictureBox picCaption;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    
		/// <summary>
		/// Clean up all resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
      try
      {
        if (disposing)
        {
          // Saves the current size while the control is still intact, before the components and
          // base are disposed.
          LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
          if(components != null)
            components.Dispose();
        }
        base.Dispose( disposing );
      }
      catch (Exception exc)
      {
        (new frmException(exc)).ShowDialog();
      }
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActRemoveSenderFilter));
      this.picCategory = new System.Windows.Forms.PictureBox();
      this.panelOptionsTop = new System.Windows.Forms.Panel();
      this.panelTag = new System.Windows.Forms.Panel();
      this.radioDomain = new System.Windows.Forms.RadioButton();
      this.radioEmail = new System.Windows.Forms.RadioButton();
      this.lblFilter = new System.Windows.Forms.Label();
      this.txtFilter = new Xceed.Editors.WinTextBox();
      this.btnFilter = new Xceed.Editors.WinButton();
      this.picCaption = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.txtFilter)).BeginInit();
      this.txtFilter.SuspendLayout();
      this.SuspendLayout();
      // 
      // picCategory
      // 
      this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
      this.picCategory.Location = new System.Drawing.Point(4, 108);
      this.picCategory.Name = "picCategory";
      this.picCategory.Size = new System.Drawing.Size(20, 24);
      this.picCategory.TabIndex = 17;
      this.picCategory.TabStop = false;
      this.picCategory.Visible = false;
      // 
      // panelOptionsTop
      // 
      this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
      this.panelOptionsTop.Name = "panelOptionsTop";
      this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
      this.panelOptionsTop.TabIndex = 22;
      // 
      // panelTag
      // 
      this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTag.Location = new System.Drawing.Point(0, 51);
      this.panelTag.Name = "panelTag";
      this.panelTag.Size = new System.Drawing.Size(368, 4);
      this.panelTag.TabIndex = 24;
      // 
      // radioDomain
      // 
      this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioDomain.Location = new System.Drawing.Point(0, 75);
      this.radioDomain.Name = "radioDomain";
      this.radioDomain.Size = new System.Drawing.Size(368, 20);
      this.radioDomain.TabIndex = 2;
      this.radioDomain.Text = "remove domain";
      // 
      // radioEmail
      // 
      this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioEmail.Location = new System.Drawing.Point(0, 55);
      this.radioEmail.Name = "radioEmail";
      this.radioEmail.Size = new System.Drawing.Size(368, 20);
      this.radioEmail.TabIndex = 1;
      this.radioEmail.Text = "remove email";
      // 
      // lblFilter
      // 
      this.lblFilter.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblFilter.Location = new System.Drawing.Point(0, 16);
      this.lblFilter.Name = "lblFilter";
      this.lblFilter.Size = new System.Drawing.Size(368, 15);
      this.lblFilter.TabIndex = 29;
      this.lblFilter.Text = "filter:";
      // 
      // txtFilter
      // 
      this.txtFilter.Controls.Add(this.txtFilter.TextBoxArea);
      this.txtFilter.Controls.Add(this.btnFilter);
      this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtFilter.DropDownButton = null;
      this.txtFilter.Location = new System.Drawing.Point(0, 31);
      this.txtFilter.Name = "txtFilter";
      this.txtFilter.Size = new System.Drawing.Size(368, 20);
      this.txtFilter.TabIndex = 0;
      // 
      // txtFilter.TextBoxArea
      // 
      this.txtFilter.TextBoxArea.Name = "";
      this.txtFilter.TextBoxArea.ReadOnly = true;
      this.txtFilter.TextBoxArea.TabIndex = 0;
      this.txtFilter.TextBoxArea.TabStop = false;
      this.txtFilter.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // btnFilter
      // 
      this.btnFilter.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnFilter.Location = new System.Drawing.Point(342, 0);
      this.btnFilter.Name = "btnFilter";
      this.btnFilter.Size = new System.Drawing.Size(24, 18);
      this.btnFilter.TabIndex = 1;
      this.btnFilter.Text = "...";
      this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
      // 
      // picCaption
      // 
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(32, 108);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(20, 20);
      this.picCaption.TabIndex = 30;
      this.picCaption.TabStop = false;
      this.picCaption.Visible = false;
      // 
      // ucActRemoveSenderFilter
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.picCaption);
      this.Controls.Add(this.radioDomain);
      this.Controls.Add(this.radioEmail);
      this.Controls.Add(this.panelTag);
      this.Controls.Add(this.txtFilter);
      this.Controls.Add(this.lblFilter);
      this.Controls.Add(this.picCategory);
      this.Controls.Add(this.panelOptionsTop);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucActRemoveSenderFilter";
      this.Size = new System.Drawing.Size(368, 136);
      this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.txtFilter)).EndInit();
      this.txtFilter.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void ucActPriMove_Resize(object sender, System.EventArgs e)
    {
      try
      {
        // Keeps the top spacer at half the height minus 40, pushing the docked label, filter box
        // and radio buttons down; e.g. a height of 136 gives a spacer of 28.
        this.panelOptionsTop.Height = this.Height / 2 - 40;
      }
      catch (Exception exc)
      {
        (new frmException(exc)).ShowDialog();
      }
    }
    
    /// <summary>
    /// Opens the filter picker for "EMAIL" filters with the current ID preselected; Text and Tag
    /// change only when the user confirms with OK.
    /// </summary>
    private void btnFilter_Click(object sender, System.EventArgs e)
    {
      frmSelectFilter f = new frmSelectFilter("EMAIL");
      f.FillListEx(Folder, MiscUtils.ToInt32(txtFilter.Tag));
      if (f.ShowDialog(this) == DialogResult.OK)
      {
        txtFilter.Text = f.SelectedItem.Name;
        // Tag now holds the selected item's ID instead of the string from SetData; GetData and
        // MiscUtils.ToInt32 read either form.
        txtFilter.Tag = f.SelectedItem.ID;        
      }
      // The dialog is disposed on every path, whether or not a filter was chosen.
      f.Dispose();
    }
    #endregion
	}

  /// <summary>
  /// Rule Class for Action: RemoveSenderFilter
  /// </summary>
  public class ActRemoveSenderFilter : BaseAction
  {
    /// <summary>
    /// Sets the fixed metadata for the action: it is neither primary nor default, belongs to the
    /// filters category and needs data before it can be used.
    /// </summary>
    public ActRemoveSenderFilter(PP_Computer Computer)
    {
      Primary = false;
      Default = false;
      
      // The flags are combined, so the action is offered in content, file and general rules.
      RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
      LicenseType = PP_LicenseTypeEnum.Enterprise;
      MessageSplit = PP_MessageSplitEnum.No; //1

      Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_FILTERS");
      Constant = "ACT_DELSNDFLT";
      // Constant and ConstantNum together identify this action.
      ConstantNum = 42;
      Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVESENDERTOFILTER_NAME");
      Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVESENDERTOFILTER_DESC");
      UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVESENDERTOFILTER_UNSELECTED_DESC");
      SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVESENDERTOFILTER_SELECTED_DESC");
      NeedData = true;
    }

    /// <summary>
    /// The dialog is created on the first get and cached in g_rulepad, so later gets return the
    /// same control and SetData must reload it for each rule. The setter hands the value to the
    /// base property.
    /// </summary>
    public override ucBaseRuleDialog RuleDialog
    {
      get
      {
        if (g_rulepad == null)
          g_rulepad = new ucActRemoveSenderFilter(this);
        return g_rulepad;
      }
      set
      {
        base.RuleDialog = value;
      }
    }
    /// <summary>
    /// Declares that the action's data refers to filters, the kind of IDs that GetComponentIDList
    /// returns.
    /// </summary>
    public override PP_ConditionComponents ComponentsUsed { get { return PP_ConditionComponents.Filters; } }
  } //Class
} //Namespace
