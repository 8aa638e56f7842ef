// The templates component (042) behind the licence check: registered as PP_Computer does, its
// tasklist on the root folder, templates made with the new-template wizard (e-mail, tag,
// disclaimer), message fields defined in the fields dialog and inserted, edited in the property
// pages, renamed, duplicated and deleted from the tasklist, and read back from PP4_TEMPLATES.
using System;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.UI;
using Shared.Tests;
using Xceed.Grid;
using Xunit;

namespace Templates.Tests
{
	/// <summary>
	/// Tests in the "Console" collection run one after another against the same registry fixture.
	/// </summary>
	[Collection("Console")]
	public class TemplateTests : ConsoleTest
	{
		private readonly ComponentDescriptor g_descriptor;
		private readonly PP_Folder g_root;
		private readonly ucDefTasklist g_tasklist;

		public TemplateTests(RegistryFixture fixture) : base(fixture)
		{
			g_descriptor = new ComponentDescriptor(Computer);
			g_root = Register(g_descriptor);
			g_tasklist = (ucDefTasklist)Host(g_descriptor.GetDefaultTasklist(null, g_root));
			// The tasklist is pointed at the root folder before its security and contents are
			// refreshed.
			g_tasklist.Folder = g_root;
			g_tasklist.UpdateSecurity();
			g_tasklist.UpdateInformation();
		}

		#region Helpers

		/// <summary>
		/// Runs the tasklist's New button: the wizard opens on the welcome step and each step is
		/// filled as a user does and left with Next, the last one with Finish.
		/// </summary>
		private void NewTemplate(Action<BaseUCWizard> fill)
		{
			ArrayList steps = new ArrayList();
			Dialogs.On("frmWizard", delegate(Form form)
			{
				Control client = Field<Control>(form, "panelUCClient");
				// The loop ends once Finish gives the form a DialogResult. The bound of eight
				// stops a step that keeps refusing Next from looping forever, because a refused
				// step is simply filled again.
				for (int i = 0; i < 8 && form.DialogResult == DialogResult.None; i++)
				{
					// The current step is the last control added to the client panel.
					BaseUCWizard step = (BaseUCWizard)client.Controls[client.Controls.Count - 1];
					steps.Add(step);
					fill(step);
					Click(form, "btnNext_Click");
					// This lets the wizard handle the messages raised by Next before the next step
					// is read.
					Application.DoEvents();
				}
			});
			Click(g_tasklist, "btnNew_Click");
			// the wizard drops the steps it leaves without disposing them
			foreach (BaseUCWizard step in steps)
				step.Dispose();
			Assert.False(Dialogs.Pending("frmWizard"));
			// A failure lists every dialog that was shown.
			Assert.True(Dialogs.Shown.Count == 0, String.Join("\n", (string[])Dialogs.Shown.ToArray(typeof(string))));
		}

		/// <summary>The wizard filled for an e-mail template in the given editor layout.</summary>
		private void NewEmail(string name, PP4EditorFormat format, string subject, string html, string plain)
		{
			NewTemplate(delegate(BaseUCWizard step)
			{
				// Steps are told apart by type; any step not matched is left as the wizard set it.
				if (step is ucStep1)
					Field<RadioButton>(step, "radioEmail").Checked = true;
				else if (step is ucStep2_email)
				{
					MultiEditor editor = Field<MultiEditor>(step, "multiEditor");
					editor.EditorFormat = format;
					Field<resTagEditor>(step, "tagEditor").TagText = subject;
					if (html != null)
					{
						editor.SelectedEditor = PP4Editors.PP4EditorHtml;
						editor.HtmlText = html;
					}
					// typed into the Plain box at its caret
					if (plain != null)
						Field<RichTextBox>(editor, "txtRtf").SelectedText = plain;
				}
				else if (step is ucStep3)
					Field<Control>(step, "txtTemplateName").Text = name;
			});
		}

		private Hashtable Template(string name)
		{
			// Names are compared exactly, case included; the first match is returned, or null if
			// there is none.
			foreach (Hashtable row in Rows("PP4_TEMPLATES", "TMPL_ID", "NAME", "DESC", "TYPE", "FORMAT", "SUBJECT", "HTML", "RTF", "PLAIN", "FOLDER_ID", "C_USER", "LM_USER"))
				if ((string)row["NAME"] == name)
					return row;
			return null;
		}

