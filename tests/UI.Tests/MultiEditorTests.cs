// Tests of the HTML/RTF editor (MultiEditor) of the templates and disclaimer wizards, with the
// browser stand-in as its HTML view: the format picks the editor pages, and a merge field chosen
// from the toolbar's field menu goes into the HTML document or the RTF text.
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI;
using Xunit;

namespace UI.Tests
{
	public class MultiEditorTests : IDisposable
	{
		private MultiEditor g_editor;
		private Form g_form;

		public MultiEditorTests()
		{
			g_editor = new MultiEditor();
			g_form = Gui.Host(g_editor, new Size(790, 420));
		}

		public void Dispose()
		{
			g_form.Close();
			g_form.Dispose();
		}

		private string Pages()
		{
			string pages = "";
			// Each page's name is followed by ";", for example "tabpageHtml;tabpageRtf;" for two
			// pages.
			foreach (TabPage page in Gui.Field<TabControl>(g_editor, "tcMain").TabPages)
				pages += page.Name + ";";
			return pages;
		}

		/// <summary>Clicks the toolbar's menu entry with the given text, as the user does.</summary>
		private void ClickMenu(string text)
		{
			ToolStripItem item = FindItem(Gui.Field<ToolStrip>(g_editor, "smartToolBar1").Items, text);
			Assert.NotNull(item);
			item.PerformClick();
			Gui.Pump();
		}

		private static ToolStripItem FindItem(ToolStripItemCollection items, string text)
		{
			foreach (ToolStripItem item in items)
			{
				if (item.Text == text)
					return item;
				if (item is ToolStripDropDownItem)
				{
					// Sub-menus are filled as they open.
					((ToolStripDropDownItem)item).ShowDropDown();
					// Pump so that the items added when the drop-down opens exist before they are
					// searched.
					Gui.Pump();
					ToolStripItem found = FindItem(((ToolStripDropDownItem)item).DropDownItems, text);
					if (found != null)
						return found;
				}
			}
			// Null when no item at any depth has the text; ClickMenu asserts against that.
			return null;
		}

		[Fact]
		public void FormatPicksTheEditorPages()
		{
			g_editor.EditorFormat = PP4EditorFormat.PP4EditorFormatHtmlPlain;
			Assert.Equal("tabpageHtml;tabpageRtf;", Pages());
			Assert.Equal(PP4EditorFormat.PP4EditorFormatHtmlPlain, g_editor.EditorFormat);

			g_editor.EditorFormat = PP4EditorFormat.PP4EditorFormatPlain;
			Assert.Equal("tabpageRtf;", Pages());
			// With only the RTF page left, SelectedEditor follows the format.
			Assert.Equal(PP4Editors.PP4EditorRtf, g_editor.SelectedEditor);

			g_editor.EditorFormat = PP4EditorFormat.PP4EditorFormatHtml;
			Assert.Equal("tabpageHtml;", Pages());
			Assert.Equal(PP4Editors.PP4EditorHtml, g_editor.SelectedEditor);
		}

		[Fact]
		public void RtfSizeChosenForBoldTextKeepsItBold()
		{
			g_editor.EditorFormat = PP4EditorFormat.PP4EditorFormatHtmlRtf;
			g_editor.SelectedEditor = PP4Editors.PP4EditorRtf;
			g_editor.PlainText = "Dear customer";
			RichTextBox rtf = Gui.Field<RichTextBox>(g_editor, "txtRtf");
			rtf.SelectAll();
			// Bold and italic together, so the size change has to keep the whole style and not
			// just bold.
			rtf.SelectionFont = new Font(rtf.SelectionFont, FontStyle.Bold | FontStyle.Italic);

			Xceed.SmartUI.Controls.ToolBar.ComboBoxTool size = Gui.Field<Xceed.SmartUI.Controls.ToolBar.ComboBoxTool>(g_editor, "comboRtfSize");
			foreach (Xceed.SmartUI.SmartItem item in size.Items)
				if (item.Text == "14")
					size.SelectedItem = item;

			Assert.Equal(14f, rtf.SelectionFont.SizeInPoints);
			Assert.Equal(FontStyle.Bold | FontStyle.Italic, rtf.SelectionFont.Style);
		}

		[Fact]
		public void MergeFieldGoesIntoTheEditorShown()
		{
			PP4FieldNamesList fields = new PP4FieldNamesList();
			fields.AddCategoryItem("Message", "Subject");
			g_editor.SetFieldMenu(fields);
			g_editor.EditorFormat = PP4EditorFormat.PP4EditorFormatHtmlRtf;

			g_editor.SelectedEditor = PP4Editors.PP4EditorHtml;
			g_editor.SelectedHtmlEditor = PP4HtmlEditors.PP4HtmlEditorsHtmlEdit;
			g_editor.HtmlText = "<p>Dear customer</p>";
			ClickMenu("Subject");
			// The field goes in as a %[]Subject[]% marker after the existing HTML.
			Assert.Equal("<p>Dear customer</p>%[]Subject[]%", g_editor.HtmlText);

			g_editor.SelectedEditor = PP4Editors.PP4EditorRtf;
			g_editor.PlainText = "Re: ";
			// Caret at index 4, the end of "Re: ", with nothing selected, so the field is inserted
			// there.
			Gui.Field<RichTextBox>(g_editor, "txtRtf").Select(4, 0);
			ClickMenu("Subject");
			// Trailing line feeds of the RTF text are not part of what is compared.
			Assert.Equal("Re: %[]Subject[]%", g_editor.PlainText.TrimEnd('\n'));
		}
	}
}
