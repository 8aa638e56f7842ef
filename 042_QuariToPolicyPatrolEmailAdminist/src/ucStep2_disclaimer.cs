/*
 * Wraps a multi-format editor in one wizard step for editing a disclaimer template's HTML,
 * plain-text and RTF bodies. It moves data through the string-keyed item list held by the
 * BaseUCWizard base. Init fills the wizard frame's titles, step position, images and buttons, then
 * loads the editor from that list. ValidateData copies the editor back into the list and asks
 * about empty sections. LoadPropertyData fills the list from one PP4_TEMPLATES record found by
 * primary key, and SavePropertyData writes the list back to the record named by PKID. Control
 * sizes are restored in the constructor and saved again on dispose.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;

using Xceed.Editors;
using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep2_disclaimer.
	/// </summary>
	public class ucStep2_disclaimer : BaseUCWizard
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Two 4-pixel strips docked to the bottom give padding beneath the fill-docked editor.
    /// </summary>
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.ImageList imagelistAttachments;
    /// <summary>
    /// Carries data between the item list and the user through its HtmlText, PlainText, RtfText,
    /// EditorFormat and WordWrap properties.
    /// </summary>
    private QuariTo.PolicyPatrol.UI.MultiEditor multiEditor;
    /// <summary>
    /// Hidden picture boxes used only as holders for the images Init hands back to the wizard
    /// frame.
    /// </summary>
    private System.Windows.Forms.PictureBox picCaption;
    private System.Windows.Forms.PictureBox picProperties;
    private System.Windows.Forms.Panel panel2;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Any exception during disposal, including the size save, is shown in an exception
			// form rather than rethrown.
			try
			{
				// The size is saved and child components disposed only on an explicit dispose,
				// when the controls still exist.
				if( disposing )
				{
					// the default size settings
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					// the default components
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(System.Exception ex)
			{
				frmException exForm = new frmException(ex, base.Folder.Component);
				exForm.ShowDialog();
			}
		}

    /// <summary>
    /// Default constructor
    /// </summary>
    public ucStep2_disclaimer() {
      // Unlike the other handlers, no Folder component is passed to the exception form here.
      try {
        // Fonts and saved sizes can only be applied after InitializeComponent has created the
        // child controls.
        InitializeComponent();

        // update all control fonts
        ResourceUtils.UpdateFont(this);

        // update all the sizes from previous
        LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
      }
      catch(System.Exception ex) {
        frmException exForm = new frmException(ex);
        exForm.ShowDialog();
      }
    }

    /// <summary>
    /// All out parameters are assigned before the try block, so the wizard frame gets them even if
    /// editor setup throws. This page is step 2 of 3, and both Back and Next are enabled.
    /// </summary>
    public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
    {
      // the footer step settings
      StepIndex = 2;
      StepCount = 3;

      // the underlying wizard form settings
      Title = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_DISCLAIMER_TITLE");
      TitleDesc = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_DISCLAIMER_TITLEDESC");
      InformationText = "";
      WizardImage = picCaption.Image;
      PropertiesImage = picProperties.Image;

      // the control button states
      EnableBack = true;
      EnableNext = true;

      // the editor control settings
      try 
      {
        // File browsing in the editor is allowed only when the target Computer is local.
        multiEditor.CanBrowseForFile = base.Folder.Component.Computer.IsLocal;
        // The wrap is on only when SYS_TEMPLATE_WORDWRAP reads 1. A missing parameter falls back
        // to 1 and so also means on, while a stored 0 turns it off. ValidateData writes the
        // setting back.
        multiEditor.WordWrap = DataUtils.GetSystemParameterInt(base.Folder.Component.Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", 1).Equals(1);

        /* load the available field list in the html menu */
        PP4FieldNamesList list = null;
        // Fills the editor's insertable field menu from the field lists stored in the codebase.
        DataUtils.GetFieldListsEx(base.Folder.Component.Computer.Codebase, out list);
        multiEditor.SetFieldMenu(list);

        /* load data into controls from base class item list */
        if(base.ItemDataList.ValueExists("HTML")) {
          multiEditor.HtmlText = base.ItemDataList.GetItemValueStr("HTML");
        }

        if(base.ItemDataList.ValueExists("RTF")) {
          multiEditor.RtfText = base.ItemDataList.GetItemValueStr("RTF");
        }
      }
      catch(System.Exception ex)
      {
        frmException exForm = new frmException(ex, base.Folder.Component);
        exForm.ShowDialog();
      }
    }

    /// <summary>
    /// The editor contents are written to the item list, and the wrap setting is saved, before any
    /// check. A false return therefore still leaves the list updated. It returns false only when
    /// ShowMessages is true and the user answers No to an empty-section warning. With ShowMessages
    /// false, empty sections pass. After an exception it still returns true.
    /// </summary>
    public override bool ValidateData(bool ShowMessages)
    {
      try
      {
        /* update the item list */
        base.ItemDataList.UpdateItem("FORMAT",  multiEditor.EditorFormat, null); 
        // Line breaks are stripped from the HTML and plain text but not from the RTF.
        base.ItemDataList.UpdateItem("HTML",    MiscUtils.StripLineBreaks(multiEditor.HtmlText, "\r\n"), null); 
        base.ItemDataList.UpdateItem("PLAIN",   MiscUtils.StripLineBreaks(multiEditor.PlainText, "\r\n"), null); 
        base.ItemDataList.UpdateItem("RTF",     multiEditor.RtfText, null);

        /* udpate the system parameters */
        DataUtils.SetSystemParameter(base.Folder.Component.Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", multiEditor.WordWrap ? "1" : "0");

        /* ensure we have an html section ... or check with the user first */
        if(multiEditor.HtmlText.Length == 0) {
          if(ShowMessages) {
            if(MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_DISCLAIMER_VALIDATION_EMPTYHTML"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
              return false;
            }
          }
        }

        /* ensure we have a plaintext section ... or check with the user first */
        if(multiEditor.PlainText.Length == 0) {
          if(ShowMessages) {
            if(MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_DISCLAIMER_VALIDATION_EMPTYPLAIN"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
              return false;
            }
          }
        }
      }
      catch(System.Exception ex)
      {
        frmException exForm = new frmException(ex, base.Folder.Component);
        exForm.ShowDialog();
      }

      // return success
      return true;
    }

    /// <summary>
    /// Each call builds a new ucStep1. Null is returned only if construction throws.
    /// </summary>
    public override BaseUCWizard GetPrevStep()
    {
      try
      {
        return new QuariTo.PolicyPatrol.Email.Administration.Components.ucStep1();
      }
      catch(System.Exception ex)
      {
        frmException exForm = new frmException(ex, base.Folder.Component);
        exForm.ShowDialog();
      }

      // something bad happened
      return null;
    }

    /// <summary>
    /// Each call builds a new ucStep3. Null is returned only if construction throws.
    /// </summary>
    public override BaseUCWizard GetNextStep()
    {
      try
      {
        return new QuariTo.PolicyPatrol.Email.Administration.Components.ucStep3();
      }
      catch(System.Exception ex)
      {
        frmException exForm = new frmException(ex, base.Folder.Component);
        exForm.ShowDialog();
      }

      // something bad happened
      return null;
    }

    /// <summary>
    /// Finds the PP4_TEMPLATES record whose TAG_PK key equals ItemIdentifier and reads its fields
    /// into locals. The locals go into the item list only after the table is closed. On any failure
    /// it returns false, and of the keys it sets, only HTML_CODEPAGE can already have been written.
    /// </summary>
    public override bool LoadPropertyData(string ItemIdentifier)
    {
      // Both start as null so the catch block can tell which of them were opened.
      ProgressFormEx progressForm = null;
      Data4 temp_data = null;

      try
      {
        // initialize the progress form
        progressForm = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

        // initialize the data fields
        string itemName     = "";
        string itemDesc     = "";
        string itemHtml     = "";
        string itemPlain    = "";
        string itemRtf      = "";
        string cDate        = "";
        string cUser        = "";
        string lmDate       = "";
        string lmUser       = "";

        // open the database table
        temp_data = new Data4(base.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
        // Open failures are reported through the codebase's errorCode rather than an exception.
        // Any non-zero code shows the data-error form and returns false.
        if (base.Folder.Component.Computer.Codebase.errorCode != 0)
        {
          frmDataError dataErrorForm = new frmDataError(base.Folder.Component.Computer.Codebase);
          dataErrorForm.ShowDialog();
          dataErrorForm.Dispose();
          return false;
        }

        // open the database fields
        Field4       temp_tmpl_id   = new Field4(temp_data, "TMPL_ID");
        Field4       temp_name      = new Field4(temp_data, "NAME");
        Field4       temp_desc      = new Field4(temp_data, "DESC");
        Field4       temp_type      = new Field4(temp_data, "TYPE");
        Field4       temp_cpage     = new Field4(temp_data, "CODEPAGE");
        Field4       temp_format    = new Field4(temp_data, "FORMAT");
        Field4memo   temp_html      = new Field4memo(temp_data, "HTML");
        Field4memo   temp_plain     = new Field4memo(temp_data, "PLAIN");
        Field4memo   temp_rtf       = new Field4memo(temp_data, "RTF");
        Field4       temp_cdate     = new Field4(temp_data, "C_DATE");
        Field4       temp_cuser     = new Field4(temp_data, "C_USER");
        Field4       temp_lmdate    = new Field4(temp_data, "LM_DATE");
        Field4       temp_lmuser    = new Field4(temp_data, "LM_USER");

        // find the record
        temp_data.select("TAG_PK");
        // ItemIdentifier must hold a whole number; text that is not numeric throws, and the
        // exception form is shown and the method returns false.
        if (temp_data.seek(Convert.ToInt32(ItemIdentifier)) == 0)
        {
          // assign the field values
          itemName     = temp_name.str();
          itemDesc     = temp_desc.str();
          itemHtml     = temp_html.str();
          itemPlain    = temp_plain.str();
          itemRtf      = temp_rtf.str();
          // The code page goes straight into the item list instead of through a local like the
          // other fields.
          base.ItemDataList.UpdateItem("HTML_CODEPAGE", temp_cpage.str());
          cDate        = temp_cdate.str();
          cUser        = temp_cuser.str();
          lmDate       = temp_lmdate.str();
          lmUser       = temp_lmuser.str();
        }
        else
        {
          // A non-zero seek result means no record has that key, so the progress form is closed
          // and an error shown.
          progressForm.CloseIt();
          MessageBox.Show(base.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read template entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }

        // close the database table
        temp_data.close();
        // Clearing the reference after closing stops the catch block from closing the table a
        // second time.
        temp_data = null;

        // udpate the list
        base.ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
        base.ItemDataList.UpdateItem("NAME", itemName);
        base.ItemDataList.UpdateItem("DESC", itemDesc);
        base.ItemDataList.UpdateItem("HTML", itemHtml);
        base.ItemDataList.UpdateItem("PLAIN", itemPlain);
        base.ItemDataList.UpdateItem("RTF", itemRtf);
        base.ItemDataList.UpdateItem("C_DATE", cDate);
        base.ItemDataList.UpdateItem("C_USER", cUser);
        base.ItemDataList.UpdateItem("LM_DATE", lmDate);
        base.ItemDataList.UpdateItem("LM_USER", lmUser);

        // close progress form
        progressForm.CloseIt();
      }
      catch(System.Exception ex)
      {
        // Releases whatever was opened before the failure, then reports it and returns false.
        if (progressForm != null)
          progressForm.CloseIt();
        if (temp_data != null)
          temp_data.close();
        frmException exForm = new frmException(ex, base.Folder.Component);
        exForm.ShowDialog();
        return false;
      }

      // return success
      return true;
    }

    /// <summary>
    /// Seeks the record named by PKID, locks the table, assigns the editable fields, then unlocks
    /// and closes. NAME and the creation fields are never written. FORMAT is always set to 4,
    /// whatever FORMAT value ValidateData put in the list.
    /// </summary>
    public override bool SavePropertyData()
    {
      ProgressFormEx progressForm = null;

      try
      {
        // initialize the progress form
        progressForm = new ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
 
        // open the database table
        Data4  temp_data = new Data4(base.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
        // As in LoadPropertyData, a non-zero errorCode after opening shows the data-error form and
        // returns false.
        if (base.Folder.Component.Computer.Codebase.errorCode != 0)
        {
          frmDataError dataErrorForm = new frmDataError(base.Folder.Component.Computer.Codebase);
          dataErrorForm.ShowDialog();
          dataErrorForm.Dispose();
          return false;
        }

        // open the database fields
        Field4       temp_desc      = new Field4(temp_data, "DESC");
        Field4       temp_format    = new Field4(temp_data, "FORMAT");
        Field4       temp_cpage     = new Field4(temp_data, "CODEPAGE");
        Field4memo   temp_html      = new Field4memo(temp_data, "HTML");
        Field4memo   temp_plain     = new Field4memo(temp_data, "PLAIN");
        Field4memo   temp_rtf       = new Field4memo(temp_data, "RTF");
        Field4       temp_lmdate    = new Field4(temp_data, "LM_DATE");
        Field4       temp_lmuser    = new Field4(temp_data, "LM_USER");

        // find the record
        temp_data.select("TAG_PK");
        if (temp_data.seek(base.ItemDataList.GetItemValueInt("PKID", 0)) == 0)
        {
          // lock the table
          temp_data.lockAll();
 
          // assign the field values
          temp_desc.assignUnicode(base.ItemDataList.GetItemValueStr("DESC", "")  + "\0\0");
          temp_cpage.assign(base.ItemDataList.GetItemValueStr("HTML_CODEPAGE", "")  + "\0");
          temp_format.assignInt(4);
          temp_html.assign(base.ItemDataList.GetItemValueStr("HTML", "")  + "\0");
          temp_plain.assign(base.ItemDataList.GetItemValueStr("PLAIN", "") + "\0");
          temp_rtf.assign(base.ItemDataList.GetItemValueStr("RTF", "")  + "\0");
          // The format yields 14 digits running from the four-digit year down to seconds, in local
          // time.
          temp_lmdate.assign(DateTime.Now.ToString("yyyyMMddHHmmss")  + "\0");
          temp_lmuser.assignUnicode(base.Folder.Component.Computer.User.Username);

          // unlock the table
          temp_data.unlock();
        }
        else
        {
          // A non-zero seek result means no record matches PKID, so nothing is written and false
          // is returned.
          progressForm.CloseIt();
          MessageBox.Show(base.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write template entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }

        // close the database table
        temp_data.close();

        // close progress form
        progressForm.CloseIt();
      }
      catch(System.Exception ex)
      {
        // Any failure while writing is shown in the exception form, and the save reports false.
        frmException exForm = new frmException(ex, base.Folder.Component);
        exForm.ShowDialog();
        return false;
      }

      // return success
      return true;
    }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_disclaimer));
			this.panelBottom = new System.Windows.Forms.Panel();
			this.imagelistAttachments = new System.Windows.Forms.ImageList(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.multiEditor = new QuariTo.PolicyPatrol.UI.MultiEditor();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picProperties = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 424);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(576, 4);
			this.panelBottom.TabIndex = 16;
			// 
			// imagelistAttachments
			// 
			this.imagelistAttachments.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistAttachments.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistAttachments.ImageStream")));
			this.imagelistAttachments.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 420);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(576, 4);
			this.panel2.TabIndex = 19;
			// 
			// multiEditor
			// 
			this.multiEditor.BackColor = System.Drawing.SystemColors.Window;
			this.multiEditor.CanBrowseForFile = true;
			this.multiEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.multiEditor.EditorFormat = QuariTo.PolicyPatrol.UI.PP4EditorFormat.PP4EditorFormatHtmlRtf;
			this.multiEditor.EditorFormatVisible = false;
			this.multiEditor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.multiEditor.HtmlRtfFormatVisible = true;
			this.multiEditor.HtmlText = "";
			this.multiEditor.Location = new System.Drawing.Point(0, 0);
			this.multiEditor.Name = "multiEditor";
			this.multiEditor.PlainText = "";
			this.multiEditor.RtfText = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang2057{\\fonttbl{\\f0\\fnil\\fcharset0 Times New Roman;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs20\\par\r\n}\r\n\0";
			this.multiEditor.SelectedEditor = QuariTo.PolicyPatrol.UI.PP4Editors.PP4EditorHtml;
			this.multiEditor.SelectedHtmlEditor = QuariTo.PolicyPatrol.UI.PP4HtmlEditors.PP4HtmlEditorsHtmlEdit;
			this.multiEditor.Size = new System.Drawing.Size(576, 420);
			this.multiEditor.TabIndex = 20;
			this.multiEditor.WordWrap = true;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(274, 198);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 21;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picProperties
			// 
			this.picProperties.Image = ((System.Drawing.Image)(resources.GetObject("picProperties.Image")));
			this.picProperties.Location = new System.Drawing.Point(300, 200);
			this.picProperties.Name = "picProperties";
			this.picProperties.Size = new System.Drawing.Size(28, 32);
			this.picProperties.TabIndex = 22;
			this.picProperties.TabStop = false;
			this.picProperties.Visible = false;
			// 
			// ucStep2_disclaimer
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picProperties);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.multiEditor);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelBottom);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_disclaimer";
			this.Size = new System.Drawing.Size(576, 428);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
