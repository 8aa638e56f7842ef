/*
 * Dialog for editing one DNS blacklist return-value rule: either any value, stored as "*", or a
 * specific text value, plus a category picked from a chooser dialog. The caller builds it with a
 * folder and a mode flag, can preset ReturnValue and CategoryID, shows it, and reads the
 * properties back after OK. The category id lives in txtCategory.Tag and its name in the read-only
 * text area. btnOK_Click validates before closing with OK, while Cancel closes through the form's
 * CancelButton. The window size is restored on construction and saved on dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// frmDNSBLReturnValue sets the return value of a blacklist.
	/// </summary>
	public class frmDNSBLReturnValue : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panel23;
		private System.Windows.Forms.RadioButton radioAny;
		private System.Windows.Forms.RadioButton radioValue;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelRetVal;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private Xceed.Editors.WinTextBox txtRetVal;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private System.Windows.Forms.Label lblCategory;
		private Xceed.Editors.WinTextBox txtCategory;
		private Xceed.Editors.WinButton btnCategory;
		private System.ComponentModel.Container components = null;

		#endregion
		
		/// <summary>
		/// Used to look up category names and to fill the chooser, so it must be non-null before a
		/// positive CategoryID is set or the browse button is clicked.
		/// </summary>
		private PP_Folder Folder = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public frmDNSBLReturnValue(PP_Folder Folder, bool PropertiesMode)
		{
			// Must run first, because every later line touches controls it creates.
			InitializeComponent();
			
			ResourceUtils.UpdateFont(this);
			this.Folder = Folder;
			// Restores a stored size for this form, paired with SaveControlSize in Dispose.
			LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

			//Text
			this.Text = ResourceUtils.GetString ("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CAPTION");
			lblTitle.Text = ResourceUtils.GetString ("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLTITLE");
			lblTitleDesc.Text = ResourceUtils.GetString ("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLTITLEDESC");
			radioAny.Text = ResourceUtils.GetString ("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOANYRETURNVALUE");
			radioValue.Text = ResourceUtils.GetString ("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIORETURNVALUE");
			lblCategory.Text = ResourceUtils.GetString ("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLCATEGORY");
			btnCategory.Text = ResourceUtils.GetString ("BTN_BROWSE");
			btnOK.Text = ResourceUtils.GetString ("BTN_OK");
			btnCancel.Text = ResourceUtils.GetString ("BTN_CANCEL");
			btnHelp.Text = ResourceUtils.GetString ("BTN_HELP");

			// In properties mode the return value cannot be edited, and only the category stays
			// changeable.
			panelRetVal.Enabled = ! PropertiesMode;
		}

		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// The size is saved only on an explicit dispose, not from a finalizer path.
				LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer layout

		/// <summary>
		/// Builds the controls of the form.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDNSBLReturnValue));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.txtCategory = new Xceed.Editors.WinTextBox();
			this.btnCategory = new Xceed.Editors.WinButton();
			this.lblCategory = new System.Windows.Forms.Label();
			this.panelRetVal = new System.Windows.Forms.Panel();
			this.panel23 = new System.Windows.Forms.Panel();
			this.txtRetVal = new Xceed.Editors.WinTextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioValue = new System.Windows.Forms.RadioButton();
			this.radioAny = new System.Windows.Forms.RadioButton();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCategory)).BeginInit();
			this.txtCategory.SuspendLayout();
			this.panelRetVal.SuspendLayout();
			this.panel23.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRetVal)).BeginInit();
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
			this.panelCaption.Size = new System.Drawing.Size(542, 40);
			this.panelCaption.TabIndex = 3;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(510, 16);
			this.lblTitleDesc.TabIndex = 10;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(510, 20);
			this.lblTitle.TabIndex = 11;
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
			this.panelCaption_Sep1.Size = new System.Drawing.Size(542, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(542, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.txtCategory);
			this.panelClient.Controls.Add(this.lblCategory);
			this.panelClient.Controls.Add(this.panelRetVal);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(542, 188);
			this.panelClient.TabIndex = 4;
			// 
			// txtCategory
			// 
			this.txtCategory.Controls.Add(this.txtCategory.TextBoxArea);
			this.txtCategory.Controls.Add(this.btnCategory);
			this.txtCategory.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtCategory.DropDownButton = null;
			this.txtCategory.Location = new System.Drawing.Point(10, 92);
			this.txtCategory.Name = "txtCategory";
			this.txtCategory.Size = new System.Drawing.Size(522, 20);
			this.txtCategory.TabIndex = 12;
			this.txtCategory.Tag = "0";
			this.txtCategory.TextBoxArea.Name = "";
			this.txtCategory.TextBoxArea.ReadOnly = true;
			this.txtCategory.TextBoxArea.TabIndex = 0;
			this.txtCategory.TextBoxArea.TabStop = false;
			this.txtCategory.UIStyle = ((Xceed.UI.UIStyle)(2));
			// 
			// btnCategory
			// 
			this.btnCategory.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCategory.Location = new System.Drawing.Point(496, 0);
			this.btnCategory.Name = "btnCategory";
			this.btnCategory.Size = new System.Drawing.Size(24, 18);
			this.btnCategory.TabIndex = 1;
			this.btnCategory.Text = "...";
			this.btnCategory.Click += new System.EventHandler(this.btnCategory_Click);
			// 
			// lblCategory
			// 
			this.lblCategory.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCategory.Location = new System.Drawing.Point(10, 76);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size(522, 16);
			this.lblCategory.TabIndex = 1;
			this.lblCategory.Text = "category:";
			// 
			// panelRetVal
			// 
			this.panelRetVal.Controls.Add(this.panel23);
			this.panelRetVal.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRetVal.Location = new System.Drawing.Point(10, 10);
			this.panelRetVal.Name = "panelRetVal";
			this.panelRetVal.Size = new System.Drawing.Size(522, 66);
			this.panelRetVal.TabIndex = 0;
			// 
			// panel23
			// 
			this.panel23.Controls.Add(this.txtRetVal);
			this.panel23.Controls.Add(this.panel1);
			this.panel23.Controls.Add(this.radioValue);
			this.panel23.Controls.Add(this.radioAny);
			this.panel23.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel23.Location = new System.Drawing.Point(0, 0);
			this.panel23.Name = "panel23";
			this.panel23.Size = new System.Drawing.Size(280, 66);
			this.panel23.TabIndex = 4;
			// 
			// txtRetVal
			// 
			this.txtRetVal.Controls.Add(this.txtRetVal.TextBoxArea);
			this.txtRetVal.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRetVal.DropDownButton = null;
			this.txtRetVal.Enabled = false;
			this.txtRetVal.Location = new System.Drawing.Point(16, 40);
			this.txtRetVal.Name = "txtRetVal";
			this.txtRetVal.Size = new System.Drawing.Size(264, 20);
			this.txtRetVal.TabIndex = 5;
			this.txtRetVal.TextBoxArea.MaxLength = 15;
			this.txtRetVal.TextBoxArea.Name = "";
			this.txtRetVal.TextBoxArea.SelectOnFocus = true;
			this.txtRetVal.TextBoxArea.TabIndex = 0;
			this.txtRetVal.UIStyle = ((Xceed.UI.UIStyle)(2));
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(16, 26);
			this.panel1.TabIndex = 4;
			// 
			// radioValue
			// 
			this.radioValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioValue.Location = new System.Drawing.Point(0, 20);
			this.radioValue.Name = "radioValue";
			this.radioValue.Size = new System.Drawing.Size(280, 20);
			this.radioValue.TabIndex = 3;
			this.radioValue.Text = "specific value:";
			this.radioValue.CheckedChanged += new System.EventHandler(this.radioAny_CheckedChanged);
			// 
			// radioAny
			// 
			this.radioAny.Checked = true;
			this.radioAny.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAny.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAny.Location = new System.Drawing.Point(0, 0);
			this.radioAny.Name = "radioAny";
			this.radioAny.Size = new System.Drawing.Size(280, 20);
			this.radioAny.TabIndex = 2;
			this.radioAny.TabStop = true;
			this.radioAny.Text = "any value";
			this.radioAny.CheckedChanged += new System.EventHandler(this.radioAny_CheckedChanged);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 228);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(542, 29);
			this.panelButtons.TabIndex = 99;
			this.panelButtons.UIStyle = ((Xceed.UI.UIStyle)(2));
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(354, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(446, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(450, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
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
			this.panelButtonsTop1.Size = new System.Drawing.Size(542, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(542, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// frmDNSBLReturnValue
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(542, 272);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.Controls.Add(this.panelButtons);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(550, 280);
			this.Name = "frmDNSBLReturnValue";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmDNSBLReturnValueASCat";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtCategory)).EndInit();
			this.txtCategory.ResumeLayout(false);
			this.panelRetVal.ResumeLayout(false);
			this.panel23.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRetVal)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets/sets the return value
		/// </summary>
		public string ReturnValue
		{
			get 
			{
				// "*" is the sentinel for any value and matches what the setter recognises.
				if (radioAny.Checked)
					return "*";
				else
					return txtRetVal.Text;
			}
			set
			{
				// value must not be null, since Equals is called on it.
				if (value.Equals ("*"))
				{
					radioAny.Checked = true;
					txtRetVal.Text = "";
				}
				else
				{
					// Checking radioValue raises CheckedChanged, which enables txtRetVal.
					radioValue.Checked = true;
					txtRetVal.Text = value;
				}
			}
		}

		/// <summary>
		/// gets the frontend description of the return value.
		/// </summary>
		public string ReturnValueDescription
		{
			get 
			{
				// Any value gets localized wording, while a specific value is shown as typed.
				if (radioAny.Checked)
					return ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_DESCRIPTION_ANYRESULT");
				else
					return txtRetVal.Text;
			}
		}

		/// <summary>
		/// Gets/sets the category. 
		/// </summary>
		public int CategoryID
		{
			get 
			{
				// Tag starts as the string "0" from the designer and later holds an int, and
				// Convert.ToInt32 accepts both.
				return Convert.ToInt32(txtCategory.Tag);
			}
			set
			{
				txtCategory.Tag = value;
				// Only positive ids read NAME from PP4_ASCATEGORIES where CAT_ID matches, so 0
				// leaves the text unchanged.
				if (Convert.ToInt32(txtCategory.Tag) > 0)
					txtCategory.TextBoxArea.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES", "CAT_ID=" + txtCategory.Tag.ToString(), "NAME");
			}
		}

		/// <summary>
		/// gets the name of the category.
		/// </summary>
		public string CategoryName
		{
			get 
			{
				return txtCategory.TextBoxArea.Text;
			}
		}

		#endregion

		#region Event Handlers
		
		/// <summary>
		/// Radio Value/Any checked changed. Enables/disables the return value textbox.
		/// </summary>
		private void radioAny_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio buttons share this handler, so the text box follows radioValue whichever
			// button changed.
			txtRetVal.Enabled = radioValue.Checked;
		}

		/// <summary>
		/// Shows the category chooser
		/// </summary>
		private void btnCategory_Click(object sender, System.EventArgs e)
		{
			frmSelectCategory f = new frmSelectCategory();
			// Passes the current id from Tag into the chooser.
			f.FillList(Folder, Convert.ToInt32(txtCategory.Tag));

			// Only OK updates the name and the id together, so a cancel keeps both as they were.
			if (f.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				txtCategory.TextBoxArea.Text = f.SelectedItem.Name;
				txtCategory.Tag = f.SelectedItem.ID;
			}
		}

		/// <summary>
		/// OK button hit
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Checks run in order: empty specific value blocks, a non-IP value asks for
			// confirmation, then a missing category blocks.
			if (radioValue.Checked && txtRetVal.Text.Length == 0)
			{
				MessageBox.Show (this.FindForm(), ResourceUtils.GetString ("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NORETURNVALUESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// For example, "abc" prompts and Yes continues, while "*" typed by hand passes without
			// a prompt and reads back like any value.
			if (radioValue.Checked && !MiscUtils.IsValidIPAddress(txtRetVal.Text) && !txtRetVal.Text.Equals("*"))
				if (MessageBox.Show (this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_RETURNVALUEINVALID", txtRetVal.Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return;
			
			// Either an id of 0 or an empty name counts as no category.
			if (Convert.ToInt32(txtCategory.Tag) == 0 || txtCategory.TextBoxArea.Text.Length == 0)
			{
				MessageBox.Show (this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOCATEGORYSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// This result is what ShowDialog returns to the caller.
			this.DialogResult = DialogResult.OK;
			this.Close();			
		}

		/// <summary>
		/// Help button hit
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog.
			HelpUtils.ShowHelp(this, "ReturnValue.htm");
		}
		#endregion
	}
}
