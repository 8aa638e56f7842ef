/*
 * Collects advanced search criteria for a folder search and hands them back to the caller. Three
 * groups are gathered: a folder scope (all folders, or one chosen folder with optional sub-folder
 * recursion), optional start and end dates each switched on by its own checkbox, and free-text
 * filters for from, to, cc, subject, attachment and rules triggered. The constructor builds the
 * controls, localizes their text, resets both dates to today and aligns the right-hand labels.
 * Event handlers enable the folder inputs and date inputs only while the matching option is
 * checked. Callers read the criteria through read-only properties; the search itself does not run
 * here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.CheckBox;
using Xceed.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucFldSearchAdv.
	/// </summary>
	public class ucFldSearchAdv : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Panel panelRight;
		private System.Windows.Forms.RadioButton radioAllFolders;
		private System.Windows.Forms.RadioButton radioSelFolders;
		private Xceed.Editors.WinCheckBox chkFolderRecursive;
		private Xceed.Editors.WinTextBox txtFolder;
		private Xceed.Editors.WinButton btnFolder;
		private Xceed.Editors.WinPanel winPanel6;
		private Xceed.Editors.WinPanel panelDate;
		private Xceed.Editors.WinDatePicker dateTo;
		private Xceed.Editors.WinButton btnDateTo;
		private Xceed.Editors.WinCheckBox chkDateTo;
		private System.Windows.Forms.Label lblDateTo;
		private Xceed.Editors.WinDatePicker dateFrom;
		private Xceed.Editors.WinButton btnDateFrom;
		private Xceed.Editors.WinCheckBox chkDateFrom;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Panel panel4;
		private Xceed.Editors.WinTextBox txtTo;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Panel panel5;
		private Xceed.Editors.WinTextBox txtFrom;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Panel panel11;
		private Xceed.Editors.WinTextBox txtCc;
		private System.Windows.Forms.Label lblCc;
		private System.Windows.Forms.Panel panel6;
		private Xceed.Editors.WinTextBox txtSubject;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.Panel panel7;
		private Xceed.Editors.WinTextBox txtAttachName;
		private System.Windows.Forms.Label lblAttachName;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Editors.WinPanel panelAdvSearchSep1;
		private System.Windows.Forms.Panel panelAdvSearchTop;
		private Xceed.Editors.WinPanel panelAdvSearchSep6;
		private Xceed.Editors.WinPanel panelAdvSearchSep4;
		private Xceed.Editors.WinPanel panelAdvSearchSep3;
		private Xceed.Editors.WinPanel winPanel2panelAdvSearchSep2;
		private Xceed.Editors.WinPanel panelSelFolder;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Editors.WinTextBox txtRules;
		private System.Windows.Forms.Label lblRules;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Folder passed to the constructor; only the browse handler reads it, to reach the owning
		/// computer's components.
		/// </summary>
		private PP_Folder Folder=null;
		public ucFldSearchAdv(PP_Folder Folder)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			ResourceUtils.UpdateFont(this);
			this.Folder = Folder;

			// Setting with the right language!
			radioAllFolders.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_RADIOALLFOLDERS");
			radioSelFolders.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_RADIOSELFOLDERS");

			btnFolder.Text = ResourceUtils.GetString("BTN_BROWSE");
			chkFolderRecursive.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_CHKSEARCHRECURSIVE");

			lblFrom.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_LBLFROM");
			lblTo.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_LBLTO");
			lblCc.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_LBLCC");
			lblSubject.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_LBLSUBJECT");
			lblAttachName.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_LBLATTACHMENT");
			lblRules.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_LBLRULESTRIGGERED");

			lblDate.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_LBLDATE");
			lblDateTo.Text = ResourceUtils.GetString("PP4_FOLDERSEARCH_TASKPAD_LBLDATETO");
			// Drops the time of day so both pickers start at today's midnight instead of the
			// designer's fixed date; a call at 15:42 yields the same day at 00:00.
			dateFrom.Value =  new DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day);
			dateTo.Value =  new DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day);
            
            // The rules label is sized first and its width is then copied to the other five
            // labels, so the text boxes that fill the rest of each row start at the same x;
            // copying before this call would give them the designer width of 112.
            ResourceUtils.EnsureControlWidth(lblRules);
            lblFrom.Width = lblRules.Width;
            lblTo.Width = lblRules.Width;
            lblCc.Width = lblRules.Width;
            lblSubject.Width = lblRules.Width;
            lblAttachName.Width = lblRules.Width;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelLeft = new System.Windows.Forms.Panel();
			this.panelDate = new Xceed.Editors.WinPanel();
			this.dateTo = new Xceed.Editors.WinDatePicker();
			this.btnDateTo = new Xceed.Editors.WinButton();
			this.chkDateTo = new Xceed.Editors.WinCheckBox();
			this.lblDateTo = new System.Windows.Forms.Label();
			this.dateFrom = new Xceed.Editors.WinDatePicker();
			this.btnDateFrom = new Xceed.Editors.WinButton();
			this.chkDateFrom = new Xceed.Editors.WinCheckBox();
			this.lblDate = new System.Windows.Forms.Label();
			this.panelAdvSearchSep1 = new Xceed.Editors.WinPanel();
			this.panelSelFolder = new Xceed.Editors.WinPanel();
			this.chkFolderRecursive = new Xceed.Editors.WinCheckBox();
			this.txtFolder = new Xceed.Editors.WinTextBox();
			this.btnFolder = new Xceed.Editors.WinButton();
			this.winPanel6 = new Xceed.Editors.WinPanel();
			this.radioSelFolders = new System.Windows.Forms.RadioButton();
			this.radioAllFolders = new System.Windows.Forms.RadioButton();
			this.panelAdvSearchTop = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtRules = new Xceed.Editors.WinTextBox();
			this.lblRules = new System.Windows.Forms.Label();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.txtAttachName = new Xceed.Editors.WinTextBox();
			this.lblAttachName = new System.Windows.Forms.Label();
			this.panelAdvSearchSep6 = new Xceed.Editors.WinPanel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.txtSubject = new Xceed.Editors.WinTextBox();
			this.lblSubject = new System.Windows.Forms.Label();
			this.panelAdvSearchSep4 = new Xceed.Editors.WinPanel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.txtCc = new Xceed.Editors.WinTextBox();
			this.lblCc = new System.Windows.Forms.Label();
			this.panelAdvSearchSep3 = new Xceed.Editors.WinPanel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.txtTo = new Xceed.Editors.WinTextBox();
			this.lblTo = new System.Windows.Forms.Label();
			this.winPanel2panelAdvSearchSep2 = new Xceed.Editors.WinPanel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.txtFrom = new Xceed.Editors.WinTextBox();
			this.lblFrom = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelLeft.SuspendLayout();
			this.panelDate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateTo)).BeginInit();
			this.dateTo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateFrom)).BeginInit();
			this.dateFrom.SuspendLayout();
			this.panelSelFolder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFolder)).BeginInit();
			this.txtFolder.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRules)).BeginInit();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAttachName)).BeginInit();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSubject)).BeginInit();
			this.panel11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCc)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTo)).BeginInit();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFrom)).BeginInit();
			this.SuspendLayout();
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.panelDate);
			this.panelLeft.Controls.Add(this.panelAdvSearchSep1);
			this.panelLeft.Controls.Add(this.panelSelFolder);
			this.panelLeft.Controls.Add(this.radioSelFolders);
			this.panelLeft.Controls.Add(this.radioAllFolders);
			this.panelLeft.Controls.Add(this.panelAdvSearchTop);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(300, 132);
			this.panelLeft.TabIndex = 0;
			// 
			// panelDate
			// 
			this.panelDate.Controls.Add(this.dateTo);
			this.panelDate.Controls.Add(this.lblDateTo);
			this.panelDate.Controls.Add(this.dateFrom);
			this.panelDate.Controls.Add(this.lblDate);
			this.panelDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDate.Location = new System.Drawing.Point(0, 88);
			this.panelDate.Name = "panelDate";
			this.panelDate.Size = new System.Drawing.Size(300, 20);
			this.panelDate.TabIndex = 3;
			this.panelDate.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// dateTo
			// 
			this.dateTo.Controls.Add(this.dateTo.TextBoxArea);
			this.dateTo.Controls.Add(this.btnDateTo);
			this.dateTo.Controls.Add(this.chkDateTo);
			this.dateTo.Dock = System.Windows.Forms.DockStyle.Left;
			this.dateTo.DropDownButton = this.btnDateTo;
			this.dateTo.DropDownControl.Controls.Add(this.dateTo.DropDownControl.MonthHeader.PreviousButton);
			this.dateTo.DropDownControl.Controls.Add(this.dateTo.DropDownControl.MonthHeader.NextButton);
			this.dateTo.DropDownControl.Controls.Add(this.dateTo.DropDownControl.MonthHeader.TitleButton);
			this.dateTo.DropDownControl.CurrentDate = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
			this.dateTo.DropDownControl.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
			this.dateTo.DropDownControl.MonthHeader.Height = 17;
			this.dateTo.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
			this.dateTo.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.NextMonth, Xceed.Editors.ButtonImageType.ScrollRight);
			this.dateTo.DropDownControl.MonthHeader.NextButton.CanSelect = false;
			this.dateTo.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
			this.dateTo.DropDownControl.MonthHeader.NextButton.Name = "";
			this.dateTo.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
			this.dateTo.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
			this.dateTo.DropDownControl.MonthHeader.NextButton.Visible = false;
			this.dateTo.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
			this.dateTo.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.PreviousMonth, Xceed.Editors.ButtonImageType.ScrollLeft);
			this.dateTo.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
			this.dateTo.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point(0, 0);
			this.dateTo.DropDownControl.MonthHeader.PreviousButton.Name = "";
			this.dateTo.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 23);
			this.dateTo.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
			this.dateTo.DropDownControl.MonthHeader.PreviousButton.Visible = false;
			this.dateTo.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
			this.dateTo.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Flat, Xceed.Editors.ButtonImageType.None);
			this.dateTo.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
			this.dateTo.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point(0, 0);
			this.dateTo.DropDownControl.MonthHeader.TitleButton.Name = "";
			this.dateTo.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
			this.dateTo.DropDownControl.MonthHeader.TitleButton.Visible = false;
			this.dateTo.DropDownControl.SelectedDate = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
			this.dateTo.DropDownControl.TabIndex = 0;
			this.dateTo.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dateTo.Location = new System.Drawing.Point(184, 0);
			this.dateTo.Name = "dateTo";
			this.dateTo.Size = new System.Drawing.Size(112, 20);
			this.dateTo.TabIndex = 1;
			// 
			// dateTo.TextBoxArea
			// 
			this.dateTo.TextBoxArea.Enabled = false;
			this.dateTo.TextBoxArea.Name = "";
			this.dateTo.TextBoxArea.TabIndex = 0;
			this.dateTo.Value = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
			// 
			// btnDateTo
			// 
			this.btnDateTo.BackColor = System.Drawing.SystemColors.Control;
			this.btnDateTo.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Flat, Xceed.Editors.ButtonImageType.Calendar);
			this.btnDateTo.CanSelect = false;
			this.btnDateTo.CausesValidation = false;
			this.btnDateTo.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnDateTo.Enabled = false;
			this.btnDateTo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDateTo.Location = new System.Drawing.Point(94, 0);
			this.btnDateTo.Name = "btnDateTo";
			this.btnDateTo.Size = new System.Drawing.Size(16, 18);
			this.btnDateTo.TabIndex = 1;
			// 
			// chkDateTo
			// 
			this.chkDateTo.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkDateTo.Checked = false;
			this.chkDateTo.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkDateTo.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkDateTo.Location = new System.Drawing.Point(0, 0);
			this.chkDateTo.Name = "chkDateTo";
			this.chkDateTo.Size = new System.Drawing.Size(20, 18);
			this.chkDateTo.TabIndex = 85;
			this.chkDateTo.CheckedChanged += new System.EventHandler(this.chkDateTo_CheckedChanged);
			// 
			// lblDateTo
			// 
			this.lblDateTo.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblDateTo.Location = new System.Drawing.Point(160, 0);
			this.lblDateTo.Name = "lblDateTo";
			this.lblDateTo.Size = new System.Drawing.Size(24, 20);
			this.lblDateTo.TabIndex = 102;
			this.lblDateTo.Text = "to:";
			this.lblDateTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dateFrom
			// 
			this.dateFrom.Controls.Add(this.dateFrom.TextBoxArea);
			this.dateFrom.Controls.Add(this.btnDateFrom);
			this.dateFrom.Controls.Add(this.chkDateFrom);
			this.dateFrom.Dock = System.Windows.Forms.DockStyle.Left;
			this.dateFrom.DropDownButton = this.btnDateFrom;
			this.dateFrom.DropDownControl.Controls.Add(this.dateFrom.DropDownControl.MonthHeader.PreviousButton);
			this.dateFrom.DropDownControl.Controls.Add(this.dateFrom.DropDownControl.MonthHeader.NextButton);
			this.dateFrom.DropDownControl.Controls.Add(this.dateFrom.DropDownControl.MonthHeader.TitleButton);
			this.dateFrom.DropDownControl.CurrentDate = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
			this.dateFrom.DropDownControl.Margins = new Xceed.Editors.Margins(1, 1, 1, 17);
			this.dateFrom.DropDownControl.MonthHeader.Height = 17;
			this.dateFrom.DropDownControl.MonthHeader.NextButton.BackColor = System.Drawing.SystemColors.Control;
			this.dateFrom.DropDownControl.MonthHeader.NextButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.NextMonth, Xceed.Editors.ButtonImageType.ScrollRight);
			this.dateFrom.DropDownControl.MonthHeader.NextButton.CanSelect = false;
			this.dateFrom.DropDownControl.MonthHeader.NextButton.Location = new System.Drawing.Point(0, 0);
			this.dateFrom.DropDownControl.MonthHeader.NextButton.Name = "";
			this.dateFrom.DropDownControl.MonthHeader.NextButton.Size = new System.Drawing.Size(11, 23);
			this.dateFrom.DropDownControl.MonthHeader.NextButton.TabIndex = 1;
			this.dateFrom.DropDownControl.MonthHeader.NextButton.Visible = false;
			this.dateFrom.DropDownControl.MonthHeader.PreviousButton.BackColor = System.Drawing.SystemColors.Control;
			this.dateFrom.DropDownControl.MonthHeader.PreviousButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.PreviousMonth, Xceed.Editors.ButtonImageType.ScrollLeft);
			this.dateFrom.DropDownControl.MonthHeader.PreviousButton.CanSelect = false;
			this.dateFrom.DropDownControl.MonthHeader.PreviousButton.Location = new System.Drawing.Point(0, 0);
			this.dateFrom.DropDownControl.MonthHeader.PreviousButton.Name = "";
			this.dateFrom.DropDownControl.MonthHeader.PreviousButton.Size = new System.Drawing.Size(11, 23);
			this.dateFrom.DropDownControl.MonthHeader.PreviousButton.TabIndex = 2;
			this.dateFrom.DropDownControl.MonthHeader.PreviousButton.Visible = false;
			this.dateFrom.DropDownControl.MonthHeader.TitleButton.BackColor = System.Drawing.SystemColors.Control;
			this.dateFrom.DropDownControl.MonthHeader.TitleButton.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Flat, Xceed.Editors.ButtonImageType.None);
			this.dateFrom.DropDownControl.MonthHeader.TitleButton.CanSelect = false;
			this.dateFrom.DropDownControl.MonthHeader.TitleButton.Location = new System.Drawing.Point(0, 0);
			this.dateFrom.DropDownControl.MonthHeader.TitleButton.Name = "";
			this.dateFrom.DropDownControl.MonthHeader.TitleButton.TabIndex = 0;
			this.dateFrom.DropDownControl.MonthHeader.TitleButton.Visible = false;
			this.dateFrom.DropDownControl.SelectedDate = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
			this.dateFrom.DropDownControl.TabIndex = 0;
			this.dateFrom.DropDownControl.WeekDaysHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dateFrom.Location = new System.Drawing.Point(48, 0);
			this.dateFrom.Name = "dateFrom";
			this.dateFrom.Size = new System.Drawing.Size(112, 20);
			this.dateFrom.TabIndex = 0;
			// 
			// dateFrom.TextBoxArea
			// 
			this.dateFrom.TextBoxArea.Enabled = false;
			this.dateFrom.TextBoxArea.Name = "";
			this.dateFrom.TextBoxArea.TabIndex = 0;
			this.dateFrom.Value = new System.DateTime(2006, 9, 1, 0, 0, 0, 0);
			// 
			// btnDateFrom
			// 
			this.btnDateFrom.BackColor = System.Drawing.SystemColors.Control;
			this.btnDateFrom.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Flat, Xceed.Editors.ButtonImageType.Calendar);
			this.btnDateFrom.CanSelect = false;
			this.btnDateFrom.CausesValidation = false;
			this.btnDateFrom.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnDateFrom.Enabled = false;
			this.btnDateFrom.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDateFrom.Location = new System.Drawing.Point(94, 0);
			this.btnDateFrom.Name = "btnDateFrom";
			this.btnDateFrom.Size = new System.Drawing.Size(16, 18);
			this.btnDateFrom.TabIndex = 1;
			// 
			// chkDateFrom
			// 
			this.chkDateFrom.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkDateFrom.Checked = false;
			this.chkDateFrom.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkDateFrom.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkDateFrom.Location = new System.Drawing.Point(0, 0);
			this.chkDateFrom.Name = "chkDateFrom";
			this.chkDateFrom.Size = new System.Drawing.Size(20, 18);
			this.chkDateFrom.TabIndex = 85;
			this.chkDateFrom.CheckedChanged += new System.EventHandler(this.chkDateFrom_CheckedChanged);
			// 
			// lblDate
			// 
			this.lblDate.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblDate.Location = new System.Drawing.Point(0, 0);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(48, 20);
			this.lblDate.TabIndex = 104;
			this.lblDate.Text = "Date:";
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelAdvSearchSep1
			// 
			this.panelAdvSearchSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAdvSearchSep1.Location = new System.Drawing.Point(0, 86);
			this.panelAdvSearchSep1.Name = "panelAdvSearchSep1";
			this.panelAdvSearchSep1.Size = new System.Drawing.Size(300, 2);
			this.panelAdvSearchSep1.TabIndex = 99;
			// 
			// panelSelFolder
			// 
			this.panelSelFolder.Controls.Add(this.chkFolderRecursive);
			this.panelSelFolder.Controls.Add(this.txtFolder);
			this.panelSelFolder.Controls.Add(this.winPanel6);
			this.panelSelFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSelFolder.Enabled = false;
			this.panelSelFolder.Location = new System.Drawing.Point(0, 44);
			this.panelSelFolder.Name = "panelSelFolder";
			this.panelSelFolder.Size = new System.Drawing.Size(300, 42);
			this.panelSelFolder.TabIndex = 2;
			this.panelSelFolder.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// chkFolderRecursive
			// 
			this.chkFolderRecursive.Checked = false;
			this.chkFolderRecursive.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkFolderRecursive.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkFolderRecursive.Location = new System.Drawing.Point(16, 20);
			this.chkFolderRecursive.Name = "chkFolderRecursive";
			this.chkFolderRecursive.Size = new System.Drawing.Size(284, 20);
			this.chkFolderRecursive.TabIndex = 91;
			this.chkFolderRecursive.Text = "search sub-folders";
			this.chkFolderRecursive.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// txtFolder
			// 
			this.txtFolder.Controls.Add(this.txtFolder.TextBoxArea);
			this.txtFolder.Controls.Add(this.btnFolder);
			this.txtFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFolder.DropDownButton = null;
			this.txtFolder.Location = new System.Drawing.Point(16, 0);
			this.txtFolder.Name = "txtFolder";
			// 
			// txtFolder.TextBoxArea
			// 
			this.txtFolder.TextBoxArea.Name = "";
			this.txtFolder.TextBoxArea.ReadOnly = true;
			this.txtFolder.TextBoxArea.TabIndex = 0;
			this.txtFolder.TextBoxArea.TabStop = false;
			this.txtFolder.Size = new System.Drawing.Size(284, 20);
			this.txtFolder.TabIndex = 90;
			this.txtFolder.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnFolder
			// 
			this.btnFolder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFolder.Location = new System.Drawing.Point(258, 0);
			this.btnFolder.Name = "btnFolder";
			this.btnFolder.Size = new System.Drawing.Size(24, 18);
			this.btnFolder.TabIndex = 1;
			this.btnFolder.Text = "...";
			this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
			// 
			// winPanel6
			// 
			this.winPanel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel6.Location = new System.Drawing.Point(0, 0);
			this.winPanel6.Name = "winPanel6";
			this.winPanel6.Size = new System.Drawing.Size(16, 42);
			this.winPanel6.TabIndex = 89;
			// 
			// radioSelFolders
			// 
			this.radioSelFolders.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSelFolders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioSelFolders.Location = new System.Drawing.Point(0, 26);
			this.radioSelFolders.Name = "radioSelFolders";
			this.radioSelFolders.Size = new System.Drawing.Size(300, 18);
			this.radioSelFolders.TabIndex = 1;
			this.radioSelFolders.Text = "selected folder:";
			this.radioSelFolders.CheckedChanged += new System.EventHandler(this.radioSelFolders_CheckedChanged);
			// 
			// radioAllFolders
			// 
			this.radioAllFolders.Checked = true;
			this.radioAllFolders.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAllFolders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAllFolders.Location = new System.Drawing.Point(0, 8);
			this.radioAllFolders.Name = "radioAllFolders";
			this.radioAllFolders.Size = new System.Drawing.Size(300, 18);
			this.radioAllFolders.TabIndex = 0;
			this.radioAllFolders.TabStop = true;
			this.radioAllFolders.Text = "all folders";
			// 
			// panelAdvSearchTop
			// 
			this.panelAdvSearchTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAdvSearchTop.Location = new System.Drawing.Point(0, 0);
			this.panelAdvSearchTop.Name = "panelAdvSearchTop";
			this.panelAdvSearchTop.Size = new System.Drawing.Size(300, 8);
			this.panelAdvSearchTop.TabIndex = 100;
			// 
			// panelRight
			// 
			this.panelRight.Controls.Add(this.panel1);
			this.panelRight.Controls.Add(this.winPanel1);
			this.panelRight.Controls.Add(this.panel7);
			this.panelRight.Controls.Add(this.panelAdvSearchSep6);
			this.panelRight.Controls.Add(this.panel6);
			this.panelRight.Controls.Add(this.panelAdvSearchSep4);
			this.panelRight.Controls.Add(this.panel11);
			this.panelRight.Controls.Add(this.panelAdvSearchSep3);
			this.panelRight.Controls.Add(this.panel4);
			this.panelRight.Controls.Add(this.winPanel2panelAdvSearchSep2);
			this.panelRight.Controls.Add(this.panel5);
			this.panelRight.Controls.Add(this.panel2);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Location = new System.Drawing.Point(300, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(400, 132);
			this.panelRight.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtRules);
			this.panel1.Controls.Add(this.lblRules);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(4, 110);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(396, 20);
			this.panel1.TabIndex = 5;
			// 
			// txtRules
			// 
			this.txtRules.Controls.Add(this.txtRules.TextBoxArea);
			this.txtRules.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRules.DropDownButton = null;
			this.txtRules.Location = new System.Drawing.Point(112, 0);
			this.txtRules.Name = "txtRules";
			// 
			// txtRules.TextBoxArea
			// 
			this.txtRules.TextBoxArea.Name = "";
			this.txtRules.TextBoxArea.SelectOnFocus = true;
			this.txtRules.TextBoxArea.TabIndex = 0;
			this.txtRules.Size = new System.Drawing.Size(284, 20);
			this.txtRules.TabIndex = 4;
			this.txtRules.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblRules
			// 
			this.lblRules.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblRules.Location = new System.Drawing.Point(0, 0);
			this.lblRules.Name = "lblRules";
			this.lblRules.Size = new System.Drawing.Size(112, 20);
			this.lblRules.TabIndex = 97;
			this.lblRules.Text = "Rule(s) triggered:";
			this.lblRules.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel1
			// 
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(4, 108);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(396, 2);
			this.winPanel1.TabIndex = 109;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.txtAttachName);
			this.panel7.Controls.Add(this.lblAttachName);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(4, 88);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(396, 20);
			this.panel7.TabIndex = 4;
			// 
			// txtAttachName
			// 
			this.txtAttachName.Controls.Add(this.txtAttachName.TextBoxArea);
			this.txtAttachName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAttachName.DropDownButton = null;
			this.txtAttachName.Location = new System.Drawing.Point(112, 0);
			this.txtAttachName.Name = "txtAttachName";
			// 
			// txtAttachName.TextBoxArea
			// 
			this.txtAttachName.TextBoxArea.Name = "";
			this.txtAttachName.TextBoxArea.SelectOnFocus = true;
			this.txtAttachName.TextBoxArea.TabIndex = 0;
			this.txtAttachName.Size = new System.Drawing.Size(284, 20);
			this.txtAttachName.TabIndex = 4;
			this.txtAttachName.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblAttachName
			// 
			this.lblAttachName.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblAttachName.Location = new System.Drawing.Point(0, 0);
			this.lblAttachName.Name = "lblAttachName";
			this.lblAttachName.Size = new System.Drawing.Size(112, 20);
			this.lblAttachName.TabIndex = 97;
			this.lblAttachName.Text = "Attachment:";
			this.lblAttachName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelAdvSearchSep6
			// 
			this.panelAdvSearchSep6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAdvSearchSep6.Location = new System.Drawing.Point(4, 86);
			this.panelAdvSearchSep6.Name = "panelAdvSearchSep6";
			this.panelAdvSearchSep6.Size = new System.Drawing.Size(396, 2);
			this.panelAdvSearchSep6.TabIndex = 107;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.txtSubject);
			this.panel6.Controls.Add(this.lblSubject);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(4, 66);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(396, 20);
			this.panel6.TabIndex = 3;
			// 
			// txtSubject
			// 
			this.txtSubject.Controls.Add(this.txtSubject.TextBoxArea);
			this.txtSubject.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSubject.DropDownButton = null;
			this.txtSubject.Location = new System.Drawing.Point(112, 0);
			this.txtSubject.Name = "txtSubject";
			// 
			// txtSubject.TextBoxArea
			// 
			this.txtSubject.TextBoxArea.Name = "";
			this.txtSubject.TextBoxArea.SelectOnFocus = true;
			this.txtSubject.TextBoxArea.TabIndex = 0;
			this.txtSubject.Size = new System.Drawing.Size(284, 20);
			this.txtSubject.TabIndex = 3;
			this.txtSubject.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblSubject
			// 
			this.lblSubject.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblSubject.Location = new System.Drawing.Point(0, 0);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(112, 20);
			this.lblSubject.TabIndex = 109;
			this.lblSubject.Text = "Subject:";
			this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelAdvSearchSep4
			// 
			this.panelAdvSearchSep4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAdvSearchSep4.Location = new System.Drawing.Point(4, 64);
			this.panelAdvSearchSep4.Name = "panelAdvSearchSep4";
			this.panelAdvSearchSep4.Size = new System.Drawing.Size(396, 2);
			this.panelAdvSearchSep4.TabIndex = 106;
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.txtCc);
			this.panel11.Controls.Add(this.lblCc);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel11.Location = new System.Drawing.Point(4, 44);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(396, 20);
			this.panel11.TabIndex = 2;
			// 
			// txtCc
			// 
			this.txtCc.Controls.Add(this.txtCc.TextBoxArea);
			this.txtCc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCc.DropDownButton = null;
			this.txtCc.Location = new System.Drawing.Point(112, 0);
			this.txtCc.Name = "txtCc";
			// 
			// txtCc.TextBoxArea
			// 
			this.txtCc.TextBoxArea.Name = "";
			this.txtCc.TextBoxArea.SelectOnFocus = true;
			this.txtCc.TextBoxArea.TabIndex = 0;
			this.txtCc.Size = new System.Drawing.Size(284, 20);
			this.txtCc.TabIndex = 2;
			this.txtCc.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblCc
			// 
			this.lblCc.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblCc.Location = new System.Drawing.Point(0, 0);
			this.lblCc.Name = "lblCc";
			this.lblCc.Size = new System.Drawing.Size(112, 20);
			this.lblCc.TabIndex = 99;
			this.lblCc.Text = "cc:";
			this.lblCc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelAdvSearchSep3
			// 
			this.panelAdvSearchSep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAdvSearchSep3.Location = new System.Drawing.Point(4, 42);
			this.panelAdvSearchSep3.Name = "panelAdvSearchSep3";
			this.panelAdvSearchSep3.Size = new System.Drawing.Size(396, 2);
			this.panelAdvSearchSep3.TabIndex = 105;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.txtTo);
			this.panel4.Controls.Add(this.lblTo);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(4, 22);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(396, 20);
			this.panel4.TabIndex = 1;
			// 
			// txtTo
			// 
			this.txtTo.Controls.Add(this.txtTo.TextBoxArea);
			this.txtTo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtTo.DropDownButton = null;
			this.txtTo.Location = new System.Drawing.Point(112, 0);
			this.txtTo.Name = "txtTo";
			// 
			// txtTo.TextBoxArea
			// 
			this.txtTo.TextBoxArea.Name = "";
			this.txtTo.TextBoxArea.SelectOnFocus = true;
			this.txtTo.TextBoxArea.TabIndex = 0;
			this.txtTo.Size = new System.Drawing.Size(284, 20);
			this.txtTo.TabIndex = 1;
			this.txtTo.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblTo
			// 
			this.lblTo.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblTo.Location = new System.Drawing.Point(0, 0);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(112, 20);
			this.lblTo.TabIndex = 96;
			this.lblTo.Text = "to:";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// winPanel2panelAdvSearchSep2
			// 
			this.winPanel2panelAdvSearchSep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2panelAdvSearchSep2.Location = new System.Drawing.Point(4, 20);
			this.winPanel2panelAdvSearchSep2.Name = "winPanel2panelAdvSearchSep2";
			this.winPanel2panelAdvSearchSep2.Size = new System.Drawing.Size(396, 2);
			this.winPanel2panelAdvSearchSep2.TabIndex = 104;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.txtFrom);
			this.panel5.Controls.Add(this.lblFrom);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(4, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(396, 20);
			this.panel5.TabIndex = 0;
			// 
			// txtFrom
			// 
			this.txtFrom.Controls.Add(this.txtFrom.TextBoxArea);
			this.txtFrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFrom.DropDownButton = null;
			this.txtFrom.Location = new System.Drawing.Point(112, 0);
			this.txtFrom.Name = "txtFrom";
			// 
			// txtFrom.TextBoxArea
			// 
			this.txtFrom.TextBoxArea.Name = "";
			this.txtFrom.TextBoxArea.SelectOnFocus = true;
			this.txtFrom.TextBoxArea.TabIndex = 0;
			this.txtFrom.Size = new System.Drawing.Size(284, 20);
			this.txtFrom.TabIndex = 0;
			this.txtFrom.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblFrom
			// 
			this.lblFrom.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblFrom.Location = new System.Drawing.Point(0, 0);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(112, 20);
			this.lblFrom.TabIndex = 99;
			this.lblFrom.Text = "from:";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(4, 132);
			this.panel2.TabIndex = 108;
			// 
			// ucFldSearchAdv
			// 
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(300, 110);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelLeft);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucFldSearchAdv";
			this.Size = new System.Drawing.Size(700, 132);
			this.panelLeft.ResumeLayout(false);
			this.panelDate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dateTo)).EndInit();
			this.dateTo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dateFrom)).EndInit();
			this.dateFrom.ResumeLayout(false);
			this.panelSelFolder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFolder)).EndInit();
			this.txtFolder.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRules)).EndInit();
			this.panel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtAttachName)).EndInit();
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtSubject)).EndInit();
			this.panel11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtCc)).EndInit();
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtTo)).EndInit();
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFrom)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The folder box, browse button and recursion checkbox are usable only while this radio is
		/// checked; the panel starts disabled to match the all-folders default. The two radios
		/// share a container, so choosing all folders unchecks this one and also lands here.
		/// </summary>
		private void radioSelFolders_CheckedChanged(object sender, System.EventArgs e)
		{
		    this.panelSelFolder.Enabled = this.radioSelFolders.Checked;
		}

		private void btnFolder_Click(object sender, System.EventArgs e)
		{
			// If the computer has no component with this name, the click does nothing.
			PP_Component comp = Folder.Component.Computer.FindComponent("PPE_FOLDERS.DLL");

			if (comp!=null)
			{
				// The folder picker is rooted at the found component's parent folder.
				frmSelectMonitoringFolder dlg = new frmSelectMonitoringFolder(comp.ParentFolder);
				if (dlg.ShowDialog(this)==DialogResult.OK)
				{
					// The read-only box shows the folder path, and Tag keeps the id that FolderID
					// later converts.
					txtFolder.Text = dlg.SelectedFolder.FolderTree;
					txtFolder.Tag  = dlg.SelectedFolder.FolderID;
				}
				// Disposed whether the dialog was accepted or cancelled.
				dlg.Dispose();
			}
		}

		/// <summary>
		/// Text area and drop-down button both start disabled in the designer, so this checkbox
		/// switches the date input on and off; the checkbox itself sits inside the picker and stays
		/// enabled.
		/// </summary>
		private void chkDateFrom_CheckedChanged(object sender, System.EventArgs e)
        {
            this.dateFrom.TextBoxArea.Enabled = this.chkDateFrom.Checked;
            this.dateFrom.DropDownButton.Enabled = this.chkDateFrom.Checked;
        }

        private void chkDateTo_CheckedChanged(object sender, System.EventArgs e)
        {
            this.dateTo.TextBoxArea.Enabled = this.chkDateTo.Checked;
            this.dateTo.DropDownButton.Enabled = this.chkDateTo.Checked;
        }


		#region Properties
		public bool AllFolders 
		{
			get{
                return this.radioAllFolders.Checked;
			}
		}

		/// <summary>
		/// Tag is null until a folder is picked, and Convert.ToInt32(null) gives 0. Any other
		/// conversion failure is swallowed and also yields 0, so 0 means no usable folder id.
		/// </summary>
		public int FolderID 
		{
			get{
				try 
				{
					return Convert.ToInt32(txtFolder.Tag);
				}
				catch {}

				return 0; 
			}
		}

		/// <summary>
		/// Disabling the panel does not clear the checkbox, so this can be true while AllFolders is
		/// also true.
		/// </summary>
		public bool SearchSubFolders
		{
            get
            {
                return this.chkFolderRecursive.Checked; 
            }
		}

        public bool SearchDateFrom
        {
            get
            {
                return this.chkDateFrom.Checked;
            }
        }

        /// <summary>
        /// Always holds a date (today at midnight unless the user changes it); SearchDateFrom says
        /// whether it should apply.
        /// </summary>
        public DateTime DateFrom
        {
            get
            {
                return this.dateFrom.Value;
            }
        }

        public bool SearchDateTo
        {
            get
            {
                return this.chkDateTo.Checked;
            }
        }

        /// <summary>
        /// Holds a date whether or not it is in use; SearchDateTo says whether it should apply.
        /// </summary>
        public DateTime DateTo
        {
            get
            {
                return this.dateTo.Value;
            }
        }


		/// <summary>
		/// This and the following text filters return the box text as typed, with no trimming or
		/// parsing.
		/// </summary>
		public string From
		{
            get
            {
                return this.txtFrom.Text; 
            }
		}

		public string To
		{
            get
            {
                return this.txtTo.Text; 
            }
		}

        public string Cc
        {
            get
            {
                return this.txtCc.Text;
            }
        }

        public string Subject
		{
            get
            {
                return this.txtSubject.Text; 
            }
		}

		public string Attachments
		{
            get
            {
                return this.txtAttachName.Text; 
            }
		}

        public string Rules
        {
            get
            {
                return this.txtRules.Text; 
            }
        }
        #endregion
    }
}
