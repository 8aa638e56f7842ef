// Stands in for the HTML Tidy COM component (TidyCOM.TidyObject): TidyMemToMem returns the given
// HTML with its tags closed and nested correctly, as parsed and written back by HtmlAgilityPack.
using HtmlAgilityPack;

namespace TidyCOM
{
	public class TidyOptions
	{
		/// <summary>Line length at which Tidy wraps its output; 0 writes no line breaks of its own.</summary>
		public int Wrap = 68;
	}

	public class TidyObject
	{
		private TidyOptions options = new TidyOptions();

		public TidyOptions Options
		{
			get { return options; }
		}

		public string TidyMemToMem(string html)
		{
			HtmlDocument doc = new HtmlDocument();
			doc.OptionFixNestedTags = true;
			doc.OptionAutoCloseOnEnd = true;
			doc.OptionWriteEmptyNodes = true;
			doc.LoadHtml(html);
			return doc.DocumentNode.OuterHtml;
		}
	}
}
