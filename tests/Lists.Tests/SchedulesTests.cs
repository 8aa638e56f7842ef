// 040 schedules: a weekly grid of hours (the UI library's DateTimePickerWF) and dates, created with
// the taskpad's wizard, edited in its properties, deleted, and picked by a rule's schedule step.
extern alias schedules;
extern alias rules;
using System;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.UI;
using Shared.Tests;
using Xceed.Grid;
using Xunit;
using Sch = schedules::QuariTo.PolicyPatrol.Email.Administration.Components;
using Rules = rules::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Lists.Tests
{
	[Collection("Lists")]
	public class SchedulesTests : ListTest
	{
		public SchedulesTests(RegistryFixture fixture) : base(fixture)
		{
			ShowTaskpad(new Sch.ComponentDescriptor(Computer));
		}

		/// <summary>Clicks one cell of the weekly grid: a day (0 is Monday) and an hour.</summary>
		private static void ClickCell(Sch.ucStep1 step, int day, int hour)
		{
			// The picker handles a cell's click privately, so its handler is invoked by reflection
			// on the label named for that row and column.
			DateTimePickerWF picker = (DateTimePickerWF)Private(step, "dateTimePickerWF");
			// A day or hour with no label leaves Find empty and the [0] throws.
			Control cell = picker.Controls.Find("Label_R" + day + "_C" + hour, true)[0];
			picker.GetType().GetMethod("GridItemLabel_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(picker, new object[] { cell, EventArgs.Empty });
		}

		/// <summary>The taskpad's New: welcome, the week's hours, name and description.</summary>
		private int CreateSchedule(string name, params int[] dayHours)
		{
			Modals.On<frmWizard>(w =>
			{
				Next(w);
				Sch.ucStep1 step1 = (Sch.ucStep1)w.GetCurrentStep();
				((CheckBox)Private(step1, "chkWeek")).Checked = true;
				// dayHours holds pairs of day and hour, and an odd count makes the last pair read
				// past the end.
				for (int i = 0; i < dayHours.Length; i += 2)
					ClickCell(step1, dayHours[i], dayHours[i + 1]);
				Next(w);
				Sch.ucStep2 step2 = (Sch.ucStep2)w.GetCurrentStep();
				((Control)Private(step2, "txtScheduleName")).Text = name;
				Next(w);
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Click("btnNew_Click", null);
			return (int)Listed()[name];
		}

		/// <summary>The quarter-hour columns of a schedule's row, one 0/1 a day from Monday.</summary>
		private Hashtable Week(string name)
		{
			// This is a sample of the quarter-hour columns: both ends of 8 o'clock, the first
			// quarter after 9, one in 17 and the day's last.
			string[] fields = new string[] { "NAME", "USE_WEEK", "WEEK_DISP", "WK08000815", "WK08450900", "WK09000915", "WK17301745", "WK23450000" };
			foreach (Hashtable row in Rows("PP4_SCHEDULES", fields))
				if ((string)row["NAME"] == name)
				{
					// a day's flag is read by its position in the 7-wide number, as the property
					// page reads it back
					foreach (string field in fields)
						if (field.StartsWith("WK"))
							row[field] = ((string)row[field]).PadLeft(7).Replace(' ', '0');
					return row;
				}
			// null when no schedule has that name.
			return null;
		}

		[Fact]
		public void TheDatePickedInTheCalendarIsShownOnItsButton()
		{
			// Counted inside the handler and checked only once the wizard has closed.
			int dark = 0;
			Modals.On<frmWizard>(w =>
			{
				Next(w);
				Sch.ucStep1 step1 = (Sch.ucStep1)w.GetCurrentStep();
				((CheckBox)Private(step1, "chkDate")).Checked = true;
				((MonthCalendar)Private(step1, "calendarDate1")).SetDate(new DateTime(2026, 12, 24));
				Control date = (Control)Private(step1, "btnDate1");
				Assert.Equal(new DateTime(2026, 12, 24).ToShortDateString(), date.Text);
				// the text drawn on the button (dark pixels on the button's face)
				using (System.Drawing.Bitmap shown = new System.Drawing.Bitmap(date.Width, date.Height))
				{
					date.DrawToBitmap(shown, new System.Drawing.Rectangle(0, 0, date.Width, date.Height));
					// The margins leave out the button's border, so only its face is counted.
					for (int x = 4; x < date.Width - 4; x++)
						for (int y = 3; y < date.Height - 3; y++)
							if (shown.GetPixel(x, y).GetBrightness() < 0.3)
								dark++;
				}
				// Closed without finishing, so nothing is saved.
				w.Close();
			});
			Click("btnNew_Click", null);
			// More than 20 dark pixels means text was drawn, not just an empty face.
			Assert.True(dark > 20, dark + " dark pixels");
		}

		[Fact]
		public void NewScheduleStoresTheHoursOfTheWeekItCovers()
		{
			// (0, 8) and (4, 17) are day-hour pairs, and a click on an hour sets all four of its
			// quarters.
			CreateSchedule("Office hours", 0, 8, 4, 17);

			Hashtable week = Week("Office hours");
			Assert.Equal("1", week["USE_WEEK"]);
			Assert.Equal("1", week["WEEK_DISP"]);
			// Monday 8 to 9, every quarter of it; Friday 17 to 18
			Assert.Equal("1000000", week["WK08000815"]);
			Assert.Equal("1000000", week["WK08450900"]);
			Assert.Equal("0000000", week["WK09000915"]);
			// Friday is day 4, so its flag is the fifth digit.
			Assert.Equal("0000100", week["WK17301745"]);
			Assert.Equal("0000000", week["WK23450000"]);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void EditingAScheduleLoadsItsHoursAndSavesTheChange()
		{
			CreateSchedule("Office hours", 0, 8);

			Modals.On<frmProperties>(p =>
			{
				Sch.ucStep1 step1 = Find<Sch.ucStep1>(p);
				// Monday 8 stays set only if it was loaded from the stored row.
				ClickCell(step1, 0, 9);
				// Sunday is day 6, so it takes the last digit of the day's last quarter.
				ClickCell(step1, 6, 23);
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Click("btnProperties_Click", "Office hours");

			Hashtable week = Week("Office hours");
			Assert.Equal("1000000", week["WK08000815"]);
			Assert.Equal("1000000", week["WK09000915"]);
			Assert.Equal("0000001", week["WK23450000"]);
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void DeletedScheduleLeavesTheList()
		{
			CreateSchedule("Office hours", 0, 8);
			CreateSchedule("Weekend", 5, 10);

			Modals.Answer(DialogResult.Yes);
			Click("btnDel_Click", "Office hours");

			Assert.Equal(new[] { "Weekend" }, Column("PP4_SCHEDULES", "NAME"));
			Assert.Equal(new[] { "Weekend" }, new ArrayList(Listed().Keys).ToArray(typeof(string)));
		}

		[Fact]
		public void ARuleRunsByTheSchedulePickedInItsScheduleStep()
		{
			CreateSchedule("Office hours", 0, 8);
			int weekend = CreateSchedule("Weekend", 5, 10);
			// The rules component is registered so its schedule step has a folder.
			PP_Folder rulesFolder = Register(new Rules.ComponentDescriptor(Computer));

			// the rule wizard's schedule step, and its button that lists the schedules
			Rules.ucStep7 step = new Rules.ucStep7();
			step.Folder = rulesFolder;
			step.ItemDataList = new PP_ItemDataList();
			((RadioButton)Private(step, "radioSchedule")).Checked = true;
			// A schedule is chosen but none has been picked yet, so the step refuses.
			Assert.False(step.ValidateData(false));
			Modals.On<frmSelectSchedule>(f =>
			{
				GridControl grid = (GridControl)Private(f, "gridItems");
				Assert.Equal(2, grid.DataRows.Count);
				foreach (DataRow row in grid.DataRows)
					if (row.Cells["NAME"].Value.ToString() == "Weekend")
						grid.SelectedRows.Add(row);
				Invoke(f, "btnOK_Click");
			});
			Invoke(step, "btnSchedule_Click");
			Modals.Check();

			Assert.True(step.ValidateData(false));
			Assert.True(step.ItemDataList.GetItemValueBool("USE_SCHEDULE", false));
			// The picked schedule's use, key and name are put in the rule's item list.
			Assert.Equal(weekend, step.ItemDataList.GetItemValueInt("SCHEDULE_ID", 0));
			Assert.Equal("Weekend", step.ItemDataList.GetItemValueStr("SCHEDULE_NAME", ""));
		}

		[Fact]
		public void NewInThePickListWithoutTheSchedulesComponentDoesNothing()
		{
			// the schedules component not loaded (its licence missing): the pick list stays empty
			Computer.Components.Remove(Folder.Component);
			frmSelectSchedule pick = new frmSelectSchedule();
			pick.FillList(Folder);
			// New finds no schedules component, does nothing and throws nothing.
			Invoke(pick, "btnNew_Click");
			Assert.Equal(0, ((GridControl)Private(pick, "gridItems")).DataRows.Count);
			pick.Dispose();
		}

		[Fact]
		public void AScheduleNeedsTheWeekOrADateAndAFreeName()
		{
			CreateSchedule("Office hours", 0, 8);

			Sch.ucStep1 step1 = new Sch.ucStep1();
			step1.Folder = Folder;
			step1.ItemDataList = new PP_ItemDataList();
			// With neither the week nor a date, the step refuses.
			Assert.False(step1.ValidateData(false));
			((CheckBox)Private(step1, "chkDate")).Checked = true;
			Assert.True(step1.ValidateData(false));

			Sch.ucStep2 step2 = new Sch.ucStep2();
			step2.Folder = Folder;
			// It shares the first step's item list, as it does in the wizard.
			step2.ItemDataList = step1.ItemDataList;
			Control name = (Control)Private(step2, "txtScheduleName");
			name.Text = "";
			Assert.False(step2.ValidateData(false));
			// The name is taken by Office hours, here in another case.
			name.Text = "OFFICE HOURS";
			Assert.False(step2.ValidateData(false));
			name.Text = "Night";
			Assert.True(step2.ValidateData(false));
		}

		[Fact]
		public void TheWelcomeStepIsLeftOutOnceTheUserSaysSo()
		{
			BaseComponentDescriptor descriptor = Folder.Component.ComponentDescriptor;
			Sch.ucStep0 welcome = (Sch.ucStep0)descriptor.GetFirstWizardStep();
			welcome.Folder = Folder;
			Assert.True(welcome.ValidateData(false));
			// Without the skip box, the welcome step stays first.
			Assert.IsType<Sch.ucStep0>(descriptor.GetFirstWizardStep());

			((CheckBox)Private(welcome, "chkSkip")).Checked = true;
			// Validating with the box checked records the choice, so the wizard then begins at the
			// week step.
			Assert.True(welcome.ValidateData(false));
			Assert.IsType<Sch.ucStep1>(descriptor.GetFirstWizardStep());
			Assert.IsType<Sch.ucStep1>(welcome.GetNextStep());
		}
	}
}
