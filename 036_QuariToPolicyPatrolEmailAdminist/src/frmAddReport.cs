/*
 * Shows a dialog that loads one row of the PP4_REPORTS table into text boxes, number spinners and
 * check boxes, and writes the form back to that table when OK is clicked. The one-argument
 * constructor leaves nReportID at 0, so btnOK_Click appends a new row with a fresh key. The
 * two-argument constructor reads the row with that REPORT_ID, and the same handler later
 * overwrites it. Each method opens the table itself, builds its own Field4 accessors by column
 * name, and closes the table on its main path, so no open table is shared between them. Flags are
 * stored as integers: 1 for checked and 0 otherwise.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using CodeBase;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	/// <summary>
	/// Dialog for adding or editing a report definition.
	/// </summary>
	public class frmAddReport : System.Windows.Forms.Form {
		/// <summary>
		/// Gives the Codebase connection that both methods open PP4_REPORTS through, and the
		/// FolderID written into every saved row.
		/// </summary>
		private PP_Folder Folder = null;
		/// <summary>
		/// 0 means add mode; any other value is the REPORT_ID that the constructor loads and
		/// btnOK_Click overwrites.
		/// </summary>
		private int nReportID = 0;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.NumericUpDown txtType;
		private System.Windows.Forms.TextBox txtFilename;
		private System.Windows.Forms.NumericUpDown txtLicType;
		private System.Windows.Forms.CheckBox chkSHour;
		private System.Windows.Forms.CheckBox chkSLHour;
		private System.Windows.Forms.CheckBox chkSDay;
		private System.Windows.Forms.CheckBox chkSLDay;
		private System.Windows.Forms.CheckBox chkSWeek;
		private System.Windows.Forms.CheckBox chkSLWeek;
		private System.Windows.Forms.CheckBox chkSMonth;
		private System.Windows.Forms.CheckBox chkSLMonth;
		private System.Windows.Forms.CheckBox chkSYear;
		private System.Windows.Forms.CheckBox chkSLYear;
		private System.Windows.Forms.CheckBox chkSTop100;
		private System.Windows.Forms.CheckBox chkSTop50;
		private System.Windows.Forms.CheckBox chkSTop25;
		private System.Windows.Forms.CheckBox chkSTop10;
		private System.Windows.Forms.CheckBox chkCanFlt;
		private System.Windows.Forms.CheckBox chkDateFrom;
		private System.Windows.Forms.CheckBox chkDateTo;
		private System.Windows.Forms.CheckBox chkSenderEmail;
		private System.Windows.Forms.CheckBox chkSenderDomain;
		private System.Windows.Forms.CheckBox chkRecipientEmail;
		private System.Windows.Forms.CheckBox chkRecipientDomain;
		private System.Windows.Forms.CheckBox chkRule;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.CheckBox chkDateExact;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown txtCanAutoGen;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Add mode: no table access happens here, so the controls keep their designer defaults,
		/// including Type and Lic type at 1.
		/// </summary>
		public frmAddReport(PP_Folder Folder) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ResourceUtils.UpdateFont(this);

			this.Folder = Folder;
		}
		/// <summary>
		/// Edit mode: the row is read once, here, and the handler reads and writes the table again
		/// by the same key on OK.
		/// </summary>
		public frmAddReport(PP_Folder Folder, int nReportID) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ResourceUtils.UpdateFont(this);

			this.Folder = Folder;
			this.nReportID = nReportID;

			Data4 r4REPORTS = new Data4(Folder.Component.Computer.Codebase, "PP4_REPORTS");
			// A nonzero errorCode after opening shows the error dialog and leaves the form with
			// its designer defaults instead of row values.
			if(Folder.Component.Computer.Codebase.errorCode != 0) {
				frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
				frmErr.ShowDialog();
				frmErr.Dispose();
				return;
			}
			Field4 f4REPORTID = new Field4(r4REPORTS, "REPORT_ID");
			Field4 f4NAME = new Field4(r4REPORTS, "NAME");
			Field4 f4DESC = new Field4(r4REPORTS, "DESC");
			Field4 f4TYPE = new Field4(r4REPORTS, "TYPE");
			Field4 f4LICTYPE = new Field4(r4REPORTS, "LICTYPE");
			Field4 f4CAN_AG = new Field4(r4REPORTS, "CAN_AG");
			Field4 f4AUTOGEN = new Field4(r4REPORTS, "AUTOGEN");
			Field4 f4AG_IVAL = new Field4(r4REPORTS, "AG_IVAL");
			Field4 f4FILENAME = new Field4(r4REPORTS, "FILENAME");
			Field4 f4S_HOUR = new Field4(r4REPORTS, "S_HOUR");
			Field4 f4S_LHOUR = new Field4(r4REPORTS, "S_LHOUR");
			Field4 f4S_DAY = new Field4(r4REPORTS, "S_DAY");
			Field4 f4S_LDAY = new Field4(r4REPORTS, "S_LDAY");
			Field4 f4S_WEEK = new Field4(r4REPORTS, "S_WEEK");
			Field4 f4S_LWEEK = new Field4(r4REPORTS, "S_LWEEK");
			Field4 f4S_MONTH = new Field4(r4REPORTS, "S_MONTH");
			Field4 f4S_LMONTH = new Field4(r4REPORTS, "S_LMONTH");
			Field4 f4S_YEAR = new Field4(r4REPORTS, "S_YEAR");
			Field4 f4S_LYEAR = new Field4(r4REPORTS, "S_LYEAR");
			Field4 f4S_TOP10 = new Field4(r4REPORTS, "S_TOP10");
			Field4 f4S_TOP25 = new Field4(r4REPORTS, "S_TOP25");
			Field4 f4S_TOP50 = new Field4(r4REPORTS, "S_TOP50");
			Field4 f4S_TOP100 = new Field4(r4REPORTS, "S_TOP100");
			Field4 f4CAN_FLT = new Field4(r4REPORTS, "CAN_FLT");
			Field4 f4F_DATEX = new Field4(r4REPORTS, "F_DATEX");
			Field4 f4F_DATFR = new Field4(r4REPORTS, "F_DATFR");
			Field4 f4F_DATTO = new Field4(r4REPORTS, "F_DATTO");
			Field4 f4F_SNDMAIL = new Field4(r4REPORTS, "F_SNDMAIL");
			Field4 f4F_SNDDOM = new Field4(r4REPORTS, "F_SNDDOM");
			Field4 f4F_RCPMAIL = new Field4(r4REPORTS, "F_RCPMAIL");
			Field4 f4F_RCPDOM = new Field4(r4REPORTS, "F_RCPDOM");
			Field4 f4F_RULE = new Field4(r4REPORTS, "F_RULE");
			Field4 f4FOLDER_ID = new Field4(r4REPORTS, "FOLDER_ID");
			Field4 f4C_DATE = new Field4(r4REPORTS, "C_DATE");
			Field4 f4C_USER = new Field4(r4REPORTS, "C_USER");
			Field4 f4LM_DATE = new Field4(r4REPORTS, "LM_DATE");
			Field4 f4LM_USER = new Field4(r4REPORTS, "LM_USER");

			// Seeks by REPORT_ID only after the TAG_PK tag is selected; seek returns 0 when a key
			// matches.
			r4REPORTS.select("TAG_PK");
			if(r4REPORTS.seek(nReportID) == 0) {
				// seq search ....

				while(true) {
					// Confirms the current row's REPORT_ID really equals nReportID. For example,
					// with nReportID 7 and the first key hit on row 7, the loop breaks on the
					// first pass. Otherwise seekNext moves to the next row with the same key, and
					// the loop ends when seekNext returns nonzero.
					if(f4REPORTID.getInt() == nReportID) {
						break;
					}
					if(r4REPORTS.seekNext(nReportID) != 0) {
						break;
					}
				}
			}

			txtName.Text		= f4NAME.str();
			txtDesc.Text		= f4DESC.str();
			// NumericUpDown keeps its default Minimum 0 and Maximum 100 because the designer sets
			// none. A stored TYPE, LICTYPE or CAN_AG outside 0 to 100, such as 150, makes the
			// Value assignment throw ArgumentOutOfRangeException.
			txtType.Value		= f4TYPE.getInt();
			txtLicType.Value	= f4LICTYPE.getInt();
			txtCanAutoGen.Value = f4CAN_AG.getInt();
			txtFilename.Text	= f4FILENAME.str();
			// Only a stored 1 checks a box; 0, 2 or any other value leaves it unchecked.
			chkSHour.Checked	= (f4S_HOUR.getInt()	== 1);
			chkSLHour.Checked	= (f4S_LHOUR.getInt() == 1);
			chkSDay.Checked		= (f4S_DAY.getInt()	== 1);
			chkSLDay.Checked	= (f4S_LDAY.getInt()	== 1);
			chkSWeek.Checked	= (f4S_WEEK.getInt()	== 1);
			chkSLWeek.Checked	= (f4S_LWEEK.getInt() == 1);
			chkSMonth.Checked	= (f4S_MONTH.getInt() == 1);
			chkSLMonth.Checked	= (f4S_LMONTH.getInt() == 1);
			chkSYear.Checked	= (f4S_YEAR.getInt()	== 1);
			chkSLYear.Checked	= (f4S_LYEAR.getInt() == 1);
			chkSTop10.Checked	= (f4S_TOP10.getInt() == 1);
			chkSTop25.Checked	= (f4S_TOP25.getInt() == 1);
			chkSTop50.Checked	= (f4S_TOP50.getInt() == 1);
			chkSTop100.Checked	= (f4S_TOP100.getInt() == 1);
			chkCanFlt.Checked	= (f4CAN_FLT.getInt() == 1);
			chkDateExact.Checked	= (f4F_DATEX.getInt() == 1);
			chkDateFrom.Checked	= (f4F_DATFR.getInt() == 1);
			chkDateTo.Checked	= (f4F_DATTO.getInt() == 1);
			chkSenderEmail.Checked	= (f4F_SNDMAIL.getInt() == 1);
			chkSenderDomain.Checked	= (f4F_SNDDOM.getInt() == 1);
			chkRecipientEmail.Checked	= (f4F_RCPMAIL.getInt() == 1);
			chkRecipientDomain.Checked	= (f4F_RCPDOM.getInt() == 1);
			chkRule.Checked		= (f4F_RULE.getInt() == 1);

			// Closes the table once all values have been copied, so nothing stays open while the
			// dialog is shown.
			r4REPORTS.close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The components container is released only when called from Dispose(), not from a
			// finalizer.
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtFilename = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.txtLicType = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtType = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.txtCanAutoGen = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.panel14 = new System.Windows.Forms.Panel();
			this.chkSTop100 = new System.Windows.Forms.CheckBox();
			this.chkSTop50 = new System.Windows.Forms.CheckBox();
			this.chkSTop25 = new System.Windows.Forms.CheckBox();
			this.chkSTop10 = new System.Windows.Forms.CheckBox();
			this.panel7 = new System.Windows.Forms.Panel();
			this.chkSLYear = new System.Windows.Forms.CheckBox();
			this.chkSYear = new System.Windows.Forms.CheckBox();
			this.chkSLMonth = new System.Windows.Forms.CheckBox();
			this.chkSMonth = new System.Windows.Forms.CheckBox();
			this.chkSLWeek = new System.Windows.Forms.CheckBox();
			this.chkSWeek = new System.Windows.Forms.CheckBox();
			this.chkSLDay = new System.Windows.Forms.CheckBox();
			this.chkSDay = new System.Windows.Forms.CheckBox();
			this.chkSLHour = new System.Windows.Forms.CheckBox();
			this.chkSHour = new System.Windows.Forms.CheckBox();
			this.panel9 = new System.Windows.Forms.Panel();
			this.chkRule = new System.Windows.Forms.CheckBox();
			this.chkRecipientDomain = new System.Windows.Forms.CheckBox();
			this.chkRecipientEmail = new System.Windows.Forms.CheckBox();
			this.chkSenderDomain = new System.Windows.Forms.CheckBox();
			this.chkSenderEmail = new System.Windows.Forms.CheckBox();
			this.chkDateTo = new System.Windows.Forms.CheckBox();
			this.chkDateFrom = new System.Windows.Forms.CheckBox();
			this.chkDateExact = new System.Windows.Forms.CheckBox();
			this.panel10 = new System.Windows.Forms.Panel();
			this.chkCanFlt = new System.Windows.Forms.CheckBox();
			this.panel11 = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panel12 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel13 = new System.Windows.Forms.Panel();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtLicType)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtType)).BeginInit();
			this.panel6.SuspendLayout();
			this.panel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCanAutoGen)).BeginInit();
			this.panel7.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panel13.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtFilename);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(10, 88);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(536, 40);
			this.panel1.TabIndex = 1;
			// 
			// txtFilename
			// 
			this.txtFilename.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilename.Location = new System.Drawing.Point(128, 16);
			this.txtFilename.Name = "txtFilename";
			this.txtFilename.Size = new System.Drawing.Size(408, 20);
			this.txtFilename.TabIndex = 4;
			this.txtFilename.Text = "";
			// 
			// label2
			// 
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.Location = new System.Drawing.Point(128, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(408, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Filename:";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(124, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(4, 40);
			this.panel3.TabIndex = 2;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.txtLicType);
			this.panel4.Controls.Add(this.label3);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(64, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(60, 40);
			this.panel4.TabIndex = 5;
			// 
			// txtLicType
			// 
			this.txtLicType.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtLicType.Location = new System.Drawing.Point(0, 16);
			this.txtLicType.Name = "txtLicType";
			this.txtLicType.Size = new System.Drawing.Size(60, 20);
			this.txtLicType.TabIndex = 2;
			this.txtLicType.Value = new System.Decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 0});
			// 
			// label3
			// 
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Location = new System.Drawing.Point(0, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 16);
			this.label3.TabIndex = 1;
			this.label3.Text = "Lic type:";
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(60, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(4, 40);
			this.panel5.TabIndex = 6;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtType);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(60, 40);
			this.panel2.TabIndex = 1;
			// 
			// txtType
			// 
			this.txtType.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtType.Location = new System.Drawing.Point(0, 16);
			this.txtType.Name = "txtType";
			this.txtType.Size = new System.Drawing.Size(60, 20);
			this.txtType.TabIndex = 2;
			this.txtType.Value = new System.Decimal(new int[] {
																  1,
																  0,
																  0,
																  0});
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Type:";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.label8);
			this.panel6.Controls.Add(this.panel8);
			this.panel6.Controls.Add(this.panel7);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(10, 128);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(536, 166);
			this.panel6.TabIndex = 2;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.label7);
			this.panel8.Controls.Add(this.txtCanAutoGen);
			this.panel8.Controls.Add(this.label6);
			this.panel8.Controls.Add(this.panel14);
			this.panel8.Controls.Add(this.chkSTop100);
			this.panel8.Controls.Add(this.chkSTop50);
			this.panel8.Controls.Add(this.chkSTop25);
			this.panel8.Controls.Add(this.chkSTop10);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel8.Location = new System.Drawing.Point(172, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(172, 166);
			this.panel8.TabIndex = 1;
			// 
			// label7
			// 
			this.label7.Dock = System.Windows.Forms.DockStyle.Top;
			this.label7.Location = new System.Drawing.Point(0, 120);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(172, 44);
			this.label7.TabIndex = 7;
			this.label7.Text = "0=No, 1=Daily,2=Daily,Weekly,3=Daily,Weekly,Monthly";
			// 
			// txtCanAutoGen
			// 
			this.txtCanAutoGen.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtCanAutoGen.Location = new System.Drawing.Point(0, 100);
			this.txtCanAutoGen.Name = "txtCanAutoGen";
			this.txtCanAutoGen.Size = new System.Drawing.Size(172, 20);
			this.txtCanAutoGen.TabIndex = 6;
			// 
			// label6
			// 
			this.label6.Dock = System.Windows.Forms.DockStyle.Top;
			this.label6.Location = new System.Drawing.Point(0, 84);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(172, 16);
			this.label6.TabIndex = 5;
			this.label6.Text = "Auto Gen";
			// 
			// panel14
			// 
			this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel14.Location = new System.Drawing.Point(0, 64);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(172, 20);
			this.panel14.TabIndex = 4;
			// 
			// chkSTop100
			// 
			this.chkSTop100.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSTop100.Location = new System.Drawing.Point(0, 48);
			this.chkSTop100.Name = "chkSTop100";
			this.chkSTop100.Size = new System.Drawing.Size(172, 16);
			this.chkSTop100.TabIndex = 3;
			this.chkSTop100.Text = "TOP 100";
			// 
			// chkSTop50
			// 
			this.chkSTop50.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSTop50.Location = new System.Drawing.Point(0, 32);
			this.chkSTop50.Name = "chkSTop50";
			this.chkSTop50.Size = new System.Drawing.Size(172, 16);
			this.chkSTop50.TabIndex = 2;
			this.chkSTop50.Text = "TOP 50";
			// 
			// chkSTop25
			// 
			this.chkSTop25.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSTop25.Location = new System.Drawing.Point(0, 16);
			this.chkSTop25.Name = "chkSTop25";
			this.chkSTop25.Size = new System.Drawing.Size(172, 16);
			this.chkSTop25.TabIndex = 1;
			this.chkSTop25.Text = "TOP 25";
			// 
			// chkSTop10
			// 
			this.chkSTop10.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSTop10.Location = new System.Drawing.Point(0, 0);
			this.chkSTop10.Name = "chkSTop10";
			this.chkSTop10.Size = new System.Drawing.Size(172, 16);
			this.chkSTop10.TabIndex = 0;
			this.chkSTop10.Text = "TOP 10";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.chkSLYear);
			this.panel7.Controls.Add(this.chkSYear);
			this.panel7.Controls.Add(this.chkSLMonth);
			this.panel7.Controls.Add(this.chkSMonth);
			this.panel7.Controls.Add(this.chkSLWeek);
			this.panel7.Controls.Add(this.chkSWeek);
			this.panel7.Controls.Add(this.chkSLDay);
			this.panel7.Controls.Add(this.chkSDay);
			this.panel7.Controls.Add(this.chkSLHour);
			this.panel7.Controls.Add(this.chkSHour);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(172, 166);
			this.panel7.TabIndex = 0;
			// 
			// chkSLYear
			// 
			this.chkSLYear.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSLYear.Location = new System.Drawing.Point(0, 144);
			this.chkSLYear.Name = "chkSLYear";
			this.chkSLYear.Size = new System.Drawing.Size(172, 16);
			this.chkSLYear.TabIndex = 9;
			this.chkSLYear.Text = "S_LYEAR";
			// 
			// chkSYear
			// 
			this.chkSYear.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSYear.Location = new System.Drawing.Point(0, 128);
			this.chkSYear.Name = "chkSYear";
			this.chkSYear.Size = new System.Drawing.Size(172, 16);
			this.chkSYear.TabIndex = 8;
			this.chkSYear.Text = "S_YEAR";
			// 
			// chkSLMonth
			// 
			this.chkSLMonth.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSLMonth.Location = new System.Drawing.Point(0, 112);
			this.chkSLMonth.Name = "chkSLMonth";
			this.chkSLMonth.Size = new System.Drawing.Size(172, 16);
			this.chkSLMonth.TabIndex = 7;
			this.chkSLMonth.Text = "S_LMONTH";
			// 
			// chkSMonth
			// 
			this.chkSMonth.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSMonth.Location = new System.Drawing.Point(0, 96);
			this.chkSMonth.Name = "chkSMonth";
			this.chkSMonth.Size = new System.Drawing.Size(172, 16);
			this.chkSMonth.TabIndex = 6;
			this.chkSMonth.Text = "S_MONTH";
			// 
			// chkSLWeek
			// 
			this.chkSLWeek.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSLWeek.Location = new System.Drawing.Point(0, 80);
			this.chkSLWeek.Name = "chkSLWeek";
			this.chkSLWeek.Size = new System.Drawing.Size(172, 16);
			this.chkSLWeek.TabIndex = 5;
			this.chkSLWeek.Text = "S_LWEEK";
			// 
			// chkSWeek
			// 
			this.chkSWeek.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSWeek.Location = new System.Drawing.Point(0, 64);
			this.chkSWeek.Name = "chkSWeek";
			this.chkSWeek.Size = new System.Drawing.Size(172, 16);
			this.chkSWeek.TabIndex = 4;
			this.chkSWeek.Text = "S_WEEK";
			// 
			// chkSLDay
			// 
			this.chkSLDay.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSLDay.Location = new System.Drawing.Point(0, 48);
			this.chkSLDay.Name = "chkSLDay";
			this.chkSLDay.Size = new System.Drawing.Size(172, 16);
			this.chkSLDay.TabIndex = 3;
			this.chkSLDay.Text = "S_LDAY";
			// 
			// chkSDay
			// 
			this.chkSDay.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSDay.Location = new System.Drawing.Point(0, 32);
			this.chkSDay.Name = "chkSDay";
			this.chkSDay.Size = new System.Drawing.Size(172, 16);
			this.chkSDay.TabIndex = 2;
			this.chkSDay.Text = "S_DAY";
			// 
			// chkSLHour
			// 
			this.chkSLHour.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSLHour.Location = new System.Drawing.Point(0, 16);
			this.chkSLHour.Name = "chkSLHour";
			this.chkSLHour.Size = new System.Drawing.Size(172, 16);
			this.chkSLHour.TabIndex = 1;
			this.chkSLHour.Text = "S_LHOUR";
			// 
			// chkSHour
			// 
			this.chkSHour.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSHour.Location = new System.Drawing.Point(0, 0);
			this.chkSHour.Name = "chkSHour";
			this.chkSHour.Size = new System.Drawing.Size(172, 16);
			this.chkSHour.TabIndex = 0;
			this.chkSHour.Text = "S_HOUR";
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.chkRule);
			this.panel9.Controls.Add(this.chkRecipientDomain);
			this.panel9.Controls.Add(this.chkRecipientEmail);
			this.panel9.Controls.Add(this.chkSenderDomain);
			this.panel9.Controls.Add(this.chkSenderEmail);
			this.panel9.Controls.Add(this.chkDateTo);
			this.panel9.Controls.Add(this.chkDateFrom);
			this.panel9.Controls.Add(this.chkDateExact);
			this.panel9.Controls.Add(this.panel10);
			this.panel9.Controls.Add(this.chkCanFlt);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(10, 294);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(536, 146);
			this.panel9.TabIndex = 3;
			// 
			// chkRule
			// 
			this.chkRule.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkRule.Location = new System.Drawing.Point(12, 128);
			this.chkRule.Name = "chkRule";
			this.chkRule.Size = new System.Drawing.Size(524, 16);
			this.chkRule.TabIndex = 18;
			this.chkRule.Text = "RULE";
			// 
			// chkRecipientDomain
			// 
			this.chkRecipientDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkRecipientDomain.Location = new System.Drawing.Point(12, 112);
			this.chkRecipientDomain.Name = "chkRecipientDomain";
			this.chkRecipientDomain.Size = new System.Drawing.Size(524, 16);
			this.chkRecipientDomain.TabIndex = 17;
			this.chkRecipientDomain.Text = "RECIPIENT DOMAIN";
			// 
			// chkRecipientEmail
			// 
			this.chkRecipientEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkRecipientEmail.Location = new System.Drawing.Point(12, 96);
			this.chkRecipientEmail.Name = "chkRecipientEmail";
			this.chkRecipientEmail.Size = new System.Drawing.Size(524, 16);
			this.chkRecipientEmail.TabIndex = 16;
			this.chkRecipientEmail.Text = "RECIPIENT EMAIL";
			// 
			// chkSenderDomain
			// 
			this.chkSenderDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSenderDomain.Location = new System.Drawing.Point(12, 80);
			this.chkSenderDomain.Name = "chkSenderDomain";
			this.chkSenderDomain.Size = new System.Drawing.Size(524, 16);
			this.chkSenderDomain.TabIndex = 15;
			this.chkSenderDomain.Text = "SENDER DOMAIN";
			// 
			// chkSenderEmail
			// 
			this.chkSenderEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSenderEmail.Location = new System.Drawing.Point(12, 64);
			this.chkSenderEmail.Name = "chkSenderEmail";
			this.chkSenderEmail.Size = new System.Drawing.Size(524, 16);
			this.chkSenderEmail.TabIndex = 14;
			this.chkSenderEmail.Text = "SENDER EMAIL";
			// 
			// chkDateTo
			// 
			this.chkDateTo.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkDateTo.Location = new System.Drawing.Point(12, 48);
			this.chkDateTo.Name = "chkDateTo";
			this.chkDateTo.Size = new System.Drawing.Size(524, 16);
			this.chkDateTo.TabIndex = 13;
			this.chkDateTo.Text = "DATE TO";
			// 
			// chkDateFrom
			// 
			this.chkDateFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkDateFrom.Location = new System.Drawing.Point(12, 32);
			this.chkDateFrom.Name = "chkDateFrom";
			this.chkDateFrom.Size = new System.Drawing.Size(524, 16);
			this.chkDateFrom.TabIndex = 12;
			this.chkDateFrom.Text = "DATE FROM";
			// 
			// chkDateExact
			// 
			this.chkDateExact.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkDateExact.Location = new System.Drawing.Point(12, 16);
			this.chkDateExact.Name = "chkDateExact";
			this.chkDateExact.Size = new System.Drawing.Size(524, 16);
			this.chkDateExact.TabIndex = 19;
			this.chkDateExact.Text = "DATE EXACT";
			// 
			// panel10
			// 
			this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel10.Location = new System.Drawing.Point(0, 16);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(12, 130);
			this.panel10.TabIndex = 11;
			// 
			// chkCanFlt
			// 
			this.chkCanFlt.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkCanFlt.Location = new System.Drawing.Point(0, 0);
			this.chkCanFlt.Name = "chkCanFlt";
			this.chkCanFlt.Size = new System.Drawing.Size(536, 16);
			this.chkCanFlt.TabIndex = 10;
			this.chkCanFlt.Text = "CAN FLT";
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.btnOK);
			this.panel11.Controls.Add(this.panel12);
			this.panel11.Controls.Add(this.btnCancel);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel11.Location = new System.Drawing.Point(10, 440);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(536, 24);
			this.panel11.TabIndex = 4;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(332, 0);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panel12
			// 
			this.panel12.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel12.Location = new System.Drawing.Point(432, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(4, 24);
			this.panel12.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(436, 0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.txtDesc);
			this.panel13.Controls.Add(this.label5);
			this.panel13.Controls.Add(this.txtName);
			this.panel13.Controls.Add(this.label4);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel13.Location = new System.Drawing.Point(10, 10);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(536, 78);
			this.panel13.TabIndex = 0;
			// 
			// txtDesc
			// 
			this.txtDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDesc.Location = new System.Drawing.Point(0, 52);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(536, 20);
			this.txtDesc.TabIndex = 7;
			this.txtDesc.Text = "";
			// 
			// label5
			// 
			this.label5.Dock = System.Windows.Forms.DockStyle.Top;
			this.label5.Location = new System.Drawing.Point(0, 36);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(536, 16);
			this.label5.TabIndex = 6;
			this.label5.Text = "Desc:";
			// 
			// txtName
			// 
			this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtName.Location = new System.Drawing.Point(0, 16);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(536, 20);
			this.txtName.TabIndex = 5;
			this.txtName.Text = "";
			// 
			// label4
			// 
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(536, 16);
			this.label4.TabIndex = 4;
			this.label4.Text = "Name:";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(360, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 40);
			this.label8.TabIndex = 2;
			this.label8.Text = "LicType: 0=Enterprise, 1=AntiSpam";
			// 
			// frmAddReport
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(556, 473);
			this.Controls.Add(this.panel11);
			this.Controls.Add(this.panel9);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel13);
			this.DockPadding.All = 10;
			this.Name = "frmAddReport";
			this.Text = "Add report";
			this.panel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtLicType)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtType)).EndInit();
			this.panel6.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtCanAutoGen)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Because btnOK has DialogResult.OK, the dialog closes with OK after this handler returns,
		/// including after either early return.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e) {
			Data4 r4REPORTS = new Data4(Folder.Component.Computer.Codebase, "PP4_REPORTS");

			if(Folder.Component.Computer.Codebase.errorCode != 0) {
				frmDataError frmErr = new frmDataError(Folder.Component.Computer.Codebase);
				frmErr.ShowDialog();
				frmErr.Dispose();
				return;
			}
			Field4 f4REPORTID = new Field4(r4REPORTS, "REPORT_ID");
			Field4 f4NAME = new Field4(r4REPORTS, "NAME");
			Field4 f4DESC = new Field4(r4REPORTS, "DESC");
			Field4 f4TYPE = new Field4(r4REPORTS, "TYPE");
			Field4 f4LICTYPE = new Field4(r4REPORTS, "LICTYPE");
			Field4 f4CAN_AG = new Field4(r4REPORTS, "CAN_AG");
			Field4 f4AUTOGEN = new Field4(r4REPORTS, "AUTOGEN");
			Field4 f4AG_IVAL = new Field4(r4REPORTS, "AG_IVAL");
			Field4 f4FILENAME = new Field4(r4REPORTS, "FILENAME");
			Field4 f4S_HOUR = new Field4(r4REPORTS, "S_HOUR");
			Field4 f4S_LHOUR = new Field4(r4REPORTS, "S_LHOUR");
			Field4 f4S_DAY = new Field4(r4REPORTS, "S_DAY");
			Field4 f4S_LDAY = new Field4(r4REPORTS, "S_LDAY");
			Field4 f4S_WEEK = new Field4(r4REPORTS, "S_WEEK");
			Field4 f4S_LWEEK = new Field4(r4REPORTS, "S_LWEEK");
			Field4 f4S_MONTH = new Field4(r4REPORTS, "S_MONTH");
			Field4 f4S_LMONTH = new Field4(r4REPORTS, "S_LMONTH");
			Field4 f4S_YEAR = new Field4(r4REPORTS, "S_YEAR");
			Field4 f4S_LYEAR = new Field4(r4REPORTS, "S_LYEAR");
			Field4 f4S_TOP10 = new Field4(r4REPORTS, "S_TOP10");
			Field4 f4S_TOP25 = new Field4(r4REPORTS, "S_TOP25");
			Field4 f4S_TOP50 = new Field4(r4REPORTS, "S_TOP50");
			Field4 f4S_TOP100 = new Field4(r4REPORTS, "S_TOP100");
			Field4 f4CAN_FLT = new Field4(r4REPORTS, "CAN_FLT");
			Field4 f4F_DATEX = new Field4(r4REPORTS, "F_DATEX");
			Field4 f4F_DATFR = new Field4(r4REPORTS, "F_DATFR");
			Field4 f4F_DATTO = new Field4(r4REPORTS, "F_DATTO");
			Field4 f4F_SNDMAIL = new Field4(r4REPORTS, "F_SNDMAIL");
			Field4 f4F_SNDDOM = new Field4(r4REPORTS, "F_SNDDOM");
			Field4 f4F_RCPMAIL = new Field4(r4REPORTS, "F_RCPMAIL");
			Field4 f4F_RCPDOM = new Field4(r4REPORTS, "F_RCPDOM");
			Field4 f4F_RULE = new Field4(r4REPORTS, "F_RULE");
			Field4 f4FOLDER_ID = new Field4(r4REPORTS, "FOLDER_ID");
			Field4 f4C_DATE = new Field4(r4REPORTS, "C_DATE");
			Field4 f4C_USER = new Field4(r4REPORTS, "C_USER");
			Field4 f4LM_DATE = new Field4(r4REPORTS, "LM_DATE");
			Field4 f4LM_USER = new Field4(r4REPORTS, "LM_USER");

			// The lock is taken before the next key is read, and it is held through append and
			// released at the end. The key choice and the new row are therefore made under one
			// lock.
			r4REPORTS.lockAll();
			if(nReportID == 0) {
				// appendStart and blank give an empty record buffer. GetNextPKEx then computes the
				// new key from the REPORT_ID column, and assignInt stores that key before any
				// other field is set.
				r4REPORTS.appendStart();
				r4REPORTS.blank();
				int nPK = DataUtils.GetNextPKEx(r4REPORTS, f4REPORTID.name());
				f4REPORTID.assignInt(nPK);
			} else {
				r4REPORTS.select("TAG_PK");
				// This is the same seek and forward walk as the constructor. If no record with
				// nReportID is found, nothing is written.
				bool bFound = false;
				if(r4REPORTS.seek(nReportID) == 0) {
					// seq search ....
					while(true) {
						if(f4REPORTID.getInt() == nReportID) {
							bFound = true;
							break;
						}
						if(r4REPORTS.seekNext(nReportID) != 0) {
							break;
						}
					}
				}
				// Not finding the row releases the lock and the table and writes nothing.
				if(!bFound) {
					r4REPORTS.unlock();
					r4REPORTS.close();
					return;
				}
			}

			// assignUnicode receives the text followed by two null characters, and FILENAME below
			// receives one through assign. These characters are part of the value passed to the
			// field.
			f4NAME.assignUnicode(txtName.Text + "\0\0");
			f4DESC.assignUnicode(txtDesc.Text + "\0\0");
			// Convert.ToInt32 turns the spinner's decimal into an int; with the default zero
			// decimal places, it is always a whole number from 0 to 100.
			f4TYPE.assignInt(Convert.ToInt32(txtType.Value));
			f4LICTYPE.assignInt(Convert.ToInt32(txtLicType.Value));
			f4CAN_AG.assignInt(Convert.ToInt32(txtCanAutoGen.Value));
			// AUTOGEN and AG_IVAL are not on the form. They are reset to 0 and 1 on every save, so
			// edits overwrite whatever values the row held.
			f4AUTOGEN.assignInt(0);
			f4AG_IVAL.assignInt(1);
			f4FILENAME.assign(txtFilename.Text + "\0");
			// Each check box is written back as 1 or 0, the same encoding the constructor reads.
			f4S_HOUR.assignInt((chkSHour.Checked)	  ? 1 : 0);
			f4S_LHOUR.assignInt((chkSLHour.Checked)   ? 1 : 0);
			f4S_DAY.assignInt((chkSDay.Checked)		  ? 1 : 0);
			f4S_LDAY.assignInt((chkSLDay.Checked)	  ? 1 : 0);
			f4S_WEEK.assignInt((chkSWeek.Checked)	  ? 1 : 0);
			f4S_LWEEK.assignInt((chkSLWeek.Checked)   ? 1 : 0);
			f4S_MONTH.assignInt((chkSMonth.Checked)   ? 1 : 0);
			f4S_LMONTH.assignInt((chkSLMonth.Checked) ? 1 : 0);
			f4S_YEAR.assignInt((chkSYear.Checked)	  ? 1 : 0);
			f4S_LYEAR.assignInt((chkSLYear.Checked)	  ? 1 : 0);
			f4S_TOP10.assignInt((chkSTop10.Checked)	  ? 1 : 0);
			f4S_TOP25.assignInt((chkSTop25.Checked)	  ? 1 : 0);
			f4S_TOP50.assignInt((chkSTop50.Checked)	  ? 1 : 0);
			f4S_TOP100.assignInt((chkSTop100.Checked) ? 1 : 0);
			f4CAN_FLT.assignInt((chkCanFlt.Checked)   ? 1 : 0);
			f4F_DATEX.assignInt((chkDateExact.Checked)	  ? 1 : 0);
			f4F_DATFR.assignInt((chkDateFrom.Checked)	  ? 1 : 0);
			f4F_DATTO.assignInt((chkDateTo.Checked)   ? 1 : 0);
			f4F_SNDMAIL.assignInt((chkSenderEmail.Checked)   ? 1 : 0);
			f4F_SNDDOM.assignInt((chkSenderDomain.Checked)   ? 1 : 0);
			f4F_RCPMAIL.assignInt((chkRecipientEmail.Checked)   ? 1 : 0);
			f4F_RCPDOM.assignInt((chkRecipientDomain.Checked)   ? 1 : 0);
			f4F_RULE.assignInt((chkRule.Checked)   ? 1 : 0);

			// The row is tied to the dialog's folder on every save, so an edited row gets this
			// folder's ID.
			f4FOLDER_ID.assignInt(Folder.FolderID);
			// yyyyMMddHHmmss gives 14 digits: four for the year, then two each for month, day,
			// 24-hour hour, minute and second. C_DATE and C_USER are set here on edits as well as
			// on adds. DateTime.Now is read twice, so the two stamps can differ by a second.
			f4C_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
			f4C_USER.assignUnicode("Policy Patrol");
			f4LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
			f4LM_USER.assignUnicode("Policy Patrol");
			// Only a new row needs append. For an edit, the values were assigned to the row the
			// seek found.
			if(nReportID == 0) {
				r4REPORTS.append();
			}

			// Unlock comes before close, which matches the not-found path above.
			r4REPORTS.unlock();
			r4REPORTS.close();
		}
	}
}
