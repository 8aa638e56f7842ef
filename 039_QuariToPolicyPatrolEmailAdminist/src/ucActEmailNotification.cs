/*
 * Edits the settings of an email notification action: a sender address, plus one email template
 * each for the sender, recipient, their managers, administrators and other addresses. The host
 * calls SetData to load a pipe-separated code string into the controls, then ValidateSelection and
 * GetData to write the controls back into the same format. The same format is read by
 * GetComponentIDList to collect referenced IDs and by TranslateData to remap them. Each row's
 * check box enables its template panel, and each browse button opens a picker that stores the
 * template name in the text box and the template ID in its Tag. SetData must run before any browse
 * button is used, because the pickers and template lookups read the Folder it stores.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucActEmailNotification : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.Panel panelAcceptOther;
		private System.Windows.Forms.Panel panelAcceptOtherRight2;
		private System.Windows.Forms.Panel panelAcceptOtherRight1;
		private System.Windows.Forms.Panel panelAccept_Left_3;
		private System.Windows.Forms.Panel panelAcceptAdministrator;
		private System.Windows.Forms.Panel panelAcceptAdministratorRight;
		private System.Windows.Forms.Panel panelAccept_Left3_Sep1;
		private System.Windows.Forms.PictureBox picCaption;
		public System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Panel panelAcceptRecipient;
		private System.Windows.Forms.Panel panelAcceptRecipientRight;
		private System.Windows.Forms.Panel panelAccept_Left_1;
		private System.Windows.Forms.Panel panelAcceptSender;
		private System.Windows.Forms.Panel panelAcceptSenderRight;
		private System.Windows.Forms.Panel panelAccept_Left1_Sep1;
		private System.Windows.Forms.Panel panelAcceptSep1;
		private System.Windows.Forms.Panel panelAcceptRecipientManager;
		private System.Windows.Forms.Panel panelAcceptRecipientManagerRight;
		private System.Windows.Forms.Panel panelAccept_Left_2;
		private System.Windows.Forms.Panel panelAcceptSenderManager;
		private System.Windows.Forms.Panel panelAcceptSenderManagerRight;
		private System.Windows.Forms.Panel panelAccept_Left2_Sep1;
		private System.Windows.Forms.Panel panelAcceptSep2;
		private System.Windows.Forms.Panel panelOptionsTop;
		private Xceed.Editors.WinTextBox txtAcceptSender;
		private Xceed.Editors.WinButton btnAcceptSender;
		private Xceed.Editors.WinTextBox txtFrom;
		private Xceed.Editors.WinButton btnFrom;
		private Xceed.Editors.WinCheckBox chkAcceptSender;
		private Xceed.Editors.WinTextBox txtAcceptSenderManager;
		private Xceed.Editors.WinButton btnAcceptSenderManager;
		private Xceed.Editors.WinCheckBox chkAcceptSenderManager;
		private Xceed.Editors.WinTextBox txtAcceptAdministrator;
		private Xceed.Editors.WinButton btnAcceptAdministrator;
		private Xceed.Editors.WinCheckBox chkAcceptAdministrator;
		private Xceed.Editors.WinTextBox txtAcceptRecipient;
		private Xceed.Editors.WinButton btnAcceptRecipient;
		private Xceed.Editors.WinTextBox txtAcceptRecipientManager;
		private Xceed.Editors.WinButton btnAcceptRecipientManager;
		private Xceed.Editors.WinTextBox txtAcceptOtherAddress;
		private Xceed.Editors.WinButton btnAcceptOtherAddress;
		private Xceed.Editors.WinTextBox txtAcceptOther;
		private Xceed.Editors.WinButton btnAcceptOther;
		private Xceed.Editors.WinCheckBox chkAcceptRecipient;
		private Xceed.Editors.WinCheckBox chkAcceptRecipientManager;
		private Xceed.Editors.WinCheckBox chkAcceptOther;
		private System.Windows.Forms.Panel panelAcceptOther_Sep1Ex;
		private System.Windows.Forms.Panel panelFrom_Sep1;
		private System.Windows.Forms.Panel panelAcceptOtherAddressEx;
		private System.Windows.Forms.Panel panelAccept_1Ex;
		private System.Windows.Forms.Panel panelAccept_2Ex;
		private System.Windows.Forms.Panel panelAccept_3Ex;
		private System.Windows.Forms.Label lblTo;

		private BaseAction Action = null;
		/// <summary>
		/// Set by SetData; passed to every picker and used to reach the database for template
		/// names, so it stays null until SetData has run.
		/// </summary>
		private PP_Folder Folder = null;

		/// <summary>
		/// Replaces the designer's placeholder captions with localized strings and restores the
		/// saved control size. Any exception is shown in an exception dialog and not rethrown, so
		/// the caller still receives the control.
		/// </summary>
		public ucActEmailNotification(BaseAction Action)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				// Paired with SaveControlSize in Dispose, so a size the user sets is restored the
				// next time the control is built.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// The designer sets a resource key as the label text; this line replaces it with
				// the localized string for that key.
				lblFrom.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_LBLFROM");
				btnFrom.Text = ResourceUtils.GetString("BTN_BROWSE");

				lblTo.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_LBLTO");
				chkAcceptSender.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHKSENDER");
				chkAcceptRecipient.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHKRECIPIENT");
				chkAcceptSenderManager.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHKSENDERMANAGER");
				chkAcceptRecipientManager.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHKRECIPIENTMANAGER");
				chkAcceptAdministrator.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHKADMINISTRATOR");
				chkAcceptOther.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHKOTHER");

				btnAcceptSender.Text = ResourceUtils.GetString("BTN_BROWSE");
				btnAcceptRecipient.Text = ResourceUtils.GetString("BTN_BROWSE");
				btnAcceptSenderManager.Text = ResourceUtils.GetString("BTN_BROWSE");
				btnAcceptRecipientManager.Text = ResourceUtils.GetString("BTN_BROWSE");
				btnAcceptAdministrator.Text = ResourceUtils.GetString("BTN_BROWSE");
				btnAcceptOtherAddress.Text = ResourceUtils.GetString("BTN_BROWSE");
				btnAcceptOther.Text = ResourceUtils.GetString("BTN_BROWSE");

				this.Action = Action;
			}
			catch (Exception ex)
			{
				frmException oException = new frmException(ex);
				oException.ShowDialog();
			}
		}

		/// <summary>
		/// Saves the control size only on an explicit dispose, while the control still has its
		/// current size, and then releases the designer components before the base class disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException oException = new frmException(ex);
				oException.ShowDialog();
			}
		}

		/// <summary>
		/// The caption and category images come from the form's resources through two picture boxes
		/// that stay hidden, so they exist only to carry these images.
		/// </summary>
		public override Image CaptionImage
		{
			get { return picCaption.Image; }
		}

		public override Image CategoryImage
		{
			get { return picCategory.Image; }
		}

		/// <summary>
		/// Taller than the designer size of 600 by 296, so a host that applies this minimum shows
		/// the control at 370 pixels or more.
		/// </summary>
		public override Size MinimumSize
		{
			get { return new Size(600, 370); }
		}

		/// <summary>
		/// Clears every check box, text box and Tag, then applies each item of Data. An item is a
		/// two-letter code followed by its value, and items are separated by '|'. Example:
		/// "FRsomeone|AS12|AO7|ADlist" sets txtFrom to "someone", checks the sender row, shows the
		/// name of template 12 and stores "12" in its Tag, does the same for the other row with
		/// template 7, and puts "list" in the other address box.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;

				// Unchecking raises CheckedChanged, which disables each row's panel, so rows left
				// out of Data end up disabled. txtFrom is not cleared here and keeps its text
				// unless an FR item is present.
				chkAcceptSender.Checked = false;
				chkAcceptRecipient.Checked = false;
				chkAcceptSenderManager.Checked = false;
				chkAcceptRecipientManager.Checked = false;
				chkAcceptAdministrator.Checked = false;
				chkAcceptOther.Checked = false;

				txtAcceptSender.Text = "";
				txtAcceptRecipient.Text = "";
				txtAcceptSenderManager.Text = "";
				txtAcceptRecipientManager.Text = "";
				txtAcceptAdministrator.Text = "";
				txtAcceptOther.Text = "";
				txtAcceptOtherAddress.Text = "";

				txtAcceptSender.Tag = null;
				txtAcceptRecipient.Tag = null;
				txtAcceptSenderManager.Tag = null;
				txtAcceptRecipientManager.Tag = null;
				txtAcceptAdministrator.Tag = null;
				txtAcceptOther.Tag = null;
				txtAcceptOtherAddress.Tag = null;

				// An empty string skips parsing and leaves every row cleared. Items shorter than
				// two characters and unknown codes are ignored. If a code appears twice, the later
				// item wins.
				if (Data.Length > 0)
				{
					string[] aItems = Data.Split("|".ToCharArray());
					foreach (string sItem in aItems)
					{
						if (sItem.Length > 1)
						{
							switch (sItem.Substring(0, 2))
							{
								case "FR":
									txtFrom.Text = sItem.Substring(2);
									break;
								case "AS":
									// Checking first raises CheckedChanged, which enables the row
									// panel before its text and Tag are filled.
									chkAcceptSender.Checked = true;
									// Looks up the NAME column of PP4_TEMPLATES for the row with
									// this TMPL_ID. The ID text is kept in Tag as a string;
									// GetData writes it back with ToString, so the string
									// round-trips.
									txtAcceptSender.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + MiscUtils.ToInt32(sItem.Substring(2)), "NAME");
									txtAcceptSender.Tag = sItem.Substring(2);
									break;
								case "AR":
									chkAcceptRecipient.Checked = true;
									txtAcceptRecipient.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + MiscUtils.ToInt32(sItem.Substring(2)), "NAME");
									txtAcceptRecipient.Tag = sItem.Substring(2);
									break;
								case "AM":
									chkAcceptSenderManager.Checked = true;
									txtAcceptSenderManager.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + MiscUtils.ToInt32(sItem.Substring(2)), "NAME");
									txtAcceptSenderManager.Tag = sItem.Substring(2);
									break;
								case "AN":
									chkAcceptRecipientManager.Checked = true;
									txtAcceptRecipientManager.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + MiscUtils.ToInt32(sItem.Substring(2)), "NAME");
									txtAcceptRecipientManager.Tag = sItem.Substring(2);
									break;
								case "AA":
									chkAcceptAdministrator.Checked = true;
									txtAcceptAdministrator.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + MiscUtils.ToInt32(sItem.Substring(2)), "NAME");
									txtAcceptAdministrator.Tag = sItem.Substring(2);
									break;
								case "AO":
									chkAcceptOther.Checked = true;
									txtAcceptOther.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + MiscUtils.ToInt32(sItem.Substring(2)), "NAME");
									txtAcceptOther.Tag = sItem.Substring(2);
									break;
								// The address item only fills the text box; it does not check the
								// other box, which is checked by the AO item.
								case "AD":
									txtAcceptOtherAddress.Text = sItem.Substring(2);
									break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException oException = new frmException(ex);
				oException.ShowDialog();
			}
		}

		/// <summary>
		/// Builds Data starting with the From item, then appends one item per checked row in a
		/// fixed order: AS, AR, AM, AN, AA, then AD before AO. Example: From "x" with the sender
		/// row (Tag 12) and the administrator row (Tag 5) checked gives "FRx|AS12|AA5", and
		/// Description joins the two localized row texts with ", ". A checked row whose Tag is null
		/// throws here, so ValidateSelection should be called first.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			try
			{
				// The From item is always written, even when txtFrom is empty.
				Data = "FR" + txtFrom.Text;

				if (chkAcceptSender.Checked)
				{
					Data += "|AS" + txtAcceptSender.Tag.ToString();
					if (Description.Length > 0) Description += ", ";
					Description += ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_SENDER_DESC");
				}
				if (chkAcceptRecipient.Checked)
				{
					Data += "|AR" + txtAcceptRecipient.Tag.ToString();
					if (Description.Length > 0) Description += ", ";
					Description += ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_RECIPIENT_DESC");
				}
				if (chkAcceptSenderManager.Checked)
				{
					Data += "|AM" + txtAcceptSenderManager.Tag.ToString();
					if (Description.Length > 0) Description += ", ";
					Description += ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_SENDERMANAGER_DESC");
				}
				if (chkAcceptRecipientManager.Checked)
				{
					Data += "|AN" + txtAcceptRecipientManager.Tag.ToString();
					if (Description.Length > 0) Description += ", ";
					Description += ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_RECIPIENTMANAGER_DESC");
				}
				if (chkAcceptAdministrator.Checked)
				{
					Data += "|AA" + txtAcceptAdministrator.Tag.ToString();
					if (Description.Length > 0) Description += ", ";
					Description += ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_ADMINISTRATOR_DESC");
				}
				// For the other row, Description shows the typed addresses instead of a localized
				// text.
				if (chkAcceptOther.Checked)
				{
					Data += "|AD" + txtAcceptOtherAddress.Text;
					Data += "|AO" + txtAcceptOther.Tag.ToString();
					if (Description.Length > 0) Description += ", ";
					Description += txtAcceptOtherAddress.Text;
				}
			}
			catch (Exception ex)
			{
				frmException oException = new frmException(ex);
				oException.ShowDialog();
			}
		}

		/// <summary>
		/// Returns false at the first failed check, showing a message only when ShowMessage is
		/// true. Checks run in this order: From must not be empty, at least one row must be
		/// checked, every checked row must have a template ID in its Tag, and a checked other row
		/// must also have an address.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// Only this check moves focus, putting it on the empty From box.
				if (txtFrom.Text.Length == 0)
				{
					if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_EMPTYFROM"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					txtFrom.Focus();
					return false;
				}
				else if (!chkAcceptSender.Checked && !chkAcceptRecipient.Checked && !chkAcceptSenderManager.Checked && !chkAcceptRecipientManager.Checked && !chkAcceptAdministrator.Checked && !chkAcceptOther.Checked)
				{
					if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_NODATASELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				else if (chkAcceptSender.Checked && txtAcceptSender.Tag == null)
				{
					if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTSENDEREMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				else if (chkAcceptRecipient.Checked && txtAcceptRecipient.Tag == null)
				{
					if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTRECIPIENTEMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				else if (chkAcceptSenderManager.Checked && txtAcceptSenderManager.Tag == null)
				{
					if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTSENDERMANAGEREMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				else if (chkAcceptRecipientManager.Checked && txtAcceptRecipientManager.Tag == null)
				{
					if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTRECIPIENTMANAGEREMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				else if (chkAcceptAdministrator.Checked && txtAcceptAdministrator.Tag == null)
				{
					if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTADMINISTRATOREMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				else if (chkAcceptOther.Checked && txtAcceptOther.Tag == null)
				{
					if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTOTHEREMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				else if (chkAcceptOther.Checked && txtAcceptOtherAddress.Text.Length == 0)
				{
					if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTOTHERADDRESSEMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException oException = new frmException(ex);
				oException.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Collects the positive numbers found after the two-letter code of each non-empty item.
		/// Example: "FRx|AS12|AA5" yields 12 and 5, provided ToInt32 gives no positive number for
		/// "x". Empty items, which appear with doubled separators, are skipped.
		/// </summary>
		public override int[] GetComponentIDList(PP_Folder Folder, string Data)
		{
			ArrayList al = new ArrayList();
			string[] aItems = Data.Split("|".ToCharArray());
			foreach (string sItem in aItems)
			{
				if (sItem.Length > 0)
				{
					int iValue = MiscUtils.ToInt32(sItem.Substring(2));
					if (iValue > 0) al.Add(iValue);
				}
			}
			// ArrayList.ToArray with the Int32 type returns a typed int array, which is then cast
			// to int[].
			return (int[])al.ToArray(System.Type.GetType("System.Int32"));
		}

		/// <summary>
		/// Rebuilds the string item by item. An item whose value is a positive ID that is a key of
		/// TranslateIDs gets the same code with the new ID; every other non-empty item is copied as
		/// it is. Example: "FRx|AS12|AA5" with 12 mapped to 40 becomes "FRx|AS40|AA5". Empty items
		/// are dropped, and the method returns true in all cases.
		/// </summary>
		public override bool TranslateData(PP_Folder Folder, Hashtable TranslateIDs, string OldData, out string NewData)
		{
			NewData = "";
			string[] aItems = OldData.Split("|".ToCharArray());
			foreach (string sItem in aItems)
			{
				if (sItem.Length > 0)
				{
					int iValue = MiscUtils.ToInt32(sItem.Substring(2));
					if (iValue > 0)
					{
						// The Hashtable gets a boxed int, so it matches only keys stored as Int32
						// values; keys of any other type are never found.
						if (TranslateIDs.ContainsKey(iValue))
						{
							// The separator goes in only after the first item, so the result has
							// no leading or trailing '|'.
							if (NewData.Length > 0) NewData += "|";
							NewData += sItem.Substring(0, 2) + TranslateIDs[iValue].ToString();
						}
						else
						{
							if (NewData.Length > 0) NewData += "|";
							NewData += sItem;
						}
					}
					else
					{
						if (NewData.Length > 0) NewData += "|";
						NewData += sItem;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Keeps the rows roughly centered and splits each row into two equal columns. Example: at
		/// a height of 370 the top spacer becomes 370 / 2 - 120 = 65 pixels, and at a row width of
		/// 600 each left column gets 300.
		/// </summary>
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				panelOptionsTop.Height = this.Height / 2 - 120;

				// Each left column holds the sender-side choice and the remaining width holds the
				// recipient-side choice, so halving the row keeps the two columns the same width.
				panelAccept_Left_1.Width = panelAccept_1Ex.Width / 2;
				panelAccept_Left_2.Width = panelAccept_2Ex.Width / 2;
				panelAccept_Left_3.Width = panelAccept_3Ex.Width / 2;
			}
			catch (Exception ex)
			{
				frmException oException = new frmException(ex);
				oException.ShowDialog();
			}
		}

		/// <summary>
		/// Each row's panel, holding its template box and browse button, is usable only while its
		/// check box is checked; the designer starts every panel disabled.
		/// </summary>
		private void chkAcceptSender_CheckedChanged(object sender, System.EventArgs e)
		{
			panelAcceptSender.Enabled = chkAcceptSender.Checked;
		}

		private void chkAcceptRecipient_CheckedChanged(object sender, System.EventArgs e)
		{
			panelAcceptRecipient.Enabled = chkAcceptRecipient.Checked;
		}

		private void chkAcceptSenderManager_CheckedChanged(object sender, System.EventArgs e)
		{
			panelAcceptSenderManager.Enabled = chkAcceptSenderManager.Checked;
		}

		private void chkAcceptRecipientManager_CheckedChanged(object sender, System.EventArgs e)
		{
			panelAcceptRecipientManager.Enabled = chkAcceptRecipientManager.Checked;
		}

		private void chkAcceptAdministrator_CheckedChanged(object sender, System.EventArgs e)
		{
			panelAcceptAdministrator.Enabled = chkAcceptAdministrator.Checked;
		}

		/// <summary>
		/// The other row has two parts, the address box and the template panel, so both follow the
		/// check box.
		/// </summary>
		private void chkAcceptOther_CheckedChanged(object sender, System.EventArgs e)
		{
			txtAcceptOtherAddress.Enabled = chkAcceptOther.Checked;
			panelAcceptOther.Enabled = chkAcceptOther.Checked;
		}

		/// <summary>
		/// Opens the user picker built with false and, on OK, replaces the From text with the
		/// chosen names and addresses.
		/// </summary>
		private void btnFromBrowse_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUser frmUser = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUser(false);
			frmUser.FillList(this.Folder, true);
			if (frmUser.ShowDialog(this.FindForm()) == DialogResult.OK) txtFrom.Text = frmUser.SelectedNameAndAddresses;
		}

		/// <summary>
		/// All six template browse handlers work the same way: open a picker of "EMAIL" templates,
		/// preselect the ID in the row's Tag, and on OK store the chosen name as text and its ID in
		/// Tag. A cancel leaves the row unchanged, and the picker is disposed in both cases.
		/// </summary>
		private void btnAcceptSender_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate frmActionTemplate = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate("EMAIL");
			// ToInt32 reads either the string Tag set by SetData or the ID set by an earlier pick,
			// so the current template is preselected either way.
			frmActionTemplate.FillListEx(this.Folder, MiscUtils.ToInt32(txtAcceptSender.Tag));
			if (frmActionTemplate.ShowDialog(this) == DialogResult.OK)
			{
				txtAcceptSender.Text = frmActionTemplate.SelectedItem.Name;
				txtAcceptSender.Tag = frmActionTemplate.SelectedItem.ID;
			}
			frmActionTemplate.Dispose();
		}

		private void btnAcceptRecipient_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate frmActionTemplate = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate("EMAIL");
			frmActionTemplate.FillListEx(this.Folder, MiscUtils.ToInt32(txtAcceptRecipient.Tag));
			if (frmActionTemplate.ShowDialog(this) == DialogResult.OK)
			{
				txtAcceptRecipient.Text = frmActionTemplate.SelectedItem.Name;
				txtAcceptRecipient.Tag = frmActionTemplate.SelectedItem.ID;
			}
			frmActionTemplate.Dispose();
		}

		private void btnAcceptSenderManager_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate frmActionTemplate = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate("EMAIL");
			frmActionTemplate.FillListEx(this.Folder, MiscUtils.ToInt32(txtAcceptSenderManager.Tag));
			if (frmActionTemplate.ShowDialog(this) == DialogResult.OK)
			{
				txtAcceptSenderManager.Text = frmActionTemplate.SelectedItem.Name;
				txtAcceptSenderManager.Tag = frmActionTemplate.SelectedItem.ID;
			}
			frmActionTemplate.Dispose();
		}

		private void btnAcceptRecipientManager_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate frmActionTemplate = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate("EMAIL");
			frmActionTemplate.FillListEx(this.Folder, MiscUtils.ToInt32(txtAcceptRecipientManager.Tag));
			if (frmActionTemplate.ShowDialog(this) == DialogResult.OK)
			{
				txtAcceptRecipientManager.Text = frmActionTemplate.SelectedItem.Name;
				txtAcceptRecipientManager.Tag = frmActionTemplate.SelectedItem.ID;
			}
			frmActionTemplate.Dispose();
		}

		private void btnAcceptAdministrator_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate frmActionTemplate = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate("EMAIL");
			frmActionTemplate.FillListEx(this.Folder, MiscUtils.ToInt32(txtAcceptAdministrator.Tag));
			if (frmActionTemplate.ShowDialog(this) == DialogResult.OK)
			{
				txtAcceptAdministrator.Text = frmActionTemplate.SelectedItem.Name;
				txtAcceptAdministrator.Tag = frmActionTemplate.SelectedItem.ID;
			}
			frmActionTemplate.Dispose();
		}

		private void btnAcceptOther_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate frmActionTemplate = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectTemplate("EMAIL");
			frmActionTemplate.FillListEx(this.Folder, MiscUtils.ToInt32(txtAcceptOther.Tag));
			if (frmActionTemplate.ShowDialog(this) == DialogResult.OK)
			{
				txtAcceptOther.Text = frmActionTemplate.SelectedItem.Name;
				txtAcceptOther.Tag = frmActionTemplate.SelectedItem.ID;
			}
			frmActionTemplate.Dispose();
		}

		/// <summary>
		/// Opens the user picker built with true and, on OK, replaces the other address text with
		/// the chosen addresses, which GetData later writes as the AD item.
		/// </summary>
		private void btnAcceptOtherAddress_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUser frmUser = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUser(true);
			frmUser.FillList(this.Folder, true);
			if (frmUser.ShowDialog(this.FindForm()) == DialogResult.OK) txtAcceptOtherAddress.Text = frmUser.SelectedAddresses;
			frmUser.Dispose();
		}
	}
}
