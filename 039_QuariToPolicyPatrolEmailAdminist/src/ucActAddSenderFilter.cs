/*
 * Edits the data string of the add-sender-to-filter action: one filter plus a choice of adding the
 * sender's email or its domain. The string is '|'-separated arguments, each a letter, "E" for
 * email or "D" for domain, followed by a filter ID. SetData resets the controls, then parses the
 * string, looking the name up in PP4_FILTERS. btnFilter_Click lets the user pick another filter,
 * and GetData writes the choice back. GetComponentIDList and TranslateData parse the same format
 * to list or remap IDs. The chosen ID lives in txtFilter.Tag and its name in txtFilter.Text. Most
 * methods catch exceptions and show them in frmException.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ucActAddSenderFilter : ucBaseRuleDialog
	{
        /// <summary>
        /// Hidden picture box, read only through CategoryImage; picCaption serves CaptionImage the
        /// same way.
        /// </summary>
        private System.Windows.Forms.PictureBox picCategory;
        private System.Windows.Forms.Panel panelOptionsTop;
        private System.Windows.Forms.RadioButton radioDomain;
        private System.Windows.Forms.RadioButton radioEmail;
        private System.Windows.Forms.Panel panel1;
        private Xceed.Editors.WinTextBox txtFilter;
        private Xceed.Editors.WinButton btnFilter;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.PictureBox picCaption;
        private System.ComponentModel.Container components = null;

        private BaseAction Action = null;
        /// <summary>
        /// Set by SetData and passed to the filter selection form in btnFilter_Click.
        /// </summary>
        private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;

        public ucActAddSenderFilter(BaseAction Action)
        {
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);

                // Pairs with SaveControlSize in Dispose, so the size saved on close is restored on
                // the next open.
                QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // translate dialog
                this.lblFilter.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_FRMADDSENDERTOFILTER_LBLFILTER");
                this.btnFilter.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_BROWSE");
                this.radioEmail.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_FRMADDSENDERTOFILTER_RADIOEMAIL");
                this.radioDomain.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_FRMADDSENDERTOFILTER_RADIODOMAIN");

                // Assigned last inside the try, so if an earlier step throws, Action stays null.
                this.Action = Action;
            }
            catch (Exception e)
            {
                QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ex = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e);
                ex.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                        components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception e)
            {
                QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ex = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e);
                ex.ShowDialog();
            }
        }

        #region Properties and Methods...
        public override Image CaptionImage
        {
            get { return this.picCaption.Image; }
        }

        public override Image CategoryImage
        {
            get { return this.picCategory.Image; }
        }

        public override Size MinimumSize
        {
            get
            {
                return new Size(400, 220);
            }
        }
        public override void SetData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, string Data)
        {
            try
            {
                // Reset first, so empty data leaves email mode with no filter, and
                // ValidateSelection then fails on the null Tag.
                this.txtFilter.Tag = null;
                this.txtFilter.Text = "";

                this.radioEmail.Checked = true;
                this.radioDomain.Checked = false;

                this.Folder = Folder;

                if (Data.Length > 0)
                {
                    // Example: "D7" checks radioDomain, stores "7" in Tag and shows the NAME of
                    // the PP4_FILTERS row with FLT_ID=7. With several arguments the last
                    // recognised one wins.
                    string[] Arguments = Data.Split(new char[] { '|' });

                    foreach (string Argument in Arguments) // iterate through all values in string
                    {
                        if (Argument.Length > 0)
                        {
                            // Arguments starting with any other letter are skipped.
                            switch (Argument.Substring(0, 1))
                            {
                                case "E":
                                    this.radioEmail.Checked = true;
                                    this.txtFilter.Tag = Argument.Substring(1);
                                    // Tag keeps the raw text after the letter, while the lookup
                                    // uses its ToInt32 value.
                                    this.txtFilter.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(Argument.Substring(1)), "NAME");
                                    break;

                                case "D":
                                    this.radioDomain.Checked = true;
                                    this.txtFilter.Tag = Argument.Substring(1);
                                    this.txtFilter.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(Argument.Substring(1)), "NAME");
                                    break;
                            } // switch
                        } // if (Argument.Length > 0)
                    } // foreach
                } // if (Data.Length > 0)
            }
            catch (Exception e)
            {
                QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ex = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e);
                ex.ShowDialog();
            }
        }
        public override void GetData(out string Data, out string Description)
        {
            Data = "";
            Description = "";

            try
            {
                // Example: domain mode with Tag 7 gives "D7". If Tag is null, ToString throws, the
                // error is shown, and Data and Description stay empty.
                Data = (this.radioEmail.Checked ? "E" : "D") + this.txtFilter.Tag.ToString();
                Description = this.txtFilter.Text;
            }
            catch (Exception e)
            {
                QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ex = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e);
                ex.ShowDialog();
            }
        }
        public override bool ValidateSelection(bool ShowMessage)
        {
            try
            {
                // No filter chosen, either from SetData or from the browse dialog.
                if (this.txtFilter.Tag == null)
                {
                    if (ShowMessage)
                        MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_FRMADDSENDERTOFILTER_VALIDATION_NODATASPECIFIED"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                // SetData always checks one button, so this fails only if both were unchecked
                // later.
                if (!this.radioEmail.Checked && !this.radioDomain.Checked)
                {
                    if (ShowMessage)
                        MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_FRMADDSENDERTOFILTER_VALIDATION_NOTYPESPECIFIED"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }
            catch (Exception e)
            {
                QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ex = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e);
                ex.ShowDialog();
            }

            // Also reached after a caught exception, so an error counts as a valid selection.
            return true;
        }
        public override int[] GetComponentIDList(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, string Data)
        {
            ArrayList ComponentIDs = new ArrayList();
            // Example: "E12|D0" yields [12]. IDs not above zero and empty pieces from "||" are
            // left out. The letter is not checked, so any first character is dropped.
            string[] Arguments = Data.Split(new char[] { '|' });

            foreach (string Argument in Arguments)
            {
                if (Argument.Length > 0)
                {
                    int ID = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(Argument.Substring(1));
                    if (ID > 0)
                        ComponentIDs.Add(ID);
                }
            }

            // ToArray with the Int32 type gives a typed array that can be cast to int[].
            return (int[])ComponentIDs.ToArray(System.Type.GetType("System.Int32"));
        }
        public override bool TranslateData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, Hashtable TranslateIDs, string OldData, out string NewData)
        {
            NewData = "";

            // Example: "E12|D5" with TranslateIDs {12→30} gives "E30|D5". The result is always
            // rebuilt, so empty arguments are dropped, and the method always returns true.
            string[] Arguments = OldData.Split(new char[] { '|' });

            foreach (string Argument in Arguments)
            {
                if (Argument.Length > 0)
                {
                    int ID = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(Argument.Substring(1));

                    if (ID > 0)
                    {
                        // Keys are compared as boxed Int32, so the table's keys must be ints for a
                        // match.
                        if (TranslateIDs.ContainsKey(ID))
                        {
                            if (NewData.Length > 0)
                                NewData += "|";

                            NewData += Argument.Substring(0, 1) + TranslateIDs[ID];
                        }
                        else
                        {
                            if (NewData.Length > 0)
                                NewData += "|";

                            // IDs with no mapping are copied unchanged, as are non-positive IDs
                            // below.
                            NewData += Argument;
                        }
                    }
                    else
                    {
                        if (NewData.Length > 0)
                            NewData += "|";

                        NewData += Argument;
                    }
                }
            }

            return true;
        }
        #endregion

        #region Control methods...
        private void ucActPriMove_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // Example: a height of 136 gives a 28-pixel top spacer, pushing the top-docked
                // controls below it down.
                this.panelOptionsTop.Height = this.Height / 2 - 40;
            }
            catch (Exception ex)
            {
                QuariTo.PolicyPatrol.Email.Administration.Utils.frmException ex2 = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
                ex2.ShowDialog();
            }
        }

        private void btnFilter_Click(object sender, System.EventArgs e)
        {
            Utils.frmSelectFilter frmFilter = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectFilter("EMAIL");
            
            // The current Tag is converted with ToInt32 and passed with the Folder that SetData
            // stored.
            frmFilter.FillListEx(this.Folder, QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(this.txtFilter.Tag));

            // Only OK changes the selection; on cancel the previous Tag and Text stay. Tag now
            // holds SelectedItem.ID rather than the string SetData stored, and GetData's ToString
            // handles both.
            if (frmFilter.ShowDialog(this) == DialogResult.OK)
            {
                this.txtFilter.Text = frmFilter.SelectedItem.Name;
                this.txtFilter.Tag = frmFilter.SelectedItem.ID;
            }

            // Runs whatever the dialog result. This handler has no try/catch, unlike the other
            // methods.
            frmFilter.Dispose();
        }
		#endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddSenderFilter));
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.radioDomain = new System.Windows.Forms.RadioButton();
            this.radioEmail = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtFilter = new Xceed.Editors.WinTextBox();
            this.btnFilter = new Xceed.Editors.WinButton();
            this.lblFilter = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.txtFilter.BeginInit();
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
            // radioDomain
            // 
            this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioDomain.Location = new System.Drawing.Point(0, 75);
            this.radioDomain.Name = "radioDomain";
            this.radioDomain.Size = new System.Drawing.Size(368, 20);
            this.radioDomain.TabIndex = 2;
            this.radioDomain.Text = "add domain";
            // 
            // radioEmail
            // 
            this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioEmail.Location = new System.Drawing.Point(0, 55);
            this.radioEmail.Name = "radioEmail";
            this.radioEmail.Size = new System.Drawing.Size(368, 20);
            this.radioEmail.TabIndex = 1;
            this.radioEmail.Text = "add email";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 4);
            this.panel1.TabIndex = 89;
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
            this.txtFilter.TextBoxArea.Name = "";
            this.txtFilter.TextBoxArea.ReadOnly = true;
            this.txtFilter.TextBoxArea.TabIndex = 0;
            this.txtFilter.TextBoxArea.TabStop = false;
            this.txtFilter.UIStyle = Xceed.UI.UIStyle.System;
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
            // lblFilter
            // 
            this.lblFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFilter.Location = new System.Drawing.Point(0, 16);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(368, 15);
            this.lblFilter.TabIndex = 4;
            this.lblFilter.Text = "filter:";
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(36, 108);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 90;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucActAddSenderFilter
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.radioDomain);
            this.Controls.Add(this.radioEmail);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.panelOptionsTop);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucActAddSenderFilter";
            this.Size = new System.Drawing.Size(368, 136);
            this.Resize += new System.EventHandler(ucActPriMove_Resize);
            this.txtFilter.EndInit();
            this.txtFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
