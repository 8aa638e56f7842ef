/*
 * Provides the editor for this action's data string, which is a one-letter prefix followed by
 * text: "E" plus an email address or "D" plus a domain. SetData parses that string into the two
 * radio buttons and text boxes, and GetData builds it back the same way. ValidateSelection checks
 * the entry before it is accepted. btnEmail_Click fills the email box from a user picker that is
 * given the Folder stored by SetData. Each entry point catches its exceptions and shows them in an
 * frmException dialog instead of passing them to the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActChangeFrom : ucBaseRuleDialog
	{
		#region UI Code
        private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.RadioButton radioEmail;
		private System.Windows.Forms.RadioButton radioDomain;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Editors.WinTextBox txtEmail;
		private Xceed.Editors.WinButton btnEmail;
		private Xceed.Editors.WinTextBox txtDomain;
		private Xceed.Editors.WinPanel panelEmail;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinPanel winPanel3;
		private System.Windows.Forms.PictureBox picCaption;

        private System.ComponentModel.Container components = null;
        #endregion UI Code		
        private BaseAction Action = null;
        /// <summary>
        /// Stored by SetData and handed to the user picker in btnEmail_Click.
        /// </summary>
        private PP_Folder Folder = null;

		public ucActChangeFrom(BaseAction Action)
		{
            try
            {
                //
                // Required for Win Form Designer support
                //
                InitializeComponent();

                // Setup language
                ResourceUtils.UpdateFont(this);
                // Restores the saved control size, which Dispose writes back through
                // SaveControlSize.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // Replaces the designer placeholder texts "email" and "domain" with localized
                // strings.
                radioEmail.Text = ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_RADIOEMAIL");
                radioDomain.Text = ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_RADIODOMAIN");

                this.Action = Action;
            }
            catch (Exception exc)
            {
                // The error is shown rather than rethrown, so the caller still receives a control
                // that may be only partly set up.
                frmException err = new frmException(exc);
                err.ShowDialog();
            }
		}

		protected override void Dispose( bool disposing )
		{
            try
            {
                if (disposing)
                {
                    // Saves the size only on an explicit dispose, which mirrors the load in the
                    // constructor.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch (Exception exc)
            {
                frmException err = new frmException(exc);
                err.ShowDialog();
            }
		}
		#region Base Overloads
		public override System.Drawing.Image CaptionImage
		{
            // picCaption and picCategory are hidden picture boxes that only hold images loaded
            // from resources.
            get { return picCaption.Image; }
		}

        public override System.Drawing.Image CategoryImage
		{
			get
			{
                return this.picCategory.Image;
			}
		}

        public override System.Drawing.Size MinimumSize
        {
            // The host cannot shrink this dialog below 450 by 240 pixels.
            get { return new System.Drawing.Size(450, 240); }
        }

        public override void SetData(PP_Folder Folder, string Data)
		{
            try
            {
                this.Folder = Folder;
                // Resets to email mode with both boxes empty, so a reused control shows nothing
                // left over from an earlier rule.
                this.radioEmail.Checked = true;
                this.radioDomain.Checked = false;
                this.txtEmail.Text = "";
                this.txtDomain.Text = "";

                // Exit Early if there is no data
                if (Data.Length == 0) { return; }

                // The first character selects the mode and the rest is the value. For example,
                // "Dexample.com" checks radioDomain and puts "example.com" in txtDomain. Because
                // both radios share a parent, checking one clears the other. An unknown prefix
                // leaves the reset defaults in place.
                switch (Data.Substring(0, 1))
                {
                    case "E":
                        // Email
                        this.radioEmail.Checked = true;
                        this.txtEmail.Text = Data.Substring(1);
                        break;
                    case "D":
                        // Domain
                        this.radioDomain.Checked = true;
                        this.txtDomain.Text = Data.Substring(1);
                        break;
                }

            }
            catch (Exception exc)
            {
                frmException err = new frmException(exc);
                err.ShowDialog();
            }
        }

		public override void GetData(out string Data, out string Description)
		{
			// The out values start empty, so the caller gets empty strings if neither radio is
			// checked or if an exception occurs.
			Data = "";
			Description = "";

            try
            {
                if (this.radioEmail.Checked)
                {
                    // Writes the same format that SetData reads back. Description is the bare
                    // value without the prefix.
                    Data = "E" + this.txtEmail.Text;
                    Description = this.txtEmail.Text;
                }
                else if (this.radioDomain.Checked)
                {
                    Data = "D" + this.txtDomain.Text;
                    Description = this.txtDomain.Text;
                }
            }
            catch (Exception exc)
            {
                frmException err = new frmException(exc);
                err.ShowDialog();
            }
        }
		#endregion Base Overloads 

        //--------------------------------------------------------------------
        #region UI events and methods
        public override bool ValidateSelection(bool ShowMessage)
		{
            try
            {
                // Missing choices and empty values always fail. The format checks further down
                // fail only when a message is shown and the user answers No.
                if (!this.radioEmail.Checked && !this.radioDomain.Checked)
                {
                    if (ShowMessage)
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (this.radioEmail.Checked && this.txtEmail.Text.Length == 0)
                {
                    if (ShowMessage)
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_VALIDATION_NOEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (this.radioDomain.Checked &&  this.txtDomain.Text.Length == 0)
                {
                    if (ShowMessage)
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_VALIDATION_NODOMAINSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (this.radioEmail.Checked)
                {
                    // This is a loose check that only needs an "@" and a "." somewhere, so "a@b"
                    // fails it. On a Yes/No warning, Yes keeps the value. When ShowMessage is
                    // false, a badly formed value still passes.
                    if (this.txtEmail.Text.IndexOf("@") == -1 || this.txtEmail.Text.IndexOf(".") == -1)
                    {
                        if (ShowMessage  && (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_VALIDATION_INVALIDEMAIL", this.txtEmail.Text), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No))
                            return false;
                    }
                }

                if (this.radioDomain.Checked)
                {
                    // A domain must contain a "." and must not contain an "@". The same Yes/No
                    // override applies as for email.
                    if (this.txtDomain.Text.IndexOf(".") == -1 || this.txtDomain.Text.IndexOf("@") != -1)
                    {
                        if (ShowMessage &&  (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_VALIDATION_INVALIDDOMAIN", this.txtDomain.Text), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No))
                            return false;
                    }
                }

            }
            catch (Exception exc)
            {
                frmException err = new frmException(exc);
                err.ShowDialog();
            }
			// This is reached after every check passes, and also after an exception has been
			// shown, so an exception also leads to true.
			return true;
		}

        private void ucActPriMove_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // Keeps the top spacer at half the height minus 50. For example, a height of 240
                // gives 70 pixels, which pushes the options down.
                this.panelOptionsTop.Height = this.Height / 2 - 50;
            }
            catch (Exception exc)
            {
                frmException err = new frmException(exc);
                err.ShowDialog();
            }
        }

        private void radioEmail_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the selected option's box is editable. txtDomain starts disabled in the
            // designer to match email being the default.
            this.txtEmail.Enabled = radioEmail.Checked;
        }

        private void radioDomain_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtDomain.Enabled = radioDomain.Checked;
        }

        private void btnEmail_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The picker is filled from the Folder stored by SetData. On OK, it replaces the
                // email text with the selected names and addresses. It is disposed afterwards
                // because a form shown with ShowDialog is not disposed when it closes.
                frmSelectUser frm = new frmSelectUser(false);
                frm.FillList(this.Folder, true);
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    this.txtEmail.Text = frm.SelectedNameAndAddresses;
                }
                frm.Dispose();
            }
            catch (Exception exc)
            {
                frmException err = new frmException(exc, Folder.Component);
                err.ShowDialog();
            }
        }
        #endregion UI events and methods

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActChangeFrom));
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.radioEmail = new System.Windows.Forms.RadioButton();
            this.radioDomain = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtEmail = new Xceed.Editors.WinTextBox();
            this.btnEmail = new Xceed.Editors.WinButton();
            this.txtDomain = new Xceed.Editors.WinTextBox();
            this.panelEmail = new Xceed.Editors.WinPanel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.winPanel3 = new Xceed.Editors.WinPanel();
            this.picCaption = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            this.txtEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain)).BeginInit();
            this.panelEmail.SuspendLayout();
            this.winPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(12, 128);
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
            this.panelOptionsTop.TabIndex = 25;
            // 
            // radioEmail
            // 
            this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioEmail.Location = new System.Drawing.Point(0, 16);
            this.radioEmail.Name = "radioEmail";
            this.radioEmail.Size = new System.Drawing.Size(368, 20);
            this.radioEmail.TabIndex = 0;
            this.radioEmail.Text = "email";
            this.radioEmail.CheckedChanged += new System.EventHandler(this.radioEmail_CheckedChanged);
            // 
            // radioDomain
            // 
            this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioDomain.Location = new System.Drawing.Point(0, 60);
            this.radioDomain.Name = "radioDomain";
            this.radioDomain.Size = new System.Drawing.Size(368, 20);
            this.radioDomain.TabIndex = 2;
            this.radioDomain.Text = "domain";
            this.radioDomain.CheckedChanged += new System.EventHandler(this.radioDomain_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 4);
            this.panel1.TabIndex = 30;
            // 
            // txtEmail
            // 
            this.txtEmail.Controls.Add(this.txtEmail.TextBoxArea);
            this.txtEmail.Controls.Add(this.btnEmail);
            this.txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmail.DropDownButton = null;
            this.txtEmail.Location = new System.Drawing.Point(16, 0);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(352, 20);
            this.txtEmail.TabIndex = 1;
            // 
            // txtEmail.TextBoxArea
            // 
            this.txtEmail.TextBoxArea.Name = "";
            this.txtEmail.TextBoxArea.SelectOnFocus = true;
            this.txtEmail.TextBoxArea.TabIndex = 0;
            this.txtEmail.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // btnEmail
            // 
            this.btnEmail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEmail.Location = new System.Drawing.Point(326, 0);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(24, 18);
            this.btnEmail.TabIndex = 1;
            this.btnEmail.Text = "...";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // txtDomain
            // 
            this.txtDomain.Controls.Add(this.txtDomain.TextBoxArea);
            this.txtDomain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDomain.DropDownButton = null;
            this.txtDomain.Enabled = false;
            this.txtDomain.Location = new System.Drawing.Point(16, 0);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(352, 20);
            this.txtDomain.TabIndex = 3;
            // 
            // txtDomain.TextBoxArea
            // 
            this.txtDomain.TextBoxArea.Name = "";
            this.txtDomain.TextBoxArea.SelectOnFocus = true;
            this.txtDomain.TextBoxArea.TabIndex = 0;
            this.txtDomain.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // panelEmail
            // 
            this.panelEmail.Controls.Add(this.txtEmail);
            this.panelEmail.Controls.Add(this.winPanel1);
            this.panelEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEmail.Location = new System.Drawing.Point(0, 36);
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new System.Drawing.Size(368, 20);
            this.panelEmail.TabIndex = 1;
            // 
            // winPanel1
            // 
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel1.Location = new System.Drawing.Point(0, 0);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(16, 20);
            this.winPanel1.TabIndex = 2;
            // 
            // winPanel2
            // 
            this.winPanel2.Controls.Add(this.txtDomain);
            this.winPanel2.Controls.Add(this.winPanel3);
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel2.Location = new System.Drawing.Point(0, 80);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(368, 20);
            this.winPanel2.TabIndex = 3;
            // 
            // winPanel3
            // 
            this.winPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel3.Location = new System.Drawing.Point(0, 0);
            this.winPanel3.Name = "winPanel3";
            this.winPanel3.Size = new System.Drawing.Size(16, 20);
            this.winPanel3.TabIndex = 3;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(40, 132);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 31;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucActChangeFrom
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.winPanel2);
            this.Controls.Add(this.radioDomain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelEmail);
            this.Controls.Add(this.radioEmail);
            this.Controls.Add(this.panelOptionsTop);
            this.Controls.Add(this.picCategory);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucActChangeFrom";
            this.Size = new System.Drawing.Size(368, 176);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            this.txtEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDomain)).EndInit();
            this.panelEmail.ResumeLayout(false);
            this.winPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
