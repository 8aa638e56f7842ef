/*
 * Edits one rule action's settings, which travel as a single pipe-separated string of items, each
 * item being one key letter followed by its value. SetData resets the controls and then parses
 * that string into them, GetData writes the controls back out in the same format, and
 * ValidateSelection checks that the required choices are present. GetComponentIDList and
 * TranslateData scan the same string for the template IDs held in its D and O items. Each picker
 * keeps the chosen ID or filename in a control's Tag and the display name in its Text. SetData
 * must run before any browse button is used, because the handlers and the name lookups read the
 * Folder it stores.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
    /// <summary>
    /// Summary description for ucActAddDisclaimer.
    /// </summary>
    public class ucActAddDisclaimer : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog {
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.PictureBox picCategory;
        /// <summary>
        /// Text shows the template name, while Tag holds the template ID that GetData writes after
        /// the D key.
        /// </summary>
        private Xceed.Editors.WinTextBox txtTemplate;
        private Xceed.Editors.WinButton btnTemplate;
        private System.Windows.Forms.Label lblTemplate;
        private System.Windows.Forms.Panel panelOptionsTop;
        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Editors.WinPanel winPanel2;
        private Xceed.Editors.WinPanel winPanel3;
        private Xceed.Editors.WinPanel winPanel4;
        private System.Windows.Forms.Label lblPosition;
        private Xceed.Editors.WinComboBox comboPosition;
        private Xceed.Editors.WinButton btnPosition;
        private Xceed.Editors.WinPanel winPanel7;
        private Xceed.Editors.WinCheckBox chkPlaceAboveOriginalMessage;
        private Xceed.Editors.WinCheckBox chkAvoidMultiple;
        private Xceed.Editors.WinCheckBox chkDontAdd;
        private Xceed.Editors.WinPanel winPanel9;
        /// <summary>
        /// Same split as txtTemplate: Tag holds the template ID written after the O key, and Text
        /// holds its name.
        /// </summary>
        private Xceed.Editors.WinTextBox txtDontAdd;
        private Xceed.Editors.WinButton btnDontAdd;
        private Xceed.Editors.WinCheckBox chkUseStationary;
        private Xceed.Editors.WinButton btnStationary;
        private Xceed.Editors.WinPanel winPanel11;
        /// <summary>
        /// Tag holds the full stored value written after the S key, while Text shows only the file
        /// name part of it.
        /// </summary>
        private Xceed.Editors.WinTextBox txtStationary;
        private Xceed.Editors.WinPanel panelAttach;
        private Xceed.Editors.WinTextBox txtFilename;
        private System.Windows.Forms.Label lblFilename;
        private Xceed.Editors.WinPanel winPanel6;
        private Xceed.Editors.WinPanel winPanel5;
        private Xceed.Editors.WinComboBox comboFormat;
        private Xceed.Editors.WinButton btnFormat;
        private System.Windows.Forms.Label lblFormat;
        private Xceed.Editors.WinPanel panelDontAdd;
        private Xceed.Editors.WinPanel panelStationary;

        // required designer variable
        private System.ComponentModel.Container components = null;

        private BaseAction Action = null;
        /// <summary>
        /// Assigned only in SetData; the template name lookups and both browse handlers dereference
        /// it.
        /// </summary>
        private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ucActAddDisclaimer(BaseAction Action) {
            // Steps run in this order: designer build, font update, saved size, then localized
            // texts. Any exception is shown in a dialog and swallowed, so construction continues
            // with whatever was set before the failure.
            try {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                //
                // Update labels according to resource file
                //
                Resources.ResourceUtils.UpdateFont(this);
                Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                lblTemplate.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_LBLTEMPLATE");
                btnTemplate.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");

                chkPlaceAboveOriginalMessage.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_CHKPLACEABOVEORIGINAL");
                chkAvoidMultiple.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_CHKAVOIDMULTIPLE");

                lblPosition.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_LBLPOSITION");
                // The order of these three Add calls fixes the indexes: 0 is prepend, 1 is append,
                // 2 is attach. The stored P value and every test for index 2 in this class depend
                // on that order.
                comboPosition.Items.Add(Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_COMBO_PREPEND"));
                comboPosition.Items.Add(Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_COMBO_APPEND"));
                comboPosition.Items.Add(Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_COMBO_ATTACH"));

                lblFormat.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_LBLFORMAT");
                // Index 0 is plain and index 1 is HTML; the selected index is stored as the F
                // value.
                comboFormat.Items.Add(Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_COMBO_PLAIN"));
                comboFormat.Items.Add(Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_COMBO_HTML"));

                lblFilename.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_LBLFILENAME");
                txtFilename.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_DEFAULTFILENAME");

                chkUseStationary.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_CHKUSESTATIONARY");
                btnStationary.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");

                chkDontAdd.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_LBLDONTADD");
                btnDontAdd.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");

                this.Action = Action;
            }
            catch (Exception Ex) {
                Utils.frmException frmEx = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(Ex);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Override Dispose
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Saves the control size before the components are released, which pairs with the
            // LoadControlSize call in the constructor.
            try {
                if( disposing ) {
                    Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
                    if(components != null) {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch (Exception Ex) {
                Utils.frmException frmEx = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(Ex);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Return image to display next to caption
        /// </summary>
        public override System.Drawing.Image CaptionImage {
            get {
				return this.picCaption.Image;
			}
		}
	
        /// <summary>
        /// Return image to display next to category
        /// </summary>
		public override System.Drawing.Image CategoryImage {
            get {
                return this.picCategory.Image;
			}
		}

        /// <summary>
        /// Return minimum size
        /// </summary>
        public override Size MinimumSize {
            get {
                // Fixed at 500 by 360 whatever the designer size is; at this height the resize
                // handler makes the top spacer 25 pixels tall.
                return new Size(500, 360);
            }
        }

        /// <summary>
        /// Set data
        /// </summary>
        public override void SetData(Utils.PP_Folder Folder, string Data) {
            // Every control is reset first, so any key missing from Data keeps its default, for
            // example position 1 (append) and format 0 (plain). Setting
            // comboPosition.SelectedIndex can raise comboPosition_SelectedIndexChanged, which
            // enables, disables or unchecks the inline checkboxes.
            try {
                txtTemplate.Text = "";
                txtTemplate.Tag = null;
                comboPosition.SelectedIndex = 1;
                comboFormat.SelectedIndex = 0;
                txtFilename.Text = Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_DEFAULTFILENAME");
                chkAvoidMultiple.Checked = false;
                chkPlaceAboveOriginalMessage.Checked = false;
                chkUseStationary.Checked = false;
                txtStationary.Text = "";
                txtStationary.Tag = null;
                chkDontAdd.Checked = false;
                txtDontAdd.Text = "";
                txtDontAdd.Tag = null;

                this.Folder = Folder;

                // An empty string leaves the defaults. For example, "D12|P2|F1|Ax.txt" selects
                // template 12, the attach position, HTML format and the file name x.txt.
                if (Data.Length > 0) {
	                string[] Items = Data.Split("|".ToCharArray());
	                foreach (string i in Items) {
		                if (i.Length > 0) {
			                // The first character picks the field and the rest is the value; an
			                // item with an unknown key is ignored.
			                switch (i.Substring(0, 1)) {
			                case ("D"):
				                txtTemplate.Tag = i.Substring(1);
				                // The name is read from PP4_TEMPLATES by TMPL_ID. The value passes
				                // through MiscUtils.ToInt32 and back to a string, so the filter is
				                // built from that converted number rather than the raw text.
				                txtTemplate.Text = Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + Utils.MiscUtils.ToInt32(i.Substring(1)).ToString(), "NAME");
				                break;
			                case ("P"):
				                // Convert.ToInt32 throws on text that is not a number. The catch
				                // below then shows the error dialog, and any items after this one
				                // are not parsed.
				                comboPosition.SelectedIndex = Convert.ToInt32(i.Substring(1));
				                break;
			                case ("F"):
				                comboFormat.SelectedIndex = Convert.ToInt32(i.Substring(1));
				                break;
			                case ("A"):
				                txtFilename.Text = i.Substring(1);
				                break;
			                case ("M"):
				                chkAvoidMultiple.Checked = true;
				                break;
			                case ("C"):
				                chkPlaceAboveOriginalMessage.Checked = true;
				                break;
			                case ("S"):
				                chkUseStationary.Checked = true;
				                txtStationary.Tag = i.Substring(1);
				                // The Tag keeps the full stored value so that GetData can write it
				                // back unchanged; only the text box shows the shortened name.
				                txtStationary.Text = Utils.MiscUtils.ExtractFilename(i.Substring(1), true);
				                break;
			                case ("O"):
				                chkDontAdd.Checked = true;
				                txtDontAdd.Tag = i.Substring(1);
				                txtDontAdd.Text = Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + Utils.MiscUtils.ToInt32(i.Substring(1)).ToString(), "NAME");
				                break;
			                }
		                }
	                }
                }
            }
            catch (Exception Ex) {
                Utils.frmException frmEx = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(Ex);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Returns form data, saves it etc.
        /// </summary>
        /// <param name="Data">data generated by dialog</param>
        /// <param name="Description">description to display in list</param>
        public override void GetData(out string Data, out string Description) {
            // Items are written in the order D, P, O, then either F and A or the M, C and S flags.
            // For example, template 7 appended with avoid-multiple checked gives "D7|P1|M", and
            // template 7 attached as plain text gives "D7|P2|F0|Ax.txt".
            Data = "";
            Description = "";

            try {
                // txtTemplate.Tag must be set at this point. ValidateSelection rejects a missing
                // template, and an exception here is caught, leaving Data only partly built.
                Data += "D" + txtTemplate.Tag.ToString() + "|P" + comboPosition.SelectedIndex.ToString();
                Description += txtTemplate.Text;

                if (chkDontAdd.Checked) {
	                Data += "|O" + txtDontAdd.Tag.ToString();
                }

                // Attach (index 2) writes only the format and file name, while the other positions
                // write only the inline flags. The two groups therefore never appear together in
                // the output.
                if (comboPosition.SelectedIndex == 2) {
	                Data += "|F" + comboFormat.SelectedIndex.ToString();
	                Data += "|A" + txtFilename.Text;
                } else {
	                if (chkAvoidMultiple.Checked) {
		                Data += "|M";
	                }

	                if (chkPlaceAboveOriginalMessage.Checked) {
		                Data += "|C";
	                }

	                if (chkUseStationary.Checked) {
		                Data += "|S" + txtStationary.Tag.ToString();
	                }
                }
            }
            catch (Exception Ex) {
                Utils.frmException frmEx = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(Ex);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Gets called when OK button is pressed. Return true if OK can continue, 
        /// false if not. Show a message box to give the user an indication why you 
        /// are canceling his OK attempt.
        /// </summary>
        public override bool ValidateSelection(bool ShowMessage) {
            // Checks run in order and the first one that fails returns false. With ShowMessage
            // false, a caller can test the selection without any message box appearing.
            try {
                if (txtTemplate.Tag == null) {
                    if (ShowMessage) {
                        MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_VALIDATION_NODATASPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                if (comboPosition.SelectedIndex == -1) {
                    if (ShowMessage) {
                        MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_VALIDATION_NOPOSITIONSPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                // The format and the file name are required only for the attach position; for the
                // other positions they are not checked.
                if (comboPosition.SelectedIndex == 2 && comboFormat.SelectedIndex == -1) {
                    if (ShowMessage) {
                        MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_VALIDATION_NOFORMATSELEECTED"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                if (comboPosition.SelectedIndex == 2 && txtFilename.Text.Trim().Length == 0) {
                    if (ShowMessage) {
                        MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_VALIDATION_NOATTACHFILENAMESPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                // These two checks mirror GetData, which calls Tag.ToString() for the S and O
                // items whenever their boxes are checked.
                if (chkUseStationary.Checked && txtStationary.Tag == null) {
                    if (ShowMessage) {
                        MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_VALIDATION_NOSTATIONARYSPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                if (chkDontAdd.Checked && txtDontAdd.Tag == null) {
                    if (ShowMessage) {
                        MessageBox.Show(FindForm(), Resources.ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_VALIDATION_NODONTADDDISCLAIMERSELECTED"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }
            }
            catch (Exception Ex) {
                Utils.frmException frmEx = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(Ex);
                frmEx.ShowDialog();
            }

            return true;
        }

        /// <summary>
        /// Get component ID's references in Data
        /// </summary>
        public override int[] GetComponentIDList(Utils.PP_Folder Folder, string Data) {
            // Only D and O items carry template IDs. Values that MiscUtils.ToInt32 turns into 0 or
            // less are skipped. For example, "D12|P1|O5" yields 12 and 5.
            ArrayList Results = new ArrayList();

            string[] Items = Data.Split("|".ToCharArray());
            foreach (string i in Items) {
                if (i.Length > 0) {
	                // Computed for every item, but only used when the key is D or O (a template ID).
	                int ID = Utils.MiscUtils.ToInt32(i.Substring(1));

	                if ((i.StartsWith("D") || i.StartsWith("O")) && ID > 0) {
		                Results.Add(ID);
	                }
                }
            }

            // ToArray with the Int32 type builds a typed array, which lets the cast to int[]
            // succeed.
            return (int[])Results.ToArray(Type.GetType("System.Int32"));
        }

        /// <summary>
        /// Translate given data according to information in hashtable translateIDs
        /// </summary>
        public override bool TranslateData(Utils.PP_Folder Folder, Hashtable TranslateIDs, string OldData, out string NewData) {
            // Rebuilds the string item by item, adding a separator only between kept items, so
            // empty items are dropped. For example, "D12|P1" with 12 mapped to 40 becomes
            // "D40|P1". The method returns true on every path that completes.
            NewData = "";

            string[] Items = OldData.Split("|".ToCharArray());
            foreach (string i in Items) {
                if (i.Length > 0) {
	                int ID = Utils.MiscUtils.ToInt32(i.Substring(1));

	                if ((i.StartsWith("D") || i.StartsWith("O")) && ID > 0) {
		                // The lookup key is a boxed int, so a mapping matches only if its keys are
		                // stored as Int32.
		                if (TranslateIDs.ContainsKey(ID)) {
			                if (NewData.Length > 0) { NewData += "|";  } ;
			                // Keeps the key letter and swaps in the mapped ID, so a template
			                // choice and a "don't add" choice stay distinct after translation.
			                NewData += i.Substring(0, 1) + TranslateIDs[ID].ToString();
		                } else {
			                if (NewData.Length > 0) { NewData += "|";  } ;
			                // D and O items whose ID has no mapping are kept unchanged.
			                NewData += i;
		                }
	                } else {
		                if (NewData.Length > 0) { NewData += "|";  } ;
		                NewData += i;
	                }
                }
            }

            return true;
        }

        #region event handlers

        /// <summary>
        /// Resize position split panels
        /// </summary>
        private void ucActPriMove_Resize(object sender, System.EventArgs e) {
            try {
                // Makes the top spacer grow with half of the control's height, moving the rows
                // down as the control gets taller. A height of 400 gives 200 minus 155, which is
                // 45 pixels.
                panelOptionsTop.Height = this.Height / 2 - 155;
            }
            catch (Exception Ex) {
                Utils.frmException frmEx = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(Ex);
                frmEx.ShowDialog();
            }
        }

        private void chkUseStationary_CheckedChanged(object sender, System.EventArgs e) {
            // The stationery picker row is usable only while its checkbox is checked.
            panelStationary.Enabled = chkUseStationary.Checked;
        }

        private void btnTemplate_Click(object sender, System.EventArgs e) {
            // Looks up the templates component on the same computer as the folder. If that
            // component is not found, the click does nothing.
            Utils.PP_Component DistribuationComponent = this.Folder.Component.Computer.FindComponent("PPE_TEMPLATES.DLL");
            if (DistribuationComponent != null) {
                QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate frmST = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate("DISCLAIMER");
                // The current Tag is passed as the item to preselect; it is converted with
                // MiscUtils.ToInt32 because it may be null or a string read back by SetData.
                frmST.FillListEx(DistribuationComponent.ParentFolder, Utils.MiscUtils.ToInt32(txtTemplate.Tag));
                if (frmST.ShowDialog(this) == DialogResult.OK) {
                    txtTemplate.Text = frmST.SelectedItem.Name;
                    // Storing the ID in Tag makes ValidateSelection pass its template check, and
                    // GetData writes this ID after the D key.
                    txtTemplate.Tag = frmST.SelectedItem.ID;
                }
                frmST.Dispose();
            }
        }

        private void btnStationary_Click(object sender, System.EventArgs e) {
            Utils.frmSelectStationary frmSSt = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectStationary();
            frmSSt.FillList(this.Folder);

            if (frmSSt.ShowDialog(FindForm()) == DialogResult.OK) {
                txtStationary.Text = frmSSt.SelectedName;
                // Tag receives the filename that GetData writes after the S key, while Text shows
                // the friendlier name.
                txtStationary.Tag = frmSSt.SelectedFilename;
            }
        }

        private void comboPosition_SelectedIndexChanged(object sender, System.EventArgs e) {
            // The attach position enables the file name and format panel and disables and unchecks
            // the three inline options, so stale M, C or S flags cannot remain. Unchecking
            // chkUseStationary also raises its CheckedChanged event, which disables
            // panelStationary.
            panelAttach.Enabled = comboPosition.SelectedIndex == 2;

            chkAvoidMultiple.Enabled = comboPosition.SelectedIndex != 2;
            chkPlaceAboveOriginalMessage.Enabled = comboPosition.SelectedIndex != 2;
            chkUseStationary.Enabled = comboPosition.SelectedIndex != 2;

            if (!chkAvoidMultiple.Enabled) {
                chkAvoidMultiple.Checked = false;
            }

            if (!chkPlaceAboveOriginalMessage.Enabled) {
                chkPlaceAboveOriginalMessage.Checked = false;
            }

            if (!chkUseStationary.Enabled) {
                chkUseStationary.Checked = false;
            }
        }

        private void chkDontAdd_CheckedChanged(object sender, System.EventArgs e) {
            // The template picker row is usable only while "only add when found" is checked.
            panelDontAdd.Enabled = chkDontAdd.Checked;
        }

        private void btnDontAdd_Click(object sender, System.EventArgs e) {
            Utils.PP_Component DistribuationComponent = this.Folder.Component.Computer.FindComponent("PPE_TEMPLATES.DLL");

            if (DistribuationComponent != null) {
                QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate frmST = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate("DISCLAIMER");
                // Works the same way as btnTemplate_Click, but the ID chosen here is stored for
                // the O item.
                frmST.FillListEx(DistribuationComponent.ParentFolder, Utils.MiscUtils.ToInt32(txtDontAdd.Tag));

                if (frmST.ShowDialog(this) == DialogResult.OK) {
                    txtDontAdd.Text = frmST.SelectedItem.Name;
                    txtDontAdd.Tag = frmST.SelectedItem.ID;
                }

                frmST.Dispose();
            }
        }

        private void comboPosition_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            // The text areas of both combo boxes are read-only, so clicking them toggles the
            // drop-down and the whole box behaves like a button.
            comboPosition.DroppedDown = !comboPosition.DroppedDown;
        }

        private void comboFormat_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            comboFormat.DroppedDown = !comboFormat.DroppedDown;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Top-docked controls are laid out from the last one added to the first, so the last Add
        /// call is the top row. Reordering the Controls.Add calls at the end changes the vertical
        /// order of the rows. The two picture boxes are hidden and serve only as sources for
        /// CaptionImage and CategoryImage.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddDisclaimer));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.txtTemplate = new Xceed.Editors.WinTextBox();
            this.btnTemplate = new Xceed.Editors.WinButton();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.panelAttach = new Xceed.Editors.WinPanel();
            this.txtFilename = new Xceed.Editors.WinTextBox();
            this.lblFilename = new System.Windows.Forms.Label();
            this.winPanel6 = new Xceed.Editors.WinPanel();
            this.winPanel5 = new Xceed.Editors.WinPanel();
            this.comboFormat = new Xceed.Editors.WinComboBox();
            this.btnFormat = new Xceed.Editors.WinButton();
            this.lblFormat = new System.Windows.Forms.Label();
            this.winPanel4 = new Xceed.Editors.WinPanel();
            this.winPanel3 = new Xceed.Editors.WinPanel();
            this.comboPosition = new Xceed.Editors.WinComboBox();
            this.btnPosition = new Xceed.Editors.WinButton();
            this.lblPosition = new System.Windows.Forms.Label();
            this.winPanel7 = new Xceed.Editors.WinPanel();
            this.chkPlaceAboveOriginalMessage = new Xceed.Editors.WinCheckBox();
            this.chkAvoidMultiple = new Xceed.Editors.WinCheckBox();
            this.chkDontAdd = new Xceed.Editors.WinCheckBox();
            this.panelDontAdd = new Xceed.Editors.WinPanel();
            this.txtDontAdd = new Xceed.Editors.WinTextBox();
            this.btnDontAdd = new Xceed.Editors.WinButton();
            this.winPanel9 = new Xceed.Editors.WinPanel();
            this.chkUseStationary = new Xceed.Editors.WinCheckBox();
            this.panelStationary = new Xceed.Editors.WinPanel();
            this.txtStationary = new Xceed.Editors.WinTextBox();
            this.btnStationary = new Xceed.Editors.WinButton();
            this.winPanel11 = new Xceed.Editors.WinPanel();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).BeginInit();
            this.txtTemplate.SuspendLayout();
            this.winPanel2.SuspendLayout();
            this.panelAttach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilename)).BeginInit();
            this.winPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFormat.DropDownControl)).BeginInit();
            this.comboFormat.SuspendLayout();
            this.winPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPosition.DropDownControl)).BeginInit();
            this.comboPosition.SuspendLayout();
            this.panelDontAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDontAdd)).BeginInit();
            this.txtDontAdd.SuspendLayout();
            this.panelStationary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStationary)).BeginInit();
            this.txtStationary.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(4, 228);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(28, 224);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // txtTemplate
            // 
            this.txtTemplate.Controls.Add(this.txtTemplate.TextBoxArea);
            this.txtTemplate.Controls.Add(this.btnTemplate);
            this.txtTemplate.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtTemplate.DropDownButton = null;
            this.txtTemplate.Location = new System.Drawing.Point(0, 31);
            this.txtTemplate.Name = "txtTemplate";
            this.txtTemplate.Size = new System.Drawing.Size(500, 20);
            this.txtTemplate.TabIndex = 0;
            this.txtTemplate.TextBoxArea.Name = "";
            this.txtTemplate.TextBoxArea.ReadOnly = true;
            this.txtTemplate.TextBoxArea.SelectOnFocus = true;
            this.txtTemplate.TextBoxArea.TabIndex = 0;
            this.txtTemplate.TextBoxArea.TabStop = false;
            this.txtTemplate.UIStyle = Xceed.UI.UIStyle.UICompact;
            // 
            // btnTemplate
            // 
            this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTemplate.Location = new System.Drawing.Point(474, 0);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(24, 18);
            this.btnTemplate.TabIndex = 1;
            this.btnTemplate.Text = "...";
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // lblTemplate
            // 
            this.lblTemplate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTemplate.Location = new System.Drawing.Point(0, 16);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(500, 15);
            this.lblTemplate.TabIndex = 86;
            this.lblTemplate.Text = "template:";
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(500, 16);
            this.panelOptionsTop.TabIndex = 87;
            // 
            // winPanel1
            // 
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel1.Location = new System.Drawing.Point(0, 51);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(500, 4);
            this.winPanel1.TabIndex = 88;
            // 
            // winPanel2
            // 
            this.winPanel2.Controls.Add(this.panelAttach);
            this.winPanel2.Controls.Add(this.winPanel4);
            this.winPanel2.Controls.Add(this.winPanel3);
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel2.Location = new System.Drawing.Point(0, 55);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(500, 35);
            this.winPanel2.TabIndex = 1;
            // 
            // panelAttach
            // 
            this.panelAttach.Controls.Add(this.txtFilename);
            this.panelAttach.Controls.Add(this.lblFilename);
            this.panelAttach.Controls.Add(this.winPanel6);
            this.panelAttach.Controls.Add(this.winPanel5);
            this.panelAttach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAttach.Location = new System.Drawing.Point(120, 0);
            this.panelAttach.Name = "panelAttach";
            this.panelAttach.Size = new System.Drawing.Size(380, 35);
            this.panelAttach.TabIndex = 7;
            // 
            // txtFilename
            // 
            this.txtFilename.Controls.Add(this.txtFilename.TextBoxArea);
            this.txtFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFilename.DropDownButton = null;
            this.txtFilename.Location = new System.Drawing.Point(120, 15);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.Size = new System.Drawing.Size(260, 20);
            this.txtFilename.TabIndex = 85;
            this.txtFilename.TextBoxArea.Name = "";
            this.txtFilename.TextBoxArea.SelectOnFocus = true;
            this.txtFilename.TextBoxArea.TabIndex = 0;
            this.txtFilename.UIStyle = Xceed.UI.UIStyle.UICompact;
            // 
            // lblFilename
            // 
            this.lblFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFilename.Location = new System.Drawing.Point(120, 0);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(260, 15);
            this.lblFilename.TabIndex = 41;
            this.lblFilename.Text = "filename:";
            // 
            // winPanel6
            // 
            this.winPanel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel6.Location = new System.Drawing.Point(116, 0);
            this.winPanel6.Name = "winPanel6";
            this.winPanel6.Size = new System.Drawing.Size(4, 35);
            this.winPanel6.TabIndex = 4;
            // 
            // winPanel5
            // 
            this.winPanel5.Controls.Add(this.comboFormat);
            this.winPanel5.Controls.Add(this.lblFormat);
            this.winPanel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel5.Location = new System.Drawing.Point(0, 0);
            this.winPanel5.Name = "winPanel5";
            this.winPanel5.Size = new System.Drawing.Size(116, 35);
            this.winPanel5.TabIndex = 1;
            // 
            // comboFormat
            // 
            this.comboFormat.AllowFreeText = false;
            this.comboFormat.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
							   new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.comboFormat.Controls.Add(this.comboFormat.TextBoxArea);
            this.comboFormat.Controls.Add(this.btnFormat);
            this.comboFormat.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboFormat.DropDownButton = this.btnFormat;
            this.comboFormat.DropDownControl.Size = new System.Drawing.Size(114, 32);
            this.comboFormat.DropDownControl.TabIndex = 0;
            this.comboFormat.DropDownResizable = false;
            this.comboFormat.Location = new System.Drawing.Point(0, 15);
            this.comboFormat.Name = "comboFormat";
            this.comboFormat.Size = new System.Drawing.Size(116, 20);
            this.comboFormat.TabIndex = 13;
            this.comboFormat.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboFormat.TextBoxArea.HideCaret = true;
            this.comboFormat.TextBoxArea.Name = "";
            this.comboFormat.TextBoxArea.ReadOnly = true;
            this.comboFormat.TextBoxArea.SelectOnFocus = true;
            this.comboFormat.TextBoxArea.TabIndex = 0;
            this.comboFormat.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboFormat_TextBoxArea_MouseDown);
            this.comboFormat.UIStyle = Xceed.UI.UIStyle.UICompact;
            // 
            // btnFormat
            // 
            this.btnFormat.BackColor = System.Drawing.SystemColors.Control;
            this.btnFormat.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
            this.btnFormat.CanSelect = false;
            this.btnFormat.CausesValidation = false;
            this.btnFormat.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFormat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFormat.Location = new System.Drawing.Point(98, 0);
            this.btnFormat.Name = "btnFormat";
            this.btnFormat.Size = new System.Drawing.Size(16, 18);
            this.btnFormat.TabIndex = 1;
            // 
            // lblFormat
            // 
            this.lblFormat.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFormat.Location = new System.Drawing.Point(0, 0);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(116, 15);
            this.lblFormat.TabIndex = 11;
            this.lblFormat.Text = "format:";
            // 
            // winPanel4
            // 
            this.winPanel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel4.Location = new System.Drawing.Point(116, 0);
            this.winPanel4.Name = "winPanel4";
            this.winPanel4.Size = new System.Drawing.Size(4, 35);
            this.winPanel4.TabIndex = 1;
            // 
            // winPanel3
            // 
            this.winPanel3.Controls.Add(this.comboPosition);
            this.winPanel3.Controls.Add(this.lblPosition);
            this.winPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel3.Location = new System.Drawing.Point(0, 0);
            this.winPanel3.Name = "winPanel3";
            this.winPanel3.Size = new System.Drawing.Size(116, 35);
            this.winPanel3.TabIndex = 0;
            // 
            // comboPosition
            // 
            this.comboPosition.AllowFreeText = false;
            this.comboPosition.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
							   new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.comboPosition.Controls.Add(this.comboPosition.TextBoxArea);
            this.comboPosition.Controls.Add(this.btnPosition);
            this.comboPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboPosition.DropDownButton = this.btnPosition;
            this.comboPosition.DropDownControl.Size = new System.Drawing.Size(114, 48);
            this.comboPosition.DropDownControl.TabIndex = 0;
            this.comboPosition.DropDownResizable = false;
            this.comboPosition.Location = new System.Drawing.Point(0, 15);
            this.comboPosition.Name = "comboPosition";
            this.comboPosition.Size = new System.Drawing.Size(116, 20);
            this.comboPosition.TabIndex = 12;
            this.comboPosition.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboPosition.TextBoxArea.HideCaret = true;
            this.comboPosition.TextBoxArea.Name = "";
            this.comboPosition.TextBoxArea.ReadOnly = true;
            this.comboPosition.TextBoxArea.SelectOnFocus = true;
            this.comboPosition.TextBoxArea.TabIndex = 0;
            this.comboPosition.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboPosition_TextBoxArea_MouseDown);
            this.comboPosition.UIStyle = Xceed.UI.UIStyle.UICompact;
            this.comboPosition.SelectedIndexChanged += new System.EventHandler(this.comboPosition_SelectedIndexChanged);
            // 
            // btnPosition
            // 
            this.btnPosition.BackColor = System.Drawing.SystemColors.Control;
            this.btnPosition.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
            this.btnPosition.CanSelect = false;
            this.btnPosition.CausesValidation = false;
            this.btnPosition.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPosition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPosition.Location = new System.Drawing.Point(98, 0);
            this.btnPosition.Name = "btnPosition";
            this.btnPosition.Size = new System.Drawing.Size(16, 18);
            this.btnPosition.TabIndex = 1;
            // 
            // lblPosition
            // 
            this.lblPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPosition.Location = new System.Drawing.Point(0, 0);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(116, 15);
            this.lblPosition.TabIndex = 11;
            this.lblPosition.Text = "position:";
            // 
            // winPanel7
            // 
            this.winPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel7.Location = new System.Drawing.Point(0, 90);
            this.winPanel7.Name = "winPanel7";
            this.winPanel7.Size = new System.Drawing.Size(500, 4);
            this.winPanel7.TabIndex = 90;
            // 
            // chkPlaceAboveOriginalMessage
            // 
            this.chkPlaceAboveOriginalMessage.Checked = false;
            this.chkPlaceAboveOriginalMessage.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkPlaceAboveOriginalMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPlaceAboveOriginalMessage.Location = new System.Drawing.Point(0, 94);
            this.chkPlaceAboveOriginalMessage.Name = "chkPlaceAboveOriginalMessage";
            this.chkPlaceAboveOriginalMessage.Size = new System.Drawing.Size(500, 20);
            this.chkPlaceAboveOriginalMessage.TabIndex = 2;
            this.chkPlaceAboveOriginalMessage.Text = "attempt to place above original message";
            this.chkPlaceAboveOriginalMessage.UIStyle = Xceed.UI.UIStyle.UICompact;
            // 
            // chkAvoidMultiple
            // 
            this.chkAvoidMultiple.Checked = false;
            this.chkAvoidMultiple.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAvoidMultiple.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAvoidMultiple.Location = new System.Drawing.Point(0, 114);
            this.chkAvoidMultiple.Name = "chkAvoidMultiple";
            this.chkAvoidMultiple.Size = new System.Drawing.Size(500, 20);
            this.chkAvoidMultiple.TabIndex = 3;
            this.chkAvoidMultiple.Text = "avoid multiple disclaimers";
            this.chkAvoidMultiple.UIStyle = Xceed.UI.UIStyle.UICompact;
            // 
            // chkDontAdd
            // 
            this.chkDontAdd.Checked = false;
            this.chkDontAdd.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDontAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDontAdd.Location = new System.Drawing.Point(0, 134);
            this.chkDontAdd.Name = "chkDontAdd";
            this.chkDontAdd.Size = new System.Drawing.Size(500, 20);
            this.chkDontAdd.TabIndex = 4;
            this.chkDontAdd.Text = "only add disclaimer when the following template is found in the message:";
            this.chkDontAdd.UIStyle = Xceed.UI.UIStyle.UICompact;
            this.chkDontAdd.CheckedChanged += new System.EventHandler(this.chkDontAdd_CheckedChanged);
            // 
            // panelDontAdd
            // 
            this.panelDontAdd.Controls.Add(this.txtDontAdd);
            this.panelDontAdd.Controls.Add(this.winPanel9);
            this.panelDontAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDontAdd.Location = new System.Drawing.Point(0, 154);
            this.panelDontAdd.Name = "panelDontAdd";
            this.panelDontAdd.Size = new System.Drawing.Size(500, 20);
            this.panelDontAdd.TabIndex = 5;
            // 
            // txtDontAdd
            // 
            this.txtDontAdd.Controls.Add(this.txtDontAdd.TextBoxArea);
            this.txtDontAdd.Controls.Add(this.btnDontAdd);
            this.txtDontAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDontAdd.DropDownButton = null;
            this.txtDontAdd.Location = new System.Drawing.Point(16, 0);
            this.txtDontAdd.Name = "txtDontAdd";
            this.txtDontAdd.Size = new System.Drawing.Size(484, 20);
            this.txtDontAdd.TabIndex = 86;
            this.txtDontAdd.TextBoxArea.Name = "";
            this.txtDontAdd.TextBoxArea.ReadOnly = true;
            this.txtDontAdd.TextBoxArea.SelectOnFocus = true;
            this.txtDontAdd.TextBoxArea.TabIndex = 0;
            this.txtDontAdd.TextBoxArea.TabStop = false;
            this.txtDontAdd.UIStyle = Xceed.UI.UIStyle.UICompact;
            // 
            // btnDontAdd
            // 
            this.btnDontAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDontAdd.Location = new System.Drawing.Point(458, 0);
            this.btnDontAdd.Name = "btnDontAdd";
            this.btnDontAdd.Size = new System.Drawing.Size(24, 18);
            this.btnDontAdd.TabIndex = 1;
            this.btnDontAdd.Text = "...";
            this.btnDontAdd.Click += new System.EventHandler(this.btnDontAdd_Click);
            // 
            // winPanel9
            // 
            this.winPanel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel9.Location = new System.Drawing.Point(0, 0);
            this.winPanel9.Name = "winPanel9";
            this.winPanel9.Size = new System.Drawing.Size(16, 20);
            this.winPanel9.TabIndex = 2;
            // 
            // chkUseStationary
            // 
            this.chkUseStationary.Checked = false;
            this.chkUseStationary.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkUseStationary.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkUseStationary.Location = new System.Drawing.Point(0, 174);
            this.chkUseStationary.Name = "chkUseStationary";
            this.chkUseStationary.Size = new System.Drawing.Size(500, 20);
            this.chkUseStationary.TabIndex = 6;
            this.chkUseStationary.Text = "use the following html stationery template:";
            this.chkUseStationary.UIStyle = Xceed.UI.UIStyle.UICompact;
            this.chkUseStationary.CheckedChanged += new System.EventHandler(this.chkUseStationary_CheckedChanged);
            // 
            // panelStationary
            // 
            this.panelStationary.Controls.Add(this.txtStationary);
            this.panelStationary.Controls.Add(this.winPanel11);
            this.panelStationary.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStationary.Location = new System.Drawing.Point(0, 194);
            this.panelStationary.Name = "panelStationary";
            this.panelStationary.Size = new System.Drawing.Size(500, 20);
            this.panelStationary.TabIndex = 7;
            // 
            // txtStationary
            // 
            this.txtStationary.Controls.Add(this.txtStationary.TextBoxArea);
            this.txtStationary.Controls.Add(this.btnStationary);
            this.txtStationary.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtStationary.DropDownButton = null;
            this.txtStationary.Location = new System.Drawing.Point(16, 0);
            this.txtStationary.Name = "txtStationary";
            this.txtStationary.Size = new System.Drawing.Size(484, 20);
            this.txtStationary.TabIndex = 86;
            this.txtStationary.TextBoxArea.Name = "";
            this.txtStationary.TextBoxArea.ReadOnly = true;
            this.txtStationary.TextBoxArea.SelectOnFocus = true;
            this.txtStationary.TextBoxArea.TabIndex = 0;
            this.txtStationary.TextBoxArea.TabStop = false;
            this.txtStationary.UIStyle = Xceed.UI.UIStyle.UICompact;
            // 
            // btnStationary
            // 
            this.btnStationary.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnStationary.Location = new System.Drawing.Point(458, 0);
            this.btnStationary.Name = "btnStationary";
            this.btnStationary.Size = new System.Drawing.Size(24, 18);
            this.btnStationary.TabIndex = 1;
            this.btnStationary.Text = "...";
            this.btnStationary.Click += new System.EventHandler(this.btnStationary_Click);
            // 
            // winPanel11
            // 
            this.winPanel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.winPanel11.Location = new System.Drawing.Point(0, 0);
            this.winPanel11.Name = "winPanel11";
            this.winPanel11.Size = new System.Drawing.Size(16, 20);
            this.winPanel11.TabIndex = 2;
            // 
            // ucActAddDisclaimer
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelStationary);
            this.Controls.Add(this.chkUseStationary);
            this.Controls.Add(this.panelDontAdd);
            this.Controls.Add(this.chkDontAdd);
            this.Controls.Add(this.chkAvoidMultiple);
            this.Controls.Add(this.chkPlaceAboveOriginalMessage);
            this.Controls.Add(this.winPanel7);
            this.Controls.Add(this.winPanel2);
            this.Controls.Add(this.winPanel1);
            this.Controls.Add(this.txtTemplate);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.panelOptionsTop);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.picCategory);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucActAddDisclaimer";
            this.Size = new System.Drawing.Size(500, 272);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).EndInit();
            this.txtTemplate.ResumeLayout(false);
            this.winPanel2.ResumeLayout(false);
            this.panelAttach.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFilename)).EndInit();
            this.winPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboFormat.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFormat)).EndInit();
            this.comboFormat.ResumeLayout(false);
            this.winPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboPosition.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPosition)).EndInit();
            this.comboPosition.ResumeLayout(false);
            this.panelDontAdd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDontAdd)).EndInit();
            this.txtDontAdd.ResumeLayout(false);
            this.panelStationary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtStationary)).EndInit();
            this.txtStationary.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
