// Tests of the weekly schedule grid (DateTimePickerWF) that the schedules wizard shows: a click on a
// cell, a day or the corner toggles those slots, and the week read back follows the grid.
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI;
using Xunit;

namespace UI.Tests
{
	public class ScheduleGridTests : IDisposable
	{
		private DateTimePickerWF g_grid;
		private Form g_form;

		public ScheduleGridTests()
		{
			g_grid = new DateTimePickerWF();
			g_form = Gui.Host(g_grid, new Size(700, 260));
			g_grid.Interval = DateTimePickerWF.ScheduleInterval.FullHour;
			g_grid.Week = new DateTimePickerWF.ScheduleWeek();
			Gui.Pump();
		}

		public void Dispose()
		{
			g_form.Close();
			g_form.Dispose();
		}

		private Label Cell(int day, int column)
		{
			return (Label)Gui.Find(g_grid, "Label_R" + day + "_C" + column);
		}

		[Fact]
		public void ClickOnCellTogglesThatHourOnly()
		{
			Gui.LeftClick(Cell(2, 9), new Point(5, 5));

			DateTimePickerWF.ScheduleWeek week = g_grid.Week;
			Assert.True(week.Days[2].Hours[9].ZeroToFifteen);
			Assert.True(week.Days[2].Hours[9].FortyFiveToZero);
			Assert.False(week.Days[2].Hours[8].ZeroToFifteen);
			Assert.False(week.Days[1].Hours[9].ZeroToFifteen);

			// A second click switches it off again.
			Gui.LeftClick(Cell(2, 9), new Point(5, 5));
			Assert.False(g_grid.Week.Days[2].Hours[9].ZeroToFifteen);
		}

		[Fact]
		public void DragFromLateInOneCellToEarlyInTheNextTogglesBoth()
		{
			// Pressed 3 pixels before the right edge of 2, released 3 pixels into 3: the release
			// is reported to the cell that was pressed.
			Label cell = Cell(1, 2);
			Gui.Raise(cell, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.Width - 3, 5, 0));
			Gui.Raise(cell, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, cell.Width + 3, 5, 0));

			DateTimePickerWF.ScheduleWeek week = g_grid.Week;
			Assert.True(week.Days[1].Hours[2].ZeroToFifteen);
			Assert.True(week.Days[1].Hours[3].ZeroToFifteen);
			Assert.False(week.Days[1].Hours[4].ZeroToFifteen);
		}

		[Fact]
		public void CellUnderThePointerKeepsItsWindowForTheClick()
		{
			// The pointer resting on a cell draws its hover border; the cell keeps the window the
			// button press goes to. One that keeps making new windows is left by the pointer after five.
			Label cell = Cell(3, 10);
			int windows = 0;
			cell.HandleCreated += delegate { if (++windows == 5) Cursor.Position = Point.Empty; };
			Cursor.Position = cell.PointToScreen(new Point(5, 5));
			Gui.Pump();
			Assert.Equal(0, windows);
		}

		[Fact]
		public void ColorsSetAfterTheGridIsBuiltAreTheOnesAClickToggles()
		{
			// as the schedules step sets them, after the grid is built
			g_grid.UnselectedColor2 = Color.WhiteSmoke;
			g_grid.SelectedColor2 = Color.DeepSkyBlue;
			Assert.Equal(Color.WhiteSmoke, Cell(1, 1).BackColor);
			Gui.LeftClick(Cell(1, 1), new Point(5, 5));
			Assert.Equal(Color.DeepSkyBlue, Cell(1, 1).BackColor);
			Assert.True(g_grid.Week.Days[1].Hours[1].ZeroToFifteen);
		}

		[Fact]
		public void DayAndCornerLabelsToggleTheirCells()
		{
			Gui.Raise(Gui.Find(g_grid, "Label_R4"), "OnClick", EventArgs.Empty);
			DateTimePickerWF.ScheduleWeek week = g_grid.Week;
			for (int h = 0; h < 24; h++)
			{
				Assert.True(week.Days[4].Hours[h].ThrirtyToFortyFive);
				Assert.False(week.Days[3].Hours[h].ThrirtyToFortyFive);
			}

			// The corner inverts every cell: the chosen day goes off, all others on.
			Label corner = null;
			foreach (Control c in Cell(0, 0).Parent.Controls)
			{
				if (c is Label && c.Location == new Point(0, 0)) corner = (Label)c;
			}
			Gui.Raise(corner, "OnClick", EventArgs.Empty);
			week = g_grid.Week;
			Assert.False(week.Days[4].Hours[0].ZeroToFifteen);
			Assert.True(week.Days[0].Hours[23].ZeroToFifteen);
		}

		[Fact]
		public void FinerIntervalKeepsTheChosenHours()
		{
			Gui.LeftClick(Cell(0, 3), new Point(5, 5));
			g_grid.Interval = DateTimePickerWF.ScheduleInterval.QuarterHour;

			// An hour becomes four quarter cells, all still chosen.
			DateTimePickerWF.ScheduleWeek week = g_grid.Week;
			Assert.True(week.Days[0].Hours[3].ZeroToFifteen && week.Days[0].Hours[3].FifteenToThirty && week.Days[0].Hours[3].ThrirtyToFortyFive && week.Days[0].Hours[3].FortyFiveToZero);

			// One quarter switched off leaves the other three of that hour on.
			Gui.LeftClick(Cell(0, 13), new Point(5, 5));
			week = g_grid.Week;
			Assert.True(week.Days[0].Hours[3].ZeroToFifteen);
			Assert.False(week.Days[0].Hours[3].FifteenToThirty);
			Assert.True(week.Days[0].Hours[3].FortyFiveToZero);
		}
	}
}
