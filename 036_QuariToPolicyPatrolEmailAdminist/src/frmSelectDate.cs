using System;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Picks one date of a report's date range on a calendar, between MinDate and MaxDate.
	/// </summary>
	public class frmSelectDate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MonthCalendar calendar;
		private System.Windows.Forms.Panel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private Xceed.Editors.WinButton btnCancel;
		private System.ComponentModel.Container components = null;

		public frmSelectDate()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);

				this.Text = ResourceUtils.GetString("PP4_REPORTS_FRMSELECTDATE_CAPTION");
				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Public properties
		public DateTime SelectedDate
		{
			// MaxSelectionCount is 1, so SelectionStart is the only picked day; Date drops any
			// time of day.
			get { return calendar.SelectionStart.Date; }
			set { calendar.SetDate(value); }
		}

		public DateTime MinDate
		{
			get { return calendar.MinDate; }
			// Only the day counts; a time of day passed in is dropped before it reaches the
			// calendar.
			set { calendar.MinDate = value.Date; }
		}

		public DateTime MaxDate
		{
			get { return calendar.MaxDate; }
			// Only the day counts here as well, so MaxDate is the picked limit at midnight.
			set { calendar.MaxDate = value.Date; }
		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Unlike Cancel, the OK button carries no DialogResult of its own, so it is set here
			// before closing.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.calendar = new System.Windows.Forms.MonthCalendar();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// calendar
			// 
			this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			// Mono makes each day cell exactly one font height tall and leaves out a day whose line does
			// not fit; at 8.25 points (the default font here) no day fits, at 8 points all do.
			this.calendar.Font = new System.Drawing.Font("Tahoma", 8F);
			this.calendar.MaxSelectionCount = 1;
			this.calendar.Name = "calendar";
			this.calendar.TabIndex = 0;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(240, 32);
			this.panelButtons.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(76, 4);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(76, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(158, 4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// frmSelectDate
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(240, 200);
			this.Controls.Add(this.calendar);
			this.Controls.Add(this.panelButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectDate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
