/*
 * A rule-action editor that lets an administrator pick who gets a blind copy of a message (a typed
 * address, the sender's manager, the recipient's manager, or a filter's members) plus two message
 * options, and stores that choice as one pipe-separated string. SetData parses the string into
 * check boxes and text fields, GetData rebuilds it in a fixed order together with a comma-joined
 * description, and ValidateSelection gates saving. GetComponentIDList and TranslateData read the
 * stored string directly, without the controls, to report and remap the filter IDs it references.
 * The Folder captured in SetData is what the browse buttons and the filter-name lookup later rely
 * on.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region Class ucActSendBCC
	public class ucActSendBCC : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panelEmail;
		private System.Windows.Forms.Panel panelFilter;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Editors.WinTextBox txtEmail;
		private Xceed.Editors.WinButton btnEmail;
		private Xceed.Editors.WinTextBox txtFilter;
		private Xceed.Editors.WinButton btnFilter;
		private Xceed.Editors.WinCheckBox chkEmail;
		private Xceed.Editors.WinPanel winPanel1;
		/// <summary>
		/// The two panels below start disabled in the designer and are enabled only while their
		/// matching check box is checked.
		/// </summary>
		private Xceed.Editors.WinCheckBox chkSenderMan;
		private Xceed.Editors.WinCheckBox chkRecipientMan;
		private Xceed.Editors.WinCheckBox chkFilter;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Label lblOptions;
		private Xceed.Editors.WinCheckBox chkTNEF;
		private Xceed.Editors.WinCheckBox chkStripAttach;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Held for the lifetime of the control but not read by any code in this class.
        /// </summary>
        private BaseAction Action = null;
        /// <summary>
        /// Set by SetData; the browse handlers and the filter-name lookup use it, so SetData must
        /// run before either browse button is clicked.
        /// </summary>
        private PP_Folder Folder = null;
		
		#region Construction and Destruction
		/// <summary>
		/// Localized texts are applied after InitializeComponent and replace the designer's
		/// placeholder captions. Any failure is shown in an exception dialog rather than thrown,
		/// and in that case Action stays null.
		/// </summary>
		public ucActSendBCC(BaseAction Action)
        {
            try
            {
			    InitializeComponent();
                ResourceUtils.UpdateFont(this);
                // Restores a saved control size; Dispose writes it back with SaveControlSize, so
                // the two calls form a pair.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                chkSenderMan.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_CHKSENDTOSENDERMAN");
                chkRecipientMan.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_CHKSENDTORECIPIENTMAN");
                chkEmail.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_CHKSENDTOEMAIL");
                chkFilter.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_CHKSENDTOFILTER");
                lblOptions.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_LBLOPTIONS");
                chkTNEF.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_CHKCONVERTTNEF");
                chkStripAttach.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_CHKSTRIPATTACHMENTS");

                btnEmail.Text = ResourceUtils.GetString("BTN_BROWSE");
                btnFilter.Text = ResourceUtils.GetString("BTN_BROWSE");

				this.Action = Action;
			}
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
		}

		protected override void Dispose( bool disposing )
		{
            try
            {
                if (disposing)
                {
                    // Saved before the child components are disposed, while the control still has
                    // its current size.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
		}
		#endregion

		#region Captions
		public override Image CaptionImage
		{
			get 
            { 
                return picCaption.Image;
            }
		}

		public override Image CategoryImage
		{
			get 
            {  
                return picCategory.Image; 
            }
		}
		
		public override Size MinimumSize
		{
			get 
            { 
                // A fixed floor of 450 by 320 pixels, larger than the designer size of 528 by 268
                // in height.
                return new Size(450, 320); 
            }
		}
		#endregion

		#region Data Access
		/// <summary>
		/// Every control is reset first, so values from a previously loaded rule cannot leak into
		/// this one. Empty items and unknown letter codes are skipped. A repeated E or F item
		/// overwrites the earlier one, so the last occurrence wins. A null Data throws at the
		/// Length check, and the exception is shown in the dialog.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
        {
            try
            {
                this.Folder = Folder;
                
                chkEmail.Checked = false;
                txtEmail.Text = "";
                chkSenderMan.Checked = false;
                chkRecipientMan.Checked = false;
                chkFilter.Checked = false;
                txtFilter.Tag = null;
                txtFilter.Text = "";
                chkTNEF.Checked = false;
                chkStripAttach.Checked = false;

                if (Data.Length > 0)
                {
                    string[] splitted = Data.Split("|".ToCharArray());
                    foreach (string item in splitted)
                    {
                        if (item.Length > 0)
                        {
                            // Only the first character selects the case; the rest of the item,
                            // taken with Substring(1), is its value.
                            switch (item.Substring(0, 1))
                            {
                                case "E":
                                    chkEmail.Checked = true;
                                    txtEmail.Text = item.Substring(1);
                                    break;
                                case "S":
                                    chkSenderMan.Checked = true;
                                    break;
                                case "R":
                                    chkRecipientMan.Checked = true;
                                    break;
                                case "F":
                                    chkFilter.Checked = true;
                                    // The raw ID text is kept in Tag, because GetData and
                                    // ValidateSelection read the filter from Tag; Text only shows
                                    // the name.
                                    txtFilter.Tag = item.Substring(1);
                                    // Looks up the NAME column of PP4_FILTERS for the row whose
                                    // FLT_ID matches, e.g. item "F12" queries FLT_ID=12.
                                    txtFilter.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + MiscUtils.ToInt32(item.Substring(1)), "NAME");
                                    break;
                                case "T":
                                    chkTNEF.Checked = true;
                                    break;
                                case "A":
                                    chkStripAttach.Checked = true;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
        }

        public override void GetData(out string Data, out string Description)
        {
            Data = "";
            Description = "";

            try
            {
                if (chkTNEF.Checked)
                {
                    // The separator is written only between items, so the result never starts or
                    // ends with a pipe.
                    if (Data.Length > 0) Data += "|";
                    Data += "T";
                }

                if (chkStripAttach.Checked)
                {
                    if (Data.Length > 0) Data += "|";
                    Data += "A";
                }

                if (chkEmail.Checked)
                {
                    if (Data.Length > 0) Data += "|";
                    Data += "E" + txtEmail.Text;
                    if (Description.Length > 0) Description += ",";
                    Description += txtEmail.Text;
                }

                if (chkSenderMan.Checked)
                {
                    if (Data.Length > 0) Data += "|";
                    Data += "S";
                    if (Description.Length > 0) Description += ",";
                    Description += ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_DESCRIPTION_SENDERMANAGER");
                }

                if (chkRecipientMan.Checked)
                {
                    if (Data.Length > 0) Data += "|";
                    Data += "R";
                    if (Description.Length > 0) Description += ",";
                    Description += ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_DESCRIPTION_RECIPIENTMANAGER");
                }
                
                if (chkFilter.Checked)
                {
                    if (Data.Length > 0) Data += "|";
                    // Tag holds either the ID string from SetData or the ID set by
                    // btnFilter_Click; either way it is concatenated as text.
                    Data += "F" + txtFilter.Tag;
                    if (Description.Length > 0) Description += ",";
                    Description += ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_DESCRIPTION_FILTER", txtFilter.Text);
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// The checks run in order and the first failure returns false. With ShowMessage false, no
        /// dialog appears and the address-format check cannot reject anything. An exception is
        /// reported and the method then falls through to return true.
        /// </summary>
        public override bool ValidateSelection(bool ShowMessage)
        {
            try
            {
                if (!chkEmail.Checked && !chkSenderMan.Checked && !chkRecipientMan.Checked && !chkFilter.Checked)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(this.FindForm(),
                                        ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_VALIDATION_NOITEMSELECTED"),
                                        ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    return false;
                }
                if (chkEmail.Checked && txtEmail.Text.Length == 0)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(this.FindForm(),
                                        ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_VALIDATION_NOEMAILSPECIFIED"),
                                        ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    return false;
                }
                // Tag rather than Text is checked, because the filter text box is read-only and
                // only the filter dialog or SetData sets Tag.
                if (chkFilter.Checked && txtFilter.Tag == null)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(this.FindForm(),
                                        ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_VALIDATION_NOFILTERSPECIFIED"),
                                        ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    return false;
                }
                if (chkEmail.Checked)
                {
                    // A loose format test that only looks for an at-sign and a dot. Answering Yes
                    // keeps the address; answering No rejects it.
                    if (txtEmail.Text.IndexOf("@") == -1 || txtEmail.Text.IndexOf(".") == -1)
                    {
                        if (ShowMessage)
                        {
                            if (MessageBox.Show(this.FindForm(),
                                                ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_VALIDATION_INVALIDEMAIL", txtEmail.Text),
                                                ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }

            return true;
        }

        public override int[] GetComponentIDList(PP_Folder Folder, string Data)
        {
            ArrayList list = new ArrayList();
            
            foreach (string item in Data.Split("|".ToCharArray()))
            {
                if (item.Length > 0)
                {
                    // The value part is converted for every item, but it is used only when the
                    // item starts with F.
                    int ID = MiscUtils.ToInt32(item.Substring(1));
                    if (item.StartsWith("F") && ID > 0)
                    {
                        list.Add(ID);
                    }
                }
            }

            // ArrayList.ToArray with the Int32 type produces a typed array, which the cast to
            // int[] needs.
            return (int[])list.ToArray(Type.GetType("System.Int32"));
        }

        /// <summary>
        /// Rewrites F items whose ID is a key in TranslateIDs, e.g. "T|F12" with 12 mapped to 40
        /// becomes "T|F40". Any other item, including an unmapped filter, is copied unchanged.
        /// Empty items are dropped, and the method always returns true.
        /// </summary>
        public override bool TranslateData(PP_Folder Folder, Hashtable TranslateIDs, string OldData, out string NewData)
        {
            NewData = "";

            foreach (string item in OldData.Split("|".ToCharArray()))
            {
                if (item.Length > 0)
                {
                    int ID = MiscUtils.ToInt32(item.Substring(1));
                    if (item.StartsWith("F") && ID > 0)
                    {
                        if (TranslateIDs.ContainsKey(ID))
                        {
                            if (NewData.Length > 0) NewData += "|";
                            NewData += item.Substring(0, 1) + TranslateIDs[ID].ToString();
                        }
                        else
                        {
                            if (NewData.Length > 0) NewData += "|";
                            NewData += item;
                        }
                    }
                    else
                    {
                        if (NewData.Length > 0) NewData += "|";
                        NewData += item;
                    }
                }
            }
            return true;
        }
		#endregion

		#region Event Handlers
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
            try
            {
                // The top spacer takes half the height less 95 pixels (320 gives 65), which pushes
                // every docked row below it down. A height under 190 makes the value negative.
                panelOptionsTop.Height = Height / 2 - 95;
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
		}

		/// <summary>
		/// Opens the user picker over the current Folder and replaces the address text with its
		/// selection only on OK. The picker is disposed whether or not it was confirmed.
		/// </summary>
		private void btnEmail_Click(object sender, System.EventArgs e)
		{
            try
            {
                frmSelectUser frm = new frmSelectUser(true);
                frm.FillList(Folder, true);
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    txtEmail.Text = frm.SelectedAddresses;
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
		}

		/// <summary>
		/// Also fires when SetData resets or sets the check box, so the panel's enabled state
		/// follows loaded data.
		/// </summary>
		private void chkEmail_CheckedChanged(object sender, System.EventArgs e)
		{
			panelEmail.Enabled = chkEmail.Checked;
		}

		private void chkFilter_CheckedChanged(object sender, System.EventArgs e)
		{
            panelFilter.Enabled = chkFilter.Checked;
		}

		/// <summary>
		/// Passes the current Tag as the ID to preselect. Name and ID are updated only on OK, so
		/// Cancel keeps the earlier filter.
		/// </summary>
		private void btnFilter_Click(object sender, System.EventArgs e)
        {
            frmSelectFilter frm = new frmSelectFilter("EMAIL");
            frm.FillListEx(Folder, MiscUtils.ToInt32(txtFilter.Tag));
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                txtFilter.Text = frm.SelectedItem.Name;
                txtFilter.Tag = frm.SelectedItem.ID;
            }
        }
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Every row is docked to the top. Controls are added in reverse, with panelOptionsTop
		/// last, so the rows stack top to bottom from the spacer down to chkStripAttach, matching
		/// their design-time locations.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActSendBCC));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelEmail = new System.Windows.Forms.Panel();
			this.txtEmail = new Xceed.Editors.WinTextBox();
			this.btnEmail = new Xceed.Editors.WinButton();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panelFilter = new System.Windows.Forms.Panel();
			this.txtFilter = new Xceed.Editors.WinTextBox();
			this.btnFilter = new Xceed.Editors.WinButton();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkEmail = new Xceed.Editors.WinCheckBox();
			this.chkSenderMan = new Xceed.Editors.WinCheckBox();
			this.chkRecipientMan = new Xceed.Editors.WinCheckBox();
			this.chkFilter = new Xceed.Editors.WinCheckBox();
			this.lblOptions = new System.Windows.Forms.Label();
			this.chkTNEF = new Xceed.Editors.WinCheckBox();
			this.chkStripAttach = new Xceed.Editors.WinCheckBox();
			this.panelEmail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
			this.txtEmail.SuspendLayout();
			this.panelFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFilter)).BeginInit();
			this.txtFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(32, 220);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(4, 220);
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
			this.panelOptionsTop.Size = new System.Drawing.Size(528, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// panelEmail
			// 
			this.panelEmail.Controls.Add(this.txtEmail);
			this.panelEmail.Controls.Add(this.winPanel1);
			this.panelEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEmail.Enabled = false;
			this.panelEmail.Location = new System.Drawing.Point(0, 76);
			this.panelEmail.Name = "panelEmail";
			this.panelEmail.Size = new System.Drawing.Size(528, 20);
			this.panelEmail.TabIndex = 3;
			// 
			// txtEmail
			// 
			this.txtEmail.Controls.Add(this.txtEmail.TextBoxArea);
			this.txtEmail.Controls.Add(this.btnEmail);
			this.txtEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtEmail.DropDownButton = null;
			this.txtEmail.Location = new System.Drawing.Point(16, 0);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(512, 20);
			this.txtEmail.TabIndex = 83;
			this.txtEmail.TextBoxArea.Name = "";
			this.txtEmail.TextBoxArea.SelectOnFocus = true;
			this.txtEmail.TextBoxArea.TabIndex = 0;
			this.txtEmail.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// btnEmail
			// 
			this.btnEmail.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnEmail.Location = new System.Drawing.Point(486, 0);
			this.btnEmail.Name = "btnEmail";
			this.btnEmail.Size = new System.Drawing.Size(24, 18);
			this.btnEmail.TabIndex = 1;
			this.btnEmail.Text = "...";
			this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
			// 
			// winPanel1
			// 
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(16, 20);
			this.winPanel1.TabIndex = 84;
			// 
			// panelFilter
			// 
			this.panelFilter.Controls.Add(this.txtFilter);
			this.panelFilter.Controls.Add(this.winPanel2);
			this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFilter.Enabled = false;
			this.panelFilter.Location = new System.Drawing.Point(0, 116);
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(528, 20);
			this.panelFilter.TabIndex = 5;
			// 
			// txtFilter
			// 
			this.txtFilter.Controls.Add(this.txtFilter.TextBoxArea);
			this.txtFilter.Controls.Add(this.btnFilter);
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilter.DropDownButton = null;
			this.txtFilter.Location = new System.Drawing.Point(16, 0);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new System.Drawing.Size(512, 20);
			this.txtFilter.TabIndex = 84;
			this.txtFilter.TextBoxArea.Name = "";
			this.txtFilter.TextBoxArea.ReadOnly = true;
			this.txtFilter.TextBoxArea.SelectOnFocus = true;
			this.txtFilter.TextBoxArea.TabIndex = 0;
			this.txtFilter.TextBoxArea.TabStop = false;
			this.txtFilter.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// btnFilter
			// 
			this.btnFilter.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFilter.Location = new System.Drawing.Point(486, 0);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(24, 18);
			this.btnFilter.TabIndex = 1;
			this.btnFilter.Text = "...";
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel2.Location = new System.Drawing.Point(0, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(16, 20);
			this.winPanel2.TabIndex = 85;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 136);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(528, 8);
			this.panel2.TabIndex = 36;
			// 
			// chkEmail
			// 
			this.chkEmail.Checked = false;
			this.chkEmail.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEmail.Location = new System.Drawing.Point(0, 56);
			this.chkEmail.Name = "chkEmail";
			this.chkEmail.Size = new System.Drawing.Size(528, 20);
			this.chkEmail.TabIndex = 2;
			this.chkEmail.Text = "email";
			this.chkEmail.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.chkEmail.CheckedChanged += new System.EventHandler(this.chkEmail_CheckedChanged);
			// 
			// chkSenderMan
			// 
			this.chkSenderMan.Checked = false;
			this.chkSenderMan.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSenderMan.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSenderMan.Location = new System.Drawing.Point(0, 16);
			this.chkSenderMan.Name = "chkSenderMan";
			this.chkSenderMan.Size = new System.Drawing.Size(528, 20);
			this.chkSenderMan.TabIndex = 0;
			this.chkSenderMan.Text = "sender manager";
			this.chkSenderMan.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// chkRecipientMan
			// 
			this.chkRecipientMan.Checked = false;
			this.chkRecipientMan.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkRecipientMan.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkRecipientMan.Location = new System.Drawing.Point(0, 36);
			this.chkRecipientMan.Name = "chkRecipientMan";
			this.chkRecipientMan.Size = new System.Drawing.Size(528, 20);
			this.chkRecipientMan.TabIndex = 1;
			this.chkRecipientMan.Text = "recipient manager";
			this.chkRecipientMan.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// chkFilter
			// 
			this.chkFilter.Checked = false;
			this.chkFilter.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkFilter.Location = new System.Drawing.Point(0, 96);
			this.chkFilter.Name = "chkFilter";
			this.chkFilter.Size = new System.Drawing.Size(528, 20);
			this.chkFilter.TabIndex = 4;
			this.chkFilter.Text = "filter";
			this.chkFilter.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.chkFilter.CheckedChanged += new System.EventHandler(this.chkFilter_CheckedChanged);
			// 
			// lblOptions
			// 
			this.lblOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblOptions.Location = new System.Drawing.Point(0, 144);
			this.lblOptions.Name = "lblOptions";
			this.lblOptions.Size = new System.Drawing.Size(528, 16);
			this.lblOptions.TabIndex = 6;
			this.lblOptions.Text = "options";
			// 
			// chkTNEF
			// 
			this.chkTNEF.Checked = false;
			this.chkTNEF.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkTNEF.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkTNEF.Location = new System.Drawing.Point(0, 160);
			this.chkTNEF.Name = "chkTNEF";
			this.chkTNEF.Size = new System.Drawing.Size(528, 20);
			this.chkTNEF.TabIndex = 7;
			this.chkTNEF.Text = "convert tnef";
			this.chkTNEF.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// chkStripAttach
			// 
			this.chkStripAttach.Checked = false;
			this.chkStripAttach.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkStripAttach.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkStripAttach.Location = new System.Drawing.Point(0, 180);
			this.chkStripAttach.Name = "chkStripAttach";
			this.chkStripAttach.Size = new System.Drawing.Size(528, 20);
			this.chkStripAttach.TabIndex = 8;
			this.chkStripAttach.Text = "strip attach";
			this.chkStripAttach.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// ucActSendBCC
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.chkStripAttach);
			this.Controls.Add(this.chkTNEF);
			this.Controls.Add(this.lblOptions);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelFilter);
			this.Controls.Add(this.chkFilter);
			this.Controls.Add(this.panelEmail);
			this.Controls.Add(this.chkEmail);
			this.Controls.Add(this.chkRecipientMan);
			this.Controls.Add(this.chkSenderMan);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucActSendBCC";
			this.Size = new System.Drawing.Size(528, 268);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelEmail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
			this.txtEmail.ResumeLayout(false);
			this.panelFilter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFilter)).EndInit();
			this.txtFilter.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
	#endregion
}
