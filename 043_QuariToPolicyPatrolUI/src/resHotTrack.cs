using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI
{
	public delegate void RangeClickEventHandler(object sender, RangeClickEventArgs e);

	/// <summary>
	/// Names the range that was clicked: its position in the text and the key of its HLGH tag.
	/// </summary>
	public class RangeClickEventArgs : EventArgs
	{
		private int index;
		private string key;

		public RangeClickEventArgs(int Index, string Key)
		{
			index = Index;
			key = Key;
		}

		public string Key
		{
			get { return key; }
		}
	}

	/// <summary>
	/// Read-only rich text whose ranges, written as &lt;HLGHkey&gt;text&lt;/HLGH&gt; in HLText, are
	/// clickable. A range is drawn in RangeSelColor/Font once SetSelection(key, true) marks it
	/// complete, in RangeNotSelColor/Font while it still needs input, and in
	/// RangeHighlightColor/Font (with SelectedBackColor when SelectBackground is set) while the
	/// mouse is over it. Clicking a range raises RangeClick with its key.
	/// </summary>
	public class resHotTrack : System.Windows.Forms.RichTextBox
	{
		private class HLRange
		{
			public int Start;
			public int Length;
			public string Key;
			public bool Selected = false;
		}

		public event RangeClickEventHandler RangeClick;

		private string g_hltext = "";
		private ArrayList g_ranges = new ArrayList();
		private HLRange g_hotrange = null;

		private Color g_rangeHighlightColor = SystemColors.WindowText;
		private Color g_rangeSelColor = Color.Blue;
		private Color g_rangeNotSelColor = Color.Red;
		private Font g_rangeHighlightFont = null;
		private Font g_rangeSelFont = null;
		private Font g_rangeNotSelFont = null;
		private bool g_selectBackground = false;
		private Color g_selectedBackColor = Color.Silver;

		public resHotTrack()
		{
			this.ReadOnly = true;
		}

		public resHotTrack(IContainer container) : this()
		{
			container.Add(this);
		}

		#region Properties
		public string HLText
		{
			get { return g_hltext; }
			set
			{
				g_hltext = (value == null ? "" : value);
				ParseHLText();
			}
		}

		public Color RangeHighlightColor
		{
			get { return g_rangeHighlightColor; }
			set { g_rangeHighlightColor = value; }
		}

		public Font RangeHighlightFont
		{
			get { return g_rangeHighlightFont; }
			set { g_rangeHighlightFont = value; }
		}

		public Color RangeSelColor
		{
			get { return g_rangeSelColor; }
			set { g_rangeSelColor = value; PaintRanges(); }
		}

		public Font RangeSelFont
		{
			get { return g_rangeSelFont; }
			set { g_rangeSelFont = value; PaintRanges(); }
		}

		public Color RangeNotSelColor
		{
			get { return g_rangeNotSelColor; }
			set { g_rangeNotSelColor = value; PaintRanges(); }
		}

		public Font RangeNotSelFont
		{
			get { return g_rangeNotSelFont; }
			set { g_rangeNotSelFont = value; PaintRanges(); }
		}

		public bool SelectBackground
		{
			get { return g_selectBackground; }
			set { g_selectBackground = value; }
		}

		public Color SelectedBackColor
		{
			get { return g_selectedBackColor; }
			set { g_selectedBackColor = value; }
		}
		#endregion

		/// <summary>
		/// Marks every range tagged with key as complete (true) or as still needing input (false).
		/// </summary>
		public void SetSelection(string key, bool selected)
		{
			foreach (HLRange range in g_ranges)
			{
				if (range.Key == key)
				{
					range.Selected = selected;
					PaintRange(range, false);
				}
			}
		}

		#region Text and ranges
		/// <summary>
		/// Splits HLText into the plain text shown and its ranges. Example: "when
		/// &lt;HLGHW&gt;words&lt;/HLGH&gt; match" shows "when words match" with one range "words"
		/// (key W) at 5.
		/// </summary>
		private void ParseHLText()
		{
			System.Text.StringBuilder plain = new System.Text.StringBuilder();
			g_ranges.Clear();
			g_hotrange = null;

			int pos = 0;
			while (pos < g_hltext.Length)
			{
				int open = g_hltext.IndexOf("<HLGH", pos);
				int keyEnd = (open == -1 ? -1 : g_hltext.IndexOf(">", open));
				int close = (keyEnd == -1 ? -1 : g_hltext.IndexOf("</HLGH>", keyEnd));
				if (close == -1)
				{
					plain.Append(g_hltext.Substring(pos));
					break;
				}

				plain.Append(g_hltext.Substring(pos, open - pos));

				HLRange range = new HLRange();
				range.Key = g_hltext.Substring(open + 5, keyEnd - open - 5);
				range.Start = plain.Length;
				range.Length = close - keyEnd - 1;
				plain.Append(g_hltext.Substring(keyEnd + 1, range.Length));
				g_ranges.Add(range);

				pos = close + 7;
			}

			base.Text = plain.ToString();
			this.SelectAll();
			this.SelectionColor = this.ForeColor;
			this.SelectionFont = this.Font;
			this.SelectionBackColor = this.BackColor;
			this.Select(0, 0);
			PaintRanges();
		}

		private void PaintRanges()
		{
			foreach (HLRange range in g_ranges)
			{
				PaintRange(range, range == g_hotrange);
			}
		}

		private void PaintRange(HLRange range, bool hot)
		{
			if (range.Start + range.Length > this.TextLength)
				return;

			int selStart = this.SelectionStart;
			int selLength = this.SelectionLength;

			this.Select(range.Start, range.Length);
			if (hot)
			{
				this.SelectionColor = g_rangeHighlightColor;
				this.SelectionFont = (g_rangeHighlightFont != null ? g_rangeHighlightFont : this.Font);
				this.SelectionBackColor = (g_selectBackground ? g_selectedBackColor : this.BackColor);
			}
			else
			{
				this.SelectionColor = (range.Selected ? g_rangeSelColor : g_rangeNotSelColor);
				Font font = (range.Selected ? g_rangeSelFont : g_rangeNotSelFont);
				this.SelectionFont = new Font(font != null ? font : this.Font, FontStyle.Underline);
				this.SelectionBackColor = this.BackColor;
			}

			this.Select(selStart, selLength);
		}

		private HLRange RangeAt(Point pt)
		{
			if (this.TextLength == 0)
				return null;

			int index = this.GetCharIndexFromPosition(pt);
			// GetCharIndexFromPosition returns the nearest character, so a point past the end of a
			// line must still lie on that character's cell.
			Point charPos = this.GetPositionFromCharIndex(index);
			if (pt.X < charPos.X - 1 || pt.Y < charPos.Y - 1 || pt.Y > charPos.Y + this.Font.Height + 1)
				return null;

			foreach (HLRange range in g_ranges)
			{
				if (index >= range.Start && index < range.Start + range.Length)
					return range;
			}
			return null;
		}
		#endregion

		#region Mouse
		protected override void OnMouseMove(MouseEventArgs e)
		{
			HLRange range = RangeAt(new Point(e.X, e.Y));
			if (range != g_hotrange)
			{
				HLRange old = g_hotrange;
				g_hotrange = range;
				if (old != null)
					PaintRange(old, false);
				if (range != null)
					PaintRange(range, true);
				this.Cursor = (range != null ? Cursors.Hand : Cursors.Default);
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			if (g_hotrange != null)
			{
				HLRange old = g_hotrange;
				g_hotrange = null;
				PaintRange(old, false);
				this.Cursor = Cursors.Default;
			}
			base.OnMouseLeave(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left)
			{
				HLRange range = RangeAt(new Point(e.X, e.Y));
				if (range != null && RangeClick != null)
				{
					RangeClick(this, new RangeClickEventArgs(range.Start, range.Key));
				}
			}
		}
		#endregion
	}
}
