namespace QuariTo.PolicyPatrol.UI
{
	/// <summary>
	/// Editor layouts of MultiEditor. The values are the item indexes of its format combo, in the
	/// order InitComboLists adds them (HTML/RTF, HTML/plain, HTML only, plain only).
	/// </summary>
	public enum PP4EditorFormat
	{
		PP4EditorFormatHtmlRtf = 0,
		PP4EditorFormatHtmlPlain = 1,
		PP4EditorFormatHtml = 2,
		PP4EditorFormatPlain = 3
	}

	/// <summary>
	/// The editor page shown in MultiEditor: none, the HTML page or the RTF/plain page.
	/// </summary>
	public enum PP4Editors
	{
		PP4EditorNone,
		PP4EditorHtml,
		PP4EditorRtf
	}

	/// <summary>
	/// The view of MultiEditor's HTML page: none, the visual editor or the source text.
	/// </summary>
	public enum PP4HtmlEditors
	{
		PP4HtmlEditorsNone,
		PP4HtmlEditorsHtmlEdit,
		PP4HtmlEditorsHtmlSourceEdit
	}
}
