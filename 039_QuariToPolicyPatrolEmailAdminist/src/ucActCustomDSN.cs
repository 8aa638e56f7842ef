/*
 * Builds a scrolling settings panel with one group per entry of three localized lists, each group
 * holding a check box and a read-only template field with a browse button, plus a separate HTML
 * check box. SetData parses a pipe-separated string such as "HTML|key,id" into that panel, GetData
 * writes checked groups back in the same format, and ValidateSelection requires at least one
 * checked group with a template. GetComponentIDList and TranslateData read or rewrite the template
 * IDs in such a string without touching the panel. Every method finds groups by walking
 * panelClient's controls, so all depend on the control tree CreateComponents builds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.UI;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActCustomDSN : ucBaseRuleDialog
	{
		private BaseAction Action = null;
		/// <summary>
		/// Set by SetData and passed to the template picker in BrowseButton_Clicked, so SetData
		/// must run before any browse click.
		/// </summary>
		private PP_Folder Folder = null;

		#region CONSTRUCTION
		/// <summary>
		/// Any exception while building is shown in an exception dialog rather than thrown, so
		/// construction always returns a control, possibly with fewer groups.
		/// </summary>
		public ucActCustomDSN(BaseAction Action) {
			try {
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				this.Action = Action;

				chkHTML.Text = ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_LBLCONVERTTOHTML");

				CreateComponents();
			} catch (Exception ex) {frmException frmEx = new frmException(ex); frmEx.ShowDialog();}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try {
				if (disposing) {
					// Saves the current size before base disposal, pairing with the
					// LoadControlSize call in the constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) components.Dispose();
				}
				base.Dispose(disposing);
			} catch (Exception ex) {frmException frmEx = new frmException(ex); frmEx.ShowDialog();}
		}
		#endregion
		#region PROPERTIES
		public override Image CaptionImage {
			get {
				// The picture boxes are hidden and only hold the images loaded by the designer
				// code.
				return picCaption.Image;
			}
		}
		public override Image CategoryImage {
			get {
				return picCategory.Image;
			}
		}
		public override Size MinimumSize {
			get {
				return new Size(450, 250);
			}
		}
		#endregion
		#region IMPLEMENTATION
		/// <summary>
		/// Works in two passes: first every group is reset to unchecked with an empty, untagged
		/// template field, then each pipe-separated datum is applied. "HTML" checks chkHTML; any
		/// other datum is read as "key,id", the group whose check box Tag equals key is checked,
		/// and its field gets the ID in Tag and the name looked up in PP4_TEMPLATES. Example:
		/// "HTML|K,7" checks chkHTML and group K and shows template 7's name.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data) {
			try {
				this.Folder = Folder;

				chkHTML.Checked = false;
				foreach (Control ctrlGroup in this.panelClient.Controls) {
					if (ctrlGroup is WinPanel) {
						WinCheckBox chk = null;
						WinPanel pnlTemplate = null;
						foreach (Control ctrl in ctrlGroup.Controls) {
							if (ctrl is WinCheckBox) chk = (WinCheckBox)ctrl;
							if (ctrl is WinPanel && ctrl.Name.StartsWith("panelDuplicateTemplate")) pnlTemplate = (WinPanel)ctrl;
						}
						if (chk != null && pnlTemplate != null) {
							// Unchecking a box that was checked fires CheckBox_Changed, which
							// disables the group's label and template panel again.
							chk.Checked = false;
							WinTextBox txt = null;
							foreach (Control ctrlT in pnlTemplate.Controls) {
								if (ctrlT is WinTextBox) txt = (WinTextBox)ctrlT;
								if (ctrlT is WinButton)	((WinButton)ctrlT).Enabled = true;
							}
							// Clearing Tag matters because GetData and ValidateSelection treat
							// Tag, not Text, as the selected template.
							txt.Text = "";
							txt.Tag = null;
						}
					}
				}

				// An empty string leaves every group cleared and chkHTML unchecked.
				if (Data.Length > 0) {
					string[] data = Data.Split("|".ToCharArray());
					foreach (string datum in data) {
						if (datum.Equals("HTML")) {
							chkHTML.Checked = true;
						} else {
							string[] datumparts = datum.Split(",".ToCharArray());
							string tipo = datumparts[0];
							string templateid = datumparts[1];
							foreach (Control ctrlGroup in this.panelClient.Controls) {
								if (ctrlGroup is WinPanel) {
									WinCheckBox chk = null;
									WinPanel pnlTemplate = null;
									foreach (Control ctrl in ctrlGroup.Controls) {
										if (ctrl is WinCheckBox) {
											// Only the check box whose Tag equals the key is
											// taken, so groups for other keys fail the null check
											// below and are left alone.
											if (ctrl.Tag.ToString().Equals(tipo)) 	chk = (WinCheckBox)ctrl;
										} else if (ctrl is WinPanel && ctrl.Name.StartsWith("panelDuplicateTemplate")) pnlTemplate = (WinPanel)ctrl;
									}
									if (chk != null && pnlTemplate != null) {
										chk.Checked = true;
										WinTextBox txt = null;
										foreach (Control ctrlT in pnlTemplate.Controls) {
											if (ctrlT is WinTextBox) txt = (WinTextBox)ctrlT;
										}
										txt.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + Convert.ToInt32(templateid).ToString(), "NAME");
										// The ID is kept as an int in Tag; GetData writes it back
										// out with ToString.
										txt.Tag = Convert.ToInt32(templateid);
									}
								}
							}
						}
					}
				}

				// Each group was brought to the front when created, so the last entry in Controls
				// is the first group built, which docking places at the top; this scrolls the list
				// back to its start.
				this.panelClient.ScrollControlIntoView(this.panelClient.Controls[this.panelClient.Controls.Count - 1]);
			} catch (Exception ex) {frmException frmEx = new frmException(ex); frmEx.ShowDialog();}
		}
		/// <summary>
		/// Builds Data from the panel: "HTML" first when chkHTML is checked, then "key,id" for each
		/// checked group, joined by "|"; unchecked groups are left out, and Description is always
		/// returned empty. Example: chkHTML unchecked and group K checked with template 7 gives
		/// "K,7".
		/// </summary>
		public override void GetData(out string Data, out string Description) {
			Data = "";
			Description = "";
			try {
				if (chkHTML.Checked) Data = "HTML";
				foreach (Control ctrlGroup in this.panelClient.Controls) {
					if (ctrlGroup is WinPanel) {
						WinCheckBox chk = null;
						WinPanel pnlTemplate = null;
						foreach (Control ctrl in ctrlGroup.Controls) {
							if (ctrl is WinCheckBox) chk = (WinCheckBox)ctrl;
							if (ctrl is WinPanel && ctrl.Name.StartsWith("panelDuplicateTemplate")) pnlTemplate = (WinPanel)ctrl;
						}
						if (chk != null && pnlTemplate != null && chk.Checked) {
							WinTextBox txt = null;
							foreach (Control ctrlT in pnlTemplate.Controls) {
								if (ctrlT is WinTextBox) txt = (WinTextBox)ctrlT;
							}
							if (txt != null) {
								if (Data.Length > 0) Data += "|";
								// The key comes from the check box Tag set in CreateComponents,
								// the ID from the Tag set by SetData or the browse dialog.
								Data += chk.Tag.ToString() + "," + txt.Tag.ToString();
							}
						}
					}
				}
			} catch (Exception ex) {frmException frmEx = new frmException(ex); frmEx.ShowDialog();}
		}
		/// <summary>
		/// Fails on the first checked group that has no template chosen, then fails if no group is
		/// checked at all; chkHTML alone does not count as a selection. ShowMessage governs only
		/// the no-selection message.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage) {
			try {
				bool anychecked = false;
				foreach (Control ctrlGroup in this.panelClient.Controls) {
					if (ctrlGroup is WinPanel) {
						WinCheckBox chk = null;
						WinPanel pnlTemplate = null;
						foreach (Control ctrl in ctrlGroup.Controls) {
							if (ctrl is WinCheckBox) chk = (WinCheckBox)ctrl;
							if (ctrl is WinPanel && ctrl.Name.StartsWith("panelDuplicateTemplate")) pnlTemplate = (WinPanel)ctrl;
						}
						if (chk != null && pnlTemplate != null) {
							WinTextBox txt = null;
							foreach (Control ctrlT in pnlTemplate.Controls) {
								if (ctrlT is WinTextBox) txt = (WinTextBox)ctrlT;
							}
							if (chk.Checked) anychecked = true;
							if (chk.Checked && txt.Tag == null) {
								MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_VALIDATION_NOTEMPLATESELECTED", chk.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
								return false;
							}
						}
					}
				}
				if (!anychecked) {
					if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_VALIDATION_NOITEMSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			} catch (Exception ex) {frmException frmEx = new frmException(ex); frmEx.ShowDialog();}
			// Reached when all checks pass, and also after an exception has been shown, so an
			// error counts as a valid selection.
			return true;
		}
		/// <summary>
		/// Reads IDs straight from the data string: each entry containing a comma contributes its
		/// second part when that converts to a positive number, entries without a comma such as
		/// "HTML" are skipped, and duplicates are kept. Example: "HTML|K,12|L,0" yields [12].
		/// </summary>
		public override int[] GetComponentIDList(PP_Folder Folder, string Data) {
			ArrayList arrIDs = new ArrayList();
			foreach(string entry in Data.Split("|".ToCharArray())) {
				if (entry.Length > 0) {
					string[] items = entry.Split(",".ToCharArray());
					if (items.Length > 1) {
						int compid = MiscUtils.ToInt32(items[1]);
						if (compid > 0) arrIDs.Add(compid);
					}
				}
			}
			// Passing the Int32 type makes ToArray return an int[], so the cast succeeds.
			return (int[])arrIDs.ToArray(Type.GetType("System.Int32"));
		}
		/// <summary>
		/// Rewrites template IDs through TranslateIDs, whose keys must be boxed ints because
		/// lookups use the int oldid. Mapped IDs are replaced, unmapped positive IDs keep their
		/// entry unchanged, and comma-less entries such as "HTML" pass through, while entries whose
		/// ID is not positive are dropped; the result is always true. Example: "HTML|K,5" with 5
		/// mapped to 9 gives "HTML|K,9".
		/// </summary>
		public override bool TranslateData(PP_Folder Folder, Hashtable TranslateIDs, string OldData, out string NewData) {
			NewData = "";
			foreach(string entry in OldData.Split("|".ToCharArray())) {
				if (entry.Length > 0) {
					string[] items = entry.Split(",".ToCharArray());
					if (items.Length > 1) {
						int oldid = MiscUtils.ToInt32(items[1]);
						if (oldid > 0) {
							if (TranslateIDs.ContainsKey(oldid)) {
								if (NewData.Length > 0) NewData += "|";
								NewData += items[0] + "," + TranslateIDs[oldid].ToString();
							} else {
								if (NewData.Length > 0) NewData += "|";
								NewData += entry;
							}
						}
					} else {
						if (NewData.Length > 0) NewData += "|";
						NewData += entry;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Joins three localized lists with "|" and builds one group per non-empty item, read as
		/// "key;caption". The key becomes the check box Tag that data entries are matched against,
		/// with dots removed only in control names. Each group's label and template panel start
		/// disabled until its box is checked.
		/// </summary>
		private void CreateComponents() {
			string[] arrDuplicates = (ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_DSNLIST_SUCCESS") + "|" + ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_DSNLIST_DELAY") + "|" + ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_DSNLIST_FAIL")).Split("|".ToCharArray());
			for (int i = 0; i < arrDuplicates.Length; i ++) {
				if (arrDuplicates[i].Length > 0) {
					string[] temp = arrDuplicates[i].Split(";".ToCharArray());
					string tipo = temp[0];
					string caption = temp[1];
					WinPanel panelDuplicate = new WinPanel();
					panelDuplicate.Name = "panelDuplicate" + tipo.Replace(".", "");
					panelDuplicate.Parent = this.panelClient;
					panelDuplicate.Size = new System.Drawing.Size(100, 58);
					panelDuplicate.TabIndex = i;
					panelDuplicate.DockPadding.All = 2;
					panelDuplicate.Dock = DockStyle.Top;			
					WinCheckBox chkDuplicate = new WinCheckBox();
					chkDuplicate.FlatStyle = FlatStyle.Flat;
					chkDuplicate.Name = "chk" + tipo.Replace(".", "");
					chkDuplicate.Text = caption;
					chkDuplicate.Tag = tipo;
					chkDuplicate.Location = new System.Drawing.Point(0, 0);
					chkDuplicate.Size = new System.Drawing.Size(panelDuplicate.Width, 16);
					chkDuplicate.Dock = System.Windows.Forms.DockStyle.Top;
					chkDuplicate.CheckedChanged += new System.EventHandler(this.CheckBox_Changed);
					panelDuplicate.Controls.Add(chkDuplicate);
					WinPanel panelDuplicateLeft = new WinPanel();
					panelDuplicateLeft.Name = "panelDuplicateLeft" + tipo.Replace(".", "");
					panelDuplicateLeft.Size = new System.Drawing.Size(12, 10);
					panelDuplicateLeft.TabIndex = i;
					panelDuplicateLeft.Dock = System.Windows.Forms.DockStyle.Left;
					panelDuplicate.Controls.Add(panelDuplicateLeft);
					Label lblTemplate = new Label();
					lblTemplate.Location = new System.Drawing.Point(12, 16);
					lblTemplate.Name = "lbl" + tipo.Replace(".", "");
					lblTemplate.Text = ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_LBLTEMPLATE");
					lblTemplate.Tag = caption;
					lblTemplate.Size = new System.Drawing.Size(10, 16);
					lblTemplate.Dock = System.Windows.Forms.DockStyle.Top;
					lblTemplate.Enabled = false;
					panelDuplicate.Controls.Add(lblTemplate);
					WinPanel panelDuplicateTemplate = new WinPanel();
					panelDuplicateTemplate.Name = "panelDuplicateTemplate" + tipo.Replace(".", "");
					panelDuplicateTemplate.Size = new System.Drawing.Size(12, 20);
					panelDuplicateTemplate.TabIndex = i;
					panelDuplicateTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
					panelDuplicateTemplate.Enabled = false;
					panelDuplicate.Controls.Add(panelDuplicateTemplate);
					WinButton btnTemplate = new WinButton();
					btnTemplate.Name = "btnTemplate" + tipo.Replace(".", "");
					btnTemplate.Size = new System.Drawing.Size(28, 20);
					btnTemplate.TabIndex = i;
					btnTemplate.Text = ResourceUtils.GetString("BTN_BROWSE");
					btnTemplate.Dock = DockStyle.Right;
					WinTextBox txtTemplate = new WinTextBox();
					txtTemplate.Name = "txtTemplate" + tipo.Replace(".", "");
					txtTemplate.Size = new System.Drawing.Size(10, 20);
					txtTemplate.TabIndex = i;
					txtTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
					txtTemplate.TextBoxArea.ReadOnly = true;
					// The browse button is placed inside the text box, so its Parent is the field
					// that BrowseButton_Clicked updates.
					txtTemplate.Controls.Add(btnTemplate);
					btnTemplate.Click += new System.EventHandler(this.BrowseButton_Clicked);
					panelDuplicateTemplate.Controls.Add(txtTemplate);
					btnTemplate.Tag = txtTemplate;
					// Z-order decides docking: a docked control further back is laid out first, so
					// the check box takes the top row, the left strip the side, and the label the
					// next row. The Fill template panel, brought to the front last, takes what
					// remains. Each new group then moves to the front of panelClient, so earlier
					// groups sit above later ones.
					txtTemplate.BringToFront();
					chkDuplicate.BringToFront();
					panelDuplicateLeft.BringToFront();
					lblTemplate.BringToFront();
					panelDuplicateTemplate.BringToFront();
					panelDuplicate.BringToFront();
					panelDuplicate.Show();
				}
			}
			// Resets scrolling so the panel opens at its first group.
			this.panelClient.AutoScrollPosition = new System.Drawing.Point(0, 0);
		}
		#endregion
		#region OTHER FUNCTIONALITY
		/// <summary>
		/// Opens the email template picker with the folder from SetData and the field's current ID;
		/// on OK the name goes to Text and the ID to Tag, which GetData later writes out, while
		/// cancelling leaves both unchanged.
		/// </summary>
		private void BrowseButton_Clicked(object sender, System.EventArgs e) {
			WinTextBox txtTemplate = (WinTextBox)(sender as Control).Parent;
			if (txtTemplate != null) {
				frmSelectTemplate dlg = new frmSelectTemplate("EMAIL");
				dlg.FillListEx(this.Folder, MiscUtils.ToInt32(txtTemplate.Tag));
				if (dlg.ShowDialog(this) == DialogResult.OK) {
					txtTemplate.Text = dlg.SelectedItem.Name;
					txtTemplate.Tag = dlg.SelectedItem.ID;
				}
			}
		}
		/// <summary>
		/// Sets every non-checkbox control in the same group, namely the left strip, label and
		/// template panel, to enabled or disabled to match the box's state.
		/// </summary>
		private void CheckBox_Changed(object sender, System.EventArgs e) {
			if((sender as Control).Parent is WinPanel) {
				WinPanel pnl = ((WinPanel)(sender as WinCheckBox).Parent);
				foreach (Control ctrl in pnl.Controls) {
					if (!(ctrl is WinCheckBox)) ctrl.Enabled = (sender as WinCheckBox).Checked;
				}
			}
		}
		#endregion

		#region WINDOWS FORM DESIGNER AUTO-GENERATED CODE
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Docked at the bottom outside the scrolling panelClient, so the loops that walk groups
		/// never see it.
		/// </summary>
		private Xceed.Editors.WinCheckBox chkHTML;
		private Xceed.Editors.WinPanel panelClient;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActCustomDSN));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.chkHTML = new Xceed.Editors.WinCheckBox();
			this.panelClient = new Xceed.Editors.WinPanel();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(236, 292);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(204, 288);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(16, 24);
			this.picCaption.TabIndex = 26;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// chkHTML
			// 
			this.chkHTML.Checked = false;
			this.chkHTML.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkHTML.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.chkHTML.Location = new System.Drawing.Point(0, 284);
			this.chkHTML.Name = "chkHTML";
			this.chkHTML.Size = new System.Drawing.Size(368, 24);
			this.chkHTML.TabIndex = 28;
			this.chkHTML.Text = "convert to html";
			this.chkHTML.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// panelClient
			// 
			this.panelClient.AutoScroll = true;
			this.panelClient.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FlatRaised;
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.All = 2;
			this.panelClient.Location = new System.Drawing.Point(0, 0);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(368, 284);
			this.panelClient.TabIndex = 29;
			this.panelClient.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// ucActCustomDSN
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.chkHTML);
			this.Controls.Add(this.picCategory);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucActCustomDSN";
			this.Size = new System.Drawing.Size(368, 308);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
