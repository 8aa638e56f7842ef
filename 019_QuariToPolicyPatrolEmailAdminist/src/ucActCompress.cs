/*
 * Edits the settings of a compression action and turns them into one pipe-separated string and
 * back. The constructor builds and localizes the controls. SetData resets every control to its
 * default and then applies a stored string. GetData rebuilds the string from the current control
 * states, and ValidateSelection checks the entries before they are accepted. Three CheckedChanged
 * handlers keep dependent controls enabled only when they apply: the archive name with the
 * single-archive choice, Deflate64 with any level but none, and the password fields with the
 * password box. The constructor, Dispose, SetData, GetData, ValidateSelection and the resize
 * handler show their own exceptions in an frmException dialog instead of passing them on.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Resources;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	public class ucActCompress : ucBaseRuleDialog
	{
		#region attributes

		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.RadioButton radioOne;
		private System.Windows.Forms.Panel panelOne;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblArchive;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton radioEach;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lblOptions;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.RadioButton radioMax;
		private System.Windows.Forms.RadioButton radioNormal;
		private System.Windows.Forms.RadioButton radioNone;
		private System.Windows.Forms.Panel panelPassword;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblPassword2;
		private System.Windows.Forms.Label lblPassword;
		private Xceed.Editors.WinTextBox txtArchive;
		private Xceed.Editors.WinTextBox txtPassword;
		private Xceed.Editors.WinTextBox txtPassword2;
		private Xceed.Editors.WinCheckBox chkDeflate64;
		private Xceed.Editors.WinCheckBox chkPassword;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set from the constructor argument at the end of its try block, so it stays null if an
		/// earlier step there throws.
		/// </summary>
		private BaseAction Action = null;
		/// <summary>
		/// Holds the folder passed to the most recent SetData call.
		/// </summary>
		private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;

		#endregion

		#region constructor

		public ucActCompress(BaseAction Action)
		{
			// InitializeComponent must run first, because every control field is null until it
			// creates them; the localized texts below then replace the designer's placeholder
			// texts.
			try
			{
				//
				// Required for Windows Form Designer support
				//
                InitializeComponent();

                // Resize all components in this window
                ResourceUtils.UpdateFont(this);

                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				radioOne.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_RADIOALL");
				lblArchive.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_LBLFILENAME");
				txtArchive.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_DEFAULTARCHIVENAME");
				radioEach.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_RADIOSEPARATE");
				lblOptions.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_LBLMETHOD");
				radioMax.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_RADIOMAX");
				radioNormal.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_RADIONORMAL");
				radioNone.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_RADIONONE");
				chkDeflate64.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_CHKDEFLATE64");
				chkPassword.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_CHKPASSWORD");
				lblPassword.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_LBLPASSWORD");
				lblPassword2.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_LBLCONFIRMPASSWORD");

				this.Action = Action;
			}
			catch (Exception ex)
			{
				// The error is shown and not rethrown, so the control is still created, possibly
				// with some designer texts left in place.
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}

		}

		#endregion constructor

		#region Dispose()

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			try
			{
				if ( disposing )
				{
					// Stores the current control size, the counterpart of LoadControlSize in the
					// constructor; it runs only on explicit disposal.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		#endregion Dispose()

		#region override properties

		public override Image CaptionImage
		{
			get
			{
				// The caption and category images come from picture boxes loaded from the resource
				// file and marked invisible, which serve only to hold these images.
				return this.picCaption.Image;
			}
		}

		public override Image CategoryImage
		{
			get
			{
				return this.picCategory.Image;
			}
		}

		public override Size MinimumSize
		{
			// Fixed at 400 by 430, larger than the designed size of 368 by 336.
			get { return new System.Drawing.Size(400, 430); }
		}

		#endregion public properties

		#region public methods

		/// <summary>
		/// SetData
		/// </summary>
		/// <param name="Folder"></param>
		/// <param name="Data"></param>
		public override void SetData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;

				// Every control is reset first (single archive with the default name, normal
				// compression, no Deflate64, no password), so an empty string or one that leaves a
				// token out yields these defaults and nothing remains from an earlier call. The
				// first time this runs, checking radioOne fires radioOne_CheckedChanged and
				// enables panelOne, which the designer starts disabled.
				radioOne.Checked = true;
				txtArchive.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_DEFAULTARCHIVENAME");
				radioNormal.Checked = true;
				chkDeflate64.Checked = false;
				chkPassword.Checked = false;
				txtPassword.Text = "";
				txtPassword2.Text = "";

				if (Data.Length > 0)
				{
					// The stored string holds tokens split on "|", each led by a one-letter tag.
					// For example, "OReport.zip|M|D|Psecret" means one archive named Report.zip,
					// maximum compression, Deflate64 on and password "secret". Tokens with any
					// other leading letter match no case and are ignored.
					// The "P" token is always written last, so everything after "|P" is the
					// password, which may itself contain "|".
					string Password = null;
					// For "E|N|Pa|b", iPassword is 3, Password becomes "a|b" and Data shrinks to
					// "E|N" before the split.
					int iPassword = Data.IndexOf("|P");
					if (iPassword >= 0)
					{
						Password = Data.Substring(iPassword + 2);
						Data = Data.Substring(0, iPassword);
					}
					string[] aData = Data.Split("|".ToCharArray());
					foreach (string Param in aData)
					{
						// Only the first character picks the case, and tags are case-sensitive.
						// Radio buttons in one container exclude each other, so a later O or E
						// token overrides an earlier one, and the same holds for M, N and S.
						switch (Param.Substring(0, 1))
						{
							case "O":
								radioOne.Checked = true;
								txtArchive.Text = Param.Substring (1);
								break;
							case "E":
								radioEach.Checked = true;
								break;
							case "M":
								radioMax.Checked = true;
								break;
							case "N":
								radioNormal.Checked = true;
								break;
							case "S":
								radioNone.Checked = true;
								break;
							case "D":
								chkDeflate64.Checked = true;
								break;
							// Reached only when the string itself starts with a P token, since any
							// P token after a "|" was cut off above; here the split leaves only
							// the text up to the first "|" as the password.
							case "P":
								chkPassword.Checked = true;
								txtPassword.Text = Param.Substring(1);
								txtPassword2.Text = Param.Substring(1);
								break;
						}
					}
					// A password cut off above overrides any P token from the loop and also fills
					// the confirmation box, so a loaded rule passes the mismatch check in
					// ValidateSelection.
					if (Password != null)
					{
						chkPassword.Checked = true;
						txtPassword.Text = Password;
						txtPassword2.Text = Password;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

        /// <summary>
        /// GetData
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Description"></param>
        public override void GetData(out string Data, out string Description)
        {
            // Tokens are appended in a fixed order: O with the archive name or E first, then at
            // most one of M, N or S, then D, and P with the password last, which SetData relies on
            // to cut the password off. For example, separate archives, no compression and password
            // "x" give "E|S|Px".
            Data = "";
            Description = "";
            try
            {
                if (radioOne.Checked)
                {
                    if (Data.Length > 0)
                    {
                        Data += "|";
                    }

                    // The name is written as typed, even when empty; the empty case is caught by
                    // ValidateSelection.
                    Data += "O" + txtArchive.Text;
                }
                else
                {
                    if (Data.Length > 0)
                    {
                        Data += "|";
                    }

                    Data += "E";
                }

                if (radioMax.Checked)
                {
                    if (Data.Length > 0)
                    {
                        Data += "|";
                    }

                    Data += "M";
                }
                else if (radioNormal.Checked)
                {
                    if (Data.Length > 0)
                    {
                        Data += "|";
                    }

                    Data += "N";
                }
                else if (radioNone.Checked)
                {
                    if (Data.Length > 0)
                    {
                        Data += "|";
                    }

                    Data += "S";
                }

                if (chkDeflate64.Checked)
                {
                    if (Data.Length > 0)
                    {
                        Data += "|";
                    }

                    Data += "D";
                }

                if (chkPassword.Checked)
                {
                    if (Data.Length > 0)
                    {
                        Data += "|";
                    }

                    // Only the first password box is written; whether it matches the confirmation
                    // box is checked in ValidateSelection, not here.
                    Data += "P" + txtPassword.Text;
                }
            }
            catch (Exception ex)
            {
                // On an error the out values keep whatever had been built before the exception.
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
        }

		/// <summary>
		/// ValidateSelection
		/// </summary>
		/// <param name="ShowMessage"></param>
		/// <returns></returns>
        public override bool ValidateSelection(bool ShowMessage)
        {
            try
            {
                // Checks run in this order and stop at the first failure: a missing archive name
                // counts only with the single-archive choice, then an empty password and a
                // mismatch count only when the password box is checked.
                if (radioOne.Checked && txtArchive.Text.Length == 0)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_VALIDATION_NOFILESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                if (chkPassword.Checked && txtPassword.Text.Length == 0)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_VALIDATION_NOPASSWORDSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                if (chkPassword.Checked && txtPassword.Text != txtPassword2.Text)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_VALIDATION_PASSWORDMISMATCH"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                // With ShowMessage set, the Deflate64 warning asks for a choice: Cancel rejects
                // the selection, No clears Deflate64 and accepts, Yes keeps it and accepts.
                // Without ShowMessage the option passes unasked.
                if (chkDeflate64.Checked)
                {
                    if (ShowMessage)
                    {
                        DialogResult Result = MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_VALIDATION_DEFLATE64WARNING"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                        if (Result == DialogResult.Cancel)
                        {
                            return false;
                        }
                        else if (Result == DialogResult.No)
                        {
                            chkDeflate64.Checked = false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
            // Reached only after an exception, which is shown; the selection is then still
            // reported as accepted.
            return true;
        }

		#endregion public methods

		#region event handling

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// The top spacer follows half the control height: at the designed height of 336 it
				// is 168 - 150 = 18 pixels, and at the minimum height of 430 it is 215 - 150 = 65.
				panelOptionsTop.Height = this.Height/2 - 150;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		#endregion event handling
		
		private void radioOne_CheckedChanged(object sender, System.EventArgs e)
		{
			// The archive name panel is editable only while a single archive is chosen.
			panelOne.Enabled = radioOne.Checked;
		}

		private void radioNone_CheckedChanged(object sender, System.EventArgs e)
		{
			// With no compression chosen, the Deflate64 box is disabled and cleared, so GetData
			// cannot write a D token next to S; choosing max or normal enables it again.
			chkDeflate64.Enabled = !radioNone.Checked;
			if (radioNone.Checked)
			{
				chkDeflate64.Checked = false;
			}
		}

		private void chkPassword_CheckedChanged(object sender, System.EventArgs e)
		{
			// The password and confirmation fields are editable only while the password box is
			// checked.
			panelPassword.Enabled = chkPassword.Checked;
		}

		# region Windows Form Designer code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActCompress));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.radioOne = new System.Windows.Forms.RadioButton();
            this.panelOne = new System.Windows.Forms.Panel();
            this.txtArchive = new Xceed.Editors.WinTextBox();
            this.lblArchive = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioEach = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblOptions = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chkDeflate64 = new Xceed.Editors.WinCheckBox();
            this.radioNone = new System.Windows.Forms.RadioButton();
            this.radioNormal = new System.Windows.Forms.RadioButton();
            this.radioMax = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelPassword = new System.Windows.Forms.Panel();
            this.txtPassword2 = new Xceed.Editors.WinTextBox();
            this.lblPassword2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtPassword = new Xceed.Editors.WinTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chkPassword = new Xceed.Editors.WinCheckBox();
            this.panelOptionsTop.SuspendLayout();
            this.panelOne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtArchive)).BeginInit();
            this.panel5.SuspendLayout();
            this.panelPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(340, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(308, -4);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Controls.Add(this.picCaption);
            this.panelOptionsTop.Controls.Add(this.picCategory);
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
            this.panelOptionsTop.TabIndex = 25;
            // 
            // radioOne
            // 
            this.radioOne.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioOne.Location = new System.Drawing.Point(0, 16);
            this.radioOne.Name = "radioOne";
            this.radioOne.Size = new System.Drawing.Size(368, 20);
            this.radioOne.TabIndex = 0;
            this.radioOne.Text = "all in one";
            this.radioOne.CheckedChanged += new System.EventHandler(this.radioOne_CheckedChanged);
            // 
            // panelOne
            // 
            this.panelOne.Controls.Add(this.txtArchive);
            this.panelOne.Controls.Add(this.lblArchive);
            this.panelOne.Controls.Add(this.panel2);
            this.panelOne.Controls.Add(this.panel3);
            this.panelOne.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOne.Enabled = false;
            this.panelOne.Location = new System.Drawing.Point(0, 36);
            this.panelOne.Name = "panelOne";
            this.panelOne.Size = new System.Drawing.Size(368, 40);
            this.panelOne.TabIndex = 1;
            // 
            // txtArchive
            // 
            this.txtArchive.Controls.Add(this.txtArchive.TextBoxArea);
            this.txtArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtArchive.DropDownButton = null;
            this.txtArchive.Location = new System.Drawing.Point(16, 16);
            this.txtArchive.Name = "txtArchive";
            this.txtArchive.Size = new System.Drawing.Size(248, 20);
            this.txtArchive.TabIndex = 4;
            // 
            // txtArchive.TextBoxArea
            // 
            this.txtArchive.TextBoxArea.MaxLength = 50;
            this.txtArchive.TextBoxArea.Name = "";
            this.txtArchive.TextBoxArea.SelectOnFocus = true;
            this.txtArchive.TextBoxArea.TabIndex = 0;
            this.txtArchive.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // lblArchive
            // 
            this.lblArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblArchive.Location = new System.Drawing.Point(16, 0);
            this.lblArchive.Name = "lblArchive";
            this.lblArchive.Size = new System.Drawing.Size(248, 16);
            this.lblArchive.TabIndex = 1;
            this.lblArchive.Text = "specify name:";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(16, 40);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(264, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(104, 40);
            this.panel3.TabIndex = 3;
            // 
            // radioEach
            // 
            this.radioEach.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioEach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioEach.Location = new System.Drawing.Point(0, 76);
            this.radioEach.Name = "radioEach";
            this.radioEach.Size = new System.Drawing.Size(368, 20);
            this.radioEach.TabIndex = 2;
            this.radioEach.Text = "one archive for each";
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 96);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(368, 8);
            this.panel4.TabIndex = 29;
            // 
            // lblOptions
            // 
            this.lblOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOptions.Location = new System.Drawing.Point(0, 104);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(368, 16);
            this.lblOptions.TabIndex = 30;
            this.lblOptions.Text = "options:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.chkDeflate64);
            this.panel5.Controls.Add(this.radioNone);
            this.panel5.Controls.Add(this.radioNormal);
            this.panel5.Controls.Add(this.radioMax);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 120);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(368, 88);
            this.panel5.TabIndex = 3;
            // 
            // chkDeflate64
            // 
            this.chkDeflate64.Checked = false;
            this.chkDeflate64.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDeflate64.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDeflate64.Location = new System.Drawing.Point(0, 60);
            this.chkDeflate64.Name = "chkDeflate64";
            this.chkDeflate64.Size = new System.Drawing.Size(264, 20);
            this.chkDeflate64.TabIndex = 8;
            this.chkDeflate64.Text = "deflate64";
            this.chkDeflate64.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // radioNone
            // 
            this.radioNone.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioNone.Location = new System.Drawing.Point(0, 40);
            this.radioNone.Name = "radioNone";
            this.radioNone.Size = new System.Drawing.Size(264, 20);
            this.radioNone.TabIndex = 7;
            this.radioNone.Text = "none";
            this.radioNone.CheckedChanged += new System.EventHandler(this.radioNone_CheckedChanged);
            // 
            // radioNormal
            // 
            this.radioNormal.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioNormal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioNormal.Location = new System.Drawing.Point(0, 20);
            this.radioNormal.Name = "radioNormal";
            this.radioNormal.Size = new System.Drawing.Size(264, 20);
            this.radioNormal.TabIndex = 6;
            this.radioNormal.Text = "normal";
            // 
            // radioMax
            // 
            this.radioMax.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioMax.Location = new System.Drawing.Point(0, 0);
            this.radioMax.Name = "radioMax";
            this.radioMax.Size = new System.Drawing.Size(264, 20);
            this.radioMax.TabIndex = 5;
            this.radioMax.Text = "max";
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(264, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(104, 88);
            this.panel6.TabIndex = 4;
            // 
            // panelPassword
            // 
            this.panelPassword.Controls.Add(this.txtPassword2);
            this.panelPassword.Controls.Add(this.lblPassword2);
            this.panelPassword.Controls.Add(this.panel1);
            this.panelPassword.Controls.Add(this.txtPassword);
            this.panelPassword.Controls.Add(this.lblPassword);
            this.panelPassword.Controls.Add(this.panel8);
            this.panelPassword.Controls.Add(this.panel9);
            this.panelPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPassword.Enabled = false;
            this.panelPassword.Location = new System.Drawing.Point(0, 228);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new System.Drawing.Size(368, 84);
            this.panelPassword.TabIndex = 5;
            // 
            // txtPassword2
            // 
            this.txtPassword2.Controls.Add(this.txtPassword2.TextBoxArea);
            this.txtPassword2.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPassword2.DropDownButton = null;
            this.txtPassword2.Location = new System.Drawing.Point(16, 56);
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.Size = new System.Drawing.Size(248, 20);
            this.txtPassword2.TabIndex = 8;
            // 
            // txtPassword2.TextBoxArea
            // 
            this.txtPassword2.TextBoxArea.MaxLength = 50;
            this.txtPassword2.TextBoxArea.Name = "";
            this.txtPassword2.TextBoxArea.PasswordChar = '*';
            this.txtPassword2.TextBoxArea.SelectOnFocus = true;
            this.txtPassword2.TextBoxArea.TabIndex = 0;
            this.txtPassword2.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // lblPassword2
            // 
            this.lblPassword2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPassword2.Location = new System.Drawing.Point(16, 40);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.Size = new System.Drawing.Size(248, 16);
            this.lblPassword2.TabIndex = 4;
            this.lblPassword2.Text = "confirm password:";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(16, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(248, 4);
            this.panel1.TabIndex = 6;
            // 
            // txtPassword
            // 
            this.txtPassword.Controls.Add(this.txtPassword.TextBoxArea);
            this.txtPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPassword.DropDownButton = null;
            this.txtPassword.Location = new System.Drawing.Point(16, 16);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(248, 20);
            this.txtPassword.TabIndex = 7;
            // 
            // txtPassword.TextBoxArea
            // 
            this.txtPassword.TextBoxArea.MaxLength = 50;
            this.txtPassword.TextBoxArea.Name = "";
            this.txtPassword.TextBoxArea.PasswordChar = '*';
            this.txtPassword.TextBoxArea.SelectOnFocus = true;
            this.txtPassword.TextBoxArea.TabIndex = 0;
            this.txtPassword.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // lblPassword
            // 
            this.lblPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPassword.Location = new System.Drawing.Point(16, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(248, 16);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "specify password:";
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(16, 84);
            this.panel8.TabIndex = 0;
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel9.Location = new System.Drawing.Point(264, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(104, 84);
            this.panel9.TabIndex = 3;
            // 
            // chkPassword
            // 
            this.chkPassword.Checked = false;
            this.chkPassword.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPassword.Location = new System.Drawing.Point(0, 208);
            this.chkPassword.Name = "chkPassword";
            this.chkPassword.Size = new System.Drawing.Size(368, 20);
            this.chkPassword.TabIndex = 4;
            this.chkPassword.Text = "password";
            this.chkPassword.UIStyle = Xceed.UI.UIStyle.System;
            this.chkPassword.CheckedChanged += new System.EventHandler(this.chkPassword_CheckedChanged);
            // 
            // ucActCompress
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelPassword);
            this.Controls.Add(this.chkPassword);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.lblOptions);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.radioEach);
            this.Controls.Add(this.panelOne);
            this.Controls.Add(this.radioOne);
            this.Controls.Add(this.panelOptionsTop);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucActCompress";
            this.Size = new System.Drawing.Size(368, 336);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            this.panelOptionsTop.ResumeLayout(false);
            this.panelOne.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtArchive)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panelPassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
