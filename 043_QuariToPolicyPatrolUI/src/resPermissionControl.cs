/*
 * Shows up to six permission rows, each with a caption label and an allow and a deny check box,
 * and keeps exactly one of each row's two boxes checked. Rows are revealed in order by addLine and
 * hidden from the end by removeLastLine. Each row is found by the key stored in its label's Tag,
 * through three parallel arrays indexed 0 to 5. The CheckedChanged handlers pair the two boxes and
 * raise PermissonChanged with the row key and its allow state, while the bLoading flag keeps
 * changes made in code from triggering that logic. A dotted focus frame is drawn by hand on the
 * focused box on click, label click, Load and Paint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI
{
	/// <summary>
	/// This control is used to set up the permissions for a note line such as allow or restrict.
	/// It has 6 lines for the note line and each line has two check boxes for allow and denied
	/// </summary>
	public class resPermissionControl : System.Windows.Forms.UserControl
	{
		// this event is fired when ever the user's settings change
		public event PermissonsChangeHandler PermissonChanged;

		private Xceed.Editors.WinPanel panelBottom;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Label lblPerm;
		private System.Windows.Forms.Label lblAllow;
		private System.Windows.Forms.Label lblDeny;
		private System.Windows.Forms.Panel panelRighttop;
		private System.Windows.Forms.Panel panelRightBottom;
		private System.Windows.Forms.Label lblLine1;
		private System.Windows.Forms.Label lblLine2;
		private System.Windows.Forms.Label lblLine3;
		private System.Windows.Forms.Label lblLine4;
		private System.Windows.Forms.Label lblLine5;
		private System.Windows.Forms.Label lblLine6;
		/// <summary>
		/// Allow boxes are cba1 to cba6 and deny boxes are cbd1 to cbd6; the digit is the 1-based
		/// row number used by doSelection and the handlers.
		/// </summary>
		private QuariTo.PolicyPatrol.UI.Misc.checkControl cba1;
		private QuariTo.PolicyPatrol.UI.Misc.checkControl cba2;
		private QuariTo.PolicyPatrol.UI.Misc.checkControl cba3;
		private QuariTo.PolicyPatrol.UI.Misc.checkControl cba4;
		private QuariTo.PolicyPatrol.UI.Misc.checkControl cba5;
		private QuariTo.PolicyPatrol.UI.Misc.checkControl cba6;
		private QuariTo.PolicyPatrol.UI.Misc.checkControl cbd6;
		private QuariTo.PolicyPatrol.UI.Misc.checkControl cbd5;
		private QuariTo.PolicyPatrol.UI.Misc.checkControl cbd4;
		private QuariTo.PolicyPatrol.UI.Misc.checkControl cbd3;
		private QuariTo.PolicyPatrol.UI.Misc.checkControl cbd2;
		private QuariTo.PolicyPatrol.UI.Misc.checkControl cbd1;
		private System.Windows.Forms.Panel panelCheckboxes1;
		private System.Windows.Forms.Panel panelCheckboxes6;
		private System.Windows.Forms.Panel panelCheckboxes5;
		private System.Windows.Forms.Panel panelCheckboxes4;
		private System.Windows.Forms.Panel panelCheckboxes3;
		private System.Windows.Forms.Panel panelCheckboxes2;

		// help arrays with the labels and check boxes of the lines
		private Label[] labelArray;
		/// <summary>
		/// Parallel to labelArray: index i in all three arrays is the same row, so row 1 is index
		/// 0.
		/// </summary>
		private QuariTo.PolicyPatrol.UI.Misc.checkControl[] allowArray;
		private QuariTo.PolicyPatrol.UI.Misc.checkControl[] denyArray;
		// number of visible lines
		private int iLineCounter;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// While true, the CheckedChanged handlers return at once, so Checked changes made in code
		/// neither re-pair the boxes nor raise PermissonChanged.
		/// </summary>
		bool bLoading = false;
		/// <summary>
		/// Default constructor, init the control and set the resource strings
		/// </summary>
		public resPermissionControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// update the resource strings
			QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);

			// Replaces the designer texts of the three header labels with resource strings.
			this.lblPerm.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_PERMISSIONCONTROL_COLPERMISSION");
			this.lblAllow.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_PERMISSIONCONTROL_COLALLOW");
			this.lblDeny.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_PERMISSIONCONTROL_COLDENY");
			// Done in the constructor so addLine and the lookups work before the control is
			// loaded.
			this.fillArrays();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// True only when called through Dispose(), not from a finalizer, so only then are
			// managed components released.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.panelBottom = new Xceed.Editors.WinPanel();
			this.lblLine6 = new System.Windows.Forms.Label();
			this.lblLine5 = new System.Windows.Forms.Label();
			this.lblLine4 = new System.Windows.Forms.Label();
			this.lblLine3 = new System.Windows.Forms.Label();
			this.lblLine2 = new System.Windows.Forms.Label();
			this.lblLine1 = new System.Windows.Forms.Label();
			this.panelRightBottom = new System.Windows.Forms.Panel();
			this.panelCheckboxes6 = new System.Windows.Forms.Panel();
			this.cbd6 = new QuariTo.PolicyPatrol.UI.Misc.checkControl();
			this.cba6 = new QuariTo.PolicyPatrol.UI.Misc.checkControl();
			this.panelCheckboxes5 = new System.Windows.Forms.Panel();
			this.cba5 = new QuariTo.PolicyPatrol.UI.Misc.checkControl();
			this.cbd5 = new QuariTo.PolicyPatrol.UI.Misc.checkControl();
			this.panelCheckboxes4 = new System.Windows.Forms.Panel();
			this.cba4 = new QuariTo.PolicyPatrol.UI.Misc.checkControl();
			this.cbd4 = new QuariTo.PolicyPatrol.UI.Misc.checkControl();
			this.panelCheckboxes3 = new System.Windows.Forms.Panel();
			this.cbd3 = new QuariTo.PolicyPatrol.UI.Misc.checkControl();
			this.cba3 = new QuariTo.PolicyPatrol.UI.Misc.checkControl();
			this.panelCheckboxes2 = new System.Windows.Forms.Panel();
			this.cbd2 = new QuariTo.PolicyPatrol.UI.Misc.checkControl();
			this.cba2 = new QuariTo.PolicyPatrol.UI.Misc.checkControl();
			this.panelCheckboxes1 = new System.Windows.Forms.Panel();
			this.cba1 = new QuariTo.PolicyPatrol.UI.Misc.checkControl();
			this.cbd1 = new QuariTo.PolicyPatrol.UI.Misc.checkControl();
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelRighttop = new System.Windows.Forms.Panel();
			this.lblDeny = new System.Windows.Forms.Label();
			this.lblAllow = new System.Windows.Forms.Label();
			this.lblPerm = new System.Windows.Forms.Label();
			this.panelBottom.SuspendLayout();
			this.panelRightBottom.SuspendLayout();
			this.panelCheckboxes6.SuspendLayout();
			this.panelCheckboxes5.SuspendLayout();
			this.panelCheckboxes4.SuspendLayout();
			this.panelCheckboxes3.SuspendLayout();
			this.panelCheckboxes2.SuspendLayout();
			this.panelCheckboxes1.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.panelRighttop.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.BackColor = System.Drawing.Color.White;
			this.panelBottom.UIStyle = Xceed.UI.UIStyle.Office2000;
			this.panelBottom.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
			this.panelBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																																							this.lblLine6,
																																							this.lblLine5,
																																							this.lblLine4,
																																							this.lblLine3,
																																							this.lblLine2,
																																							this.lblLine1,
																																							this.panelRightBottom});
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBottom.DockPadding.All = 5;
			this.panelBottom.Location = new System.Drawing.Point(0, 20);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(672, 136);
			this.panelBottom.TabIndex = 0;
			// 
			// lblLine6
			// 
			this.lblLine6.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLine6.Location = new System.Drawing.Point(5, 105);
			this.lblLine6.Name = "lblLine6";
			this.lblLine6.Size = new System.Drawing.Size(543, 20);
			this.lblLine6.TabIndex = 8;
			this.lblLine6.Text = "Line 6";
			this.lblLine6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLine6.Visible = false;
			this.lblLine6.Click += new System.EventHandler(this.lblLine6_Click);
			// 
			// lblLine5
			// 
			this.lblLine5.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLine5.Location = new System.Drawing.Point(5, 85);
			this.lblLine5.Name = "lblLine5";
			this.lblLine5.Size = new System.Drawing.Size(543, 20);
			this.lblLine5.TabIndex = 7;
			this.lblLine5.Text = "Line 5";
			this.lblLine5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLine5.Visible = false;
			this.lblLine5.Click += new System.EventHandler(this.lblLine5_Click);
			// 
			// lblLine4
			// 
			this.lblLine4.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLine4.Location = new System.Drawing.Point(5, 65);
			this.lblLine4.Name = "lblLine4";
			this.lblLine4.Size = new System.Drawing.Size(543, 20);
			this.lblLine4.TabIndex = 6;
			this.lblLine4.Text = "Line 4";
			this.lblLine4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLine4.Visible = false;
			this.lblLine4.Click += new System.EventHandler(this.lblLine4_Click);
			// 
			// lblLine3
			// 
			this.lblLine3.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLine3.Location = new System.Drawing.Point(5, 45);
			this.lblLine3.Name = "lblLine3";
			this.lblLine3.Size = new System.Drawing.Size(543, 20);
			this.lblLine3.TabIndex = 5;
			this.lblLine3.Text = "Line 3";
			this.lblLine3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLine3.Visible = false;
			this.lblLine3.Click += new System.EventHandler(this.lblLine3_Click);
			// 
			// lblLine2
			// 
			this.lblLine2.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLine2.Location = new System.Drawing.Point(5, 25);
			this.lblLine2.Name = "lblLine2";
			this.lblLine2.Size = new System.Drawing.Size(543, 20);
			this.lblLine2.TabIndex = 4;
			this.lblLine2.Text = "Line 2";
			this.lblLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLine2.Visible = false;
			this.lblLine2.Click += new System.EventHandler(this.lblLine2_Click);
			// 
			// lblLine1
			// 
			this.lblLine1.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLine1.Location = new System.Drawing.Point(5, 5);
			this.lblLine1.Name = "lblLine1";
			this.lblLine1.Size = new System.Drawing.Size(543, 20);
			this.lblLine1.TabIndex = 3;
			this.lblLine1.Text = "Line 1";
			this.lblLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLine1.Visible = false;
			this.lblLine1.Click += new System.EventHandler(this.lblLine1_Click);
			// 
			// panelRightBottom
			// 
			this.panelRightBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																																										this.panelCheckboxes6,
																																										this.panelCheckboxes5,
																																										this.panelCheckboxes4,
																																										this.panelCheckboxes3,
																																										this.panelCheckboxes2,
																																										this.panelCheckboxes1});
			this.panelRightBottom.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRightBottom.Location = new System.Drawing.Point(548, 5);
			this.panelRightBottom.Name = "panelRightBottom";
			this.panelRightBottom.Size = new System.Drawing.Size(115, 122);
			this.panelRightBottom.TabIndex = 2;
			// 
			// panelCheckboxes6
			// 
			this.panelCheckboxes6.Controls.AddRange(new System.Windows.Forms.Control[] {
																																									 this.cbd6,
																																									 this.cba6});
			this.panelCheckboxes6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCheckboxes6.Location = new System.Drawing.Point(0, 100);
			this.panelCheckboxes6.Name = "panelCheckboxes6";
			this.panelCheckboxes6.Size = new System.Drawing.Size(115, 20);
			this.panelCheckboxes6.TabIndex = 18;
			// 
			// cbd6
			// 
			this.cbd6.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbd6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbd6.Location = new System.Drawing.Point(76, 3);
			this.cbd6.Name = "cbd6";
			this.cbd6.Size = new System.Drawing.Size(18, 18);
			this.cbd6.TabIndex = 12;
			this.cbd6.Visible = false;
			this.cbd6.Click += new System.EventHandler(this.cbd6_Click);
			this.cbd6.CheckedChanged += new System.EventHandler(this.cbd6_CheckedChanged);
			// 
			// cba6
			// 
			this.cba6.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cba6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cba6.Location = new System.Drawing.Point(24, 3);
			this.cba6.Name = "cba6";
			this.cba6.Size = new System.Drawing.Size(18, 18);
			this.cba6.TabIndex = 11;
			this.cba6.Visible = false;
			this.cba6.Click += new System.EventHandler(this.cba6_Click);
			this.cba6.CheckedChanged += new System.EventHandler(this.cba6_CheckedChanged);
			// 
			// panelCheckboxes5
			// 
			this.panelCheckboxes5.Controls.AddRange(new System.Windows.Forms.Control[] {
																																									 this.cba5,
																																									 this.cbd5});
			this.panelCheckboxes5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCheckboxes5.Location = new System.Drawing.Point(0, 80);
			this.panelCheckboxes5.Name = "panelCheckboxes5";
			this.panelCheckboxes5.Size = new System.Drawing.Size(115, 20);
			this.panelCheckboxes5.TabIndex = 17;
			// 
			// cba5
			// 
			this.cba5.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cba5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cba5.Location = new System.Drawing.Point(24, 3);
			this.cba5.Name = "cba5";
			this.cba5.Size = new System.Drawing.Size(18, 18);
			this.cba5.TabIndex = 9;
			this.cba5.Visible = false;
			this.cba5.Click += new System.EventHandler(this.cba5_Click);
			this.cba5.CheckedChanged += new System.EventHandler(this.cba5_CheckedChanged);
			// 
			// cbd5
			// 
			this.cbd5.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbd5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbd5.Location = new System.Drawing.Point(76, 3);
			this.cbd5.Name = "cbd5";
			this.cbd5.Size = new System.Drawing.Size(18, 18);
			this.cbd5.TabIndex = 10;
			this.cbd5.Visible = false;
			this.cbd5.Click += new System.EventHandler(this.cbd5_Click);
			this.cbd5.CheckedChanged += new System.EventHandler(this.cbd5_CheckedChanged);
			// 
			// panelCheckboxes4
			// 
			this.panelCheckboxes4.Controls.AddRange(new System.Windows.Forms.Control[] {
																																									 this.cba4,
																																									 this.cbd4});
			this.panelCheckboxes4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCheckboxes4.Location = new System.Drawing.Point(0, 60);
			this.panelCheckboxes4.Name = "panelCheckboxes4";
			this.panelCheckboxes4.Size = new System.Drawing.Size(115, 20);
			this.panelCheckboxes4.TabIndex = 16;
			// 
			// cba4
			// 
			this.cba4.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cba4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cba4.Location = new System.Drawing.Point(24, 3);
			this.cba4.Name = "cba4";
			this.cba4.Size = new System.Drawing.Size(18, 18);
			this.cba4.TabIndex = 7;
			this.cba4.Visible = false;
			this.cba4.Click += new System.EventHandler(this.cba4_Click);
			this.cba4.CheckedChanged += new System.EventHandler(this.cba4_CheckedChanged);
			// 
			// cbd4
			// 
			this.cbd4.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbd4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbd4.Location = new System.Drawing.Point(76, 3);
			this.cbd4.Name = "cbd4";
			this.cbd4.Size = new System.Drawing.Size(18, 18);
			this.cbd4.TabIndex = 8;
			this.cbd4.Visible = false;
			this.cbd4.Click += new System.EventHandler(this.cbd4_Click);
			this.cbd4.CheckedChanged += new System.EventHandler(this.cbd4_CheckedChanged);
			// 
			// panelCheckboxes3
			// 
			this.panelCheckboxes3.Controls.AddRange(new System.Windows.Forms.Control[] {
																																									 this.cbd3,
																																									 this.cba3});
			this.panelCheckboxes3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCheckboxes3.Location = new System.Drawing.Point(0, 40);
			this.panelCheckboxes3.Name = "panelCheckboxes3";
			this.panelCheckboxes3.Size = new System.Drawing.Size(115, 20);
			this.panelCheckboxes3.TabIndex = 15;
			// 
			// cbd3
			// 
			this.cbd3.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbd3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbd3.Location = new System.Drawing.Point(76, 3);
			this.cbd3.Name = "cbd3";
			this.cbd3.Size = new System.Drawing.Size(18, 18);
			this.cbd3.TabIndex = 6;
			this.cbd3.Visible = false;
			this.cbd3.Click += new System.EventHandler(this.cbd3_Click);
			this.cbd3.CheckedChanged += new System.EventHandler(this.cbd3_CheckedChanged);
			// 
			// cba3
			// 
			this.cba3.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cba3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cba3.Location = new System.Drawing.Point(24, 3);
			this.cba3.Name = "cba3";
			this.cba3.Size = new System.Drawing.Size(18, 18);
			this.cba3.TabIndex = 5;
			this.cba3.Visible = false;
			this.cba3.Click += new System.EventHandler(this.cba3_Click);
			this.cba3.CheckedChanged += new System.EventHandler(this.cba3_CheckedChanged);
			// 
			// panelCheckboxes2
			// 
			this.panelCheckboxes2.Controls.AddRange(new System.Windows.Forms.Control[] {
																																									 this.cbd2,
																																									 this.cba2});
			this.panelCheckboxes2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCheckboxes2.Location = new System.Drawing.Point(0, 20);
			this.panelCheckboxes2.Name = "panelCheckboxes2";
			this.panelCheckboxes2.Size = new System.Drawing.Size(115, 20);
			this.panelCheckboxes2.TabIndex = 14;
			// 
			// cbd2
			// 
			this.cbd2.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbd2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbd2.Location = new System.Drawing.Point(76, 3);
			this.cbd2.Name = "cbd2";
			this.cbd2.Size = new System.Drawing.Size(18, 18);
			this.cbd2.TabIndex = 4;
			this.cbd2.Visible = false;
			this.cbd2.Click += new System.EventHandler(this.cbd2_Click);
			this.cbd2.CheckedChanged += new System.EventHandler(this.cbd2_CheckedChanged);
			// 
			// cba2
			// 
			this.cba2.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cba2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cba2.Location = new System.Drawing.Point(24, 3);
			this.cba2.Name = "cba2";
			this.cba2.Size = new System.Drawing.Size(18, 18);
			this.cba2.TabIndex = 3;
			this.cba2.Visible = false;
			this.cba2.Click += new System.EventHandler(this.cba2_Click);
			this.cba2.CheckedChanged += new System.EventHandler(this.cba2_CheckedChanged);
			// 
			// panelCheckboxes1
			// 
			this.panelCheckboxes1.Controls.AddRange(new System.Windows.Forms.Control[] {
																																									 this.cba1,
																																									 this.cbd1});
			this.panelCheckboxes1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCheckboxes1.Name = "panelCheckboxes1";
			this.panelCheckboxes1.Size = new System.Drawing.Size(115, 20);
			this.panelCheckboxes1.TabIndex = 13;
			// 
			// cba1
			// 
			this.cba1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cba1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cba1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cba1.Location = new System.Drawing.Point(24, 3);
			this.cba1.Name = "cba1";
			this.cba1.Size = new System.Drawing.Size(18, 18);
			this.cba1.TabIndex = 1;
			this.cba1.Visible = false;
			this.cba1.Click += new System.EventHandler(this.cba1_Click);
			this.cba1.CheckedChanged += new System.EventHandler(this.cba1_CheckedChanged);
			// 
			// cbd1
			// 
			this.cbd1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbd1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbd1.Location = new System.Drawing.Point(76, 3);
			this.cbd1.Name = "cbd1";
			this.cbd1.Size = new System.Drawing.Size(18, 18);
			this.cbd1.TabIndex = 2;
			this.cbd1.Visible = false;
			this.cbd1.Click += new System.EventHandler(this.cbd1_Click);
			this.cbd1.CheckedChanged += new System.EventHandler(this.cbd1_CheckedChanged);
			// 
			// panelTop
			// 
			this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
																																						this.panelRighttop,
																																						this.lblPerm});
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.DockPadding.Left = 5;
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(672, 20);
			this.panelTop.TabIndex = 1;
			// 
			// panelRighttop
			// 
			this.panelRighttop.Controls.AddRange(new System.Windows.Forms.Control[] {
																																								this.lblDeny,
																																								this.lblAllow});
			this.panelRighttop.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRighttop.Location = new System.Drawing.Point(557, 0);
			this.panelRighttop.Name = "panelRighttop";
			this.panelRighttop.Size = new System.Drawing.Size(115, 20);
			this.panelRighttop.TabIndex = 1;
			// 
			// lblDeny
			// 
			this.lblDeny.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblDeny.Location = new System.Drawing.Point(56, 0);
			this.lblDeny.Name = "lblDeny";
			this.lblDeny.Size = new System.Drawing.Size(48, 20);
			this.lblDeny.TabIndex = 2;
			this.lblDeny.Text = "Deny";
			this.lblDeny.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblAllow
			// 
			this.lblAllow.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblAllow.Name = "lblAllow";
			this.lblAllow.Size = new System.Drawing.Size(56, 20);
			this.lblAllow.TabIndex = 1;
			this.lblAllow.Text = "Allow";
			this.lblAllow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblPerm
			// 
			this.lblPerm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPerm.Location = new System.Drawing.Point(5, 0);
			this.lblPerm.Name = "lblPerm";
			this.lblPerm.Size = new System.Drawing.Size(667, 20);
			this.lblPerm.TabIndex = 0;
			this.lblPerm.Text = "Permissions:";
			this.lblPerm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// resPermissionControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																 this.panelBottom,
																																 this.panelTop});
			this.Name = "resPermissionControl";
			this.Size = new System.Drawing.Size(672, 156);
			this.Resize += new System.EventHandler(this.permissionControl_Resize);
			this.Load += new System.EventHandler(this.permissionControl_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.permissionControl_Paint);
			this.panelBottom.ResumeLayout(false);
			this.panelRightBottom.ResumeLayout(false);
			this.panelCheckboxes6.ResumeLayout(false);
			this.panelCheckboxes5.ResumeLayout(false);
			this.panelCheckboxes4.ResumeLayout(false);
			this.panelCheckboxes3.ResumeLayout(false);
			this.panelCheckboxes2.ResumeLayout(false);
			this.panelCheckboxes1.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.panelRighttop.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// reset the line counter, set up the help arrays and draw the selection
		/// </summary>
		private void permissionControl_Load(object sender, System.EventArgs e)
		{
			// The arrays are rebuilt from the same controls, with the same contents that the
			// constructor created. iLineCounter is kept, so lines added before Load stay counted.
			setLineSize();
			this.fillArrays();
			// Redraws the frame if one of the boxes already has focus when the control loads.
			drawSelection();
		}

		/// <summary>
		/// fill help arrays with check boxes and labels for the lines
		/// </summary>
		private void fillArrays()
		{
			// Six slots match the addLine limit: iLineCounter never goes above 6.
			labelArray = new Label[6];
			allowArray = new QuariTo.PolicyPatrol.UI.Misc.checkControl[6];
			denyArray = new QuariTo.PolicyPatrol.UI.Misc.checkControl[6];

			labelArray[0] = lblLine1;
			labelArray[1] = lblLine2;
			labelArray[2] = lblLine3;
			labelArray[3] = lblLine4;
			labelArray[4] = lblLine5;
			labelArray[5] = lblLine6;

			allowArray[0] = cba1;
			allowArray[1] = cba2;
			allowArray[2] = cba3;
			allowArray[3] = cba4;
			allowArray[4] = cba5;
			allowArray[5] = cba6;

			denyArray[0]  = cbd1;
			denyArray[1]  = cbd2;
			denyArray[2]  = cbd3;
			denyArray[3]  = cbd4;
			denyArray[4]  = cbd5;
			denyArray[5]  = cbd6;

		}
		/// <summary>
		/// set the size of the lines
		/// </summary>
		private void setLineSize()
		{

		}


		/// <summary>
		/// on resize the control, update the line size
		/// </summary>
		private void permissionControl_Resize(object sender, System.EventArgs e)
		{
			setLineSize();
		}
		/// <summary>
		/// if you call this function, the next line will become visable, and have the given values
		/// </summary>
		/// <param name="key">key for this line, this is show in the tag of the label</param>
		/// <param name="text">the text of the label</param>
		/// <param name="bAllowChecked">if true the allow column is checked on start up otherwise the deny colum is checked</param>
		public bool addLine(string key, string text, bool bAllowChecked)
		{
			// Set before the early return too, so the Checked assignments below skip the pairing
			// handlers and raise no event.
			bLoading = true;
			// After six successful calls the counter is 6, so a seventh call returns false and
			// changes nothing.
			if (this.iLineCounter > 5)
			{
				bLoading = false;
				return false;
			}
			this.iLineCounter ++;
			// The counter is 1-based and the arrays are 0-based: the first call raises the counter
			// from 0 to 1 and fills index 0, which is lblLine1.
			int lineInArray = iLineCounter -1;
			this.labelArray[lineInArray].Text = text;
			this.labelArray[lineInArray].Visible = true;
			this.labelArray[lineInArray].Tag = key;
			// Changes the label's z-order, which WinForms uses to order docked siblings.
			this.labelArray[lineInArray].BringToFront();
			// Either branch leaves exactly one box of the row checked, the state the handlers then
			// keep.
			if (bAllowChecked)
			{
				this.allowArray[lineInArray].Checked = true;
				this.denyArray[lineInArray].Checked = false;
			}
			else
			{
				this.denyArray[lineInArray].Checked = true;
				this.allowArray[lineInArray].Checked = false;
			}
			this.allowArray[lineInArray].Visible = true;
			this.denyArray[lineInArray].Visible = true;
			bLoading = false;
			return true;

		}

		/// <summary>
		/// remove the last added line by hiding it
		/// </summary>
		/// <returns>true if successfull</returns>
		public bool removeLastLine()
		{
			// With no visible rows there is nothing to hide, so the method returns false.
			if (this.iLineCounter<1)
			{
				return false;
			}
			else
			{
				this.iLineCounter--;
				// After the decrement the counter equals the index of the last shown row: with 3
				// rows it drops to 2, which is lblLine3.
				int lineInArray = this.iLineCounter;
				// Only hides the row: Text, Tag and check states stay, so a lookup by key still
				// matches it until addLine reuses the slot.
				this.labelArray[lineInArray].Visible = false;
				this.allowArray[lineInArray].Visible = false;
				this.denyArray[lineInArray].Visible = false;
				return true;
			}
		}
		/// <summary>
		/// returns the permission setting for the line with the specific key, 
		/// it is assumed that every key is uniqe
		/// </summary>
		/// <param name="key">unique key of the row, should be the same key as the one you used to add the line</param>
		/// <returns>allowed, else rejected</returns>
		public bool getPermissionValue(string key)
		{
			// Scans all six labels, hidden ones included, and the first label whose Tag matches
			// wins.
			for (int i =0; i<labelArray.Length; i++)
			{
				if ((labelArray[i].Tag != null) &&
					(key.Equals(labelArray[i].Tag.ToString())))
				{
					// Reads only the allow box; because the two boxes are kept opposite, this is
					// the row's whole state.
					return allowArray[i].Checked;
				}
			}
			// An unknown key gives false, the same result as a denied row.
			return false;
		}
		/// <summary>
		/// sets the setting for a given key of a line, it is assumed that every key is uniqe
		/// </summary>
		/// <param name="key">unique key of the row, should be the same key as the one you used to add the line</param>
		/// <param name="Value">True if you want to allow it,, false for denied</param>
		/// <param name="enable">true = enable, false = disable</param>
		public void setPermissionValue(string key, bool Value, bool enable)
		{
			// Suppresses the pairing handlers and PermissonChanged while the boxes are set
			// directly below.
			bLoading = true;

			for (int i =0; i<labelArray.Length; i++)
			{
				if ((labelArray[i].Tag != null) &&
					(key.Equals(labelArray[i].Tag.ToString())))
				{
					// Sets each box only when it differs from the wanted state; with Value true
					// the result is allow checked and deny cleared.
					if (allowArray[i].Checked != Value)
					{
						allowArray[i].Checked = Value;
					}
					if (denyArray[i].Checked != ! Value)
					{
						denyArray[i].Checked = ! Value;
					}
					// Only the two boxes of the matched row change their enabled state; its label
					// is left as it is.
					allowArray[i].Enabled = enable;
					denyArray[i].Enabled = enable;
					// Stops at the first label with this key, as in getPermissionValue.
					break;
				}
			}
			bLoading = false;
		}
		/// <summary>
		/// enables or disables the labels and check boxes of all lines
		/// </summary>
		/// <param name="Value">True to enable, false to disable</param>
		public void setItemsEnable(bool Value)
		{
			// Covers all six rows whether visible or not, labels included.
			for (int i =0; i<labelArray.Length; i++)
			{
					allowArray[i].Enabled = Value;
					denyArray[i].Enabled = Value;
					labelArray[i].Enabled = Value;
			}
		}
		/// <summary>
		/// draws the focus frame on the allow or deny check box of a visible line
		/// </summary>
		private void doSelection(int line, bool bAllow)
		{
			// line is 1-based, from 1 to 6, as passed by the click handlers and drawSelection.
			int lineInArray = line -1;
			// Hidden rows get no frame, even if their box has focus.
			if (labelArray[lineInArray].Visible == true)
			{
				if (bAllow)
				{
					this.drawFocus(allowArray[lineInArray]);
				}
				else
				{
					this.drawFocus(denyArray[lineInArray]);
				}
			}
		}

		/// <summary>
		/// redraw the checkboxes because the drawn frame stays around after the selection is lost
		/// </summary>
		private void reDrawCheckBoxes()
		{
			// Refresh repaints each box at once, which erases any frame drawn by drawFocus.
			this.cba1.Refresh();
			this.cba2.Refresh();
			this.cba3.Refresh();
			this.cba4.Refresh();
			this.cba5.Refresh();
			this.cba6.Refresh();
			this.cbd1.Refresh();
			this.cbd2.Refresh();
			this.cbd3.Refresh();
			this.cbd4.Refresh();
			this.cbd5.Refresh();
			this.cbd6.Refresh();
		}
		/// <summary>
		/// draw the dotn rectangle on top of the control
		/// </summary>
		private void drawFocus(CheckBox cb)
		{
			// Any exception while drawing is ignored, so a failed frame never disturbs the caller.
			try{
				// For the 18 by 18 boxes the rectangle runs from 0,0 with a size of 16 by 16; with
				// a 1-pixel pen the outline ends at pixel 16, inside the box.
				int x2 = cb.Width -2;
				int y2 = cb.Height - 2;
				// Drawn outside the box's own painting, so the frame is lost on its next repaint;
				// this is why Paint and Load call drawSelection again.
				using (Graphics g = cb.CreateGraphics())
				using (Pen p = new Pen(Color.Black))
				{
					p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					p.Width = 1;
					Rectangle r = new Rectangle(0, 0, x2, y2);
					g.DrawRectangle(p, r);
				}
			}
			catch{}
		}
		/// <summary>
		/// A click on a row's caption moves focus to that row's allow box and then frames it.
		/// </summary>
		private void lblLine1_Click(object sender, System.EventArgs e)
		{
			this.cba1.Focus();
			drawSelection();
		}

		private void lblLine2_Click(object sender, System.EventArgs e)
		{
			this.cba2.Focus();
			drawSelection();
		}

		private void lblLine3_Click(object sender, System.EventArgs e)
		{
			this.cba3.Focus();
			drawSelection();
		}

		private void lblLine4_Click(object sender, System.EventArgs e)
		{
			this.cba4.Focus();
			drawSelection();
		}

		private void lblLine5_Click(object sender, System.EventArgs e)
		{
			this.cba5.Focus();
			drawSelection();
		}

		private void lblLine6_Click(object sender, System.EventArgs e)
		{
			this.cba6.Focus();
			drawSelection();
		}

		/// <summary>
		/// The pattern of all twelve handlers: check the guard, fix the partner box, report, then
		/// clear the guard.
		/// </summary>
		private void cba1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLoading)
			{
				// Set before changing a box so that the nested CheckedChanged events from the
				// assignments below return at once.
				bLoading = true;
				// Checking allow clears deny; unchecking allow is undone by checking it again, so
				// a row is never left with both boxes empty.
				if (cba1.Checked)
				{
					cbd1.Checked = false;
				}
				else
				{
					cba1.Checked = true;
				}
				if (PermissonChanged!= null)
				{
					// The event carries the row key from the label Tag and the allow state, for
					// example true after the user checks allow on row 1.
					PermissonChanged(sender, new PermissonsChangeEventArgs(lblLine1.Tag.ToString(), cba1.Checked));
				}
				bLoading = false;
			}
		}

		private void cba2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLoading)
			{
				bLoading = true;
				if (cba2.Checked)
				{
					cbd2.Checked = false;
				}
				else
				{
					cba2.Checked = true;
				}
				if (PermissonChanged!= null)
				{
					PermissonChanged(sender, new PermissonsChangeEventArgs(lblLine2.Tag.ToString(), cba2.Checked));
				}
				bLoading = false;
			}
		}

		private void cba3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLoading)
			{
				bLoading = true;
				if (cba3.Checked)
				{
					cbd3.Checked = false;
				}
				else
				{
					cba3.Checked = true;
				}
				if (PermissonChanged!= null)
				{
					PermissonChanged(sender, new PermissonsChangeEventArgs(lblLine3.Tag.ToString(), cba3.Checked));
				}
				bLoading = false;
			}
		}

		private void cba4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLoading)
			{
				bLoading = true;
				if (cba4.Checked)
				{
					cbd4.Checked = false;
				}
				else
				{
					cba4.Checked = true;
				}
				if (PermissonChanged!= null)
				{
					PermissonChanged(sender, new PermissonsChangeEventArgs(lblLine4.Tag.ToString(), cba4.Checked));
				}
				bLoading = false;
			}
		}

		private void cba5_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLoading)
			{
				bLoading = true;
				if (cba5.Checked)
				{
					cbd5.Checked = false;
				}
				else
				{
					cba5.Checked = true;
				}
				if (PermissonChanged!= null)
				{
					PermissonChanged(sender, new PermissonsChangeEventArgs(lblLine5.Tag.ToString(), cba5.Checked));
				}
				bLoading = false;
			}
		}

		private void cba6_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLoading)
			{
				bLoading = true;
				if (cba6.Checked)
				{
					cbd6.Checked = false;
				}
				else
				{
					cba6.Checked = true;
				}
				if (PermissonChanged!= null)
				{
					PermissonChanged(sender, new PermissonsChangeEventArgs(lblLine6.Tag.ToString(), cba6.Checked));
				}
				bLoading = false;
			}
		}

		/// <summary>
		/// The deny handlers mirror the allow ones with the roles swapped.
		/// </summary>
		private void cbd1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLoading)
			{
				bLoading = true;
				if (cbd1.Checked)
				{
					cba1.Checked = false;
				}
				else
				{
					cbd1.Checked = true;
				}
				if (PermissonChanged!= null)
				{
					// Still reports the allow box: after deny is checked on row 1, cba1 is false,
					// so the event says the row is no longer allowed.
					PermissonChanged(sender, new PermissonsChangeEventArgs(lblLine1.Tag.ToString(), cba1.Checked));
				}
				bLoading = false;
			}
		}

		private void cbd2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLoading)
			{
				bLoading = true;
				if (cbd2.Checked)
				{
					cba2.Checked = false;
				}
				else
				{
					cbd2.Checked = true;
				}
				if (PermissonChanged!= null)
				{
					PermissonChanged(sender, new PermissonsChangeEventArgs(lblLine2.Tag.ToString(), cba2.Checked));
				}
				bLoading = false;
			}
		}

		private void cbd3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLoading)
			{
				bLoading = true;
				if (cbd3.Checked)
				{
					cba3.Checked = false;
				}
				else
				{
					cbd3.Checked = true;
				}
				if (PermissonChanged!= null)
				{
					PermissonChanged(sender, new PermissonsChangeEventArgs(lblLine3.Tag.ToString(), cba3.Checked));
				}
				bLoading = false;
			}
		}

		private void cbd4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLoading)
			{
				bLoading = true;
				if (cbd4.Checked)
				{
					cba4.Checked = false;
				}
				else
				{
					cbd4.Checked = true;
				}
				if (PermissonChanged!= null)
				{
					PermissonChanged(sender, new PermissonsChangeEventArgs(lblLine4.Tag.ToString(), cba4.Checked));
				}
				bLoading = false;
			}
		}

		private void cbd5_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLoading)
			{
				bLoading = true;
				if (cbd5.Checked)
				{
					cba5.Checked = false;
				}
				else
				{
					cbd5.Checked = true;
				}
				if (PermissonChanged!= null)
				{
					PermissonChanged(sender, new PermissonsChangeEventArgs(lblLine5.Tag.ToString(), cba5.Checked));
				}
				bLoading = false;
			}
		}

		private void cbd6_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLoading)
			{
				bLoading = true;
				if (cbd6.Checked)
				{
					cba6.Checked = false;
				}
				else
				{
					cbd6.Checked = true;
				}
				if (PermissonChanged!= null)
				{
					PermissonChanged(sender, new PermissonsChangeEventArgs(lblLine6.Tag.ToString(), cba6.Checked));
				}
				bLoading = false;
			}
		}

		/// <summary>
		/// A click on an allow box frames it; the row number matches the box's digit.
		/// </summary>
		private void cba1_Click(object sender, System.EventArgs e)
		{
			doSelection(1, true);		
		}

		private void cba2_Click(object sender, System.EventArgs e)
		{
			doSelection(2, true);		
		}

		private void cba3_Click(object sender, System.EventArgs e)
		{
			doSelection(3, true);		
		}

		private void cba4_Click(object sender, System.EventArgs e)
		{
			doSelection(4, true);		
		}

		private void cba5_Click(object sender, System.EventArgs e)
		{
			doSelection(5, true);
		}

		private void cba6_Click(object sender, System.EventArgs e)
		{
			doSelection(6, true);	
		}

		/// <summary>
		/// A click on a deny box frames it, with bAllow false selecting the deny column.
		/// </summary>
		private void cbd1_Click(object sender, System.EventArgs e)
		{
			doSelection(1, false);		
		}

		private void cbd2_Click(object sender, System.EventArgs e)
		{
			doSelection(2, false);		
		}

		private void cbd3_Click(object sender, System.EventArgs e)
		{
			doSelection(3, false);		
		}

		private void cbd4_Click(object sender, System.EventArgs e)
		{
			doSelection(4, false);		
		}

		private void cbd5_Click(object sender, System.EventArgs e)
		{
			doSelection(5, false);	
		}

		private void cbd6_Click(object sender, System.EventArgs e)
		{
			doSelection(6, false);	
		}

		/// <summary>
		/// Each repaint of the control draws the frame again on the focused box.
		/// </summary>
		private void permissionControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			drawSelection();
		}

		/// <summary>
		/// Checks the allow boxes first, then the deny boxes, and frames the first focused one it
		/// finds; if none has focus, nothing is drawn.
		/// </summary>
		private void drawSelection()
		{
			if (cba1.Focused)
			{
				doSelection(1, true);
				return;
			}
			if (cba2.Focused)
			{
				doSelection(2, true);
				return;
			}
			if (cba3.Focused)
			{
				doSelection(3, true);
				return;
			}
			if (cba4.Focused)
			{
				doSelection(4, true);
				return;
			}
			if (cba5.Focused)
			{
				doSelection(5, true);
				return;
			}
			if (cba6.Focused)
			{
				doSelection(6, true);
				return;
			}
			if (cbd1.Focused)
			{
				doSelection(1, false);
				return;
			}
			if (cbd2.Focused)
			{
				doSelection(2, false);
				return;
			}
			if (cbd3.Focused)
			{
				doSelection(3, false);
				return;
			}
			if (cbd4.Focused)
			{
				doSelection(4, false);
				return;
			}
			if (cbd5.Focused)
			{
				doSelection(5, false);
				return;
			}
			if (cbd6.Focused)
			{
				doSelection(6, false);
				return;
			}
		}
	}
}
