/*
 * A dialog that shows the state of up to four numbered SMTP virtual server instances on one
 * computer and lets the user register, start or stop each one. The constructor builds the layout
 * and localizes the texts, but every row's buttons stay disabled until the owner calls ReadStatus,
 * which fills in the icon, label and buttons for each installed instance. ReadStatus talks to the
 * computer through a Remoting.Monitoring object: an in-process one when Computer.IsLocal,
 * otherwise one reached over a remoting channel that is closed afterwards. The four Start buttons
 * share one click handler and the four Stop buttons share another; each button's Tag gives the
 * instance number. After any successful action the handler calls ReadStatus(false) again to
 * refresh every row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Xceed.Editors;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Fixed-size dialog with no control box, so it can only be closed through btnClose (the Accept
	/// and Cancel button).
	/// </summary>
	public class frmPPStatus : Form
	{
		#region Windows Forms Designer Generated Code
		private PictureBox pictureBox1;
		private Panel panelClient;
		private Panel panelCaption;
		private Panel panelCaption_Sep1;
		private Panel panelCaption_Sep2;
		private WinPanel panelButtons;
		private WinButton btnHelp;
		private WinPanel panelButtonsTop1;
		private Panel panelButtonsTop2;
		private Label lblTitleDesc;
		private Label lblTitle;
		private WinButton btnClose;
		/// <summary>
		/// Each row panel holds, docked from left to right, a status picture, a label that fills
		/// the rest, a Start button, a 4-pixel spacer and a Stop button.
		/// </summary>
		private WinPanel panelSMTPVS1;
		private Label lblSMTPVS1;
		private PictureBox picSMTPVS1;
		private WinButton btnSMTPVS1Start;
		private WinPanel winPanel1;
		private WinButton btnSMTPVS1Stop;
		private WinPanel winPanel2;
		private WinPanel winPanel4;
		private WinPanel winPanel5;
		private WinPanel winPanel7;
		private WinPanel winPanel8;
		private WinPanel winPanel10;
		/// <summary>
		/// ReadStatus uses index 0 for the not-registered and read-failure icon, 1 for started and
		/// 2 for stopped. Magenta pixels are drawn transparent.
		/// </summary>
		private ImageList imagelistStatus;
		private WinPanel panelSMTPVS4;
		private WinButton btnSMTPVS4Start;
		private WinButton btnSMTPVS4Stop;
		private Label lblSMTPVS4;
		private PictureBox picSMTPVS4;
		private WinPanel panelSMTPVS3;
		private WinButton btnSMTPVS3Start;
		private WinButton btnSMTPVS3Stop;
		private Label lblSMTPVS3;
		private PictureBox picSMTPVS3;
		private WinPanel panelSMTPVS2;
		private WinButton btnSMTPVS2Start;
		private WinButton btnSMTPVS2Stop;
		private Label lblSMTPVS2;
		private PictureBox picSMTPVS2;
		/// <summary>
		/// Owns imagelistStatus, because the image list is created with this container, and is
		/// disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The rows are added to panelClient from 4 down to 1. Docking lays out the last-added
		/// control first, so panelButtons goes to the bottom and row 1 to the top at y=10. Rows 2,
		/// 3 and 4 follow at 36, 62 and 88, with 22-pixel rows separated by 4-pixel spacers. Every
		/// Start button is wired to btnSMTPVS1Start_Click and every Stop button to
		/// btnSMTPVS1Stop_Click, and the Tag strings "1" to "4" tell the handlers which instance
		/// was clicked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPPStatus));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelSMTPVS4 = new Xceed.Editors.WinPanel();
			this.btnSMTPVS4Start = new Xceed.Editors.WinButton();
			this.winPanel10 = new Xceed.Editors.WinPanel();
			this.btnSMTPVS4Stop = new Xceed.Editors.WinButton();
			this.lblSMTPVS4 = new System.Windows.Forms.Label();
			this.picSMTPVS4 = new System.Windows.Forms.PictureBox();
			this.winPanel8 = new Xceed.Editors.WinPanel();
			this.panelSMTPVS3 = new Xceed.Editors.WinPanel();
			this.btnSMTPVS3Start = new Xceed.Editors.WinButton();
			this.winPanel7 = new Xceed.Editors.WinPanel();
			this.btnSMTPVS3Stop = new Xceed.Editors.WinButton();
			this.lblSMTPVS3 = new System.Windows.Forms.Label();
			this.picSMTPVS3 = new System.Windows.Forms.PictureBox();
			this.winPanel5 = new Xceed.Editors.WinPanel();
			this.panelSMTPVS2 = new Xceed.Editors.WinPanel();
			this.btnSMTPVS2Start = new Xceed.Editors.WinButton();
			this.winPanel4 = new Xceed.Editors.WinPanel();
			this.btnSMTPVS2Stop = new Xceed.Editors.WinButton();
			this.lblSMTPVS2 = new System.Windows.Forms.Label();
			this.picSMTPVS2 = new System.Windows.Forms.PictureBox();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.panelSMTPVS1 = new Xceed.Editors.WinPanel();
			this.btnSMTPVS1Start = new Xceed.Editors.WinButton();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.btnSMTPVS1Stop = new Xceed.Editors.WinButton();
			this.lblSMTPVS1 = new System.Windows.Forms.Label();
			this.picSMTPVS1 = new System.Windows.Forms.PictureBox();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnClose = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.imagelistStatus = new System.Windows.Forms.ImageList(this.components);
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelSMTPVS4.SuspendLayout();
			this.panelSMTPVS3.SuspendLayout();
			this.panelSMTPVS2.SuspendLayout();
			this.panelSMTPVS1.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelCaption.Controls.Add(this.lblTitleDesc);
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.pictureBox1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(594, 40);
			this.panelCaption.TabIndex = 2;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(562, 16);
			this.lblTitleDesc.TabIndex = 30;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(562, 20);
			this.lblTitle.TabIndex = 31;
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
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(594, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(594, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelSMTPVS4);
			this.panelClient.Controls.Add(this.winPanel8);
			this.panelClient.Controls.Add(this.panelSMTPVS3);
			this.panelClient.Controls.Add(this.winPanel5);
			this.panelClient.Controls.Add(this.panelSMTPVS2);
			this.panelClient.Controls.Add(this.winPanel2);
			this.panelClient.Controls.Add(this.panelSMTPVS1);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Bottom = 15;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(594, 189);
			this.panelClient.TabIndex = 3;
			// 
			// panelSMTPVS4
			// 
			this.panelSMTPVS4.Controls.Add(this.btnSMTPVS4Start);
			this.panelSMTPVS4.Controls.Add(this.winPanel10);
			this.panelSMTPVS4.Controls.Add(this.btnSMTPVS4Stop);
			this.panelSMTPVS4.Controls.Add(this.lblSMTPVS4);
			this.panelSMTPVS4.Controls.Add(this.picSMTPVS4);
			this.panelSMTPVS4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSMTPVS4.Location = new System.Drawing.Point(10, 88);
			this.panelSMTPVS4.Name = "panelSMTPVS4";
			this.panelSMTPVS4.Size = new System.Drawing.Size(574, 22);
			this.panelSMTPVS4.TabIndex = 106;
			this.panelSMTPVS4.UIStyle = Xceed.UI.UIStyle.OfficeXP;
			// 
			// btnSMTPVS4Start
			// 
			this.btnSMTPVS4Start.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSMTPVS4Start.Enabled = false;
			this.btnSMTPVS4Start.Location = new System.Drawing.Point(420, 0);
			this.btnSMTPVS4Start.Name = "btnSMTPVS4Start";
			this.btnSMTPVS4Start.Size = new System.Drawing.Size(75, 22);
			this.btnSMTPVS4Start.TabIndex = 101;
			this.btnSMTPVS4Start.Tag = "4";
			this.btnSMTPVS4Start.Text = "start";
			this.btnSMTPVS4Start.Click += new System.EventHandler(this.btnSMTPVS1Start_Click);
			// 
			// winPanel10
			// 
			this.winPanel10.Dock = System.Windows.Forms.DockStyle.Right;
			this.winPanel10.Location = new System.Drawing.Point(495, 0);
			this.winPanel10.Name = "winPanel10";
			this.winPanel10.Size = new System.Drawing.Size(4, 22);
			this.winPanel10.TabIndex = 102;
			// 
			// btnSMTPVS4Stop
			// 
			this.btnSMTPVS4Stop.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSMTPVS4Stop.Enabled = false;
			this.btnSMTPVS4Stop.Location = new System.Drawing.Point(499, 0);
			this.btnSMTPVS4Stop.Name = "btnSMTPVS4Stop";
			this.btnSMTPVS4Stop.Size = new System.Drawing.Size(75, 22);
			this.btnSMTPVS4Stop.TabIndex = 103;
			this.btnSMTPVS4Stop.Tag = "4";
			this.btnSMTPVS4Stop.Text = "stop";
			this.btnSMTPVS4Stop.Click += new System.EventHandler(this.btnSMTPVS1Stop_Click);
			// 
			// lblSMTPVS4
			// 
			this.lblSMTPVS4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSMTPVS4.Location = new System.Drawing.Point(22, 0);
			this.lblSMTPVS4.Name = "lblSMTPVS4";
			this.lblSMTPVS4.Size = new System.Drawing.Size(552, 22);
			this.lblSMTPVS4.TabIndex = 0;
			this.lblSMTPVS4.Text = "SMTPVS 4";
			this.lblSMTPVS4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picSMTPVS4
			// 
			this.picSMTPVS4.Dock = System.Windows.Forms.DockStyle.Left;
			this.picSMTPVS4.Image = ((System.Drawing.Image)(resources.GetObject("picSMTPVS4.Image")));
			this.picSMTPVS4.Location = new System.Drawing.Point(0, 0);
			this.picSMTPVS4.Name = "picSMTPVS4";
			this.picSMTPVS4.Size = new System.Drawing.Size(22, 22);
			this.picSMTPVS4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picSMTPVS4.TabIndex = 1;
			this.picSMTPVS4.TabStop = false;
			// 
			// winPanel8
			// 
			this.winPanel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel8.Location = new System.Drawing.Point(10, 84);
			this.winPanel8.Name = "winPanel8";
			this.winPanel8.Size = new System.Drawing.Size(574, 4);
			this.winPanel8.TabIndex = 105;
			// 
			// panelSMTPVS3
			// 
			this.panelSMTPVS3.Controls.Add(this.btnSMTPVS3Start);
			this.panelSMTPVS3.Controls.Add(this.winPanel7);
			this.panelSMTPVS3.Controls.Add(this.btnSMTPVS3Stop);
			this.panelSMTPVS3.Controls.Add(this.lblSMTPVS3);
			this.panelSMTPVS3.Controls.Add(this.picSMTPVS3);
			this.panelSMTPVS3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSMTPVS3.Location = new System.Drawing.Point(10, 62);
			this.panelSMTPVS3.Name = "panelSMTPVS3";
			this.panelSMTPVS3.Size = new System.Drawing.Size(574, 22);
			this.panelSMTPVS3.TabIndex = 104;
			this.panelSMTPVS3.UIStyle = Xceed.UI.UIStyle.OfficeXP;
			// 
			// btnSMTPVS3Start
			// 
			this.btnSMTPVS3Start.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSMTPVS3Start.Enabled = false;
			this.btnSMTPVS3Start.Location = new System.Drawing.Point(420, 0);
			this.btnSMTPVS3Start.Name = "btnSMTPVS3Start";
			this.btnSMTPVS3Start.Size = new System.Drawing.Size(75, 22);
			this.btnSMTPVS3Start.TabIndex = 101;
			this.btnSMTPVS3Start.Tag = "3";
			this.btnSMTPVS3Start.Text = "start";
			this.btnSMTPVS3Start.Click += new System.EventHandler(this.btnSMTPVS1Start_Click);
			// 
			// winPanel7
			// 
			this.winPanel7.Dock = System.Windows.Forms.DockStyle.Right;
			this.winPanel7.Location = new System.Drawing.Point(495, 0);
			this.winPanel7.Name = "winPanel7";
			this.winPanel7.Size = new System.Drawing.Size(4, 22);
			this.winPanel7.TabIndex = 102;
			// 
			// btnSMTPVS3Stop
			// 
			this.btnSMTPVS3Stop.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSMTPVS3Stop.Enabled = false;
			this.btnSMTPVS3Stop.Location = new System.Drawing.Point(499, 0);
			this.btnSMTPVS3Stop.Name = "btnSMTPVS3Stop";
			this.btnSMTPVS3Stop.Size = new System.Drawing.Size(75, 22);
			this.btnSMTPVS3Stop.TabIndex = 103;
			this.btnSMTPVS3Stop.Tag = "3";
			this.btnSMTPVS3Stop.Text = "stop";
			this.btnSMTPVS3Stop.Click += new System.EventHandler(this.btnSMTPVS1Stop_Click);
			// 
			// lblSMTPVS3
			// 
			this.lblSMTPVS3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSMTPVS3.Location = new System.Drawing.Point(22, 0);
			this.lblSMTPVS3.Name = "lblSMTPVS3";
			this.lblSMTPVS3.Size = new System.Drawing.Size(552, 22);
			this.lblSMTPVS3.TabIndex = 0;
			this.lblSMTPVS3.Text = "SMTPVS 3";
			this.lblSMTPVS3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picSMTPVS3
			// 
			this.picSMTPVS3.Dock = System.Windows.Forms.DockStyle.Left;
			this.picSMTPVS3.Image = ((System.Drawing.Image)(resources.GetObject("picSMTPVS3.Image")));
			this.picSMTPVS3.Location = new System.Drawing.Point(0, 0);
			this.picSMTPVS3.Name = "picSMTPVS3";
			this.picSMTPVS3.Size = new System.Drawing.Size(22, 22);
			this.picSMTPVS3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picSMTPVS3.TabIndex = 1;
			this.picSMTPVS3.TabStop = false;
			// 
			// winPanel5
			// 
			this.winPanel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel5.Location = new System.Drawing.Point(10, 58);
			this.winPanel5.Name = "winPanel5";
			this.winPanel5.Size = new System.Drawing.Size(574, 4);
			this.winPanel5.TabIndex = 103;
			// 
			// panelSMTPVS2
			// 
			this.panelSMTPVS2.Controls.Add(this.btnSMTPVS2Start);
			this.panelSMTPVS2.Controls.Add(this.winPanel4);
			this.panelSMTPVS2.Controls.Add(this.btnSMTPVS2Stop);
			this.panelSMTPVS2.Controls.Add(this.lblSMTPVS2);
			this.panelSMTPVS2.Controls.Add(this.picSMTPVS2);
			this.panelSMTPVS2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSMTPVS2.Location = new System.Drawing.Point(10, 36);
			this.panelSMTPVS2.Name = "panelSMTPVS2";
			this.panelSMTPVS2.Size = new System.Drawing.Size(574, 22);
			this.panelSMTPVS2.TabIndex = 102;
			this.panelSMTPVS2.UIStyle = Xceed.UI.UIStyle.OfficeXP;
			// 
			// btnSMTPVS2Start
			// 
			this.btnSMTPVS2Start.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSMTPVS2Start.Enabled = false;
			this.btnSMTPVS2Start.Location = new System.Drawing.Point(420, 0);
			this.btnSMTPVS2Start.Name = "btnSMTPVS2Start";
			this.btnSMTPVS2Start.Size = new System.Drawing.Size(75, 22);
			this.btnSMTPVS2Start.TabIndex = 101;
			this.btnSMTPVS2Start.Tag = "2";
			this.btnSMTPVS2Start.Text = "start";
			this.btnSMTPVS2Start.Click += new System.EventHandler(this.btnSMTPVS1Start_Click);
			// 
			// winPanel4
			// 
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.winPanel4.Location = new System.Drawing.Point(495, 0);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(4, 22);
			this.winPanel4.TabIndex = 102;
			// 
			// btnSMTPVS2Stop
			// 
			this.btnSMTPVS2Stop.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSMTPVS2Stop.Enabled = false;
			this.btnSMTPVS2Stop.Location = new System.Drawing.Point(499, 0);
			this.btnSMTPVS2Stop.Name = "btnSMTPVS2Stop";
			this.btnSMTPVS2Stop.Size = new System.Drawing.Size(75, 22);
			this.btnSMTPVS2Stop.TabIndex = 103;
			this.btnSMTPVS2Stop.Tag = "2";
			this.btnSMTPVS2Stop.Text = "stop";
			this.btnSMTPVS2Stop.Click += new System.EventHandler(this.btnSMTPVS1Stop_Click);
			// 
			// lblSMTPVS2
			// 
			this.lblSMTPVS2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSMTPVS2.Location = new System.Drawing.Point(22, 0);
			this.lblSMTPVS2.Name = "lblSMTPVS2";
			this.lblSMTPVS2.Size = new System.Drawing.Size(552, 22);
			this.lblSMTPVS2.TabIndex = 0;
			this.lblSMTPVS2.Text = "SMTPVS 2";
			this.lblSMTPVS2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picSMTPVS2
			// 
			this.picSMTPVS2.Dock = System.Windows.Forms.DockStyle.Left;
			this.picSMTPVS2.Image = ((System.Drawing.Image)(resources.GetObject("picSMTPVS2.Image")));
			this.picSMTPVS2.Location = new System.Drawing.Point(0, 0);
			this.picSMTPVS2.Name = "picSMTPVS2";
			this.picSMTPVS2.Size = new System.Drawing.Size(22, 22);
			this.picSMTPVS2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picSMTPVS2.TabIndex = 1;
			this.picSMTPVS2.TabStop = false;
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(10, 32);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(574, 4);
			this.winPanel2.TabIndex = 101;
			// 
			// panelSMTPVS1
			// 
			this.panelSMTPVS1.Controls.Add(this.btnSMTPVS1Start);
			this.panelSMTPVS1.Controls.Add(this.winPanel1);
			this.panelSMTPVS1.Controls.Add(this.btnSMTPVS1Stop);
			this.panelSMTPVS1.Controls.Add(this.lblSMTPVS1);
			this.panelSMTPVS1.Controls.Add(this.picSMTPVS1);
			this.panelSMTPVS1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSMTPVS1.Location = new System.Drawing.Point(10, 10);
			this.panelSMTPVS1.Name = "panelSMTPVS1";
			this.panelSMTPVS1.Size = new System.Drawing.Size(574, 22);
			this.panelSMTPVS1.TabIndex = 100;
			this.panelSMTPVS1.UIStyle = Xceed.UI.UIStyle.OfficeXP;
			// 
			// btnSMTPVS1Start
			// 
			this.btnSMTPVS1Start.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSMTPVS1Start.Enabled = false;
			this.btnSMTPVS1Start.Location = new System.Drawing.Point(420, 0);
			this.btnSMTPVS1Start.Name = "btnSMTPVS1Start";
			this.btnSMTPVS1Start.Size = new System.Drawing.Size(75, 22);
			this.btnSMTPVS1Start.TabIndex = 101;
			this.btnSMTPVS1Start.Tag = "1";
			this.btnSMTPVS1Start.Text = "start";
			this.btnSMTPVS1Start.Click += new System.EventHandler(this.btnSMTPVS1Start_Click);
			// 
			// winPanel1
			// 
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.winPanel1.Location = new System.Drawing.Point(495, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(4, 22);
			this.winPanel1.TabIndex = 102;
			// 
			// btnSMTPVS1Stop
			// 
			this.btnSMTPVS1Stop.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSMTPVS1Stop.Enabled = false;
			this.btnSMTPVS1Stop.Location = new System.Drawing.Point(499, 0);
			this.btnSMTPVS1Stop.Name = "btnSMTPVS1Stop";
			this.btnSMTPVS1Stop.Size = new System.Drawing.Size(75, 22);
			this.btnSMTPVS1Stop.TabIndex = 103;
			this.btnSMTPVS1Stop.Tag = "1";
			this.btnSMTPVS1Stop.Text = "stop";
			this.btnSMTPVS1Stop.Click += new System.EventHandler(this.btnSMTPVS1Stop_Click);
			// 
			// lblSMTPVS1
			// 
			this.lblSMTPVS1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSMTPVS1.Location = new System.Drawing.Point(22, 0);
			this.lblSMTPVS1.Name = "lblSMTPVS1";
			this.lblSMTPVS1.Size = new System.Drawing.Size(552, 22);
			this.lblSMTPVS1.TabIndex = 0;
			this.lblSMTPVS1.Text = "SMTPVS 1";
			this.lblSMTPVS1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picSMTPVS1
			// 
			this.picSMTPVS1.Dock = System.Windows.Forms.DockStyle.Left;
			this.picSMTPVS1.Image = ((System.Drawing.Image)(resources.GetObject("picSMTPVS1.Image")));
			this.picSMTPVS1.Location = new System.Drawing.Point(0, 0);
			this.picSMTPVS1.Name = "picSMTPVS1";
			this.picSMTPVS1.Size = new System.Drawing.Size(22, 22);
			this.picSMTPVS1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picSMTPVS1.TabIndex = 1;
			this.picSMTPVS1.TabStop = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnClose);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 145);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(574, 29);
			this.panelButtons.TabIndex = 99;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.OfficeXP;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnClose.Location = new System.Drawing.Point(482, 5);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(92, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "BTN_CLOSE";
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(574, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(574, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// imagelistStatus
			// 
			this.imagelistStatus.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistStatus.ImageStream")));
			this.imagelistStatus.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// frmPPStatus
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(594, 229);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 235);
			this.Name = "frmPPStatus";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_MAINPAD_FRMADDCOMPUTER_CAPTION";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelSMTPVS4.ResumeLayout(false);
			this.panelSMTPVS3.ResumeLayout(false);
			this.panelSMTPVS2.ResumeLayout(false);
			this.panelSMTPVS1.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Windows Forms Designer Generated Code
        #region Private Members

        /// <summary>
        /// Target machine for every query and action. IsLocal picks the in-process monitor, and IP
        /// and RemotePort are used for the remote connection. It is assigned only in the
        /// constructor.
        /// </summary>
        private PP_Computer Computer = null;

        #endregion Private Members
		#region Constructor

        /// <summary>
        /// Localizes all visible texts. It does not read any status; ReadStatus must be called
        /// separately to enable the buttons.
        /// </summary>
        public frmPPStatus( PP_Computer Computer )
        {
            // A failure here is shown in the exception dialog instead of being thrown, so the
            // caller still gets a form, possibly with some texts left unset.
            try
            {
                InitializeComponent();
                // Runs after InitializeComponent because it works on controls that must already
                // exist.
                Resources.ResourceUtils.UpdateFont(this);
                this.Computer = Computer;

                //
                // set text from resources
                //
                Text = Resources.ResourceUtils.GetString("FRPPSTATUS_CAPTION");
                lblTitle.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_TITLE");
                lblTitleDesc.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_TITLEDESC");

                // Each row starts with the not-registered text. Rows whose instance is not
                // installed keep it, because ReadStatus skips them entirely.
                lblSMTPVS1.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_ERR_NOTREG", "1");
                btnSMTPVS1Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                btnSMTPVS1Stop.Text = Resources.ResourceUtils.GetString("BTN_STOP");

                lblSMTPVS2.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_ERR_NOTREG", "2");
                btnSMTPVS2Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                btnSMTPVS2Stop.Text = Resources.ResourceUtils.GetString("BTN_STOP");

                lblSMTPVS3.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_ERR_NOTREG", "3");
                btnSMTPVS3Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                btnSMTPVS3Stop.Text = Resources.ResourceUtils.GetString("BTN_STOP");

                lblSMTPVS4.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_ERR_NOTREG", "4");
                btnSMTPVS4Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                btnSMTPVS4Stop.Text = Resources.ResourceUtils.GetString("BTN_STOP");

                // btnClose carries DialogResult.Cancel and is both AcceptButton and CancelButton,
                // so Enter and Esc both close the dialog.
                btnClose.Text = Resources.ResourceUtils.GetString("BTN_CLOSE");
                btnHelp.Text = Resources.ResourceUtils.GetString("BTN_HELP");
            }
            catch (Exception ex)
            {
                frmException frmExceptionDialog = new frmException(ex);
                frmExceptionDialog.ShowDialog();
            }
        }

		#endregion Constructor
		#region Destructor

		/// <summary>
		/// Releases the designer components, including the image list. An exception during disposal
		/// is shown in the exception dialog instead of being thrown.
		/// </summary>
		protected override void Dispose(bool disposing)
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
			catch(Exception ex)
			{
				frmException frmExceptionDialog = new frmException(ex);
				frmExceptionDialog.ShowDialog();
			}
		}

		#endregion Destructor
		#region Event Handlers
		#region ReadStatus

		/// <summary>
		/// Returns true once every installed row has been refreshed. It returns false if the remote
		/// connection fails or an exception occurs, and in both cases it has already told the user.
		/// When FirstInit is true the progress dialog is created without an owner; when it is false
		/// it is owned by FindForm().
		/// </summary>
		public bool ReadStatus( bool FirstInit )
        {
            ProgressFormEx ProgressDialog = null;
            System.Runtime.Remoting.Channels.IChannel Channel = null;
			try
            {
                if( FirstInit )
                {
                    ProgressDialog = new ProgressFormEx( Resources.ResourceUtils.GetString("FRPPSTATUS_PROGRESS_READING"), false );
                }
                else
                {
                    ProgressDialog = new ProgressFormEx( FindForm(), Resources.ResourceUtils.GetString("FRPPSTATUS_PROGRESS_READING"), false );
                }
                // Blocks the calling thread for one second before any query. The Start and Stop
                // handlers pause the same way before each action.
                System.Threading.Thread.Sleep( 1000 );
            
                Remoting.Monitoring Monitor = null;

                bool SMTPVS1_Installed = false;
                bool SMTPVS2_Installed = false;
                bool SMTPVS3_Installed = false;
                bool SMTPVS4_Installed = false;

                string sError = "";

                // A local computer gets a new in-process Monitoring object and its flags are read
                // with RegUtils.GetPPString. A remote one is read with GetPPStringEx(Computer,
                // ...). An instance counts as installed only when its value equals "1" exactly.
                if( Computer.IsLocal )
                {
                    Monitor = new Remoting.Monitoring();

                    SMTPVS1_Installed = RegUtils.GetPPString("SMTPVS1Installed").Equals("1");
                    SMTPVS2_Installed = RegUtils.GetPPString("SMTPVS2Installed").Equals("1");
                    SMTPVS3_Installed = RegUtils.GetPPString("SMTPVS3Installed").Equals("1");
                    SMTPVS4_Installed = RegUtils.GetPPString("SMTPVS4Installed").Equals("1");
                }
                else
                {
                    // On a failed connection the progress dialog is closed, the IP and error text
                    // are shown, and the method returns false with no row changed.
                    if( !Remoting.RemotingUtils.GetRemoteMonitorObject( Computer.IP, Computer.RemotePort, out Monitor, out Channel, out sError ) )
                    {
                        ProgressDialog.CloseIt();
                        MessageBox.Show( this, Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Computer.IP, sError ), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
                        return false;
                    }

                    SMTPVS1_Installed = RegUtils.GetPPStringEx( Computer, "SMTPVS1Installed" ).Equals("1");
                    SMTPVS2_Installed = RegUtils.GetPPStringEx( Computer, "SMTPVS2Installed" ).Equals("1");
                    SMTPVS3_Installed = RegUtils.GetPPStringEx( Computer, "SMTPVS3Installed" ).Equals("1");
                    SMTPVS4_Installed = RegUtils.GetPPStringEx( Computer, "SMTPVS4Installed" ).Equals("1");
                }
	    
                //
                // SMTP VS 1
                //
                if( SMTPVS1_Installed )
                {
                    bool Registered = false;
                    bool Started = false;
                    bool HotDirRegistered = false;
                    bool HotDirStarted = false;
                    bool ROSExtRegistered = false;
                    bool ROSExtStarted = false;

                    // Instance 1 reports registration and start flags for three parts. Example:
                    // Registered=true, HotDirRegistered=true, ROSExtRegistered=false takes the
                    // first branch. All three registered and all three started takes the second.
                    // All registered but any one not started falls to the third.
                    if( Monitor.GetPolicyPatrolStatus( 1, out Registered, out Started, out HotDirRegistered, out HotDirStarted, out ROSExtRegistered, out ROSExtStarted, out sError ) )
                    {
                        if( !Registered || !HotDirRegistered || !ROSExtRegistered )
                        {
                            // Icon 0 marks an instance that needs registering.
                            picSMTPVS1.Image = imagelistStatus.Images[0];
                            lblSMTPVS1.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_ERR_NOTREG", "1");

                            // The Start button is relabelled Register. The shared Start handler
                            // compares the button text with BTN_REGISTER, so this label is what
                            // switches the click into registration.
                            btnSMTPVS1Start.Text = Resources.ResourceUtils.GetString("BTN_REGISTER");
                            btnSMTPVS1Start.Enabled = true;
                            btnSMTPVS1Stop.Enabled = false;
                        }
                        else if( Started && HotDirStarted != false && ROSExtStarted != false )
                        {
                            // Fully running: only Stop is enabled.
                            picSMTPVS1.Image = imagelistStatus.Images[1];
                            lblSMTPVS1.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_LBLSMTPVS_STARTED", "1");

                            // The text is reset to BTN_START because an earlier read may have left
                            // it showing Register.
                            btnSMTPVS1Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                            btnSMTPVS1Start.Enabled = false;
                            btnSMTPVS1Stop.Enabled = true;
                        }
                        else
                        {
                            // Registered but not fully running: Start is enabled. Stop stays
                            // disabled even if some parts are still running.
                            picSMTPVS1.Image = imagelistStatus.Images[2];
                            lblSMTPVS1.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_LBLSMTPVS_STOPPED", "1");

                            btnSMTPVS1Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                            btnSMTPVS1Start.Enabled = true;
                            btnSMTPVS1Stop.Enabled = false;
                        }
                    }
                    else
                    {
                        // The status query itself failed for this instance. Both buttons are
                        // disabled, so the user cannot act until a later ReadStatus succeeds.
                        picSMTPVS1.Image = imagelistStatus.Images[0];
                        lblSMTPVS1.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_ERR_READSTATUS", "1");

                        btnSMTPVS1Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                        btnSMTPVS1Start.Enabled = false;
                        btnSMTPVS1Stop.Enabled = false;
                    }
                }

                //
                // SMTP VS 2
                //
                if( SMTPVS2_Installed )
                {
                    bool Registered = false;
                    bool Started = false;
                    bool HotDirRegistered = false;
                    bool HotDirStarted = false;
                    bool ROSExtRegistered = false;
                    bool ROSExtStarted = false;

                    // Same three-way decision as instance 1, applied to row 2 with instance number
                    // 2.
                    if( Monitor.GetPolicyPatrolStatus( 2, out Registered, out Started, out HotDirRegistered, out HotDirStarted, out ROSExtRegistered, out ROSExtStarted, out sError ) )
                    {
                        if( !Registered || !HotDirRegistered || !ROSExtRegistered )
                        {
                            picSMTPVS2.Image = imagelistStatus.Images[0];
                            lblSMTPVS2.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_ERR_NOTREG", "2");

                            btnSMTPVS2Start.Text = Resources.ResourceUtils.GetString("BTN_REGISTER");
                            btnSMTPVS2Start.Enabled = true;
                            btnSMTPVS2Stop.Enabled = false;
                        }
                        else if( Started && HotDirStarted != false && ROSExtStarted != false )
                        {
                            picSMTPVS2.Image = imagelistStatus.Images[1];
                            lblSMTPVS2.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_LBLSMTPVS_STARTED", "2");

                            btnSMTPVS2Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                            btnSMTPVS2Start.Enabled = false;
                            btnSMTPVS2Stop.Enabled = true;

                        }
                        else
                        {
                            picSMTPVS2.Image = imagelistStatus.Images[2];
                            lblSMTPVS2.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_LBLSMTPVS_STOPPED", "2");

                            btnSMTPVS2Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                            btnSMTPVS2Start.Enabled = true;
                            btnSMTPVS2Stop.Enabled = false;
                        }
                    }
                    else
                    {
                        picSMTPVS2.Image = imagelistStatus.Images[0];
                        lblSMTPVS2.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_ERR_READSTATUS", "2");

                        btnSMTPVS2Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                        btnSMTPVS2Start.Enabled = false;
                        btnSMTPVS2Stop.Enabled = false;
                    }
                }

                //
                // SMTP VS 3
                //
                if( SMTPVS3_Installed )
                {
                    bool Registered = false;
                    bool Started = false;
                    bool HotDirRegistered = false;
                    bool HotDirStarted = false;
                    bool ROSExtRegistered = false;
                    bool ROSExtStarted = false;

                    // Same decision for row 3 with instance number 3.
                    if( Monitor.GetPolicyPatrolStatus( 3, out Registered, out Started, out HotDirRegistered, out HotDirStarted, out ROSExtRegistered, out ROSExtStarted, out sError ) )
                    {
                        if( !Registered || !HotDirRegistered || !ROSExtRegistered )
                        {
                            picSMTPVS3.Image = imagelistStatus.Images[0];
                            lblSMTPVS3.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_ERR_NOTREG", "3");

                            btnSMTPVS3Start.Text = Resources.ResourceUtils.GetString("BTN_REGISTER");
                            btnSMTPVS3Start.Enabled = true;
                            btnSMTPVS3Stop.Enabled = false;
                        }
                        else if( Started && HotDirStarted != false && ROSExtStarted != false )
                        {
                            picSMTPVS3.Image = imagelistStatus.Images[1];
                            lblSMTPVS3.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_LBLSMTPVS_STARTED", "3");

                            btnSMTPVS3Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                            btnSMTPVS3Start.Enabled = false;
                            btnSMTPVS3Stop.Enabled = true;
                        }
                        else
                        {
                            picSMTPVS3.Image = imagelistStatus.Images[2];
                            lblSMTPVS3.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_LBLSMTPVS_STOPPED", "3");

                            btnSMTPVS3Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                            btnSMTPVS3Start.Enabled = true;
                            btnSMTPVS3Stop.Enabled = false;
                        }
                    }
                    else
                    {
                        picSMTPVS3.Image = imagelistStatus.Images[0];
                        lblSMTPVS3.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_ERR_READSTATUS", "3");

                        btnSMTPVS3Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                        btnSMTPVS3Start.Enabled = false;
                        btnSMTPVS3Stop.Enabled = false;
                    }
                }

                //
                // SMTP VS 4
                //
                if( SMTPVS4_Installed )
                {
                    bool Registered = false;
                    bool Started = false;
                    bool HotDirRegistered = false;
                    bool HotDirStarted = false;
                    bool ROSExtRegistered = false;
                    bool ROSExtStarted = false;

                    // Same decision for row 4 with instance number 4.
                    if( Monitor.GetPolicyPatrolStatus( 4, out Registered, out Started, out HotDirRegistered, out HotDirStarted, out ROSExtRegistered, out ROSExtStarted, out sError ) )
                    {
                        if( !Registered || !HotDirRegistered || !ROSExtRegistered )
                        {
                            picSMTPVS4.Image = imagelistStatus.Images[0];
                            lblSMTPVS4.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_ERR_NOTREG", "4");

                            btnSMTPVS4Start.Text = Resources.ResourceUtils.GetString("BTN_REGISTER");
                            btnSMTPVS4Start.Enabled = true;
                            btnSMTPVS4Stop.Enabled = false;
                        }
                        else if( Started && HotDirStarted != false && ROSExtStarted != false )
                        {
                            picSMTPVS4.Image = imagelistStatus.Images[1];
                            lblSMTPVS4.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_LBLSMTPVS_STARTED", "4");

                            btnSMTPVS4Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                            btnSMTPVS4Start.Enabled = false;
                            btnSMTPVS4Stop.Enabled = true;
                        }
                        else
                        {
                            picSMTPVS4.Image = imagelistStatus.Images[2];
                            lblSMTPVS4.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_LBLSMTPVS_STOPPED", "4");

                            btnSMTPVS4Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                            btnSMTPVS4Start.Enabled = true;
                            btnSMTPVS4Stop.Enabled = false;
                        }
                    }
                    else
                    {
                        picSMTPVS4.Image = imagelistStatus.Images[0];
                        lblSMTPVS4.Text = Resources.ResourceUtils.GetString("FRPPSTATUS_ERR_READSTATUS", "4");

                        btnSMTPVS4Start.Text = Resources.ResourceUtils.GetString("BTN_START");
                        btnSMTPVS4Start.Enabled = false;
                        btnSMTPVS4Stop.Enabled = false;
                    }
                }

                // Channel is only set on the remote path, so the local monitor needs no cleanup.
                // An exception thrown before this point closes both in the catch below.
                if( Channel != null )
                {
                    Remoting.RemotingUtils.CloseMonitoringObject( Channel, out sError );
                }

                // The progress dialog closes only after all four rows have been handled.
                ProgressDialog.CloseIt();
            
                return true;
            }
            catch(Exception ex)
            {
                // A separate error variable is used here so a failure while closing the channel
                // does not overwrite anything else. The channel is null on the local path and when
                // the failure came before a connection was made.
                if( Channel != null )
                {
                    string sCloseError;
                    Remoting.RemotingUtils.CloseMonitoringObject( Channel, out sCloseError );
                }
                if( ProgressDialog != null )
                {
                    ProgressDialog.CloseIt();
                }
                // Passing Computer gives the exception dialog the machine the failure relates to.
                frmException frmExceptionDialog = new frmException( ex, Computer );
                frmExceptionDialog.ShowDialog();
            }
            return false;
        }

        #endregion ReadStatus
        #region SMTP VS 1
        /// <summary>
        /// Shared click handler for all four Start buttons. It opens its own monitor connection for
        /// each click and closes any remote channel in the finally block, including on the early
        /// returns.
        /// </summary>
        private void btnSMTPVS1Start_Click(object sender, EventArgs e)
        {
            Remoting.Monitoring Monitor = null;
            System.Runtime.Remoting.Channels.IChannel Channel = null;
            string sError = "";
            // The Tag string becomes the instance number. For btnSMTPVS3Start, Tag "3" gives
            // nInstance 3.
            int nInstance = Convert.ToInt32( (sender as Control).Tag );
            try
            {                
                if( Computer.IsLocal )
                {
                    Monitor = new Remoting.Monitoring();
                }
                else if( !Remoting.RemotingUtils.GetRemoteMonitorObject( Computer.IP, Computer.RemotePort, out Monitor, out Channel, out sError ) )
                {
                    // If the connection fails, only a message is shown and the status rows are
                    // left as they were.
                    MessageBox.Show( this, Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Computer.IP, sError ), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }

                // Register mode is chosen by the button's current text, which ReadStatus sets to
                // the localized BTN_REGISTER for unregistered instances.
                if( (sender as Control).Text.Equals( Resources.ResourceUtils.GetString("BTN_REGISTER") ) )
                {
                    // Asks for the pickup folder to register for this instance. Computer.IsLocal
                    // is passed to the folder picker.
                    frmSelectFolder frmSelect = new frmSelectFolder( 
                        Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_REREGISTER_SELECTPICKUPFOLDER_CAPTION"),
                        Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_REREGISTER_SELECTPICKUPFOLDER_LBLTITLE"),
                        Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_REREGISTER_SELECTPICKUPFOLDER_LBLTITLEDESC", nInstance.ToString()),
                        "",
                        Computer.IsLocal );

                    // If the user cancels, nothing is registered; the finally block still closes
                    // the channel.
                    if( frmSelect.ShowDialog( FindForm() ) != DialogResult.OK ) return;

                    ProgressFormEx ProgressDialog = new ProgressFormEx( FindForm(), Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_REREGISTER_PROGRESS"), false );
                    System.Threading.Thread.Sleep( 1000 );

                    // Registers the sinks for nInstance using the selected folder. On failure,
                    // sError carries the reason into the message.
                    if( !Monitor.RegisterPolicyPatrolSinks( nInstance, frmSelect.Folder, out sError ) )
                    {
                        ProgressDialog.CloseIt();
                        MessageBox.Show( this, Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_REREGISTER_FAILED", sError ), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
                    }
                    else
                    {
                        ProgressDialog.CloseIt();
                        MessageBox.Show( this, Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_REREGISTER_SUCCESS"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information );
                        // The rows are refreshed only after a successful registration, which turns
                        // the Register button back into Start.
                        ReadStatus( false );
                    }
                }
                else
                {
                    ProgressFormEx ProgressDialog = new ProgressFormEx( FindForm(), Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_STARTING", nInstance.ToString()), false );
                    System.Threading.Thread.Sleep( 1000 );
                    bool bStarted;
                    // Only the SetPolicyPatrolStatus call is caught here, so the progress dialog
                    // can be closed before the exception dialog appears. Other exceptions in the
                    // outer try leave the method after the finally runs.
                    try
                    {
                        // Passing true asks the monitor to start the given instance. The return
                        // value reports success, and sError the reason for a failure.
                        bStarted = Monitor.SetPolicyPatrolStatus( nInstance, true, out sError );
                    }
                    catch( Exception ex )
                    {
                        ProgressDialog.CloseIt();
                        frmException frmExceptionDialog = new frmException( ex, Computer );
                        frmExceptionDialog.ShowDialog();
                        return;
                    }
                    if( !bStarted )
                    {
                        ProgressDialog.CloseIt();
                        MessageBox.Show( this, Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_ERR_STARTING", nInstance.ToString(), sError ), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
                        return;
                    }
                    ProgressDialog.CloseIt();
                    // ReadStatus makes its own connection, so the refresh does not reuse this
                    // handler's Monitor or Channel.
                    ReadStatus( false );
                }
            }
            finally
            {
                // The channel exists only on the remote path, so the local path has nothing to
                // close.
                if( Channel != null )
                {
                    Remoting.RemotingUtils.CloseMonitoringObject( Channel, out sError );
                }
            }
        }

        /// <summary>
        /// Shared click handler for all four Stop buttons, with the instance number taken from Tag.
        /// It follows the Start handler's connect, progress, act, refresh and close pattern,
        /// without the registration branch.
        /// </summary>
        private void btnSMTPVS1Stop_Click(object sender, EventArgs e)
        {
            Remoting.Monitoring Monitor = null;
            System.Runtime.Remoting.Channels.IChannel Channel = null;
            string sError = "";
            int nInstance = Convert.ToInt32( (sender as Control).Tag );
            try
            {
                if( Computer.IsLocal )
                {
                    Monitor = new Remoting.Monitoring();
                }
                else if( !Remoting.RemotingUtils.GetRemoteMonitorObject( Computer.IP, Computer.RemotePort, out Monitor, out Channel, out sError ) )
                {
                    MessageBox.Show( this, Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Computer.IP, sError ), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }

                ProgressFormEx ProgressDialog = new ProgressFormEx( FindForm(), Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_STOPPING", nInstance.ToString()), false );
                System.Threading.Thread.Sleep( 1000 );
                bool bStopped;
                try
                {
                    // Passing false asks the monitor to stop the given instance.
                    bStopped = Monitor.SetPolicyPatrolStatus( nInstance, false, out sError );
                }
                catch( Exception ex )
                {
                    ProgressDialog.CloseIt();
                    frmException frmExceptionDialog = new frmException( ex, Computer );
                    frmExceptionDialog.ShowDialog();
                    return;
                }
                if( !bStopped )
                {
                    ProgressDialog.CloseIt();
                    MessageBox.Show( this, Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_ERR_STOPPING", nInstance.ToString(), sError ), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }
                ProgressDialog.CloseIt();
                // Refreshing after a successful stop re-enables Start and disables Stop for that
                // row.
                ReadStatus( false );
            }
            finally
            {
                if( Channel != null )
                {
                    Remoting.RemotingUtils.CloseMonitoringObject( Channel, out sError );
                }
            }
        }
		#endregion SMTP VS 1
		#region Panel Buttons

		/// <summary>
		/// Opens the help topic CurrentStatus.htm, with this form as the owner.
		/// </summary>
		private void btnHelp_Click(object sender, EventArgs e)
		{
            HelpUtils.ShowHelp(this, "CurrentStatus.htm");
		}
		#endregion Panel Buttons

		#endregion Event Handlers
	}
}
