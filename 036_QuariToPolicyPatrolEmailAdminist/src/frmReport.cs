/*
 * Shows a stored report in a Crystal Reports viewer and lets the user change its parameters from a
 * toolbar. The constructor localises the toolbar, gives the date tools today's date, gives the
 * user and rule tools empty selections in their Tag properties, and writes a registry value for
 * the report engine. RunReport must be called next. It reads the report's row from the PP4_REPORTS
 * table, loads the matching .rpt file, points its tables at the given connection, shows only the
 * filter tools the row enables and sets their first parameter values. Each filter handler then
 * writes the changed value through SetCRParameter and reassigns the report to the viewer so it
 * redraws, re-applying the zoom level.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using CodeBase;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;

using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// The Tag of each filter tool holds the value last sent to the report, and the handlers read
	/// it back to seed their selection dialogs.
	/// </summary>
	public class frmReport : System.Windows.Forms.Form
	{
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolStartDate;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolEndDate;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPrev;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNext;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPrint;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolExport;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblTop;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboTop;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblStartDate;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblEndDate;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolZoom;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblDay;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboDay;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblDate;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolDate;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblUsers;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolUsers;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblRules;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRules;

		/// <summary>
		/// Supplies the CodeBase connection that RunReport reads report rows from, and is passed to
		/// the user and rule pickers to fill their lists.
		/// </summary>
		private PP_Folder Folder = null;
		/// <summary>
		/// Set by RunReport once the .rpt file has loaded. Until the viewer has a report source,
		/// every filter handler returns at once.
		/// </summary>
		private ReportDocument report = null;

		public frmReport(PP_Folder Folder)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			ResourceUtils.UpdateFont(this);

			this.Folder = Folder;

			// toolbar localisation
			toolPrev.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLPREVIOUS_TOOLTIP");
			toolNext.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLNEXT_TOOLTIP");
			toolPrint.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLPRINT_TOOLTIP");
			toolExport.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLEXPORT_TOOLTIP");
			toolRefresh.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLREFRESH_TOOLTIP");
			toolZoom.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLZOOM_TOOLTIP");
			
			// toolbar items localisation
			lblTop.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLTOP");
			lblTop.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLTOP_TOOLTIP");
			comboTop.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLTOP_TOOLTIP");

			lblDay.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLDAY");
			lblDay.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLDAY_TOOLTIP");
			comboDay.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLDAY_TOOLTIP");

			lblStartDate.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLSTARTDATE");
			lblStartDate.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLSTARTDATE_TOOLTIP");
			toolStartDate.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLSTARTDATE_TOOLTIP");

			lblEndDate.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLENDDATE");
			lblEndDate.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLENDDATE_TOOLTIP");
			toolEndDate.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLENDDATE_TOOLTIP");

			lblDate.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLDATE");
			lblDate.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLDATE_TOOLTIP");
			toolDate.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLDATE_TOOLTIP");

			lblUsers.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLUSERS");
			lblUsers.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLUSERS_TOOLTIP");
			toolUsers.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLUSERS_ALLUSERS");
			toolUsers.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLUSERS_TOOLTIP");

			lblRules.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLRULES");
			lblRules.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLRULES_TOOLTIP");
			toolRules.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLRULES_ALLRULES");
			toolRules.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLRULES_TOOLTIP");
		
			toolStartDate.Text = DateTime.Now.ToShortDateString();
			// Tag keeps a midnight DateTime, so the value handed to the report carries no time of
			// day; Text only shows the short date.
			toolStartDate.Tag = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
			toolEndDate.Text = DateTime.Now.ToShortDateString();
			toolEndDate.Tag = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
			toolDate.Text = DateTime.Now.ToShortDateString();
			toolDate.Tag = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

			// Empty selections mean all users and all rules; SetCRParameter sends an empty
			// selection as the single value "0".
			toolUsers.Tag = new PP_SelectedUserItems();
			toolRules.Tag = new PP_SelectedItems();

			// CrystalDecisions
			SetCrystalReportsKey();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns false with ErrorMessage set when the SQL connection check fails, the report ID
		/// is not in the table, the .rpt file is missing or the file fails to load. On success the
		/// viewer shows the report with the filters the row enables.
		/// </summary>
		public bool RunReport(string ConnectionString, int ReportID, out string ErrorMessage)
		{
			ErrorMessage = "";
			// The connection check's own message is passed back unchanged through the out
			// parameter.
			if (!SQLUtils.CheckSQLConnection(ConnectionString, out ErrorMessage)) return false;

			bool rResult = false;

			// Each Field4 reads its column from the data object's current record, so after the
			// seek below each one returns the found report's value.
			Data4 data = new Data4(Folder.Component.Computer.Codebase, "PP4_REPORTS");
			Field4 name = new Field4(data, "NAME");
			Field4 ag_ival = new Field4(data, "AG_IVAL");
			Field4 ag_to = new Field4(data, "AG_TO");
			Field4 filename = new Field4(data, "FILENAME");
			Field4 s_day = new Field4(data, "S_DAY");
			Field4 s_lday = new Field4(data, "S_LDAY");
			Field4 s_week = new Field4(data, "S_WEEK");
			Field4 s_lweek = new Field4(data, "S_LWEEK");
			Field4 s_month = new Field4(data, "S_MONTH");
			Field4 s_lmonth = new Field4(data, "S_LMONTH");
			Field4 s_top10 = new Field4(data, "S_TOP10");
			Field4 s_top25 = new Field4(data, "S_TOP25");
			Field4 s_top50 = new Field4(data, "S_TOP50");
			Field4 s_top100 = new Field4(data, "S_TOP100");
			Field4 can_flt = new Field4(data, "CAN_FLT");
			Field4 f_datex = new Field4(data, "F_DATEX");
			Field4 f_datfr = new Field4(data, "F_DATFR");
			Field4 f_datto = new Field4(data, "F_DATTO");
			Field4 f_sndmail = new Field4(data, "F_SNDMAIL");
			Field4 f_rule = new Field4(data, "F_RULE");

			// Searches by the primary-key tag. A return of 0 takes the found branch; any other
			// return gives the not-found message.
			data.select("TAG_PK");
			if (data.seek(ReportID) == 0)
			{
				Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_CAPTION", name.str());

				// The path comes from ResourceUtils.GetFileNameLanguage, given the ReportPath
				// registry setting, the stored FILENAME without its extension, and "rpt". Only the
				// resulting path is checked for existence.
				string RptFile = ResourceUtils.GetFileNameLanguage(RegUtils.GetPPString("ReportPath"), Path.GetFileNameWithoutExtension(filename.str()), "rpt");
				if (!File.Exists(RptFile))
				{
					ErrorMessage = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_ERR_FILENOTFOUND", RptFile);
					data.close();
					return false;
				}
				try
				{
					report = new ReportDocument();
					report.Load(RptFile);
				}
				catch (Exception e)
				{
					ErrorMessage = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_ERR_FAILEDTOLOADREPORT", e.Message);
					data.close();
					return false;
				}
				try
				{
					// Reads the default printer's paper size through a PrintDocument: A4 stays A4,
					// and any other size becomes Letter.
					System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

					if (pd.DefaultPageSettings.PaperSize.Kind == System.Drawing.Printing.PaperKind.A4)
					{
						report.PrintOptions.PaperSize = PaperSize.PaperA4;
					}
					else
					{
						report.PrintOptions.PaperSize = PaperSize.PaperLetter;
					}
				}
				catch
				{
					// If the printer settings cannot be read, Letter is used and the print button
					// is disabled.
					report.PrintOptions.PaperSize = PaperSize.PaperLetter;
					toolPrint.Enabled = false;
					
				}

				// Runs before any parameter is set and before the viewer gets the report, so every
				// table uses the supplied server and login.
				SetCRConnection(report, ConnectionString);

				// Each enabled S_TOPn flag adds one choice, in ascending order. With S_TOP25 and
				// S_TOP100 set, the list is 25, 100 and the report starts at 25.
				if (s_top10.getInt() == 1) 
				{
					lblTop.Visible = true;
					comboTop.Visible = true;
					ComboBoxItem cbi = new ComboBoxItem();
					cbi.Text = "10";
					cbi.Tag = 10;
					comboTop.Items.Add(cbi);
				}
				if (s_top25.getInt() == 1) 
				{
					lblTop.Visible = true;
					comboTop.Visible = true;
					ComboBoxItem cbi = new ComboBoxItem();
					cbi.Text = "25";
					cbi.Tag = 25;
					comboTop.Items.Add(cbi);
				}
				if (s_top50.getInt() == 1) 
				{
					lblTop.Visible = true;
					comboTop.Visible = true;
					ComboBoxItem cbi = new ComboBoxItem();
					cbi.Text = "50";
					cbi.Tag = 50;
					comboTop.Items.Add(cbi);
				}
				if (s_top100.getInt() == 1) 
				{
					lblTop.Visible = true;
					comboTop.Visible = true;
					ComboBoxItem cbi = new ComboBoxItem();
					cbi.Text = "100";
					cbi.Tag = 100;
					comboTop.Items.Add(cbi);
				}
				// Visible becomes true only if at least one flag added an item, so Items[0] exists
				// here. Selecting it raises comboTop_SelectedItemChanged, which returns early
				// because the viewer has no source yet, so the parameter is set directly.
				if (comboTop.Visible)
				{
					comboTop.SelectedItem = comboTop.Items[0];
					SetCRParameter(report, "Top", Convert.ToInt32(comboTop.SelectedItem.Tag));
				}

				if (s_day.getInt() == 1)
				{
					lblDay.Visible = true;
					comboDay.Visible = true;
					ComboBoxItem cbi = new ComboBoxItem();
					cbi.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_COMBODAY_TODAY");
					DateTime sD = DateTime.Now;
					cbi.Tag = new DateTime(sD.Year, sD.Month, sD.Day);
					comboDay.Items.Add(cbi);
				}
				if (s_lday.getInt() == 1)
				{
					lblDay.Visible = true;
					comboDay.Visible = true;
					ComboBoxItem cbi = new ComboBoxItem();
					cbi.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_COMBODAY_YESTERDAY");
					// Subtracting one day before truncating gives yesterday's midnight, including
					// across a month or year boundary.
					DateTime sD = DateTime.Now.Subtract(new System.TimeSpan(1, 0, 0, 0));
					cbi.Tag = new DateTime(sD.Year, sD.Month, sD.Day);
					comboDay.Items.Add(cbi);
				}
				// When both flags are set, today is listed first and chosen. Start Date and End
				// Date get the same midnight value, so the range is that one day.
				if (comboDay.Visible)
				{
					comboDay.SelectedItem = comboDay.Items[0];
					SetCRParameter(report, "Start Date", comboDay.SelectedItem.Tag);
					SetCRParameter(report, "End Date", comboDay.SelectedItem.Tag);
				}

				// Date filters apply only when CAN_FLT is 1. They run after the day choice, so an
				// enabled date tool overwrites the Start and End Date values set above. All of
				// them start at today's midnight from the constructor.
				if (can_flt.getInt() == 1) 
				{
					if (f_datfr.getInt() == 1) 
					{
						lblStartDate.Visible = true;
						toolStartDate.Visible = true;
						SetCRParameter(report, "Start Date", toolStartDate.Tag);
					}
					if (f_datto.getInt() == 1) 
					{
						lblEndDate.Visible = true;
						toolEndDate.Visible = true;
						SetCRParameter(report, "End Date", toolEndDate.Tag);
					}
					if (f_datex.getInt() == 1) 
					{
						lblDate.Visible = true;
						toolDate.Visible = true;
						SetCRParameter(report, "Start Date", toolDate.Tag);
						SetCRParameter(report, "End Date", toolDate.Tag);
					}
					if (f_sndmail.getInt() == 1)
					{
						lblUsers.Visible = true;
						toolUsers.Visible = true;
						// A fresh empty selection sends "0" for all users. This matches the empty
						// Tag the constructor set, so the toolbar caption and the report agree.
						SetCRParameter(report, "User", new PP_SelectedUserItems());
					}
					if (f_rule.getInt() == 1)
					{
						lblRules.Visible = true;
						toolRules.Visible = true;
						SetCRParameter(report, "Rule", new PP_SelectedItems());
					}
				}
				crystalReportViewer.ReportSource = report;
				// Passes 1 to Zoom when the zoom tool is checked and 2 otherwise. Every redraw
				// below repeats this call, so the chosen zoom stays in effect after ReportSource
				// is reassigned.
				crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
				crystalReportViewer.EnableDrillDown = false;
			
				rResult = true;
			}
			else
			{
				ErrorMessage = "Failed to find report in database.";
			}
			// Reached on both the found and the not-found path, after all fields have been read.
			data.close();
			return rResult;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmReport));
            this.crystalReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolPrev = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolNext = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolPrint = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolExport = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolZoom = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
            this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.lblTop = new Xceed.SmartUI.Controls.ToolBar.LabelTool("show top");
            this.comboTop = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
            this.lblDay = new Xceed.SmartUI.Controls.ToolBar.LabelTool("day:");
            this.comboDay = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
            this.lblStartDate = new Xceed.SmartUI.Controls.ToolBar.LabelTool("start");
            this.toolStartDate = new Xceed.SmartUI.Controls.ToolBar.Tool("now");
            this.lblEndDate = new Xceed.SmartUI.Controls.ToolBar.LabelTool("end");
            this.toolEndDate = new Xceed.SmartUI.Controls.ToolBar.Tool("now");
            this.lblDate = new Xceed.SmartUI.Controls.ToolBar.LabelTool("date:");
            this.toolDate = new Xceed.SmartUI.Controls.ToolBar.Tool("now");
            this.lblUsers = new Xceed.SmartUI.Controls.ToolBar.LabelTool("users:");
            this.toolUsers = new Xceed.SmartUI.Controls.ToolBar.Tool("(all users)");
            this.lblRules = new Xceed.SmartUI.Controls.ToolBar.LabelTool("rules:");
            this.toolRules = new Xceed.SmartUI.Controls.ToolBar.Tool("(all rules)");
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalReportViewer
            // 
            this.crystalReportViewer.ActiveViewIndex = -1;
            this.crystalReportViewer.DisplayGroupTree = false;
            this.crystalReportViewer.DisplayToolbar = false;
            this.crystalReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer.Location = new System.Drawing.Point(0, 26);
            this.crystalReportViewer.Name = "crystalReportViewer";
            this.crystalReportViewer.ReportSource = null;
            this.crystalReportViewer.ShowCloseButton = false;
            this.crystalReportViewer.ShowGotoPageButton = false;
            this.crystalReportViewer.ShowGroupTreeButton = false;
            this.crystalReportViewer.ShowRefreshButton = false;
            this.crystalReportViewer.ShowTextSearchButton = false;
            this.crystalReportViewer.Size = new System.Drawing.Size(740, 507);
            this.crystalReportViewer.TabIndex = 1;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new object[] {
            this.toolPrev,
            this.toolNext,
            this.separatorTool2,
            this.toolPrint,
            this.toolExport,
            this.toolZoom,
            this.toolRefresh,
            this.separatorTool1,
            this.lblTop,
            this.comboTop,
            this.lblDay,
            this.comboDay,
            this.lblStartDate,
            this.toolStartDate,
            this.lblEndDate,
            this.toolEndDate,
            this.lblDate,
            this.toolDate,
            this.lblUsers,
            this.toolUsers,
            this.lblRules,
            this.toolRules});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 0);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(740, 26);
            this.smartToolBar1.TabIndex = 2;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Standard;
            // 
            // toolPrev
            // 
            this.toolPrev.Image = ((System.Drawing.Image)(resources.GetObject("toolPrev.Image")));
            this.toolPrev.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPrev_Click);
            // 
            // toolNext
            // 
            this.toolNext.Image = ((System.Drawing.Image)(resources.GetObject("toolNext.Image")));
            this.toolNext.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolNext_Click);
            // 
            // toolPrint
            // 
            this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
            this.toolPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPrint_Click);
            // 
            // toolExport
            // 
            this.toolExport.Image = ((System.Drawing.Image)(resources.GetObject("toolExport.Image")));
            this.toolExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolExport_Click);
            // 
            // toolZoom
            // 
            this.toolZoom.Image = ((System.Drawing.Image)(resources.GetObject("toolZoom.Image")));
            this.toolZoom.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolZoom_Click);
            // 
            // toolRefresh
            // 
            this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
            this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolRefresh_Click);
            // 
            // lblTop
            // 
            this.lblTop.Text = "show top";
            this.lblTop.Visible = false;
            // 
            // comboTop
            // 
            this.comboTop.Visible = false;
            this.comboTop.Width = 50;
            this.comboTop.SelectedItemChanged += new System.EventHandler(this.comboTop_SelectedItemChanged);
            // 
            // lblDay
            // 
            this.lblDay.Text = "day:";
            this.lblDay.Visible = false;
            // 
            // comboDay
            // 
            this.comboDay.Visible = false;
            this.comboDay.SelectedItemChanged += new System.EventHandler(this.comboDay_SelectedItemChanged);
            // 
            // lblStartDate
            // 
            this.lblStartDate.Text = "start";
            this.lblStartDate.Visible = false;
            // 
            // toolStartDate
            // 
            this.toolStartDate.Text = "now";
            this.toolStartDate.Visible = false;
            this.toolStartDate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolStartDate_Click);
            // 
            // lblEndDate
            // 
            this.lblEndDate.Text = "end";
            this.lblEndDate.Visible = false;
            // 
            // toolEndDate
            // 
            this.toolEndDate.Text = "now";
            this.toolEndDate.Visible = false;
            this.toolEndDate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolEndDate_Click);
            // 
            // lblDate
            // 
            this.lblDate.Text = "date:";
            this.lblDate.Visible = false;
            // 
            // toolDate
            // 
            this.toolDate.Text = "now";
            this.toolDate.Visible = false;
            this.toolDate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolDate_Click);
            // 
            // lblUsers
            // 
            this.lblUsers.Text = "users:";
            this.lblUsers.Visible = false;
            // 
            // toolUsers
            // 
            this.toolUsers.Text = "(all users)";
            this.toolUsers.Visible = false;
            this.toolUsers.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolUsers_Click);
            // 
            // lblRules
            // 
            this.lblRules.Text = "rules:";
            this.lblRules.Visible = false;
            // 
            // toolRules
            // 
            this.toolRules.Text = "(all rules)";
            this.toolRules.Visible = false;
            this.toolRules.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolRules_Click);
            // 
            // frmReport
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(740, 533);
            this.Controls.Add(this.crystalReportViewer);
            this.Controls.Add(this.smartToolBar1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmReport";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The start date can be no later than the current end date. On OK the choice is stored in
		/// Tag and Text, sent to the report and redrawn; Cancel leaves everything unchanged.
		/// </summary>
		private void toolStartDate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (crystalReportViewer.ReportSource == null) return;

			frmSelectDate frm = new frmSelectDate();
			frm.MaxDate = (DateTime)toolEndDate.Tag;
			frm.SelectedDate = (DateTime)toolStartDate.Tag;

			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				toolStartDate.Text = frm.SelectedDate.ToShortDateString();
				toolStartDate.Tag = frm.SelectedDate;
		
				// Reassigning the same ReportDocument to ReportSource makes the viewer reload it
				// with the new parameter values.
				ReportDocument cur_report = (ReportDocument)crystalReportViewer.ReportSource;
				SetCRParameter(cur_report, "Start Date", toolStartDate.Tag);
				crystalReportViewer.ReportSource = cur_report;
				crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
			}
		}

		/// <summary>
		/// The end date is bounded below by the start date and above by the current time, so the
		/// start never passes the end.
		/// </summary>
		private void toolEndDate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (crystalReportViewer.ReportSource == null) return;

			frmSelectDate frm = new frmSelectDate();
			frm.MinDate = (DateTime)toolStartDate.Tag;
			frm.MaxDate = DateTime.Now;
			frm.SelectedDate = (DateTime)toolEndDate.Tag;

			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				toolEndDate.Text = frm.SelectedDate.ToShortDateString();
				toolEndDate.Tag = frm.SelectedDate;
		
				ReportDocument cur_report = (ReportDocument)crystalReportViewer.ReportSource;
				SetCRParameter(cur_report, "End Date", toolEndDate.Tag);
				crystalReportViewer.ReportSource = cur_report;
				crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
			}
		}

		/// <summary>
		/// Also raised when RunReport preselects the first item. The ReportSource check makes that
		/// early call do nothing.
		/// </summary>
		private void comboTop_SelectedItemChanged(object sender, System.EventArgs e)
		{
			if (crystalReportViewer.ReportSource == null) return;
			if (comboTop.SelectedItem == null) return;

			ReportDocument cur_report = (ReportDocument)crystalReportViewer.ReportSource;
			SetCRParameter(cur_report, "Top", Convert.ToInt32(comboTop.SelectedItem.Tag));
			crystalReportViewer.ReportSource = cur_report;
			crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
		}

		/// <summary>
		/// Uses the chosen item's midnight date for both bounds, so the report covers that single
		/// day.
		/// </summary>
		private void comboDay_SelectedItemChanged(object sender, System.EventArgs e)
		{
			if (crystalReportViewer.ReportSource == null) return;
			if (comboDay.SelectedItem == null) return;

			ReportDocument cur_report = (ReportDocument)crystalReportViewer.ReportSource;
			SetCRParameter(cur_report, "Start Date", comboDay.SelectedItem.Tag);
			SetCRParameter(cur_report, "End Date", comboDay.SelectedItem.Tag);
			crystalReportViewer.ReportSource = cur_report;
			crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
		}

		/// <summary>
		/// Single-date picker with no lower bound. The chosen day becomes both Start Date and End
		/// Date.
		/// </summary>
		private void toolDate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (crystalReportViewer.ReportSource == null) return;

			frmSelectDate frm = new frmSelectDate();
			frm.MaxDate = DateTime.Now;
			frm.SelectedDate = (DateTime)toolDate.Tag;

			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				toolDate.Text = frm.SelectedDate.ToShortDateString();
				toolDate.Tag = frm.SelectedDate;

				ReportDocument cur_report = (ReportDocument)crystalReportViewer.ReportSource;
				SetCRParameter(cur_report, "Start Date", toolDate.Tag);
				SetCRParameter(cur_report, "End Date", toolDate.Tag);
				crystalReportViewer.ReportSource = cur_report;
				crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
			}
		}

		/// <summary>
		/// The picker starts from the current selection. On OK, choosing all users is stored as an
		/// empty selection so that "0" is sent; otherwise the caption shows how many users were
		/// picked.
		/// </summary>
		private void toolUsers_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (crystalReportViewer.ReportSource == null) return;

			frmSelectUserCheck frm = new frmSelectUserCheck();
			frm.FillList(Folder, true);
			frm.SelectedUsers = (PP_SelectedUserItems)toolUsers.Tag;

			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				toolUsers.Tag = frm.SelectedUsers;
				if (frm.AllUsersSelected)
				{
					toolUsers.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLUSERS_ALLUSERS");
					toolUsers.Tag = new PP_SelectedUserItems();
				}
				else
				{
					// The caption count comes from the selection the dialog returned, e.g. three
					// picked users give the SELUSERS text with "3".
					toolUsers.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLUSERS_SELUSERS", (toolUsers.Tag as PP_SelectedUserItems).Count.ToString());
				}
				
				ReportDocument cur_report = (ReportDocument)crystalReportViewer.ReportSource;
				SetCRParameter(cur_report, "User", (PP_SelectedUserItems)toolUsers.Tag);
				crystalReportViewer.ReportSource = cur_report;
				crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
			}
		}

		/// <summary>
		/// Same flow as the user picker, for rules. An all-rules choice is stored as an empty
		/// PP_SelectedItems, which is sent as "0".
		/// </summary>
		private void toolRules_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if (crystalReportViewer.ReportSource == null) return;

			frmSelectRulesCheck frm = new frmSelectRulesCheck();
			frm.FillList(Folder, true);
			frm.SelectedRules = (PP_SelectedItems)toolRules.Tag;

			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				toolRules.Tag = frm.SelectedRules;
				if (frm.AllRulesSelected)
				{
					toolRules.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLRULES_ALLRULES");
					toolRules.Tag = new PP_SelectedItems();
				}
				else
				{
					toolRules.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLRULES_SELRULES", (toolRules.Tag as PP_SelectedItems).Count.ToString());
				}

				ReportDocument cur_report = (ReportDocument)crystalReportViewer.ReportSource;
				SetCRParameter(cur_report, "Rule", (PP_SelectedItems)toolRules.Tag);
				crystalReportViewer.ReportSource = cur_report;
				crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
			}
		}

		private void toolPrev_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.crystalReportViewer.ShowPreviousPage();
		}

		private void toolNext_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.crystalReportViewer.ShowNextPage();
		}

		private void toolPrint_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.crystalReportViewer.PrintReport();
		}

		private void toolExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			this.crystalReportViewer.ExportReport();
		}

		/// <summary>
		/// Reassigns the current source so the viewer reloads the report with its present parameter
		/// values.
		/// </summary>
		private void toolRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			ReportDocument cur_report = (ReportDocument)crystalReportViewer.ReportSource;
			crystalReportViewer.ReportSource = cur_report;
			crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
		}

		private void toolZoom_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
		}

		/// <summary>
		/// Makes sure the HKLM subkey exists and writes a fixed string as its default value.
		/// Opening HKLM for writing can throw without enough rights; every error is swallowed, so
		/// the form still opens.
		/// </summary>
		private void SetCrystalReportsKey()
		{
			try
			{
				string RegKey = "SOFTWARE\\Crystal Decisions\\Crystal Reports\\VSNET\\Keycodes\\CR9 NET";
				RegistryKey rkCRkeycode = Registry.LocalMachine.OpenSubKey(RegKey, true);
				try
				{
					// The key is opened again for writing whether or not it first had to be
					// created.
					if (rkCRkeycode == null) Registry.LocalMachine.CreateSubKey(RegKey);
					rkCRkeycode = Registry.LocalMachine.OpenSubKey(RegKey, true);
					rkCRkeycode.SetValue(null, "<CRYSTAL_REPORTS_KEYCODE>");
				}
				catch
				{
				}
				finally
				{
					if (rkCRkeycode != null) 
						rkCRkeycode.Close();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Connection strings containing provider=sqloledb (any case) are split on ';', and server,
		/// database, uid and pwd are copied into each table's logon. For example,
		/// "Provider=SQLOLEDB;Server=S1;Database=D;UID=u;PWD=p" gives ServerName "S1" and
		/// DatabaseName "D". Other keys are ignored.
		/// </summary>
		private void SetCRConnection(ReportDocument report, string ConnStr)
		{
			Database dbTemp = report.Database;
			Tables tableTemp = dbTemp.Tables;

			if (ConnStr.ToLower().IndexOf("provider=sqloledb") != -1)
			{
				string[] cs = ConnStr.Split(";".ToCharArray());
				foreach (CrystalDecisions.CrystalReports.Engine.Table tpTemp in tableTemp)
				{
					TableLogOnInfo logonInfo = tpTemp.LogOnInfo;
					ConnectionInfo cInfo = new ConnectionInfo();
					foreach (string s in cs)
					{
						if (s.ToLower().StartsWith("server="))
						{
							// Each Substring length equals its prefix length: 7 for "server=", 9
							// for "database=", and 4 for "uid=" and "pwd=".
							cInfo.ServerName = s.Substring(7).Trim();
						}
						else if (s.ToLower().StartsWith("database="))
						{
							cInfo.DatabaseName = s.Substring(9).Trim();
						}
						else if (s.ToLower().StartsWith("uid="))
						{
							cInfo.UserID = s.Substring(4).Trim();
						}
						else if (s.ToLower().StartsWith("pwd="))
						{
							cInfo.Password = s.Substring(4).Trim();
						}
					}
					logonInfo.ConnectionInfo = cInfo;
					tpTemp.ApplyLogOnInfo(logonInfo);
					// Keeps only the text after the last dot of the table location, e.g.
					// "db.dbo.Events" becomes "Events".
					if (tpTemp.Location.IndexOf(".") != -1)
					{
						tpTemp.Location = tpTemp.Location.Substring(tpTemp.Location.LastIndexOf(".") + 1);
					}
					else
					{
						tpTemp.Location = tpTemp.Location;
					}
				}
			}
			else
			{
				// Any other connection string is passed whole as the server name, with an empty
				// database, user and password.
				foreach (CrystalDecisions.CrystalReports.Engine.Table tpTemp in tableTemp)
				{
					TableLogOnInfo logonInfo = tpTemp.LogOnInfo;
					ConnectionInfo cInfo = new ConnectionInfo();
					cInfo.ServerName = ConnStr;
					cInfo.DatabaseName = "";
					cInfo.UserID = "";
					cInfo.Password = "";
					logonInfo.ConnectionInfo = cInfo;
					tpTemp.ApplyLogOnInfo(logonInfo);
				}
			}
		}

		/// <summary>
		/// Replaces the named parameter's current values. User and rule selections become one
		/// discrete value per item ID, or the single string "0" when empty; any other value is sent
		/// as one discrete value. Errors, such as a name the report does not define, are ignored.
		/// </summary>
		private void SetCRParameter(ReportDocument report, string ParamName, object ParamValue)
		{
			try
			{
				ParameterFieldDefinitions paramFields = report.DataDefinition.ParameterFields;
				ParameterValues paramvalues = paramFields[ParamName].CurrentValues;
				// Cleared first, so repeated calls replace the values instead of adding to them.
				paramvalues.Clear();

				if (ParamValue is PP_SelectedUserItems)
				{
					PP_SelectedUserItems users = (PP_SelectedUserItems)ParamValue;
					if (users.Count == 0)
					{
						ParameterDiscreteValue paramvalue = new ParameterDiscreteValue();
						paramvalue.Value = "0";
						paramvalues.Add(paramvalue);
					}
					else
					{
						foreach (PP_SelectedUserItem item in users)
						{
							ParameterDiscreteValue paramvalue = new ParameterDiscreteValue();
							paramvalue.Value = item.ID;
							paramvalues.Add(paramvalue);
						}
					}
				}
				else if (ParamValue is PP_SelectedItems)
				{
					PP_SelectedItems rules = (PP_SelectedItems)ParamValue;
					if (rules.Count == 0)
					{
						ParameterDiscreteValue paramvalue = new ParameterDiscreteValue();
						paramvalue.Value = "0";
						paramvalues.Add(paramvalue);
					}
					else
					{
						foreach (PP_SelectedItem item in rules)
						{
							ParameterDiscreteValue paramvalue = new ParameterDiscreteValue();
							paramvalue.Value = item.ID;
							paramvalues.Add(paramvalue);
						}
					}
				}
				else
				{
					ParameterDiscreteValue paramvalue = new ParameterDiscreteValue();
					paramvalue.Value = ParamValue;
					paramvalues.Add(paramvalue);
				}

				// The new values take effect only once they are applied back to the parameter
				// definition.
				report.DataDefinition.ParameterFields[ParamName].ApplyCurrentValues(paramvalues);
			}
			catch
			{
			}
		}
	}
}
