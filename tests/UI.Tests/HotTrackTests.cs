// Tests of the rule description (resHotTrack) of the wizards: HLText with <HLGHkey> ranges shows
// plain text, ranges take the complete/incomplete colours set by SetSelection, and a click on a
// range raises RangeClick with its key.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI;
using Xunit;

namespace UI.Tests
{
	public class HotTrackTests : IDisposable
	{

		private resHotTrack g_track;
		private Form g_form;
		private ArrayList g_keys = new ArrayList();

		public HotTrackTests()
		{
			g_track = new resHotTrack();
			g_track.Font = new Font("Verdana", 9F);
			g_track.RangeSelColor = Color.Blue;
			g_track.RangeNotSelColor = Color.Red;
			g_form = Gui.Host(g_track, new Size(580, 100));
			g_track.RangeClick += new RangeClickEventHandler(this.OnRangeClick);
		}

		public void Dispose()
		{
			g_form.Close();
			g_form.Dispose();
		}

		private void OnRangeClick(object sender, RangeClickEventArgs e)
		{
			g_keys.Add(e.Key);
		}

		private Point Inside(int charIndex)
		{
			Point p = g_track.GetPositionFromCharIndex(charIndex);
			// GetPositionFromCharIndex gives the top left of the character, so this moves 2 px
			// right and half a line down to land on the glyph itself rather than on its edge.
			return new Point(p.X + 2, p.Y + g_track.Font.Height / 2);
		}

		[Fact]
		public void ClickOnRangeRaisesItsKey()
		{
			g_track.HLText = "This rule applies to <HLGHUSERS>all users</HLGH>\nTHEN <HLGHMOVE>move to folder</HLGH>";
			Gui.Pump();

			// HLText drops the HLGH tags, and the visible Text keeps only the words between them.
			Assert.Equal("This rule applies to all users\nTHEN move to folder", g_track.Text);

			Gui.LeftClick(g_track, Inside(g_track.Text.IndexOf("move")));
			Gui.LeftClick(g_track, Inside(g_track.Text.IndexOf("users")));
			// Text outside the ranges is not clickable.
			Gui.LeftClick(g_track, Inside(g_track.Text.IndexOf("rule")));

			// Keys arrive in click order, MOVE before USERS, and the click on "rule" adds nothing.
			Assert.Equal(new string[] {"MOVE", "USERS"}, (string[])g_keys.ToArray(typeof(string)));
		}

		[Fact]
		public void SetSelectionColoursEveryRangeOfItsKey()
		{
			g_track.HLText = "<HLGHFILTER>words</HLGH> in <HLGHFILTER>subject</HLGH> or <HLGHSCHEDULE>schedule</HLGH>";
			g_track.SetSelection("FILTER", true);
			g_track.SetSelection("SCHEDULE", false);

			g_track.Select(0, 5);
			Assert.Equal(Color.Blue.ToArgb(), g_track.SelectionColor.ToArgb());
			g_track.Select(g_track.Text.IndexOf("subject"), 7);
			Assert.Equal(Color.Blue.ToArgb(), g_track.SelectionColor.ToArgb());
			g_track.Select(g_track.Text.IndexOf("schedule"), 8);
			Assert.Equal(Color.Red.ToArgb(), g_track.SelectionColor.ToArgb());
			g_track.Select(g_track.Text.IndexOf(" in "), 3);
			// Text between ranges keeps the control's ForeColor, not either range colour.
			Assert.Equal(g_track.ForeColor.ToArgb(), g_track.SelectionColor.ToArgb());
		}
	}
}
