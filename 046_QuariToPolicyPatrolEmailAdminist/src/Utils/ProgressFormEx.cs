using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Editors;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Summary description for ProgressFormEx.
	/// </summary>
	public class ProgressFormEx : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.ProgressBar pbMain;
		private System.Windows.Forms.Label lblProgress;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Panel panelClient;
		public System.Windows.Forms.Label lblDetail;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Xceed.Editors.WinButton btnCancel;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;

		// Progress form that is currently shown
		public static System.Windows.Forms.Form CurrentlyVisible = null;

		// Reference to parent control (needed to keep parent active after ending progress)
		private Control ParentControl = null;

		// Cancel flag
		public bool Cancel = false;

		// Estimated time to finish process
		private bool ShowEstimatedTimeLeft = false;
		/// <summary>
		/// EstimatedLastTick 0 means timing has not started, LastStepLen 0 means no step measured
		/// yet, LastMinutesLeft -1 means no estimate shown yet. They are not reset by ShowStatus,
		/// so a second run on the same form carries the old timing over.
		/// </summary>
		private long EstimatedLastTick = 0, LastStepLen = 0, LastMinutesLeft = -1;

		/// <summary>
		/// Constructor of dialog
		/// </summary>
		public ProgressFormEx(string message, bool ShowCancel)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Update fonts of controls
				ResourceUtils.UpdateFont(this);

				// Update texts for control
				this.Text = ResourceUtils.GetString("PROGRESSFORM_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("PROGRESSFORM_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("PROGRESSFORM_TITLEDESC");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				UpdateMessage(message);

				// Hide progress bar
				pbMain.Visible = false;
				// Hiding the bar takes 10 pixels off the height; ShowStatus and HideStatus add and
				// remove the same 10 only when the bar's visibility really changes, so the height
				// stays in step with the bar.
				this.Height -= 10;

				// Position windows
				this.Left = (Screen.PrimaryScreen.Bounds.Width  / 2) - (this.Width  / 2); 
				this.Top  = (Screen.PrimaryScreen.Bounds.Height / 2) - (this.Height / 2); 

				// Turn on/off the cancel button
				btnCancel.Visible = ShowCancel;

				// Show dialog
				this.Show();
				// The form is modeless and callers go on working on the UI thread, so the pending
				// paint messages are pumped here; otherwise the window would appear blank until
				// the work yields.
				Application.DoEvents();

				// Remember forms
				CurrentlyVisible = this;
			}
			catch (Exception ex)
			{
				// A failure during setup is shown in the exception dialog instead of reaching the
				// caller, which still gets an instance back.
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Constructor of dialog
		/// </summary>
		public ProgressFormEx(Control parent, string message, bool ShowCancel)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Update fonts of controls
				ResourceUtils.UpdateFont(this);

				// Store parent control
				this.ParentControl = parent;

				// Update texts for control
				this.Text = ResourceUtils.GetString("PROGRESSFORM_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("PROGRESSFORM_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("PROGRESSFORM_TITLEDESC");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				UpdateMessage(message);

				// Hide progress bar
				pbMain.Visible = false;
				this.Height -= 10;

				// Position windows
				if (parent != null)
				{
					// Centres the window on the parent using the parent's Left/Top and size.
					this.Left = parent.Left - this.Width / 2 + parent.Width / 2;
					this.Top = parent.Top - this.Height / 2 + parent.Height / 2;
				}
				else
				{
					this.Left = (Screen.PrimaryScreen.Bounds.Width  / 2) - (this.Width  / 2); 
					this.Top  = (Screen.PrimaryScreen.Bounds.Height / 2) - (this.Height / 2); 
				}

				// Turn on/off the cancel button
				btnCancel.Visible = ShowCancel;

				// Show dialog
				this.Show();
				Application.DoEvents();

				// Remember forms
				CurrentlyVisible = this;
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Constructor with own cancel eventhandler
		/// </summary>
		public ProgressFormEx(Control parent, string message, System.EventHandler canceleventhandler)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Update fonts of controls
				ResourceUtils.UpdateFont(this);

				// Store parent control
				this.ParentControl = parent;

				// Update texts for control
				this.Text = ResourceUtils.GetString("PROGRESSFORM_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("PROGRESSFORM_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("PROGRESSFORM_TITLEDESC");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				UpdateMessage(message);

				// Hide progress bar
				pbMain.Visible = false;
				this.Height -= 10;

				// Position windows
				if (parent != null)
				{
					this.Left = parent.Left - this.Width / 2 + parent.Width / 2;
					this.Top = parent.Top - this.Height / 2 + parent.Height / 2;
				}
				else
				{
					this.Left = (Screen.PrimaryScreen.Bounds.Width  / 2) - (this.Width  / 2); 
					this.Top  = (Screen.PrimaryScreen.Bounds.Height / 2) - (this.Height / 2); 
				}

				// Set the cancel event
				btnCancel.Click += canceleventhandler;

				// Show dialog
				this.Show();
				Application.DoEvents();

				// Remember forms
				CurrentlyVisible = this;
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Constructor of dialog with a status bar
		/// </summary>
		public ProgressFormEx(Control parent, string message, int maxvalue, bool ShowCancel)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Update fonts of controls
				ResourceUtils.UpdateFont(this);

				// Store parent control
				this.ParentControl = parent;

				// Update texts for control
				this.Text = ResourceUtils.GetString("PROGRESSFORM_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("PROGRESSFORM_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("PROGRESSFORM_TITLEDESC");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				UpdateMessage(message);

				// Position windows
				if (parent != null)
				{
					this.Left = parent.Left - this.Width  / 2 + parent.Width  / 2;
					this.Top  = parent.Top  - this.Height / 2 + parent.Height / 2;
				}
				else
				{
					this.Left = (Screen.PrimaryScreen.Bounds.Width  / 2) - (this.Width  / 2); 
					this.Top  = (Screen.PrimaryScreen.Bounds.Height / 2) - (this.Height / 2); 
				}

				// Set minimum/maximum of progress bar
				pbMain.Minimum = 0;
				// The bar stays visible in this constructor and the height is not reduced, unlike
				// the constructors without a maximum.
				pbMain.Maximum = maxvalue;

				// Turn on/off the cancel button
				btnCancel.Visible = ShowCancel;

				// Show dialog
				this.Show();
				Application.DoEvents();

				// Remember forms
				CurrentlyVisible = this;
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Constructor of dialog with a status bar
		/// </summary>
		public ProgressFormEx(Control parent, string message, int maxvalue, bool ShowCancel, bool ShowEstimatedTimeLeft)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Update fonts of controls
				ResourceUtils.UpdateFont(this);

				// Store parent control
				this.ParentControl = parent;

				// Store estimated time left setting
				this.ShowEstimatedTimeLeft = ShowEstimatedTimeLeft;

				// Update texts for control
				this.Text = ResourceUtils.GetString("PROGRESSFORM_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("PROGRESSFORM_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("PROGRESSFORM_TITLEDESC");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				UpdateMessage(message);

				// Position windows
				this.Left = parent.Left - this.Width  / 2 + parent.Width  / 2;
				this.Top  = parent.Top  - this.Height / 2 + parent.Height / 2;

				// Set minimum/maximum of progress bar
				pbMain.Minimum = 0;
				pbMain.Maximum = maxvalue;

				// Turn on/off the cancel button
				btnCancel.Visible = ShowCancel;

				// Show dialog
				this.Show();
				Application.DoEvents();

				// Remember forms
				CurrentlyVisible = this;
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Constructor with own cancel eventhandler
		/// </summary>
		public ProgressFormEx(Control parent, string message, int maxvalue, System.EventHandler canceleventhandler)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Update fonts of controls
				ResourceUtils.UpdateFont(this);

				// Store parent control
				this.ParentControl = parent;

				// Update texts for control
				this.Text = ResourceUtils.GetString("PROGRESSFORM_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("PROGRESSFORM_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("PROGRESSFORM_TITLEDESC");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				UpdateMessage(message);
 
				// Position windows
				this.Left = parent.Left - this.Width  / 2 + parent.Width  / 2;
				this.Top  = parent.Top  - this.Height / 2 + parent.Height / 2;

				// Set the cancel event
				btnCancel.Click += canceleventhandler;

				// Set minimum/maximum of progress bar
				pbMain.Minimum = 0;
				pbMain.Maximum = maxvalue;

				// Show dialog
				this.Show();
				Application.DoEvents();

				// Remember forms
				CurrentlyVisible = this;
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up on disposing
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProgressFormEx));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.lblDetail = new System.Windows.Forms.Label();
			this.pbMain = new System.Windows.Forms.ProgressBar();
			this.lblProgress = new System.Windows.Forms.Label();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelDesc.Controls.Add(this.lblTitleDesc);
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.pictureBox1);
			this.panelDesc.Controls.Add(this.panelCaption_Sep1);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(444, 40);
			this.panelDesc.TabIndex = 4;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(412, 16);
			this.lblTitleDesc.TabIndex = 46;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(412, 20);
			this.lblTitle.TabIndex = 47;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 38);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 8;
			this.pictureBox1.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.Color.DarkGray;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(444, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(444, 1);
			this.panelCaption_sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.lblDetail);
			this.panelClient.Controls.Add(this.pbMain);
			this.panelClient.Controls.Add(this.lblProgress);
			this.panelClient.Controls.Add(this.panelBottom);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Bottom = 15;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(444, 118);
			this.panelClient.TabIndex = 5;
			// 
			// lblDetail
			// 
			this.lblDetail.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDetail.Location = new System.Drawing.Point(10, 40);
			this.lblDetail.Name = "lblDetail";
			this.lblDetail.Size = new System.Drawing.Size(424, 20);
			this.lblDetail.TabIndex = 6;
			this.lblDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pbMain
			// 
			this.pbMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.pbMain.Location = new System.Drawing.Point(10, 28);
			this.pbMain.Name = "pbMain";
			this.pbMain.Size = new System.Drawing.Size(424, 12);
			this.pbMain.TabIndex = 5;
			// 
			// lblProgress
			// 
			this.lblProgress.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblProgress.Location = new System.Drawing.Point(10, 10);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(424, 18);
			this.lblProgress.TabIndex = 4;
			this.lblProgress.Text = "Reading user list...";
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.btnCancel);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(10, 81);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(424, 22);
			this.panelBottom.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(332, 0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "BTN_CANCEL";
			this.btnCancel.UIStyle = Xceed.UI.UIStyle.System;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ProgressFormEx
			// 
			this.AcceptButton = this.btnCancel;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(444, 158);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressFormEx";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "PROGRESSFORM_CAPTION";
			this.TopMost = true;
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Set/get the cancel button visibility
		/// </summary>
		public bool ShowCancel
		{
			get
			{
				return btnCancel.Visible;
			}
			set
			{
				btnCancel.Visible = value;
			}
		}

		/// <summary>
		/// Update the title
		/// </summary>
		public void UpdateTitle(string Title)
		{
			try
			{
				lblTitle.Text = Title;
				// The new text is painted at once even while the caller keeps the UI thread busy.
				Application.DoEvents();
			}
			catch {}
		}
		
		/// <summary>
		/// Show the status bar
		/// </summary>
		public void ShowStatus(int maxvalue)
		{
			try
			{
				// Clear detail messages
				lblDetail.Text = "";
				// This overload always switches the time estimate off, even if an earlier call
				// turned it on.
				ShowEstimatedTimeLeft = false;

				// Prepare status bar
				pbMain.Value = 0;
				pbMain.Minimum = 0;
				pbMain.Maximum = maxvalue;

				// Display status bar if not already done so
				if (!pbMain.Visible)
				{
					pbMain.Visible = true;
					// Growing only when the bar was hidden keeps repeated calls from making the
					// window taller each time.
					this.Height += 10;
				}
			}
			catch {}

			Application.DoEvents();
		}
		
		/// <summary>
		/// Show the status bar
		/// </summary>
		public void ShowStatus(int maxvalue, bool ShowEstimatedTimeLeft)
		{
			try
			{
				// Clear detail messages
				lblDetail.Text = "";
				this.ShowEstimatedTimeLeft = ShowEstimatedTimeLeft;

				// Prepare status bar
				pbMain.Value = 0;
				pbMain.Minimum = 0;
				pbMain.Maximum = maxvalue;

				// Display status bar if not already done so
				if (!pbMain.Visible)
				{
					pbMain.Visible = true;
					this.Height += 10;
				}
			}
			catch {}

			Application.DoEvents();
		}
		
		/// <summary>
		/// Hide the status bar
		/// </summary>
		public void HideStatus()
		{
			try
			{
				// Hide the status bar if visible
				if (pbMain.Visible)
				{
					pbMain.Minimum = 0;
					pbMain.Visible = false;
					this.Height -= 10;
					lblDetail.Text = "";
				}
				Application.DoEvents();
			}
			catch {}
		}

		/// <summary>
		/// Increment progress bar
		/// </summary>
		public void StepStatus()
		{
			try
			{
				// Update progress
				if (pbMain.Value < pbMain.Maximum) pbMain.Value++;

				// Update minutes left
				if (ShowEstimatedTimeLeft)
				{
					// Defaults
					if (EstimatedLastTick == 0)
					{
						// The first call with estimation on only records the start time; nothing
						// is shown until a second step gives a measurable length.
						EstimatedLastTick = System.DateTime.Now.Ticks;
					}
					else
					{
						// Each call after the first turns the time since the previous call into
						// milliseconds (ticks are 100 ns, so /10000). The very first measured step
						// length is kept in LastStepLen and never replaced, so the estimate always
						// averages that first step with the latest one.
						long thisTime = System.DateTime.Now.Ticks, thisStepLen, stepsleft, estimatedlength, estimatedcurrent, estimatedremaining;
						long minutesleft;

						// Calculate lengths
						thisStepLen = (thisTime - EstimatedLastTick) / 10000;

						// Save current tick for next step
						EstimatedLastTick = thisTime;

						// Save the step length for later
						if (LastStepLen == 0) LastStepLen = thisStepLen;

						// Calculate average length and steps left
						stepsleft = (thisStepLen + LastStepLen) / 2;
						// stepsleft holds the average step length in ms, not a count. Example:
						// first step 400 ms, latest 600 ms gives 500; with Maximum 1000 and Value
						// 280 that is 500 * 720 / 1000 = 360 s, so 6 minutes, shown as 7.
						estimatedlength = stepsleft * pbMain.Maximum;
						estimatedcurrent = stepsleft * pbMain.Value;
						estimatedremaining = (estimatedlength - estimatedcurrent) / 1000;

						// Convert to minutes
						minutesleft = estimatedremaining / 60;

						// Clip to previous value
						if ((minutesleft > LastMinutesLeft) && (LastMinutesLeft != -1)) minutesleft = LastMinutesLeft;

						// Store for future use and display
						LastMinutesLeft = minutesleft;
						// Integer division floors the minutes, so 0 means under one minute and any
						// other value is shown rounded up by one.
						if (minutesleft == 0)
							lblDetail.Text = ResourceUtils.GetString("PROGRESSFORM_TIMEREMAININGLESSTHANAMINUTE");
						else
							lblDetail.Text = ResourceUtils.GetString("PROGRESSFORM_TIMEREMAININGMINUTES", System.Convert.ToString(minutesleft + 1));
					}
				}

				// Update UI
				Application.DoEvents();
			}
			catch {}
		}

		/// <summary>
		/// Update status bar
		/// </summary>
		public void UpdateStatus(int progress)
		{
			try
			{
				// Update status bar
				pbMain.Value = progress;
				Application.DoEvents();
			}
			catch {}
		}

		/// <summary>
		/// Update message
		/// </summary>
		public void UpdateMessage(string message)
		{
			try
			{
				// Update message towards control limits
				string newmsg = message, testmsg = message;
				// The measuring Graphics is disposed only on the normal path; an exception skips
				// the Dispose and leaves the label text as it was.
				Graphics g = this.CreateGraphics();
				SizeF messagesize = g.MeasureString(testmsg, lblProgress.Font);
				// Drops one character at a time and appends "..." until the measured width fits
				// the label. A message that already fits is shown unchanged; one that never fits
				// ends as just "...".
				while ((messagesize.Width > lblProgress.Width) && (newmsg.Length > 0))
				{
					newmsg = newmsg.Substring(0, newmsg.Length - 1);
					testmsg = newmsg + "...";
					messagesize = g.MeasureString(testmsg, lblProgress.Font);
				}
				g.Dispose();
				lblProgress.Text = testmsg;
				Application.DoEvents();
			}
			catch {}
		}

		/// <summary>
		/// Update detail message
		/// </summary>
		public void UpdateDetailMessage(string message)
		{
			try
			{
				lblDetail.Text = message;
				Application.DoEvents();
			}
			catch {}
		}

		/// <summary>
		/// Close the progress bar
		/// </summary>
		public void CloseIt()
		{
			try
			{
				// Update forms
				CurrentlyVisible = null;
				// The window is TopMost, so the caller's form is raised explicitly on close; a
				// UserControl is raised through the form that contains it.
				if (ParentControl is UserControl)
					((UserControl)ParentControl).FindForm().BringToFront();
				else if (ParentControl is Form)
					((Form)ParentControl).BringToFront();
			}
			catch {}

			// Close self
			this.Close();
		}

		/// <summary>
		/// Cancel button pressed
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only sets the flag; the running work has to poll Cancel and stop by itself.
				this.Cancel = true;
			}
			catch {}
		}
	}
}
