/*
 * Static helpers that build HTML table rows for pages and turn directory proxy address strings
 * into plain addresses.
 */
using System;
using System.Web.UI.HtmlControls;

namespace QuariTo.PolicyPatrol.Email.Web.Utils
{
	/// <summary>
	/// Summary description for MiscUtils.
	/// </summary>
	public class MiscUtils
	{
		public MiscUtils()
		{
		}


		public static HtmlTableRow CreateBlankHtmlTableRow(int noCells)
		{
			HtmlTableRow row = new HtmlTableRow();

			for(int i = 0; i < noCells; i++)
			{
				HtmlTableCell cell = new HtmlTableCell();

				cell.InnerHtml = "&nbsp;";

				row.Cells.Add(cell);
			}

			return row;
		}

		public static HtmlTableRow DuplicateHtmlTableRow(HtmlTableRow row)
		{
			HtmlTableRow newRow = new HtmlTableRow();

			for(int i = 0; i < row.Cells.Count; i++)
			{
				HtmlTableCell cell = new HtmlTableCell();

				// Only each cell's InnerHtml is copied; attributes of the cells and of the row are
				// not carried over.
				cell.InnerHtml = row.Cells[i].InnerHtml;

				newRow.Cells.Add(cell);
			}

			return newRow;
		}

		public static string FormatProxyAddressString(string proxyaddr)
		{
			string eml;

			if (proxyaddr.IndexOf(":") != -1)
			{
				try 
				{
					eml = proxyaddr.Substring(proxyaddr.IndexOf(":")+1);
				}
				catch
				{
					eml = proxyaddr;
				}
			}
			else if (proxyaddr.IndexOf("$") != -1)
			{
				try 
				{
					eml = proxyaddr.Substring(proxyaddr.IndexOf("$")+1);
				}
				catch
				{
					eml = proxyaddr;
				}
			}
			else
			{
				return proxyaddr;
			}

			return eml;
		}
	}
}
