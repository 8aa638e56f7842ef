/*
 * Provides a wizard step that optionally reconfigures the PPE_FLDAGENT service to run under a
 * domain account, either creating that account through CreateUserMailbox.exe or checking an
 * existing one's password first. Init fills the wizard header and pre-fills the user box from the
 * machine's domain. ValidateData does the work when Next is pressed: it validates the fields, runs
 * the account tool, then stops the service, reassigns its logon with sc.exe and starts it again.
 * EscapeArgument quotes the user and password for both command lines. GetNextStep then branches on
 * whether the PP4_USERS table has rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xceed.Editors;
using System.DirectoryServices;
using ActiveDs;
using ADODB;
using System.Diagnostics;
using System.Security.Principal;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Configuration;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep_Config_FldAgent : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private System.Windows.Forms.RadioButton radioDisable;
		private System.Windows.Forms.RadioButton radioEnable;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblUser;
		private Xceed.Editors.WinTextBox txtUser;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblPassword;
		private Xceed.Editors.WinTextBox txtPassword;
		private Xceed.Editors.WinPanel panelOptions;
		private System.Windows.Forms.RadioButton radioCreate;
		private System.Windows.Forms.RadioButton radioExisting;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox picCaption;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Localized texts replace the designer placeholders; a failure here is shown in the
		/// exception dialog rather than thrown, so the control is still created.
		/// </summary>
		public ucStep_Config_FldAgent() 
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				this.radioDisable.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_CHKDISABLE");
				this.radioEnable.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_CHKENABLE");
				this.radioCreate.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_RADIOCREATE");
				this.radioExisting.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_RADIOEXISTING");
				this.lblUser.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_LBLUSERNAME");
				this.lblPassword.Text = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_LBLPASSWORD");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// All out values are assigned before the domain lookup, so the wizard gets a complete
		/// header even if that lookup fails; Back is disabled and Next enabled.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// -1 = don't display
			StepIndex = -1;
			StepCount = 0;

			// retrieve text
			Title = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_TITLEDESC");
			InformationText = "";

			// retrieve images
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;

			EnableBack = false;
			EnableNext = true;

			// load default user
			try
			{
				// With a domain short name of CORP the user box becomes CORP\PolicyPatrol; on
				// failure the box keeps its contents and the exception dialog appears.
				ActiveDs.ADSystemInfo sysinfo = new ActiveDs.ADSystemInfoClass();
				this.txtUser.TextBoxArea.Text = sysinfo.DomainShortName + @"\PolicyPatrol";
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Returns true at once when the disable option is checked; otherwise the order is field
		/// checks, then account creation or authentication, then the service restart.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				if (this.radioEnable.Checked) 
				{
					if (this.txtUser.Text.Trim().Length == 0)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_VALIDATION_ERR_NOUSERNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
					else if (this.txtUser.Text.IndexOf(@"\") == -1)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_VALIDATION_ERR_INVALIDUSERNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
					else if (this.txtPassword.Text.Trim().Length == 0)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_VALIDATION_ERR_NOPASSWORD"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}

					if (this.radioCreate.Checked)
					{
						// validate password strength
						if ( ! SecUtils.PasswordIsStrong(this.txtPassword.TextBoxArea.Text))
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_VALIDATION_ERR_PASSWORDNOTSTRONG"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							return false;
						}

						// For CORP\PolicyPatrol the domain part is CORP and the user part is
						// PolicyPatrol; only the user part is passed to the tool.
						string domain = this.txtUser.TextBoxArea.Text.Substring(0, this.txtUser.TextBoxArea.Text.IndexOf(@"\"));
						string user = this.txtUser.TextBoxArea.Text.Substring(this.txtUser.TextBoxArea.Text.IndexOf(@"\") + 1);

						// Arguments are the machine name, user, the fixed text Policy Patrol, an
						// empty string and the password, each in double quotes; WaitForExit blocks
						// the UI until the tool ends.
						string args = "\"" + Environment.MachineName + @""" """ + EscapeArgument(user) + @""" ""Policy Patrol"" """" """ + 
							EscapeArgument(this.txtPassword.TextBoxArea.Text) + "\"";
						Process proc = Process.Start(MiscUtils.CreatePathFilename(RegUtils.GetPPString("ToolsPath"), "CreateUserMailbox.exe"), args);
						proc.WaitForExit();
					}
					else
					{
						string username = this.txtUser.TextBoxArea.Text;
						string password = this.txtPassword.TextBoxArea.Text;
						bool isSysAdmin;
						// The password must authenticate before the tool runs; on failure focus
						// returns to the password box and the step stays open.
						if ( ! Utils.Security.Authenticate(username, password, out isSysAdmin))
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_VALIDATION_ERR_INVALIDPASSWORD"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							this.txtPassword.Focus();
							return false;
						}

						string domain = this.txtUser.TextBoxArea.Text.Substring(0, this.txtUser.TextBoxArea.Text.IndexOf(@"\"));
						string user = this.txtUser.TextBoxArea.Text.Substring(this.txtUser.TextBoxArea.Text.IndexOf(@"\") + 1);

						// Same arguments as the create branch plus /NOCREATE.
						string args = "\"" + Environment.MachineName + @""" """ + EscapeArgument(user) + @""" ""Policy Patrol"" """" """ + 
							EscapeArgument(this.txtPassword.TextBoxArea.Text) + "\" /NOCREATE";
						Process proc = Process.Start(MiscUtils.CreatePathFilename(RegUtils.GetPPString("ToolsPath"), "CreateUserMailbox.exe"), args);
						proc.WaitForExit();
					}

					// restart Fldagent service
					ProgressFormEx ProgressForm = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_RESTARTSERVICE_PROGRESS"), false);
					try
					{
						// restart service
						System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController("PPE_FLDAGENT");
						// Refresh ensures Status reflects the service's current state rather than
						// a cached one.
						sc.Refresh();

						// The service is stopped only if running, waiting at most one minute, so
						// the logon change and the start happen on a stopped service.
						if (sc.Status == System.ServiceProcess.ServiceControllerStatus.Running)
						{
							sc.Stop();
							sc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, new TimeSpan(0, 1, 0));
							sc.Refresh();
						}

						string args = @"config PPE_FLDAGENT obj= """ + EscapeArgument(this.txtUser.TextBoxArea.Text) + @""" password= """ + EscapeArgument(this.txtPassword.TextBoxArea.Text) + @"""";
						Process proc = Process.Start("sc.exe", args);
						proc.WaitForExit();
						// Start is attempted whatever sc.exe returned; its exit code is examined
						// only afterwards.
						sc.Start();
						sc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, new TimeSpan(0, 1, 0));

						sc.Close();
						sc.Dispose();

						if (proc.ExitCode != 0)
						{
							ProgressForm.CloseIt();
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_RESTARTSERVICE_ERROR", "sc.exe " + proc.ExitCode), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
					}
					catch (Exception ex)
					{
						// An exception during the restart is reported, but execution falls through
						// and the method still returns true.
						ProgressForm.CloseIt();
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CONFIG_WIZARD_STEP3_RESTARTSERVICE_ERROR", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// Reached after a successful restart and after the inner catch, so CloseIt may
					// run a second time on the error path.
					ProgressForm.CloseIt();
				}
			}
			catch (Exception ex)
			{
				// Any failure in the checks or the account tool stops the step by returning false.
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
				return false;
			}

			return true;
		}

		/// <summary>
		/// With no rows in PP4_USERS the wizard continues into the first step of the PPE_USERS.DLL
		/// component; otherwise it goes to the completion step. Returns null if the lookup throws.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				if (DataUtils.GetTableRowCount(Folder.Component.Computer.Codebase, "PP4_USERS") == 0)
					return Folder.Component.Computer.FindComponent("PPE_USERS.DLL").ComponentDescriptor.GetFirstWizardStep();
				else
					return new ucStep_Config_Complete();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}

			return null;
		}

		private void radioEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			// The designer starts with the disable option checked and panelOptions disabled; this
			// keeps the account fields usable only while enable is checked.
			this.panelOptions.Enabled = this.radioEnable.Checked;
		}

		// escapes a value that is placed between double quotes on a command line
		private static string EscapeArgument(string value)
		{
			if (value == null)
				return "";

			// Backslashes are counted rather than copied, because their meaning depends on what
			// follows them.
			StringBuilder sb = new StringBuilder();
			int backslashes = 0;
			foreach (char ch in value)
			{
				if (ch == '\\')
				{
					backslashes++;
					continue;
				}

				// A backslash run before a quote is doubled and one more backslash escapes the
				// quote: a\"b becomes a\\\"b.
				if (ch == '"')
					sb.Append('\\', backslashes * 2 + 1);
				else
					sb.Append('\\', backslashes);

				backslashes = 0;
				sb.Append(ch);
			}
			// Trailing backslashes are doubled so they do not escape the closing quote added by
			// the caller: C:\dir\ becomes C:\dir\\.
			sb.Append('\\', backslashes * 2);
			return sb.ToString();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Config_FldAgent));
			this.radioDisable = new System.Windows.Forms.RadioButton();
			this.radioEnable = new System.Windows.Forms.RadioButton();
			this.panelOptions = new Xceed.Editors.WinPanel();
			this.txtPassword = new Xceed.Editors.WinTextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtUser = new Xceed.Editors.WinTextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioExisting = new System.Windows.Forms.RadioButton();
			this.radioCreate = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
			this.SuspendLayout();
			// 
			// radioDisable
			// 
			this.radioDisable.Checked = true;
			this.radioDisable.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDisable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDisable.Location = new System.Drawing.Point(0, 0);
			this.radioDisable.Name = "radioDisable";
			this.radioDisable.Size = new System.Drawing.Size(576, 20);
			this.radioDisable.TabIndex = 0;
			this.radioDisable.TabStop = true;
			this.radioDisable.Text = "disable";
			// 
			// radioEnable
			// 
			this.radioEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEnable.Location = new System.Drawing.Point(0, 20);
			this.radioEnable.Name = "radioEnable";
			this.radioEnable.Size = new System.Drawing.Size(576, 20);
			this.radioEnable.TabIndex = 1;
			this.radioEnable.Text = "enable";
			this.radioEnable.CheckedChanged += new System.EventHandler(this.radioEnable_CheckedChanged);
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.txtPassword);
			this.panelOptions.Controls.Add(this.lblPassword);
			this.panelOptions.Controls.Add(this.panel3);
			this.panelOptions.Controls.Add(this.txtUser);
			this.panelOptions.Controls.Add(this.lblUser);
			this.panelOptions.Controls.Add(this.panel1);
			this.panelOptions.Controls.Add(this.radioExisting);
			this.panelOptions.Controls.Add(this.radioCreate);
			this.panelOptions.Controls.Add(this.panel2);
			this.panelOptions.Controls.Add(this.winPanel2);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Enabled = false;
			this.panelOptions.Location = new System.Drawing.Point(0, 40);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(576, 176);
			this.panelOptions.TabIndex = 2;
			this.panelOptions.UIStyle = Xceed.UI.UIStyle.Standard;
			// 
			// txtPassword
			// 
			this.txtPassword.Controls.Add(this.txtPassword.TextBoxArea);
			this.txtPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPassword.DropDownButton = null;
			this.txtPassword.Location = new System.Drawing.Point(16, 104);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(560, 20);
			this.txtPassword.TabIndex = 3;
			// 
			// txtPassword.TextBoxArea
			// 
			this.txtPassword.TextBoxArea.Name = "";
			this.txtPassword.TextBoxArea.PasswordChar = '*';
			this.txtPassword.TextBoxArea.SelectOnFocus = true;
			this.txtPassword.TextBoxArea.TabIndex = 0;
			this.txtPassword.UIStyle = Xceed.UI.UIStyle.Standard;
			// 
			// lblPassword
			// 
			this.lblPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPassword.Location = new System.Drawing.Point(16, 88);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(560, 16);
			this.lblPassword.TabIndex = 111;
			this.lblPassword.Text = "password:";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(16, 84);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(560, 4);
			this.panel3.TabIndex = 110;
			// 
			// txtUser
			// 
			this.txtUser.Controls.Add(this.txtUser.TextBoxArea);
			this.txtUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtUser.DropDownButton = null;
			this.txtUser.Location = new System.Drawing.Point(16, 64);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(560, 20);
			this.txtUser.TabIndex = 2;
			// 
			// txtUser.TextBoxArea
			// 
			this.txtUser.TextBoxArea.Name = "";
			this.txtUser.TextBoxArea.SelectOnFocus = true;
			this.txtUser.TextBoxArea.TabIndex = 0;
			this.txtUser.UIStyle = Xceed.UI.UIStyle.Standard;
			// 
			// lblUser
			// 
			this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblUser.Location = new System.Drawing.Point(16, 48);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(560, 16);
			this.lblUser.TabIndex = 108;
			this.lblUser.Text = "username:";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(16, 44);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(560, 4);
			this.panel1.TabIndex = 107;
			// 
			// radioExisting
			// 
			this.radioExisting.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioExisting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioExisting.Location = new System.Drawing.Point(16, 24);
			this.radioExisting.Name = "radioExisting";
			this.radioExisting.Size = new System.Drawing.Size(560, 20);
			this.radioExisting.TabIndex = 1;
			this.radioExisting.Text = "use existing account";
			// 
			// radioCreate
			// 
			this.radioCreate.Checked = true;
			this.radioCreate.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioCreate.Location = new System.Drawing.Point(16, 4);
			this.radioCreate.Name = "radioCreate";
			this.radioCreate.Size = new System.Drawing.Size(560, 20);
			this.radioCreate.TabIndex = 0;
			this.radioCreate.TabStop = true;
			this.radioCreate.Text = "create new account";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(16, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(560, 4);
			this.panel2.TabIndex = 115;
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel2.Location = new System.Drawing.Point(0, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(16, 176);
			this.winPanel2.TabIndex = 0;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(16, 236);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 9;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep_Config_FldAgent
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.radioEnable);
			this.Controls.Add(this.radioDisable);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_Config_FldAgent";
			this.Size = new System.Drawing.Size(576, 288);
			this.panelOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
