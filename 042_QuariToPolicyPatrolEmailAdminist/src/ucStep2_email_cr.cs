/*
 * A wizard page for editing an email template: the sender address, a subject with field tags, and
 * HTML and/or plain-text bodies. Init fills the editors from the shared ItemDataList and from
 * field lists in the database. ValidateData writes the editor contents back into ItemDataList and
 * checks them. LoadPropertyData copies one PP4_TEMPLATES row into ItemDataList, and
 * SavePropertyData writes ItemDataList back to that same row, found again through the PKID item.
 * The sender address is not stored in the row: it is read from and written to the SYS_CR_FROM
 * system parameter.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using QuariTo.PolicyPatrol.Email.Administration.Resources;
    using QuariTo.PolicyPatrol.Email.Administration.Utils;
    using QuariTo.PolicyPatrol.UI;

    /// <summary>
    /// Page 2 of a 3-step wizard; GetPrevStep and GetNextStep link it to ucStep1 and ucStep3.
    /// </summary>
    public class ucStep2_email_cr : BaseUCWizard
    {
        private System.Windows.Forms.Label lblSubject;
        private resTagEditor tagEditor;
        private MultiEditor multiEditor;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sender address box; its TextBoxArea hosts the text, and btnFrom is docked inside it as a
        /// child control.
        /// </summary>
        private Xceed.Editors.WinTextBox txtFrom;
        private Xceed.Editors.WinButton btnFrom;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Hidden picture whose image is handed to the wizard as both the wizard and properties
        /// image in Init.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Label lblFrom;

        /// <summary>
        /// InitializeComponent has to run first because every later line uses the controls it
        /// creates; any exception is shown in a dialog and swallowed, so the control can still be
        /// built with only some labels localized.
        /// </summary>
        public ucStep2_email_cr()
        {
            try {
                InitializeComponent();

                ResourceUtils.UpdateFont(this);

                // The saved size is looked up by the executing assembly, and Dispose saves it back
                // under the same key, so both calls must keep passing the same assembly.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                // These localized strings replace the placeholder texts set in
                // InitializeComponent.
                lblFrom.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_LBLFROM");

                btnFrom.Text = ResourceUtils.GetString("BTN_BROWSE");

                lblSubject.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_LBLSUBJECT");
            }
            catch (Exception ex) {
                frmException fx = new frmException(ex);
                fx.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try {
                if (disposing)
                {
                    // The size is saved only on an explicit dispose, not from a finalizer, while
                    // the child controls still exist.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                        components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception ex) {
                frmException fx = new frmException(ex, this.Folder.Component);
                fx.ShowDialog();
            }
        }

        /// <summary>
        /// Every out parameter is assigned before the try block, because the catch returns normally
        /// and C# requires all out values to be set on that path too.
        /// </summary>
        public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            StepIndex = 2;
            StepCount = 3;

            Title = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_TITLE");
            TitleDesc = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_TITLEDESC");
            InformationText = "";
            WizardImage = picCaption.Image;
            PropertiesImage = picCaption.Image;
            EnableBack = true;
            EnableNext = true;

            try {

                // A template with no EMAIL_FROM item shows an empty sender box.
                txtFrom.TextBoxArea.Text = this.ItemDataList.GetItemValueStr("EMAIL_FROM", "");

                // Browsing for a file in the body editor is allowed only when the target computer
                // is local.
                multiEditor.CanBrowseForFile = this.Folder.Component.Computer.IsLocal;

                // Word wrap is stored as a system parameter with a default of 1; only the value 1
                // turns it on, so 0 or any other number turns it off. ValidateData writes it back
                // as "1" or "0".
                multiEditor.WordWrap = DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", 1).Equals(1);

                string[] sStandardFields = null;
                string[] sStandardVars = null;
                string[] sCustomFields = null;
                string[] sGlobalFuncs = null;
                string[] sLocalFuncs = null;

                // Two separate lookups feed two menus: the five string lists go to the subject tag
                // editor, and the PP4FieldNamesList goes to the body editor.
                DataUtils.GetFieldLists(this.Folder.Component.Computer.Codebase, out sStandardFields, out sStandardVars, out sCustomFields, out sGlobalFuncs, out sLocalFuncs);

                tagEditor.InitFieldMenuEx(sStandardFields, sStandardVars, sCustomFields, sGlobalFuncs, sLocalFuncs);

                PP4FieldNamesList dcFields = null;
                DataUtils.GetFieldListsEx(this.Folder.Component.Computer.Codebase, out dcFields);
                multiEditor.SetFieldMenu(dcFields);

                //load the values for the items already in this folder... otherwise, the default values from the constructor are used
                if (this.ItemDataList.ValueExists("SUBJECT"))
                    tagEditor.TagText = this.ItemDataList.GetItemValueStr("SUBJECT");

                if (this.ItemDataList.ValueExists("HTML"))
                    multiEditor.HtmlText = this.ItemDataList.GetItemValueStr("HTML");

                if (this.ItemDataList.ValueExists("PLAIN"))
                    multiEditor.PlainText = this.ItemDataList.GetItemValueStr("PLAIN");

                // FORMAT holds a boxed PP4EditorFormat, the value stored by both LoadPropertyData
                // and ValidateData, so a direct cast is enough here.
                if (this.ItemDataList.ValueExists("FORMAT"))
                    multiEditor.EditorFormat = (PP4EditorFormat)this.ItemDataList.GetItemValue("FORMAT");

                tagEditor.Focus();
            }
            catch (Exception ex) {
                frmException fx = new frmException(ex, this.Folder.Component);
                fx.ShowDialog();
            }
        }

        /// <summary>
        /// The editor contents are copied into ItemDataList before any check, so the list holds the
        /// user's input even when this returns false.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            //check if everything is ok. return false if not. also warn the user of empty email templates using messageboxes.

            try {
                this.ItemDataList.UpdateItem("EMAIL_FROM", txtFrom.TextBoxArea.Text);
                this.ItemDataList.UpdateItem("FORMAT", multiEditor.EditorFormat);
                this.ItemDataList.UpdateItem("SUBJECT", tagEditor.TagText);
                this.ItemDataList.UpdateItem("HTML", MiscUtils.StripLineBreaks(multiEditor.HtmlText, "\r\n"));
                this.ItemDataList.UpdateItem("PLAIN", MiscUtils.StripLineBreaks(multiEditor.PlainText, "\r\n"));

                // The word-wrap choice is saved to the system parameter before validation, so it
                // is stored even if a check below fails.
                DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", (multiEditor.WordWrap ? "1" : "0"));

                // The only sender check is the presence of an '@': "admin" and an empty box fail,
                // while "a@b" passes. This is a hard error and the user cannot choose to continue.
                if (txtFrom.TextBoxArea.Text.IndexOf("@").Equals(-1)) {
                    if (ShowMessages)
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_VALIDATION_NOFROM"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // An empty subject only triggers a warning: the user can answer Yes to go on, and
                // when ShowMessages is false the check passes without asking.
                if (tagEditor.TagText.Length.Equals(0)) {
                    if (ShowMessages)
                        if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_VALIDATION_EMPTYSUBJECT"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            return false;
                }

                // The string "\r\n<P>&nbsp;</P>" is also treated as an empty HTML body.
                if (multiEditor.HtmlText.Length.Equals(0) || multiEditor.HtmlText.Equals("\r\n<P>&nbsp;</P>")) {
                    // An empty HTML body matters only when the chosen format includes HTML (Html
                    // or HtmlPlain).
                    if (multiEditor.EditorFormat.Equals(PP4EditorFormat.PP4EditorFormatHtml) || multiEditor.EditorFormat.Equals(PP4EditorFormat.PP4EditorFormatHtmlPlain)) {
                        if (ShowMessages)
                            if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_VALIDATION_EMPTYHTML"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                return false;
                    }
                }

                if (multiEditor.PlainText.Length.Equals(0)) {
                    // An empty plain body matters only when the chosen format includes plain text
                    // (Plain or HtmlPlain).
                    if (multiEditor.EditorFormat.Equals(PP4EditorFormat.PP4EditorFormatHtmlPlain) || multiEditor.EditorFormat.Equals(PP4EditorFormat.PP4EditorFormatPlain)) {
                        if (ShowMessages)
                            if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_VALIDATION_EMPTYPLAIN"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                return false;
                    }
                }
            }
            catch (Exception ex) {
                frmException fx = new frmException(ex, this.Folder.Component);
                fx.ShowDialog();
            }

            return true;
        }

        public override BaseUCWizard GetPrevStep()
        {
            try {
                // A new page instance is created on each call; if creation throws, the error is
                // shown and null is returned.
                return new ucStep1();
            }
            catch (Exception ex) {
                frmException fx = new frmException(ex, this.Folder.Component);
                fx.ShowDialog();
            }

            return null;
        }

        public override BaseUCWizard GetNextStep()
        {
            try {
                return new ucStep3();
            }
            catch (Exception ex) {
                frmException fx = new frmException(ex, this.Folder.Component);
                fx.ShowDialog();
            }

            return null;
        }

        /// <summary>
        /// Reads the template row whose primary key equals ItemIdentifier into ItemDataList. A
        /// non-numeric identifier makes Convert.ToInt32 throw, which the catch turns into a false
        /// result after closing the progress form and table.
        /// </summary>
        public override bool LoadPropertyData(string ItemIdentifier)
        {
            ProgressFormEx dlgProgress = null;
            CodeBase.Data4 tbl = null;
            try {
                dlgProgress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

                string sName = "";
                string sDesc = "";
                // Stays HtmlPlain if the stored FORMAT number is not 1, 2 or 3.
                PP4EditorFormat sFormat = PP4EditorFormat.PP4EditorFormatHtmlPlain;
                string sSubject = "";
                string sHtml = "";
                string sPlain = "";
                string sAttachments = "";
                string sCreateDate = "";
                string sCreateUsername = "";
                string sModifyDate = "";
                string sModifyUsername = "";

                tbl = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");

                // The error state is read from the shared Codebase object right after the table is
                // opened, because opening the table reports failure there.
                if (!this.Folder.Component.Computer.Codebase.errorCode.Equals(0)) {
                    dlgProgress.CloseIt();
                    frmDataError fx = new frmDataError(this.Folder.Component.Computer.Codebase);
                    fx.ShowDialog();
                    fx.Dispose();
                    return false;
                }

                CodeBase.Field4 fTemplateID = new CodeBase.Field4(tbl, "TMPL_ID");
                CodeBase.Field4 fName = new CodeBase.Field4(tbl, "NAME");
                CodeBase.Field4 fDesc = new CodeBase.Field4(tbl, "DESC");
                CodeBase.Field4 fType = new CodeBase.Field4(tbl, "TYPE");
                CodeBase.Field4 fCodepage = new CodeBase.Field4(tbl, "CODEPAGE");
                CodeBase.Field4 fFormat = new CodeBase.Field4(tbl, "FORMAT");
                CodeBase.Field4memo fSubject = new CodeBase.Field4memo(tbl, "SUBJECT");
                CodeBase.Field4memo fHtml = new CodeBase.Field4memo(tbl, "HTML");
                CodeBase.Field4memo fPlain = new CodeBase.Field4memo(tbl, "PLAIN");
                CodeBase.Field4memo fAttachments = new CodeBase.Field4memo(tbl, "ATTACH");
                CodeBase.Field4 fPpCreateDate = new CodeBase.Field4(tbl, "C_DATE");
                CodeBase.Field4 fPpCreateUser = new CodeBase.Field4(tbl, "C_USER");
                CodeBase.Field4 fPpModifyDate = new CodeBase.Field4(tbl, "LM_DATE");
                CodeBase.Field4 fPpModifyUser = new CodeBase.Field4(tbl, "LM_USER");

                // The TAG_PK tag must be selected before seeking by primary key; a seek result of
                // 0 is treated as a match.
                tbl.select("TAG_PK");
                if (tbl.seek(Convert.ToInt32(ItemIdentifier)).Equals(0)) {
                    sName = fName.str();
                    sDesc = fDesc.str();
                    sSubject = fSubject.str();
                    sHtml = fHtml.str();
                    sPlain = fPlain.str();
                    sAttachments = fAttachments.str();
                    // The codepage is written to ItemDataList right away, while the other values
                    // are held in locals until the table is closed.
                    this.ItemDataList.UpdateItem("HTML_CODEPAGE", fCodepage.str());

                    // Maps stored numbers to formats: 1 is Html, 2 is Plain, 3 is HtmlPlain.
                    // SavePropertyData uses the reverse mapping, so the two must stay in step.
                    switch (fFormat.getInt()) {
                        case 1:
                            sFormat = PP4EditorFormat.PP4EditorFormatHtml;
                            break;
                        case 2:
                            sFormat = PP4EditorFormat.PP4EditorFormatPlain;
                            break;
                        case 3:
                            sFormat = PP4EditorFormat.PP4EditorFormatHtmlPlain;
                            break;
                    }

                    sCreateDate = fPpCreateDate.str();
                    sCreateUsername = fPpCreateUser.str();
                    sModifyDate = fPpModifyDate.str();
                    sModifyUsername = fPpModifyUser.str();
                }
                else
                {
                    dlgProgress.CloseIt();
                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read template entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                tbl.close();
                // Setting the reference to null stops the catch block from closing the table a
                // second time.
                tbl = null;

                this.ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
                this.ItemDataList.UpdateItem("NAME", sName);
                this.ItemDataList.UpdateItem("DESC", sDesc);
                this.ItemDataList.UpdateItem("SUBJECT", sSubject);
                this.ItemDataList.UpdateItem("HTML", sHtml);
                this.ItemDataList.UpdateItem("PLAIN", sPlain);
                // The stored attachment list is split on '|': "a.txt|b.pdf" gives two entries, and
                // an empty value gives one empty entry. SavePropertyData joins them back with the
                // same separator.
                this.ItemDataList.UpdateItem("ATTACHMENTS", sAttachments.Split("|".ToCharArray()));
                this.ItemDataList.UpdateItem("FORMAT", sFormat);
                // The sender comes from the shared SYS_CR_FROM parameter, not from the template
                // row.
                this.ItemDataList.UpdateItem("EMAIL_FROM", DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_CR_FROM", ""));
                this.ItemDataList.UpdateItem("C_DATE", sCreateDate);
                this.ItemDataList.UpdateItem("C_USER", sCreateUsername);
                this.ItemDataList.UpdateItem("LM_DATE", sModifyDate);
                this.ItemDataList.UpdateItem("LM_USER", sModifyUsername);

                dlgProgress.CloseIt();
            }
            catch (Exception ex) {
                if (dlgProgress != null)
                    dlgProgress.CloseIt();
                if (tbl != null)
                    tbl.close();
                frmException fx = new frmException(ex, this.Folder.Component);
                fx.ShowDialog();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Updates only an existing row, found again by the PKID item that LoadPropertyData stored.
        /// A missing PKID becomes 0 and ends in the write-error message if no row has key 0.
        /// </summary>
        public override bool SavePropertyData()
        {
            try {
                ProgressFormEx dlgProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

                // The sender parameter is saved before the table is opened, so it is stored even
                // when the row update below fails.
                DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_CR_FROM", txtFrom.TextBoxArea.Text);

                //get the template table
                CodeBase.Data4 tbl = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");

                //report IO errors
                if (!this.Folder.Component.Computer.Codebase.errorCode.Equals(0)) {
                    dlgProgress.CloseIt();
                    frmDataError fx = new frmDataError(this.Folder.Component.Computer.Codebase);
                    fx.ShowDialog();
                    fx.Dispose();
                    return false;
                }

                CodeBase.Field4 fDesc = new CodeBase.Field4(tbl, "DESC");
                CodeBase.Field4 fFormat = new CodeBase.Field4(tbl, "FORMAT");
                CodeBase.Field4 fCodepage = new CodeBase.Field4(tbl, "CODEPAGE");
                CodeBase.Field4memo fSubject = new CodeBase.Field4memo(tbl, "SUBJECT");
                CodeBase.Field4memo fHtml = new CodeBase.Field4memo(tbl, "HTML");
                CodeBase.Field4memo fPlain = new CodeBase.Field4memo(tbl, "PLAIN");
                CodeBase.Field4memo fAttachments = new CodeBase.Field4memo(tbl, "ATTACH");
                CodeBase.Field4 fPpModifyDate = new CodeBase.Field4(tbl, "LM_DATE");
                CodeBase.Field4 fPpModifyUser = new CodeBase.Field4(tbl, "LM_USER");

                tbl.select("TAG_PK");
                if (tbl.seek(this.ItemDataList.GetItemValueInt("PKID", 0)).Equals(0)) {
                    // The table stays locked from the first field assignment until unlock, so the
                    // row is changed as one group.
                    tbl.lockAll();
                    // Fields written with assignUnicode get two trailing NUL characters, and those
                    // written with assign get one; new fields should follow the same pattern.
                    fDesc.assignUnicode(this.ItemDataList.GetItemValueStr("DESC", "") + "\0\0");
                    fCodepage.assign(this.ItemDataList.GetItemValueStr("HTML_CODEPAGE", "") + "\0");

                    // A missing FORMAT item gives null, and unboxing null into the enum throws,
                    // which ends in the catch and a false result. A value outside the three cases
                    // leaves the stored FORMAT unchanged.
                    switch ((PP4EditorFormat)this.ItemDataList.GetItemValue("FORMAT", null)) {
                        case PP4EditorFormat.PP4EditorFormatHtml:
                            fFormat.assignInt(1);
                            break;
                        case PP4EditorFormat.PP4EditorFormatPlain:
                            fFormat.assignInt(2);
                            break;
                        case PP4EditorFormat.PP4EditorFormatHtmlPlain:
                            fFormat.assignInt(3);
                            break;
                    }

                    fSubject.assign(this.ItemDataList.GetItemValueStr("SUBJECT", "") + "\0");
                    fHtml.assign(this.ItemDataList.GetItemValueStr("HTML", "") + "\0");
                    fPlain.assign(this.ItemDataList.GetItemValueStr("PLAIN", "") + "\0");

                    string sAttachments = "";
                    // The array is joined with '|' placed only between entries: { "a.txt", "b.pdf"
                    // } becomes "a.txt|b.pdf". A missing item stores an empty string.
                    if (this.ItemDataList.ValueExists("ATTACHMENTS")) {
                        foreach (string sAttachment in (string[])this.ItemDataList.GetItemValue("ATTACHMENTS")) {
                            if (!sAttachments.Length.Equals(0))
                                sAttachments += "|";
                            sAttachments += sAttachment;
                        }
                    }
                    fAttachments.assign(sAttachments + "\0");

                    // The modify time is stored as 14 digits of local time, year first.
                    fPpModifyDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    fPpModifyUser.assignUnicode(this.Folder.Component.Computer.User.Username);

                    tbl.unlock();
                }
                else
                {
                    dlgProgress.CloseIt();
                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write template entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                tbl.close();

                dlgProgress.CloseIt();
            }
            catch (Exception ex) {
                frmException fx = new frmException(ex, this.Folder.Component);
                fx.ShowDialog();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the user picker with the page's folder and copies the chosen names and addresses
        /// into the sender box only when the dialog returns OK.
        /// </summary>
        private void btnFrom_Click(object sender, System.EventArgs e)
        {
            try {
                frmSelectUser fx = new frmSelectUser(false);
                fx.FillList(this.Folder, true);
                if (fx.ShowDialog(this.FindForm()).Equals(DialogResult.OK))
                    txtFrom.Text = fx.SelectedNameAndAddresses;
                fx.Dispose();
            }
            catch (Exception ex) {
                frmException fx = new frmException(ex, this.Folder.Component.Computer);
                fx.ShowDialog();
            }
        }

        /// <summary>
        /// Docking is applied from the end of the AddRange list backwards, so the Top-docked
        /// controls stack as lblFrom (y 0), txtFrom (16), panel3 (36), lblSubject (40) and
        /// tagEditor (56), and multiEditor fills the rest from y 88. To reorder the rows, change
        /// the order in that list.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_email_cr));
            this.lblSubject = new System.Windows.Forms.Label();
            this.tagEditor = new QuariTo.PolicyPatrol.UI.resTagEditor();
            this.multiEditor = new QuariTo.PolicyPatrol.UI.MultiEditor();
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtFrom = new Xceed.Editors.WinTextBox();
            this.btnFrom = new Xceed.Editors.WinButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.picCaption = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize )(this.txtFrom)).BeginInit();
            this.txtFrom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSubject
            // 
            this.lblSubject.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSubject.Location = new System.Drawing.Point(0, 40);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(576, 16);
            this.lblSubject.TabIndex = 13;
            this.lblSubject.Text = "PP30_TEMPLATES_WIZARD_STEP2_NOTIFICATION_LBLSUBJECT";
            // 
            // tagEditor
            // 
            this.tagEditor.BackColor = System.Drawing.SystemColors.Window;
            this.tagEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.tagEditor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte )(0)));
            this.tagEditor.Location = new System.Drawing.Point(0, 56);
            this.tagEditor.Name = "tagEditor";
            this.tagEditor.Size = new System.Drawing.Size(576, 32);
            this.tagEditor.TabIndex = 1;
            this.tagEditor.TagText = "";
            // 
            // multiEditor
            // 
            this.multiEditor.BackColor = System.Drawing.SystemColors.Window;
            this.multiEditor.CanBrowseForFile = true;
            this.multiEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiEditor.EditorFormat = QuariTo.PolicyPatrol.UI.PP4EditorFormat.PP4EditorFormatHtmlPlain;
            this.multiEditor.EditorFormatVisible = true;
            this.multiEditor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte )(0)));
            this.multiEditor.HtmlRtfFormatVisible = false;
            this.multiEditor.HtmlText = "";
            this.multiEditor.Location = new System.Drawing.Point(0, 88);
            this.multiEditor.Name = "multiEditor";
            this.multiEditor.PlainText = "";
            this.multiEditor.RtfText = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang2057{\\fonttbl{\\f0\\fnil\\fcharset0 Courier "+
                "New;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs20\\par\r\n}\r\n\x0";
            this.multiEditor.SelectedEditor = QuariTo.PolicyPatrol.UI.PP4Editors.PP4EditorRtf;
            this.multiEditor.SelectedHtmlEditor = QuariTo.PolicyPatrol.UI.PP4HtmlEditors.PP4HtmlEditorsHtmlEdit;
            this.multiEditor.Size = new System.Drawing.Size(576, 340);
            this.multiEditor.TabIndex = 20;
            this.multiEditor.WordWrap = true;
            // 
            // lblFrom
            // 
            this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFrom.Location = new System.Drawing.Point(0, 0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(576, 16);
            this.lblFrom.TabIndex = 21;
            this.lblFrom.Text = "send message from:";
            // 
            // txtFrom
            // 
            this.txtFrom.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.txtFrom.TextBoxArea,
                                                                                  this.btnFrom});
            this.txtFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFrom.DropDownButton = null;
            this.txtFrom.Location = new System.Drawing.Point(0, 16);
            this.txtFrom.Name = "txtFrom";
            // 
            // txtFrom.TextBoxArea
            // 
            this.txtFrom.TextBoxArea.Name = "";
            this.txtFrom.TextBoxArea.SelectOnFocus = true;
            this.txtFrom.TextBoxArea.TabIndex = 0;
            this.txtFrom.Size = new System.Drawing.Size(576, 20);
            this.txtFrom.TabIndex = 0;
            this.txtFrom.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // btnFrom
            // 
            this.btnFrom.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFrom.Location = new System.Drawing.Point(550, 0);
            this.btnFrom.Name = "btnFrom";
            this.btnFrom.Size = new System.Drawing.Size(24, 18);
            this.btnFrom.TabIndex = 1;
            this.btnFrom.Text = "...";
            this.btnFrom.Click += new System.EventHandler(this.btnFrom_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 36);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(576, 4);
            this.panel3.TabIndex = 22;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image )(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(540, 124);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 20);
            this.picCaption.TabIndex = 23;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucStep2_email_cr
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.picCaption,
                                                                          this.multiEditor,
                                                                          this.tagEditor,
                                                                          this.lblSubject,
                                                                          this.panel3,
                                                                          this.txtFrom,
                                                                          this.lblFrom});
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte )(0)));
            this.Name = "ucStep2_email_cr";
            this.Size = new System.Drawing.Size(576, 428);
            ((System.ComponentModel.ISupportInitialize )(this.txtFrom)).EndInit();
            this.txtFrom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
