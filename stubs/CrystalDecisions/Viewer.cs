// Stand-in for CrystalDecisions.Windows.Forms (Crystal Reports for .NET): the report viewer control.
// It shows the rendered lines of its report document (title and parameter values) on one page,
// prints them, and exports the document to the file and format chosen in a save dialog.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : Control
	{
		private readonly TextBox g_page = new TextBox();
		private object g_reportSource;

		public CrystalReportViewer()
		{
			g_page.Multiline = true;
			g_page.ReadOnly = true;
			g_page.ScrollBars = ScrollBars.Both;
			g_page.Dock = DockStyle.Fill;
			Controls.Add(g_page);
		}

		// Mono's text box sets its height back to one line (the height it had before it was docked)
		// when its window is made at the first display; docking it again gives it back the page.
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			PerformLayout();
		}

		public int ActiveViewIndex { get; set; }
		public bool DisplayGroupTree { get; set; }
		public bool DisplayToolbar { get; set; }
		public bool EnableDrillDown { get; set; }
		public bool ShowCloseButton { get; set; }
		public bool ShowGotoPageButton { get; set; }
		public bool ShowGroupTreeButton { get; set; }
		public bool ShowRefreshButton { get; set; }
		public bool ShowTextSearchButton { get; set; }

		/// <summary>The report document shown; setting it renders the document again.</summary>
		public object ReportSource
		{
			get { return g_reportSource; }
			set
			{
				g_reportSource = value;
				g_page.Lines = value is ReportDocument ? ((ReportDocument)value).Lines() : new string[0];
			}
		}

		/// <summary>1 shows the whole page, 2 the page width, a larger value a percentage.</summary>
		public void Zoom(int ZoomLevel)
		{
			g_page.Font = new Font(Font.FontFamily, ZoomLevel > 2 ? Font.Size * ZoomLevel / 100f : Font.Size);
			// Mono's text box fits its height to one line of a new font; docking it again gives it
			// back the page.
			PerformLayout();
		}

		// The rendered report has one page.
		public void ShowNextPage()
		{
		}

		public void ShowPreviousPage()
		{
		}

		public void PrintReport()
		{
			if (!(g_reportSource is ReportDocument))
				return;
			PrintDocument document = new PrintDocument();
			document.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				e.Graphics.DrawString(string.Join(Environment.NewLine, ((ReportDocument)g_reportSource).Lines()), Font, Brushes.Black, e.MarginBounds);
			};
			PrintDialog dialog = new PrintDialog();
			dialog.Document = document;
			if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
				document.Print();
		}

		public void ExportReport()
		{
			if (!(g_reportSource is ReportDocument))
				return;
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "Adobe Acrobat (*.pdf)|*.pdf|Microsoft Excel (*.xls)|*.xls|Microsoft Word (*.doc)|*.doc|Rich Text Format (*.rtf)|*.rtf";
			if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
			{
				ExportFormatType[] formats = { ExportFormatType.PortableDocFormat, ExportFormatType.Excel, ExportFormatType.WordForWindows, ExportFormatType.RichText };
				((ReportDocument)g_reportSource).ExportToDisk(formats[dialog.FilterIndex - 1], dialog.FileName);
			}
		}
	}
}
