/*
 * Provides the editor for the message format condition as three check boxes: plain, HTML and RTF.
 * SetData ticks the boxes from a letter string. GetData turns the ticks back into that string,
 * plus a comma-separated description. ValidateSelection refuses a selection with no box ticked.
 * Each public step catches its own exceptions and shows them in an frmException dialog, so callers
 * never see them. Saved control sizes are loaded in the constructor and stored again on dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  /// <summary>
  /// Summary description for ucCondMsgFormat.
  /// </summary>
  public class ucCondMsgFormat : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
  {
    #region members
    private System.Windows.Forms.PictureBox picCategory;
    private System.Windows.Forms.PictureBox picCaption;
    private System.Windows.Forms.Panel panelOptions;
    private System.Windows.Forms.Panel panelOptionsTop;
    private Xceed.Editors.WinCheckBox chkPlain;
    private Xceed.Editors.WinCheckBox chkRtf;
    private Xceed.Editors.WinCheckBox chkHtml;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// This holds the owning condition passed to the constructor.
    /// </summary>
    private BaseCondition Condition = null;
    #endregion

    #region Constructors
    public ucCondMsgFormat(BaseCondition condition)
    {
      try
      {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        // These calls must run after InitializeComponent, because the font and the saved sizes are
        // applied to controls that have to exist already.
        ResourceUtils.UpdateFont(this);
        LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
        Condition =  condition;
        // Localized captions replace the designer's placeholder texts. GetData later copies these
        // captions into the description.
        chkPlain.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFFORMAT_CHKPLAIN");
        chkHtml.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFFORMAT_CHKHTML");
        chkRtf.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFFORMAT_CHKRTF");
      }
      catch (Exception ex)
      {
        frmException frm=new frmException(ex);
        frm.ShowDialog();
      }
    }
    #endregion

    #region Dispose
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      try
      {
        // Store control sizes
        if( disposing )
        {
          // Sizes are saved while the child controls still exist, before the components and the
          // base control are disposed.
          LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
          if(components != null)
          {
            components.Dispose();
          }
        }
        base.Dispose(disposing);

      }
      catch (Exception ex)
      {
        frmException frm=new frmException(ex);
        frm.ShowDialog();
      }
    }
    #endregion

    #region Public methods and properties
    /// <summary>
    /// Both images come from picture boxes that are never made visible. Those boxes only carry
    /// images loaded from the resource file.
    /// </summary>
    public override System.Drawing.Image CaptionImage
    {
      get{return this.picCaption.Image;}
    }

    public override System.Drawing.Image CategoryImage
    {
      get{return this.picCategory.Image;}
    }
    public override System.Drawing.Size MinimumSize
    {
      get{return new Size(420,200);}
    }

    /// <summary>
    /// Each box is ticked when its letter appears anywhere in Data. The match is case-sensitive and
    /// ignores order, so "RP" ticks plain and RTF. A null Data throws on the first check and goes
    /// to the exception dialog, leaving all boxes unchanged.
    /// </summary>
    public override void SetData(PP_Folder Folder, string Data)
        {
      try
      {
        chkPlain.Checked = !(Data.IndexOf("P")==-1);
        chkHtml.Checked = !(Data.IndexOf("H")==-1);
        chkRtf.Checked = !(Data.IndexOf("R")==-1);
      }
      catch (Exception ex)
      {
        frmException frm=new frmException(ex);
        frm.ShowDialog();
      }
        }

    public override void GetData(out string Data, out string Description)
    {
      // Both outputs start empty. With no box ticked, two empty strings are returned, and a
      // failure part way through returns what was built so far.
      Data="";
      Description="";
      try
      {
        if (chkPlain.Checked)
        {
          // The letters are always appended in the order P, H, R, and a comma is added only after
          // earlier text. The plain caption is lowercased but the other two are not. For example,
          // with the designer captions, plain and RTF ticked give Data "PR" and Description
          // "plain,rtf".
          Data += "P";
          if (Description.Length>0)
          {
            Description+=",";
          }
          Description += chkPlain.Text.ToLower();
        }
        if (chkHtml.Checked)
        {
          Data += "H";
          if (Description.Length>0)
          {
            Description+=",";
          }
          Description += chkHtml.Text;
        }
        if (chkRtf.Checked)
        {
          Data += "R";
          if (Description.Length>0)
          {
            Description+=",";
          }
          Description += chkRtf.Text;
        }

      }
      catch (Exception ex)
      {
        frmException frm=new frmException(ex);
        frm.ShowDialog();
      }
    } 

    /// <summary>
    /// Returns false only when no box is ticked, and shows the error box if ShowMessage is set. If
    /// the check itself throws, the exception dialog appears and true is returned.
    /// </summary>
    public override bool ValidateSelection(bool ShowMessage)
    {
      try
      {
        // check whether no mode was selected
        if (!chkPlain.Checked && !chkHtml.Checked && !chkRtf.Checked)
        {
          if (ShowMessage)
          {
            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFFORMAT_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
          }
          return false;
        }
      }
      catch (Exception ex)
      {
        frmException frm=new frmException(ex);
        frm.ShowDialog();
      }
      return true; // everything went fine
    }
    #endregion

    #region Private methods
    /// <summary>
    /// The spacer panel sits above the check boxes because it comes last in panelOptions' control
    /// list, and docking is laid out from the end of that list.
    /// </summary>
    private void ucCondFileSize_Resize(object sender, System.EventArgs e)
    {
      try
      {
        // The spacer is kept at half the options panel height minus 30, so the boxes shift down as
        // the control grows. For example, a height of 200 gives 70 and a height of 300 gives 120.
        panelOptionsTop.Height = panelOptions.Height /2 -30;
      }
      catch (Exception ex)
      {
        frmException frm=new frmException(ex);
        frm.ShowDialog();
      }
    }
    #endregion

    #region Designer Generated Code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgFormat));
      this.picCategory = new System.Windows.Forms.PictureBox();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelOptions = new System.Windows.Forms.Panel();
      this.chkRtf = new Xceed.Editors.WinCheckBox();
      this.chkHtml = new Xceed.Editors.WinCheckBox();
      this.chkPlain = new Xceed.Editors.WinCheckBox();
      this.panelOptionsTop = new System.Windows.Forms.Panel();
      this.panelOptions.SuspendLayout();
      this.SuspendLayout();
      // 
      // picCategory
      // 
      this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
      this.picCategory.Location = new System.Drawing.Point(8, 92);
      this.picCategory.Name = "picCategory";
      this.picCategory.Size = new System.Drawing.Size(20, 24);
      this.picCategory.TabIndex = 17;
      this.picCategory.TabStop = false;
      this.picCategory.Visible = false;
      // 
      // picCaption
      // 
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(36, 92);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(20, 20);
      this.picCaption.TabIndex = 13;
      this.picCaption.TabStop = false;
      this.picCaption.Visible = false;
      // 
      // panelOptions
      // 
      this.panelOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                               this.chkRtf,
                                                                               this.chkHtml,
                                                                               this.chkPlain,
                                                                               this.panelOptionsTop,
                                                                               this.picCategory,
                                                                               this.picCaption});
      this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelOptions.Location = new System.Drawing.Point(0, 0);
      this.panelOptions.Name = "panelOptions";
      this.panelOptions.Size = new System.Drawing.Size(348, 200);
      this.panelOptions.TabIndex = 18;
      // 
      // chkRtf
      // 
      this.chkRtf.Checked = false;
      this.chkRtf.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkRtf.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkRtf.Location = new System.Drawing.Point(0, 60);
      this.chkRtf.Name = "chkRtf";
      this.chkRtf.Size = new System.Drawing.Size(348, 20);
      this.chkRtf.TabIndex = 20;
      this.chkRtf.Text = "rtf";
      this.chkRtf.UIStyle = Xceed.UI.UIStyle.XP;
      // 
      // chkHtml
      // 
      this.chkHtml.Checked = false;
      this.chkHtml.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkHtml.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkHtml.Location = new System.Drawing.Point(0, 40);
      this.chkHtml.Name = "chkHtml";
      this.chkHtml.Size = new System.Drawing.Size(348, 20);
      this.chkHtml.TabIndex = 19;
      this.chkHtml.Text = "html";
      this.chkHtml.UIStyle = Xceed.UI.UIStyle.XP;
      // 
      // chkPlain
      // 
      this.chkPlain.Checked = false;
      this.chkPlain.CheckState = System.Windows.Forms.CheckState.Unchecked;
      this.chkPlain.Dock = System.Windows.Forms.DockStyle.Top;
      this.chkPlain.Location = new System.Drawing.Point(0, 20);
      this.chkPlain.Name = "chkPlain";
      this.chkPlain.Size = new System.Drawing.Size(348, 20);
      this.chkPlain.TabIndex = 18;
      this.chkPlain.Text = "plain";
      this.chkPlain.UIStyle = Xceed.UI.UIStyle.XP;
      // 
      // panelOptionsTop
      // 
      this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
      this.panelOptionsTop.Name = "panelOptionsTop";
      this.panelOptionsTop.Size = new System.Drawing.Size(348, 20);
      this.panelOptionsTop.TabIndex = 0;
      // 
      // ucCondMsgFormat
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.AddRange(new System.Windows.Forms.Control[] {this.panelOptions});
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
      this.Name = "ucCondMsgFormat";
      this.Size = new System.Drawing.Size(368, 200);
      this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
      this.panelOptions.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

  }
}
