/*
 * A weekly schedule editor: a grid of seven day rows by 24, 48 or 96 time columns, with one Label
 * per cell whose bool Tag holds whether that slot is selected and whose BackColor shows it.
 * ShowGrid builds the cells from g_week, and GetSchedule reads them back into a new ScheduleWeek
 * by parsing each cell's Label_R{day}_C{column} name, so between rebuilds the labels, not g_week,
 * hold the live state. The Week and Interval properties and the color setters each read the grid,
 * change one setting and rebuild it. Clicking the corner, a day name or a column header, or
 * dragging across cells, inverts the selection of the cells covered, and each cell's new color is
 * chosen from its current one.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.UI
{
    public class DateTimePickerWF : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Each value is the number of grid columns per hour; ShowGrid and GetSchedule multiply it
        /// by 24, so QuarterHour gives 96 columns a day.
        /// </summary>
        public enum ScheduleInterval
        {
            FullHour = 1,
            HalfHour = 2,
            QuarterHour = 4
        }

        public enum ScheduleDayEnum
        {
            /// <summary>
            /// ScheduleWeek.Days indexes follow this order, which matches the day-name rows
            /// ShowGrid draws from top to bottom.
            /// </summary>
            Monday = 0, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday
        }

        /// <summary>
        /// Four flags, one per quarter of an hour; a coarser grid reads only some of them, while
        /// GetSchedule sets every flag a cell covers.
        /// </summary>
        public class ScheduleHour
        {
            public bool ZeroToFifteen = false;
            public bool FifteenToThirty = false;
            public bool ThrirtyToFortyFive = false;
            public bool FortyFiveToZero = false;
        }

        public class ScheduleDay
        {
            /// <summary>
            /// Index is the hour of the day, 0 to 23.
            /// </summary>
            public ScheduleHour[] Hours = new ScheduleHour[24];

            public ScheduleDay()
            {
                for (int i = 0; i < this.Hours.Length; i++)
                {
                    this.Hours[i] = new ScheduleHour();
                }
            }
        }

        public class ScheduleWeek
        {
            /// <summary>
            /// Seven days, Monday at index 0; the constructor fills every slot so each day and hour
            /// can be indexed at once.
            /// </summary>
            public ScheduleDay[] Days = new ScheduleDay[7];

            public ScheduleWeek()
            {
                for (int i = 0; i < this.Days.Length; i++)
                {
                    this.Days[i] = new ScheduleDay();
                }
            }
        }

        /// <summary>
        /// One cell read back from the grid: its day row, its column at the current interval and
        /// its Tag state.
        /// </summary>
        public class ScheduleGridItem
        {
            public int column = 0;
            public int row = 0;
            public bool selected = false;
        }

        private System.ComponentModel.Container components;

        private System.Windows.Forms.Panel panelOptionsLeft;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.Panel panelOptionsSep1;
        private Xceed.Editors.WinPanel panelParent;
        private Xceed.Editors.WinPanel panelClient;
        private Xceed.Editors.WinComboBox comboInterval;
        private Xceed.Editors.WinButton dropDownButton1;
        private System.Windows.Forms.Label lblLegend;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblEnabled;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblDisabled;		
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;

		/// <summary>
		/// Current column count per hour; the Tags, GetSchedule's decoding and the combo selection
		/// all assume it matches the grid on screen.
		/// </summary>
		private ScheduleInterval g_interval;
		/// <summary>
		/// Set on a left press over a cell; MouseUp uses the screen point saved beside it as one
		/// corner of the drag rectangle.
		/// </summary>
		private bool g_mousedown = false;
        private Point g_mousestart;

		/// <summary>
		/// Unselected and selected colors, each in two shades that alternate by column; the click
		/// handlers recover a cell's shade only by matching its BackColor against these four.
		/// </summary>
		private Color g_unselected_color_1 = Color.White;
		private Color g_unselected_color_2 = Color.FromArgb(224,224,224);
		private Color g_selected_color_1 = Color.FromArgb(0,128,255);
		private Color g_selected_color_2 = Color.FromArgb(0,108,255);

		/// <summary>
		/// Schedule last read from or written to the grid; ShowGrid builds cells from it, while
		/// later clicks change only the labels until GetSchedule runs again.
		/// </summary>
		private ScheduleWeek g_week;

        private Panel panelOptionsNew;
        /// <summary>
        /// True while the Interval setter moves comboInterval, so the SelectedIndexChanged handler
        /// does not set Interval again and rebuild the grid a second time.
        /// </summary>
        private bool g_loading = false;

        public DateTimePickerWF()
        {
            InitializeComponent();

            // An empty week shown by the hour until the owner sets its own.
            this.g_week = new ScheduleWeek();
            // Setting Interval builds the first grid; with panelClient still empty, GetSchedule
            // hands back an all-false week.
            this.Interval = ScheduleInterval.FullHour;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public ScheduleWeek Week
        {
            get
            {
                // Reading the grid rather than returning the stored week picks up clicks made
                // since the last rebuild. Under FullHour each selected cell sets all four quarter
                // flags of its hour.
                this.g_week = GetSchedule();
                return this.g_week;
            }
            set
            {
                // The panel stays hidden while ShowGrid swaps hundreds of labels, then is shown
                // again and moved back to the top-left of the scrolling parent.
                panelClient.Visible = false;
                this.g_week = value;
                ShowGrid(g_interval);
                panelClient.Visible = true;
                panelClient.Location = new Point(0, 0);
            }
        }

        public ScheduleInterval Interval
        {
            get
            {
                return g_interval;
            }
            set
            {
                panelClient.Visible = false;
                // The grid must be read before g_interval changes, because GetSchedule decodes
                // columns at the interval they were built with. Example: going from QuarterHour to
                // FullHour, hour 9 with only 9:00-9:15 selected shows as selected, since the hour
                // grid reads only ZeroToFifteen; with only 9:15-9:30 selected it shows unselected.
                g_week = this.GetSchedule();
                this.g_interval = value;
                this.g_loading = true;
                // Combo item order is Hour, Half hour, Quarter hour; a value outside the enum
                // leaves the selection as it was.
                switch (g_interval)
                {
                    case ScheduleInterval.FullHour:
                        comboInterval.SelectedIndex = 0;
                        break;
                    case ScheduleInterval.HalfHour:
                        comboInterval.SelectedIndex = 1;
                        break;
                    case ScheduleInterval.QuarterHour:
                        comboInterval.SelectedIndex = 2;
                        break;
                }
                this.g_loading = false;
                // Rebuild from the week read above, now laid out at the new interval.
                ShowGrid(g_interval);
                panelClient.Visible = true;
                panelClient.Location = new Point(0,0);
            }
        }

        public Color GridBackgroundColor
        {
            get  { return this.BackColor; }
            set { this.BackColor = value; }
        }

        public Color UnselectedColor1
        {
            get  { return g_unselected_color_1; }
            set
            {
                g_unselected_color_1 = value;
                // The cells already built take the new color: the click handlers find a cell's state
                // and shade by comparing its color with these four.
                this.Week = this.Week;
            }
        }

        public Color UnselectedColor2
        {
            get  { return g_unselected_color_2; }
            set
            {
                g_unselected_color_2 = value;
                this.Week = this.Week;
            }
        }

        public Color SelectedColor1
        {
            get  { return g_selected_color_1; }
            set
            {
                g_selected_color_1 = value;
                this.Week = this.Week;
            }
        }

        public Color SelectedColor2
        {
            get  { return g_selected_color_2; }
            set
            {
                g_selected_color_2 = value;
                this.Week = this.Week;
            }
        }

        /// <summary>
        /// Rebuilds panelClient from g_week: one corner label, one header per column, one name per
        /// day and one cell per day and column, all placed at fixed 20-pixel steps. Callers set
        /// g_interval first, so the parameter, which sets the column count, and g_interval, which
        /// picks the quarter flags that feed the Tags, agree.
        /// </summary>
        private void ShowGrid(ScheduleInterval Interval)
        {
            // Disposing a child control takes it out of its parent's Controls, so index 0 moves on
            // to the next child each pass. Fonts the labels created for themselves are freed too;
            // a label with no font of its own reports the panel's, which must stay.
            while (this.panelClient.Controls.Count > 0)
            {
                Control oldControl = this.panelClient.Controls[0];
                Font oldFont = oldControl.Font;
                oldControl.Dispose();
                if (!object.ReferenceEquals(oldFont, this.panelClient.Font))
                {
                    oldFont.Dispose();
                }
            }
            this.panelClient.Controls.Clear();
            int row_header_size = 50;
            int column_width = 20;
            int row_height = 20;

            // Example: HalfHour gives 20 * 48 + 50 + 4 = 1014 pixels wide; the height is 7 * 20 +
            // 20 + 4 = 164 for every interval, and the scrolling parent handles wider grids.
            this.panelClient.Width = column_width * (24 * ((int)Interval)) + row_header_size + 4;
            this.panelClient.Height = 7 * column_width + row_height + 4;

            #region First Row label (column headers)

            // The corner label has no name and no Tag, so GetSchedule and the row and column
            // handlers pass over it; clicking it inverts every cell.
            Label LabelRowCorner = new Label();
            LabelRowCorner.Top = 0;
            LabelRowCorner.Left = 0;
            LabelRowCorner.Width = row_header_size;
            LabelRowCorner.Height = row_height;
            LabelRowCorner.MouseEnter += new EventHandler(this.GridLabel_Enter);
            LabelRowCorner.MouseLeave += new EventHandler(this.GridLabel_Leave);
            LabelRowCorner.Click += new EventHandler(this.CornerLabel_Click);
            this.panelClient.Controls.Add(LabelRowCorner);
            // Starts at 0 here and then cycles 1,2,3,4,1,2,3,4; both 0 and 4 fall to the hour
            // branch, so with QuarterHour column 0 reads 0, columns 1-3 read ¼ ½ ¾, and column 4
            // reads 1.
            int subHourCount = 0;
            int hourCount = 0;

            for (int i = 0; i < (24 * ((int)Interval)); i++)
            {
                Label LabelRowColumn = new Label();
                // Header names are Label_C plus the column; GridColumnLabel_Click matches cells by
                // this C suffix, and the absent Tag keeps headers out of GetSchedule.
                LabelRowColumn.Name = "Label_C" + i.ToString();

                switch (Interval)
                {
                    case ScheduleInterval.FullHour:

                        LabelRowColumn.Text = hourCount.ToString();
                        LabelRowColumn.Font = new Font(LabelRowColumn.Font, FontStyle.Bold);
                        hourCount++;

                        break;

                    case ScheduleInterval.HalfHour:

                        // For HalfHour, counter values 1 and 3 fall on odd columns, the half-past
                        // marks; 0, 2 and 4 fall on whole hours.
                        if (subHourCount == 1 || subHourCount == 3)
                        {
                            LabelRowColumn.Text = "½";
                        }
                        else
                        {
                            LabelRowColumn.Text = hourCount.ToString();
                            LabelRowColumn.Font = new Font(LabelRowColumn.Font, FontStyle.Bold);
                            hourCount++;
                        }

                        break;

                    case ScheduleInterval.QuarterHour:

                        if (subHourCount == 1)
                        {
                            LabelRowColumn.Text = "¼";
                        }
                        else if (subHourCount == 2)
                        {
                            LabelRowColumn.Text = "½";
                        }
                        else if (subHourCount == 3)
                        {
                            LabelRowColumn.Text = "¾";
                        }
                        else
                        {
                            LabelRowColumn.Text = hourCount.ToString();
                            LabelRowColumn.Font = new Font(LabelRowColumn.Font, FontStyle.Bold);
                            hourCount++;
                        }

                        break;

                    default:

                        break;
                }

                LabelRowColumn.Width = column_width;
                LabelRowColumn.Height = row_height;
                LabelRowColumn.TextAlign = ContentAlignment.TopCenter;
                LabelRowColumn.Location = new Point(i * column_width + row_header_size, 0);
                LabelRowColumn.Click += new EventHandler(this.GridColumnLabel_Click);
                LabelRowColumn.MouseEnter += new EventHandler(this.GridLabel_Enter);
                LabelRowColumn.MouseLeave += new EventHandler(this.GridLabel_Leave);
                this.panelClient.Controls.Add(LabelRowColumn);

                if (subHourCount > 3)
                {
                    subHourCount = 0;
                }
                subHourCount++;
            }

            #endregion

            #region First column labels (day names)

            // Row order follows ScheduleDayEnum, Monday first, with each text taken from the
            // resource strings.
            for (int i = 0; i < 7; i++)
            {
                Label LabelRow = new Label();

                switch (i)
                {
                    case 0:
                        LabelRow.Text = ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_MON");
                        break;
                    case 1:
                        LabelRow.Text = ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_TUE");
                        break;
                    case 2:
                        LabelRow.Text = ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_WED");
                        break;
                    case 3:
                        LabelRow.Text = ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_THU");
                        break;
                    case 4:
                        LabelRow.Text = ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_FRI");
                        break;
                    case 5:
                        LabelRow.Text = ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_SAT");
                        break;
                    case 6:
                        LabelRow.Text = ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_SUN");
                        break;
                }

                // A day label is named Label_R plus the row, a prefix of every cell name in that
                // row, which is how GridRowLabel_Click finds them.
                LabelRow.Name = "Label_R" + i.ToString();
                LabelRow.Width = row_header_size;
                LabelRow.Height = row_height;
                LabelRow.TextAlign = ContentAlignment.MiddleLeft;
                LabelRow.Location = new Point(0, (i + 1) * row_height);
                // Each day label gets its own bold Font, which the disposal loop at the top frees
                // on the next rebuild.
                LabelRow.Font = new Font(this.Font, FontStyle.Bold);
                LabelRow.Click += new EventHandler(this.GridRowLabel_Click);
                LabelRow.MouseEnter += new EventHandler(this.GridLabel_Enter);
                LabelRow.MouseLeave += new EventHandler(this.GridLabel_Leave);
                this.panelClient.Controls.Add(LabelRow);
            }


            #endregion

            #region Grid Items per day

            // For the cells, each row starts its shade on color 1 and its quarter counter on 1,
            // which then runs 1,2,3,4,1,... across the row.
            for (int i = 0; i < 7; i++)
            {
                bool firstDayColor = true;
                subHourCount = 1;

                for (int j = 0; j < (24 * ((int)Interval)); j++)
                {
                    Label LabelColumn = new Label();

                    // GetSchedule parses this Label_R{day}_C{column} format back; Label has no
                    // uppercase R or C, so the first R and C found are the markers.
                    LabelColumn.Name = "Label_R" + i + "_C" + j.ToString();
                    LabelColumn.Width = column_width;
                    LabelColumn.Height = row_height;
                    LabelColumn.TextAlign = ContentAlignment.MiddleLeft;
                    LabelColumn.Location = new Point(j * column_width + row_header_size, (i + 1) * row_height);
                    LabelColumn.MouseEnter += new EventHandler(this.GridLabel_Enter);
                    LabelColumn.MouseLeave += new EventHandler(this.GridLabel_Leave);
                    LabelColumn.MouseDown += new MouseEventHandler(this.GridItemLabel_MouseDown);
                    LabelColumn.MouseUp += new MouseEventHandler(this.GridItemLabel_MouseUp);

                    // The Tag comes from the quarter flag that starts the cell's span: an hour
                    // cell shows only ZeroToFifteen, and a half-hour cell shows ZeroToFifteen or
                    // ThrirtyToFortyFive.
                    switch (g_interval)
                    {
                        case ScheduleInterval.FullHour:

                            LabelColumn.Tag = g_week.Days[i].Hours[j].ZeroToFifteen;

                            break;

                        case ScheduleInterval.HalfHour:

                            // Counter values 1 and 3 fall on even columns, the first half of hour
                            // j / 2. Example: column 5 has counter 2 and reads
                            // Hours[2].ThrirtyToFortyFive.
                            if (subHourCount == 1 || subHourCount == 3)
                            {
                                LabelColumn.Tag = g_week.Days[i].Hours[j / 2].ZeroToFifteen;
                            }
                            else
                            {
                                LabelColumn.Tag = g_week.Days[i].Hours[j / 2].ThrirtyToFortyFive;
                            }

                            break;

                        case ScheduleInterval.QuarterHour:

                            // Here the counter equals j % 4 + 1, picking the quarter of hour j /
                            // 4.
                            if (subHourCount == 1)
                            {
                                LabelColumn.Tag = g_week.Days[i].Hours[j / 4].ZeroToFifteen;
                            }
                            else if (subHourCount == 2)
                            {
                                LabelColumn.Tag = g_week.Days[i].Hours[j / 4].FifteenToThirty;
                            }
                            else if (subHourCount == 3)
                            {
                                LabelColumn.Tag = g_week.Days[i].Hours[j / 4].ThrirtyToFortyFive;
                            }
                            else
                            {
                                LabelColumn.Tag = g_week.Days[i].Hours[j / 4].FortyFiveToZero;
                            }

                            break;

                    }

                    // The counter wraps after 4 so it stays aligned with the hour at any interval,
                    // since every row length is a multiple of 4.
                    if (subHourCount > 3)
                    {
                        subHourCount = 0;
                    }
                    subHourCount++;

                    // The Tag picks selected or unselected and the alternating flag picks shade 1
                    // or 2, so even columns use shade 1 and odd columns shade 2.
                    if ((bool)LabelColumn.Tag && firstDayColor != false)
                    {
                        LabelColumn.BackColor = g_selected_color_1;
                    }
                    else if ((bool)LabelColumn.Tag && firstDayColor == false)
                    {
                        LabelColumn.BackColor = g_selected_color_2;
                    }
                    else if (!((bool)LabelColumn.Tag) && firstDayColor != false)
                    {
                        LabelColumn.BackColor = g_unselected_color_1;
                    }
                    else if (!((bool)LabelColumn.Tag) && firstDayColor == false)
                    {
                        LabelColumn.BackColor = g_unselected_color_2;
                    }

                    firstDayColor = !firstDayColor;
                    LabelColumn.Visible = true;
                    panelClient.Controls.Add(LabelColumn);
                }
            }

            #endregion

        }

        /// <summary>
        /// Builds a fresh ScheduleWeek from the cell labels now in panelClient, decoded at
        /// g_interval; an empty panel gives an all-false week. Only labels with a bool Tag and both
        /// R and C in their name count, which leaves out the corner, headers and day names.
        /// </summary>
        private ScheduleWeek GetSchedule()
        {
            ArrayList labels = new ArrayList();
            ScheduleWeek week = new ScheduleWeek();

            // get grid items
            foreach (Control c in panelClient.Controls)
            {
                if (c is Label)
                {
                    Label l = (Label)c;
                    if (l.Tag is bool)
                    {
                        if (l.Name.IndexOf("R") != -1 && l.Name.IndexOf("C") != -1)
                        {
                            // Example: Label_R3_C17 gives day "3", the text after the R up to the
                            // last underscore, and column "17", the text after the C.
                            string day = l.Name.Substring(l.Name.IndexOf("R") + 1, l.Name.LastIndexOf("_") - l.Name.IndexOf("R") - 1);
                            string hour = l.Name.Substring(l.Name.IndexOf("C") + 1);
                            int r = Convert.ToInt32(day);
                            int c2 = Convert.ToInt32(hour);

                            ScheduleGridItem sgi = new ScheduleGridItem();
                            sgi.column = c2;
                            sgi.row = r;
                            sgi.selected = (bool)l.Tag;
                            labels.Add(sgi);
                        }
                    }
                }
            }

            // create week from items
            int subHourCount = 1;
            // The quarter counter follows list position rather than the column, so it needs the
            // cells in the order ShowGrid added them; because each row's length is a multiple of
            // 4, it restarts at 1 on every new row.
            for (int i = 0; i < labels.Count; i++)
            {
                ScheduleGridItem sgi = (ScheduleGridItem)labels[i];
                switch (g_interval)
                {
                    case ScheduleInterval.FullHour:

                        // An hour cell covers the whole hour, so it sets all four quarters alike.
                        week.Days[sgi.row].Hours[sgi.column].ZeroToFifteen = sgi.selected;
                        week.Days[sgi.row].Hours[sgi.column].FifteenToThirty = sgi.selected;
                        week.Days[sgi.row].Hours[sgi.column].ThrirtyToFortyFive = sgi.selected;
                        week.Days[sgi.row].Hours[sgi.column].FortyFiveToZero = sgi.selected;

                        break;

                    case ScheduleInterval.HalfHour:

                        // Example at HalfHour: column 7 has counter 4 and sets the last two
                        // quarters of hour 3.
                        if (subHourCount == 1 || subHourCount == 3)
                        {
                            week.Days[sgi.row].Hours[sgi.column / 2].ZeroToFifteen = sgi.selected;
                            week.Days[sgi.row].Hours[sgi.column / 2].FifteenToThirty = sgi.selected;
                        }
                        else
                        {
                            week.Days[sgi.row].Hours[sgi.column / 2].ThrirtyToFortyFive = sgi.selected;
                            week.Days[sgi.row].Hours[sgi.column / 2].FortyFiveToZero = sgi.selected;
                        }

                        break;

                    case ScheduleInterval.QuarterHour:

                        if (subHourCount == 1)
                        {
                            week.Days[sgi.row].Hours[sgi.column / 4].ZeroToFifteen = sgi.selected;
                        }
                        else if (subHourCount == 2)
                        {
                            week.Days[sgi.row].Hours[sgi.column / 4].FifteenToThirty = sgi.selected;
                        }
                        else if (subHourCount == 3)
                        {
                            week.Days[sgi.row].Hours[sgi.column / 4].ThrirtyToFortyFive = sgi.selected;
                        }
                        else
                        {
                            week.Days[sgi.row].Hours[sgi.column / 4].FortyFiveToZero = sgi.selected;
                        }

                        break;

                    default:
                        break;
                }

                if (subHourCount > 3)
                {
                    subHourCount = 0;
                }
                subHourCount++;
            }

            return week;
        }

        #region Control Events

        private void GridItemLabel_Click(object sender, System.EventArgs e)
        {
            Label l = (Label)sender;
            if (!((bool)l.Tag) && l.BackColor == g_unselected_color_1)
            {
                l.BackColor = g_selected_color_1;
            }
            else if (!((bool)l.Tag) && l.BackColor == g_unselected_color_2)
            {
                l.BackColor = g_selected_color_2;
            }
            else if ((bool)l.Tag && l.BackColor == g_selected_color_1)
            {
                l.BackColor = g_unselected_color_1;
            }
            else if ((bool)l.Tag && l.BackColor == g_selected_color_2)
            {
                l.BackColor = g_unselected_color_2;
            }
            l.Tag = !((bool)l.Tag);
        }

        /// <summary>
        /// Inverts every cell of the clicked day row one by one, so selected cells become
        /// unselected and the rest selected. For sender Label_R2 the prefix finds Label_R2_C0
        /// onward; day indexes run 0 to 6, so one row's prefix never matches another row.
        /// </summary>
        private void GridRowLabel_Click(object sender, System.EventArgs e)
        {
            foreach (Control c in panelClient.Controls)
            {
                if (c is Label)
                {
                    Label l = (Label)c;
                    if (l.Name.StartsWith(((Label)sender).Name) && l != (Label)sender && l.Tag is bool)
                    {
                        // The new color depends on the old: shade 1 stays shade 1 and shade 2
                        // stays shade 2, switching only between selected and unselected.
                        if (!((bool)l.Tag) && l.BackColor == g_unselected_color_1)
                        {
                            l.BackColor = g_selected_color_1;
                        }
                        else if (!((bool)l.Tag) && l.BackColor == g_unselected_color_2)
                        {
                            l.BackColor = g_selected_color_2;
                        }
                        else if ((bool)l.Tag && l.BackColor == g_selected_color_1)
                        {
                            l.BackColor = g_unselected_color_1;
                        }
                        else if ((bool)l.Tag && l.BackColor == g_selected_color_2)
                        {
                            l.BackColor = g_unselected_color_2;
                        }
                        l.Tag = !((bool)l.Tag);
                    }
                }
            }
        }

        /// <summary>
        /// Inverts every cell in the clicked column across all seven days.
        /// </summary>
        private void GridColumnLabel_Click(object sender, System.EventArgs e)
        {
            foreach (Control c in panelClient.Controls)
            {
                if (c is Label)
                {
                    Label l = (Label)c;
                    // The placeholder matches no cell, so a sender name without a C changes
                    // nothing.
                    string s = "xxxxx";
                    if ((sender as Label).Name.IndexOf("C") != -1)
                    {
                        // Example: sender Label_C5 gives C5, which Label_R0_C5 ends with and
                        // Label_R0_C15 does not.
                        s = (sender as Label).Name.Substring((sender as Label).Name.IndexOf("C"));
                    }

                    if (l.Name.EndsWith(s) && l != (Label)sender && l.Tag is bool)
                    {
                        if (!((bool)l.Tag) && l.BackColor == g_unselected_color_1)
                        {
                            l.BackColor = g_selected_color_1;
                        }
                        else if (!((bool)l.Tag) && l.BackColor == g_unselected_color_2)
                        {
                            l.BackColor = g_selected_color_2;
                        }
                        else if ((bool)l.Tag && l.BackColor == g_selected_color_1)
                        {
                            l.BackColor = g_unselected_color_1;
                        }
                        else if ((bool)l.Tag && l.BackColor == g_selected_color_2)
                        {
                            l.BackColor = g_unselected_color_2;
                        }
                        l.Tag = !((bool)l.Tag);
                    }
                }
            }
        }

        /// <summary>
        /// Inverts every cell in the grid; only cells carry a bool Tag.
        /// </summary>
        private void CornerLabel_Click(object sender, System.EventArgs e)
        {
            foreach (Control c in panelClient.Controls)
            {
                if (c is Label)
                {
                    Label l = (Label)c;
                    if (l.Tag is bool)
                    {
                        if (!((bool)l.Tag) && l.BackColor == g_unselected_color_1)
                        {
                            l.BackColor = g_selected_color_1;
                        }
                        else if (!((bool)l.Tag) && l.BackColor == g_unselected_color_2)
                        {
                            l.BackColor = g_selected_color_2;
                        }
                        else if ((bool)l.Tag && l.BackColor == g_selected_color_1)
                        {
                            l.BackColor = g_unselected_color_1;
                        }
                        else if ((bool)l.Tag && l.BackColor == g_selected_color_2)
                        {
                            l.BackColor = g_unselected_color_2;
                        }
                        l.Tag = !((bool)l.Tag);
                    }
                }
            }
        }

        /// <summary>
        /// The hover border is drawn over the label rather than set as its BorderStyle: under Mono a
        /// new border style gives the label a new window, and a click arriving meanwhile is lost.
        /// </summary>
        private void GridLabel_Enter(object sender, System.EventArgs e)
        {
            Label l = (Label)sender;
            // Removing first keeps a second Enter from adding the handler twice; removing a
            // handler that is not attached does nothing.
            l.Paint -= new PaintEventHandler(this.GridLabel_Paint);
            l.Paint += new PaintEventHandler(this.GridLabel_Paint);
            // Repainting at once makes the border appear; Leave does the same to clear it.
            l.Invalidate();
        }

        private void GridLabel_Leave(object sender, System.EventArgs e)
        {
            Label l = (Label)sender;
            l.Paint -= new PaintEventHandler(this.GridLabel_Paint);
            l.Invalidate();
        }

        /// <summary>
        /// Draws a one-pixel black frame on the label's client area; it runs only while the pointer
        /// is over the label.
        /// </summary>
        private void GridLabel_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, ((Label)sender).ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Only the left button starts a drag; the start is kept in screen coordinates so MouseUp
        /// can compare it with the release point.
        /// </summary>
        private void GridItemLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Label l = (Label)sender;
                this.g_mousedown = true;
                this.g_mousestart = l.PointToScreen(new Point(e.X,e.Y));
            }
        }

        /// <summary>
        /// Windows Forms captures the mouse on press, so MouseUp arrives on the label where the
        /// drag began even if the pointer is released elsewhere; converting e.X and e.Y to screen
        /// coordinates gives the true release point.
        /// </summary>
        private void GridItemLabel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.g_mousedown && this.g_mousestart.X != 0 && this.g_mousestart.Y != 0)
            {
                Label l = (Label)sender;
                ArrayList done = new ArrayList();
                Point mousestop = l.PointToScreen(new Point(e.X,e.Y));

                // The swaps sort the corners so the start is top-left and mousestop bottom-right,
                // whatever the drag direction.
                if (this.g_mousestart.X > mousestop.X)
                {
                    int temp = this.g_mousestart.X;
                    this.g_mousestart.X = mousestop.X;
                    mousestop.X = temp;
                }
                if (this.g_mousestart.Y > mousestop.Y)
                {
                    int temp = this.g_mousestart.Y;
                    this.g_mousestart.Y = mousestop.Y;
                    mousestop.Y = temp;
                }

                // The rectangle is sampled every 10 pixels, half a cell, with the last step
                // clamped to the release point so the far edge is always sampled. Example: a drag
                // from x 100 to 135 samples 100, 110, 120, 130 and 135; a plain click samples one
                // point and inverts just that cell.
                for (int x = this.g_mousestart.X; x < mousestop.X + 10; x += 10)
                {
                    for (int y = this.g_mousestart.Y; y < mousestop.Y + 10; y += 10)
                    {
                        // GetChildAtPoint takes panel-client coordinates and gives null over empty
                        // space; every child of panelClient is a Label.
                        Label xyLabel = (Label)panelClient.GetChildAtPoint(panelClient.PointToClient( new Point(Math.Min(x, mousestop.X), Math.Min(y, mousestop.Y))));
                        if (xyLabel != null)
                        {
                            // The done list keeps a cell hit by several samples from being
                            // inverted more than once; headers and day names can be hit but have
                            // no Tag.
                            if (!done.Contains(xyLabel) && xyLabel.Tag is bool)
                            {
                                if (!((bool)xyLabel.Tag) && xyLabel.BackColor == g_unselected_color_1)
                                {
                                    xyLabel.BackColor = g_selected_color_1;
                                }
                                else if (!((bool)xyLabel.Tag) && xyLabel.BackColor == g_unselected_color_2)
                                {
                                    xyLabel.BackColor = g_selected_color_2;
                                }
                                else if ((bool)xyLabel.Tag && xyLabel.BackColor == g_selected_color_1)
                                {
                                    xyLabel.BackColor = g_unselected_color_1;
                                }
                                else if ((bool)xyLabel.Tag && xyLabel.BackColor == g_selected_color_2)
                                {
                                    xyLabel.BackColor = g_unselected_color_2;
                                }
                                xyLabel.Tag = !((bool)xyLabel.Tag);
                            }
                            done.Add(xyLabel);
                        }
                    }
                }
                done.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Runs when the user picks an item, whose order matches the ScheduleInterval values;
        /// during the Interval setter's own change g_loading is set and nothing happens.
        /// </summary>
        private void comboInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.g_loading)
            {
                switch (this.comboInterval.SelectedIndex)
                {
                    case 0:
                        this.Interval = ScheduleInterval.FullHour;
                break;

                    case 1:
                        this.Interval = ScheduleInterval.HalfHour;
                break;

                    case 2:
                        this.Interval = ScheduleInterval.QuarterHour;
                break;

                    default:
                break;
                }
            }
        }

        /// <summary>
        /// The text area is read-only, so a press there toggles the drop-down list open or closed.
        /// </summary>
        private void comboInterval_TextBoxArea_MouseDown(object sender, MouseEventArgs e)
        {
            this.comboInterval.DroppedDown = !this.comboInterval.DroppedDown;
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.panelOptionsNew = new System.Windows.Forms.Panel();
            this.comboInterval = new Xceed.Editors.WinComboBox();
            this.dropDownButton1 = new Xceed.Editors.WinButton();
            this.lblInterval = new System.Windows.Forms.Label();
            this.panelOptionsSep1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblDisabled = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblEnabled = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblLegend = new System.Windows.Forms.Label();
            this.panelOptionsLeft = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panelParent = new Xceed.Editors.WinPanel();
            this.panelClient = new Xceed.Editors.WinPanel();
            this.panelOptionsNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterval.DropDownControl)).BeginInit();
            this.comboInterval.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelParent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOptionsNew
            // 
            this.panelOptionsNew.Controls.Add(this.comboInterval);
            this.panelOptionsNew.Controls.Add(this.lblInterval);
            this.panelOptionsNew.Controls.Add(this.panelOptionsSep1);
            this.panelOptionsNew.Controls.Add(this.panel4);
            this.panelOptionsNew.Controls.Add(this.panel7);
            this.panelOptionsNew.Controls.Add(this.panel1);
            this.panelOptionsNew.Controls.Add(this.lblLegend);
            this.panelOptionsNew.Controls.Add(this.panelOptionsLeft);
            this.panelOptionsNew.Controls.Add(this.panel10);
            this.panelOptionsNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelOptionsNew.Location = new System.Drawing.Point(502, 0);
            this.panelOptionsNew.Name = "panelOptionsNew";
            this.panelOptionsNew.Size = new System.Drawing.Size(115, 192);
            this.panelOptionsNew.TabIndex = 2;
            // 
            // comboInterval
            // 
            this.comboInterval.AllowFreeText = false;
            this.comboInterval.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            // 
            // comboInterval.Controls
            // 
            this.comboInterval.Controls.Add(this.comboInterval.TextBoxArea);
            this.comboInterval.Controls.Add(this.dropDownButton1);
            this.comboInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboInterval.DropDownButton = this.dropDownButton1;
            // 
            // comboInterval.DropDownControl
            // 
            this.comboInterval.DropDownControl.Size = new System.Drawing.Size(94, 64);
            this.comboInterval.DropDownControl.TabIndex = 0;
            this.comboInterval.DropDownResizable = false;
            this.comboInterval.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {
            "Hour"}));
            this.comboInterval.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {
            "Half hour"}));
            this.comboInterval.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {
            "Quarter hour"}));
            this.comboInterval.Location = new System.Drawing.Point(4, 75);
            this.comboInterval.Name = "comboInterval";
            this.comboInterval.Size = new System.Drawing.Size(106, 20);
            this.comboInterval.TabIndex = 5;
            // 
            // comboInterval.TextBoxArea
            // 
            this.comboInterval.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboInterval.TextBoxArea.HideCaret = true;
            this.comboInterval.TextBoxArea.Name = "";
            this.comboInterval.TextBoxArea.ReadOnly = true;
            this.comboInterval.TextBoxArea.TabIndex = 0;
            this.comboInterval.TextBoxArea.MouseDown += new MouseEventHandler(this.comboInterval_TextBoxArea_MouseDown);
            this.comboInterval.UIStyle = Xceed.UI.UIStyle.DotNet;
            this.comboInterval.SelectedIndexChanged += new EventHandler(this.comboInterval_SelectedIndexChanged);
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.BackColor = System.Drawing.SystemColors.Control;
            this.dropDownButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Office2000, Xceed.Editors.ButtonImageType.Down);
            this.dropDownButton1.CanSelect = false;
            this.dropDownButton1.CausesValidation = false;
            this.dropDownButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.dropDownButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dropDownButton1.Location = new System.Drawing.Point(88, 0);
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Size = new System.Drawing.Size(16, 18);
            this.dropDownButton1.TabIndex = 1;
            // 
            // lblInterval
            // 
            this.lblInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInterval.Location = new System.Drawing.Point(4, 59);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(106, 16);
            this.lblInterval.TabIndex = 2;
            this.lblInterval.Text = "Interval:";
            // 
            // panelOptionsSep1
            // 
            this.panelOptionsSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsSep1.Location = new System.Drawing.Point(4, 55);
            this.panelOptionsSep1.Name = "panelOptionsSep1";
            this.panelOptionsSep1.Size = new System.Drawing.Size(106, 4);
            this.panelOptionsSep1.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblDisabled);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.panel8);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(4, 40);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(106, 15);
            this.panel4.TabIndex = 8;
            // 
            // lblDisabled
            // 
            this.lblDisabled.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDisabled.Location = new System.Drawing.Point(25, 0);
            this.lblDisabled.Name = "lblDisabled";
            this.lblDisabled.Size = new System.Drawing.Size(48, 15);
            this.lblDisabled.TabIndex = 1;
            this.lblDisabled.Text = "Disabled";
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(21, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(4, 15);
            this.panel5.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(5, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(16, 15);
            this.panel6.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(5, 15);
            this.panel8.TabIndex = 3;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(4, 35);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(106, 5);
            this.panel7.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblEnabled);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(4, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(106, 15);
            this.panel1.TabIndex = 7;
            // 
            // lblEnabled
            // 
            this.lblEnabled.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEnabled.Location = new System.Drawing.Point(25, 0);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(48, 15);
            this.lblEnabled.TabIndex = 1;
            this.lblEnabled.Text = "Enabled";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(21, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 15);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(5, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(16, 15);
            this.panel3.TabIndex = 0;
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(5, 15);
            this.panel9.TabIndex = 3;
            // 
            // lblLegend
            // 
            this.lblLegend.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLegend.Location = new System.Drawing.Point(4, 4);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(106, 16);
            this.lblLegend.TabIndex = 6;
            this.lblLegend.Text = "Legend:";
            // 
            // panelOptionsLeft
            // 
            this.panelOptionsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOptionsLeft.Location = new System.Drawing.Point(0, 4);
            this.panelOptionsLeft.Name = "panelOptionsLeft";
            this.panelOptionsLeft.Size = new System.Drawing.Size(4, 188);
            this.panelOptionsLeft.TabIndex = 1;
            // 
            // panel10
            // 
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(110, 4);
            this.panel10.TabIndex = 10;
            // 
            // panelParent
            // 
            this.panelParent.AutoScroll = true;
            this.panelParent.BorderStyle = Xceed.Editors.EnhancedBorderStyle.ThickRaised;
            this.panelParent.Controls.Add(this.panelClient);
            this.panelParent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParent.Location = new System.Drawing.Point(0, 0);
            this.panelParent.Name = "panelParent";
            this.panelParent.Size = new System.Drawing.Size(502, 188);
            this.panelParent.TabIndex = 1;
            this.panelParent.UIStyle = Xceed.UI.UIStyle.DotNet;
            // 
            // panelClient
            // 
            this.panelClient.Location = new System.Drawing.Point(0, 0);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(180, 184);
            this.panelClient.TabIndex = 1;
            // 
            // DateTimePickerWF
            // 
            this.Controls.Add(this.panelParent);
            this.Controls.Add(this.panelOptionsNew);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DateTimePickerWF";
            this.Size = new System.Drawing.Size(612, 192);
            this.panelOptionsNew.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboInterval.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterval)).EndInit();
            this.comboInterval.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelParent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