		private DataRow GridRow(string name)
		{
			foreach (DataRow row in Field<GridControl>(g_tasklist, "gridItems").DataRows)
				if (row.Cells["NAME"].Value.ToString().TrimEnd(' ', '\0') == name)
					return row;
			return null;
		}

		private void Select(string name)
		{
			GridControl grid = Field<GridControl>(g_tasklist, "gridItems");
			// The selection is cleared first so that only the named row is selected.
			grid.SelectedRows.Clear();
			grid.SelectedRows.Add(GridRow(name));
		}

		#endregion

		[Fact]
		public void RegisteringCreatesTheTemplateTablesWithTheChallengeResponseTemplateAndCounters()
		{
			Hashtable cr = (Hashtable)Assert.Single(Rows("PP4_TEMPLATES", "TMPL_ID", "NAME", "TYPE", "FORMAT", "FOLDER_ID"));
			// Values read back are trimmed before they are compared.
			Assert.Equal("1000001", cr["TMPL_ID"].ToString().Trim());
			Assert.Equal(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_CHALLENGERESPONSE_DATABASE_TEMPLATENAME"), cr["NAME"]);
			Assert.Equal("1", cr["TYPE"].ToString().Trim());

			ArrayList counters = new ArrayList();
			foreach (Hashtable row in Rows("PP4_COUNTERS", "CODE", "RESET"))
				counters.Add(row["CODE"] + ":" + row["RESET"].ToString().Trim());
			// The reset codes follow the period: day 1, month 2, year 3 and unique 0.
			Assert.Equal(new ArrayList { "CTR_DAY1:1", "CTR_DAY2:1", "CTR_MONTH1:2", "CTR_MONTH2:2", "CTR_YEAR1:3", "CTR_YEAR2:3",
				"CTR_UNIQUE1:0", "CTR_UNIQUE2:0", "CTR_UNIQUE3:0", "CTR_UNIQUE4:0", "CTR_UNIQUE5:0" }, counters);
			Assert.Empty(Rows("PP4_FIELDS", "NAME"));

			// the root folder lists no template: the challenge-response one belongs to no folder
			Assert.Equal(0, Field<GridControl>(g_tasklist, "gridItems").DataRows.Count);
		}

		[Fact]
		public void WizardCreatesAnEmailTemplateInHtmlAndPlainText()
		{
			NewEmail("Order confirmation", PP4EditorFormat.PP4EditorFormatHtmlPlain, "Your order", "<P>Dear customer</P>", "Dear customer");

			Hashtable row = Template("Order confirmation");
			Assert.NotNull(row);
			Assert.Equal("1", row["TYPE"].ToString().Trim());
			// The HTML and plain-text layout is stored as FORMAT 3. Elsewhere HTML alone is 1,
			// plain alone is 2 and HTML with RTF is 4.
			Assert.Equal("3", row["FORMAT"].ToString().Trim());
			Assert.Equal("Your order", row["SUBJECT"]);
			Assert.Contains("Dear customer", (string)row["HTML"]);
			// HTML is only checked to contain the text, while PLAIN must equal it.
			Assert.Equal("Dear customer", row["PLAIN"]);
			Assert.Equal(g_root.FolderID.ToString(), row["FOLDER_ID"].ToString().Trim());
			Assert.Equal(@"DOMAIN\admin", row["C_USER"]);
			// the tasklist shows it as a notification
			Assert.Equal(ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_NOTIFICATION"), GridRow("Order confirmation").Cells["TYPE"].Value);
			Assert.Empty(Dialogs.Shown);
		}

		[Fact]
		public void WizardCreatesADisclaimerWithHtmlRtfAndPlainText()
		{
			NewTemplate(delegate(BaseUCWizard step)
			{
				if (step is ucStep1)
					Field<RadioButton>(step, "radioDisclaimer").Checked = true;
				else if (step is ucStep2_disclaimer)
				{
					MultiEditor editor = Field<MultiEditor>(step, "multiEditor");
					// the disclaimer page has the HTML and the RTF/plain editor
					Assert.Equal(PP4EditorFormat.PP4EditorFormatHtmlRtf, editor.EditorFormat);
					editor.SelectedEditor = PP4Editors.PP4EditorHtml;
					editor.HtmlText = "<P>This message is confidential.</P>";
					// The RTF editor is selected before typing, so that the text goes into its
					// box.
					editor.SelectedEditor = PP4Editors.PP4EditorRtf;
					Field<RichTextBox>(editor, "txtRtf").SelectedText = "This message is confidential.";
				}
				else if (step is ucStep3)
					Field<Control>(step, "txtTemplateName").Text = "Confidential";
			});

			Hashtable row = Template("Confidential");
			Assert.Equal("3", row["TYPE"].ToString().Trim());
			Assert.Equal("4", row["FORMAT"].ToString().Trim());
			Assert.Contains("This message is confidential.", (string)row["HTML"]);
			// The one RTF box fills two columns: PLAIN holds its text and RTF its markup.
			Assert.Equal("This message is confidential.", row["PLAIN"]);
			Assert.StartsWith(@"{\rtf", (string)row["RTF"]);
			Assert.Contains("This message is confidential.", (string)row["RTF"]);
			Assert.Empty(Dialogs.Shown);
		}

		[Fact]
		public void WizardStaysWithItsInputWhenCancelIsAnsweredNoAndEndsOnYes()
		{
			// The count is taken first, so the check at the end shows that a cancelled wizard
			// added no row.
			int templates = Rows("PP4_TEMPLATES", "NAME").Count;
			Form wizard = null;
			bool kept = false;
			Dialogs.On("frmWizard", delegate(Form form)
			{
				wizard = form;
				Click(form, "btnNext_Click");
				Field<RadioButton>(((frmWizard)form).GetCurrentStep(), "radioDisclaimer").Checked = true;
				// PerformClick, as a click or Escape (the form's CancelButton) presses the button
				Dialogs.Answer = DialogResult.No;
				Field<Button>(form, "btnCancel").PerformClick();
				// met again once the wizard's own loop has run on
				Dialogs.On("frmWizard", delegate(Form again)
				{
					// Answering No left the wizard on the same step with the choice still made.
					kept = Field<RadioButton>(((frmWizard)again).GetCurrentStep(), "radioDisclaimer").Checked;
					Dialogs.Answer = DialogResult.Yes;
					Field<Button>(again, "btnCancel").PerformClick();
				});
			});
			Click(g_tasklist, "btnNew_Click");

			Assert.False(Dialogs.Pending("frmWizard"));
			Assert.True(kept);
			Assert.Equal(DialogResult.Cancel, wizard.DialogResult);
			// Two dialogs were shown: the confirmation at each press of Cancel.
			Assert.Equal(2, Dialogs.Shown.Count);
			Assert.Equal(templates, Rows("PP4_TEMPLATES", "NAME").Count);
		}

		[Fact]
		public void FieldDefinedInTheFieldsDialogIsInsertedIntoATagTemplate()
		{
			// the taskpad's Fields button: a field typed into the new row (Tab to the code, Enter
			// adds the row), then OK
			ucDefTaskpad taskpad = (ucDefTaskpad)Host(g_descriptor.GetDefaultTaskpad(null, g_root.Component));
			taskpad.Folder = g_root;
			Dialogs.On("frmFields", delegate(Form form)
			{
				GridControl grid = Field<GridControl>(form, "gridItems");
				Field<InsertionRow>(form, "insertionRow1").Cells["NAME"].EnterEdit();
				CellTyping.Type(grid, "Department", Keys.Tab);
				CellTyping.Type(grid, "AD_DEPARTMENT", Keys.Enter);
				// Enter has already added the row before OK is clicked.
				Assert.Single(grid.DataRows);
				Click(form, "btnOK_Click");
			});
			Click(taskpad, "btnFields_Click");
			Hashtable field = (Hashtable)Assert.Single(Rows("PP4_FIELDS", "NAME", "CODE", "TYPE"));
			Assert.Equal("Department", field["NAME"]);
			Assert.Equal("AD_DEPARTMENT", field["CODE"]);
			Assert.Equal("1", field["TYPE"].ToString().Trim());

			// the tag page offers it in the editor's field menu
			NewTemplate(delegate(BaseUCWizard step)
			{
				if (step is ucStep1)
					Field<RadioButton>(step, "radioTag").Checked = true;
				else if (step is ucStep2_tag)
				{
					resTagEditor tag = Field<resTagEditor>(step, "tagEditor");
					tag.TagText = "[Sent by ]";
					// The caret goes at 9, just before the closing bracket of "[Sent by ]", so the
					// field lands inside the brackets.
					tag.Select(9, 0);
					MenuItem item = null;
					foreach (MenuItem m in tag.ContextMenu.MenuItems)
						if (m.Text == "Department")
							item = m;
					// This throws if the menu has no "Department" item.
					item.PerformClick();
				}
				else if (step is ucStep3)
					Field<Control>(step, "txtTemplateName").Text = "Department tag";
			});

			Hashtable row = Template("Department tag");
			Assert.Equal("2", row["TYPE"].ToString().Trim());
			Assert.Equal("2", row["FORMAT"].ToString().Trim());
			// The field is stored by name between the markers %[] and []%.
			Assert.Equal("[Sent by %[]Department[]%]", row["SUBJECT"]);
			Assert.Equal(ResourceUtils.GetString("PP4_TEMPLATES_TASKLIST_TYPE_TAG"), GridRow("Department tag").Cells["TYPE"].Value);
		}

		[Fact]
		public void EditChangesTheTemplateInItsPropertyPages()
		{
			NewEmail("Held message", PP4EditorFormat.PP4EditorFormatHtmlPlain, "Message held", "<P>held</P>", "held");
			Select("Held message");

			Dialogs.On("frmProperties", delegate(Form form)
			{
				foreach (Control page in Field<Control>(form, "panelData").Controls)
				{
					if (page is ucStep2_email)
					{
						// loaded from the table
						Assert.Equal("Message held", Field<resTagEditor>(page, "tagEditor").TagText);
						Assert.Equal(PP4EditorFormat.PP4EditorFormatHtmlPlain, Field<MultiEditor>(page, "multiEditor").EditorFormat);
						Field<resTagEditor>(page, "tagEditor").TagText = "Your message was held";
						// Switching to plain text alone makes the stored FORMAT 2.
						Field<MultiEditor>(page, "multiEditor").EditorFormat = PP4EditorFormat.PP4EditorFormatPlain;
						Field<MultiEditor>(page, "multiEditor").PlainText = "It waits for release.";
					}
					if (page is ucStep3)
						Field<Control>(page, "txtTemplateDesc").Text = "Sent when a message is held";
				}
				Click(form, "btnOK_Click");
			});
			Click(g_tasklist, "btnProperties_Click");
			Assert.False(Dialogs.Pending("frmProperties"));

			Hashtable row = Template("Held message");
			Assert.Equal("Your message was held", row["SUBJECT"]);
			Assert.Equal("2", row["FORMAT"].ToString().Trim());
			Assert.Equal("It waits for release.", row["PLAIN"]);
			Assert.Equal("Sent when a message is held", row["DESC"]);
			// The grid row shows the new description without being reloaded.
			Assert.Equal("Sent when a message is held", GridRow("Held message").Cells["DESC"].Value.ToString().TrimEnd(' ', '\0'));
			Assert.Empty(Dialogs.Shown);
		}

		[Fact]
		public void ChallengeResponseTemplateIsEditedWithItsSender()
		{
			// as the anti-spam component opens it: the challenge-response page of template 1000001
			Dialogs.On("frmProperties", delegate(Form form)
			{
				ucStep2_email_cr page = (ucStep2_email_cr)Field<Control>(form, "panelData").Controls[0];
				Field<resTagEditor>(page, "tagEditor").TagText = "Please confirm your message";
				MultiEditor editor = Field<MultiEditor>(page, "multiEditor");
				// seeded as HTML only; the user picks HTML and plain text
				Assert.Equal(PP4EditorFormat.PP4EditorFormatHtml, editor.EditorFormat);
				editor.EditorFormat = PP4EditorFormat.PP4EditorFormatHtmlPlain;
				editor.SelectedEditor = PP4Editors.PP4EditorHtml;
				editor.HtmlText = "<P>Click the link to deliver your message.</P>";
				editor.SelectedEditor = PP4Editors.PP4EditorRtf;
				editor.PlainText = "Click the link to deliver your message.";
				Xceed.Editors.WinTextBox from = Field<Xceed.Editors.WinTextBox>(page, "txtFrom");
				// a sender without an address is refused
				from.TextBoxArea.Text = "Quarantine";
				Click(form, "btnOK_Click");
				// The form keeps DialogResult.None, so OK was refused and the form stays open for
				// the second try.
				Assert.Equal(DialogResult.None, form.DialogResult);
				from.TextBoxArea.Text = "quarantine@example.com";
				Click(form, "btnOK_Click");
			});
			// These are the pages that the properties dialog is given for template 1000001.
			Control[] pages = new Control[] { g_descriptor.GetItemPropertyPage("EMAIL_CR"), new ucStepModified() };
			// A failure lists the dialogs that were shown.
			Assert.True(g_root.ItemProperties(g_tasklist.FindForm(), pages, "1000001", "Challenge-response", "", "", "", "CR", false), String.Join("\n", (string[])Dialogs.Shown.ToArray(typeof(string))));

			Hashtable row = (Hashtable)Assert.Single(Rows("PP4_TEMPLATES", "TMPL_ID", "SUBJECT", "HTML", "PLAIN", "FORMAT"));
			Assert.Equal("Please confirm your message", row["SUBJECT"]);
			Assert.Contains("Click the link to deliver your message.", (string)row["HTML"]);
			Assert.Equal("Click the link to deliver your message.", row["PLAIN"]);
			Assert.Equal("3", row["FORMAT"].ToString().Trim());
			// The sender is not saved in PP4_TEMPLATES but as the system parameter SYS_CR_FROM.
			Assert.Equal("quarantine@example.com", DataUtils.GetSystemParameter(Computer.Codebase, "SYS_CR_FROM", ""));
			// The one message shown is the refusal of the sender without an address.
			Assert.Contains(ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_VALIDATION_NOFROM"), (string)Assert.Single(Dialogs.Shown));
		}

		[Fact]
		public void RenameInTheGridRenamesTheTemplate()
		{
			NewEmail("Welcome", PP4EditorFormat.PP4EditorFormatHtml, "Welcome", "<P>Hello</P>", null);
			NewEmail("Goodbye", PP4EditorFormat.PP4EditorFormatHtml, "Goodbye", "<P>Bye</P>", null);
			GridControl grid = Field<GridControl>(g_tasklist, "gridItems");

			Select("Welcome");
			Click(g_tasklist, "contextMenuItemRename_Click");
			DataCell cell = (DataCell)GridRow("Welcome").Cells["NAME"];
			Assert.True(cell.IsBeingEdited);
			TextBox edit = null;
			// The cell's editor is the TextBox the grid adds among its controls.
			foreach (Control c in grid.Controls)
				if (c is TextBox)
					edit = (TextBox)c;

			// the name of another template of the folder is refused, and the editor stays open
			edit.Text = "GOODBYE";
			// The clash ignores case: "GOODBYE" matches "Goodbye".
			cell.LeaveEdit(true);
			Assert.True(cell.IsBeingEdited);
			Assert.NotNull(Template("Welcome"));
			Assert.Contains("GOODBYE", (string)Assert.Single(Dialogs.Shown));

			edit.Text = "Welcome new users";
			cell.LeaveEdit(true);
			Assert.False(cell.IsBeingEdited);
			Assert.NotNull(Template("Welcome new users"));
			Assert.Null(Template("Welcome"));
		}

		[Fact]
		public void DuplicateCopiesTheTemplateUnderAFreeName()
		{
			NewEmail("Welcome", PP4EditorFormat.PP4EditorFormatHtml, "Welcome", "<P>Hello</P>", null);
			// The expected copy name is built from the same resource format that the duplicate
			// uses.
			string copyName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", "Welcome");

			Select("Welcome");
			Click(g_tasklist, "contextMenuItemDuplicate_Click");
			Hashtable original = Template("Welcome"), copy = Template(copyName);
			Assert.NotNull(copy);
			Assert.NotEqual(original["TMPL_ID"], copy["TMPL_ID"]);
			Assert.Equal(original["HTML"], copy["HTML"]);
			Assert.Equal(original["SUBJECT"], copy["SUBJECT"]);
			// The copy keeps the original's FORMAT 1, the HTML layout.
			Assert.Equal("1", copy["FORMAT"].ToString().Trim());
			Assert.NotNull(GridRow(copyName));

			// a second copy takes the next numbered name
			Select("Welcome");
			Click(g_tasklist, "contextMenuItemDuplicate_Click");
			// Once the first copy name is taken, the next copy takes the alternative name numbered
			// 1.
			Assert.NotNull(Template(ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME", "Welcome", "1")));
			Assert.Equal(3, Field<GridControl>(g_tasklist, "gridItems").DataRows.Count);
		}

		[Fact]
		public void DeleteRemovesTheTemplateOnceConfirmed()
		{
			NewEmail("Welcome", PP4EditorFormat.PP4EditorFormatHtml, "Welcome", "<P>Hello</P>", null);

			Select("Welcome");
			Dialogs.Answer = DialogResult.No;
			Click(g_tasklist, "btnDel_Click");
			Assert.NotNull(Template("Welcome"));

			Dialogs.Answer = DialogResult.Yes;
			Click(g_tasklist, "btnDel_Click");
			Assert.Null(Template("Welcome"));
			Assert.Null(GridRow("Welcome"));
			// Both presses asked for confirmation, and the second message names the template.
			Assert.Equal(2, Dialogs.Shown.Count);
			Assert.Contains("Welcome", (string)Dialogs.Shown[1]);
		}

		[Fact]
		public void EditorLayoutIsStoredAsTheFormatCodeAndLoadedBack()
		{
			NewEmail("Html only", PP4EditorFormat.PP4EditorFormatHtml, "s", "<P>h</P>", null);
			NewEmail("Plain only", PP4EditorFormat.PP4EditorFormatPlain, "s", null, "p");
			Assert.Equal("1", Template("Html only")["FORMAT"].ToString().Trim());
			Assert.Equal("2", Template("Plain only")["FORMAT"].ToString().Trim());

			// the page loads each code into the layout it was saved from
			foreach (string name in new string[] { "Html only", "Plain only" })
			{
				ucStep2_email page = (ucStep2_email)g_descriptor.GetItemPropertyPage("EMAIL");
				page.Folder = g_root;
				page.ItemDataList = new PP_ItemDataList();
				// The id is trimmed before it is passed, as it is read back padded.
				Assert.True(page.LoadPropertyData(Template(name)["TMPL_ID"].ToString().Trim()));
				Assert.Equal(name == "Html only" ? PP4EditorFormat.PP4EditorFormatHtml : PP4EditorFormat.PP4EditorFormatPlain, (PP4EditorFormat)page.ItemDataList.GetItemValue("FORMAT"));
				page.Dispose();
			}
		}

		[Fact]
		public void NameMustBeGivenAndFreeInTheFolder()
		{
			NewEmail("Reminder", PP4EditorFormat.PP4EditorFormatPlain, "s", null, "p");

			ucStep3 step = new ucStep3();
			step.Folder = g_root;
			step.ItemDataList = new PP_ItemDataList();
			step.ItemDataList.UpdateItem("TYPE", "EMAIL");
			Host(step);
			// A name of only spaces is refused.
			Field<Control>(step, "txtTemplateName").Text = "  ";
			Assert.False(step.ValidateData(false));
			Field<Control>(step, "txtTemplateName").Text = "REMINDER";
			// "REMINDER" is refused because it matches "Reminder" in the same folder, case
			// ignored.
			Assert.False(step.ValidateData(false));

			// another folder may hold the same name
			PP_Folder other;
			// A folder number above zero means the folder was made.
			Assert.True(g_root.CreateSubFolderEx("Archive", "", out other) > 0);
			step.Folder = other;
			Assert.True(step.ValidateData(false));
		}

		[Fact]
		public void KindOfTemplateMustBeChosenAndTheLicenceLimitsTheKinds()
		{
			ucStep1 step = new ucStep1();
			step.Folder = g_root;
			step.ItemDataList = new PP_ItemDataList();
			Host(step);
			string t, td, info; System.Drawing.Image wi, pi; int index, count; bool back, next;
			step.Init(out t, out td, out info, out wi, out pi, out index, out count, out back, out next);
			// With no kind chosen the step is refused and has no next step.
			Assert.False(step.ValidateData(false));
			Assert.Null(step.GetNextStep());

			// offered kinds by licence type
			PP_LicenseTypeEnum[] types = { PP_LicenseTypeEnum.Enterprise, PP_LicenseTypeEnum.AntiSpam, PP_LicenseTypeEnum.Disclaimers, PP_LicenseTypeEnum.Archiving };
			// Enterprise offers tag and disclaimer, AntiSpam tag only, Disclaimers disclaimer
			// only, and Archiving neither.
			string[] offered = { "tag disclaimer", "tag", "disclaimer", "" };
			for (int i = 0; i < types.Length; i++)
			{
				// Each licence type gets a new step that is hosted and initialised after the type
				// is set.
				Computer.LicenseType = types[i];
				ucStep1 s = new ucStep1();
				s.Folder = g_root;
				s.ItemDataList = new PP_ItemDataList();
				Host(s);
				s.Init(out t, out td, out info, out wi, out pi, out index, out count, out back, out next);
				string kinds = ((Field<RadioButton>(s, "radioTag").Visible ? "tag " : "") + (Field<RadioButton>(s, "radioDisclaimer").Visible ? "disclaimer" : "")).Trim();
				// E-mail is offered under every licence type.
				Assert.True(Field<RadioButton>(s, "radioEmail").Visible);
				Assert.Equal(offered[i], kinds);
			}
		}
	}
}
