/*
 * A task pad for one PP_Computer. It groups connection, licence and security, configuration and
 * status actions as links, and each link forwards to the matching button handler, which opens a
 * dialog or calls the computer object. UpdateSecurity is the one place that works out which of
 * these are visible or enabled, from connection state, admin rights, locality and registry flags.
 * Connect, disconnect, licence changes and import all call it again afterwards. A hidden toolbar
 * and a hidden menu bar only hold items that UpdateToolbar and UpdateContextMenu copy into the
 * host's shared toolbar and context menu. A per-computer key under the current user's registry
 * hive, named after the caption, holds the AutoConnect flag and is deleted on remove.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{	
	/// <summary>
	/// Builds on ucBaseTaskpad and overrides its toolbar, context menu and security hooks so the
	/// host can merge this pad's commands into its own chrome.
	/// </summary>
	public class ucComputerTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		/// <summary>
		/// The computer every action here works on. It is set once in the constructor and also
		/// passed to frmException so error reports carry the computer.
		/// </summary>
		private PP_Computer Computer = null;

        private System.Windows.Forms.Panel panelTop;
        internal System.Windows.Forms.Label lblCaption;
        public System.Windows.Forms.PictureBox picCaption;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panelClient;
        /// <summary>
        /// Never shown. Its two tools exist only to be copied into the host toolbar by
        /// UpdateToolbar; their visibility is still switched by UpdateSecurity.
        /// </summary>
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolConnect;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolDisconnect;
        /// <summary>
        /// Never shown. The items under contextMenuParent are the source that UpdateContextMenu
        /// copies into the host's popup menu.
        /// </summary>
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuConnect;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuDisonnect;
        private System.Windows.Forms.ImageList imageListStatus;
        private System.Windows.Forms.Panel panelLeft2;
        private System.Windows.Forms.Panel panelTopLine;
        private System.Windows.Forms.Label lblDesc;
        private Xceed.Editors.WinPanel winPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblGroupConnection;
        private Xceed.Editors.WinPanel panelConnectionMain;
        private Xceed.Editors.WinPanel winPanel6;
        private Xceed.Editors.WinPanel winPanel7;
        private Xceed.Editors.WinPanel winPanel8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Xceed.Editors.WinPanel winPanel11;
        private Xceed.Editors.WinPanel winPanel14;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Xceed.Editors.WinPanel winPanel18;
        private Xceed.Editors.WinPanel winPanel19;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private Xceed.Editors.WinPanel panelGroupPPStatus;
        private Xceed.Editors.WinPanel panelStatus;
        private Xceed.Editors.WinButton btnStatus;
        private Xceed.Editors.WinButton btnSysparams;
        private Xceed.Editors.WinPanel panelConfig;
        private Xceed.Editors.WinButton btnConfig;
        private System.Windows.Forms.Label lblGroupConfig;
        /// <summary>
        /// This group, panelGroupConfigNew and panelGroupPPStatus are shown or hidden as whole
        /// blocks by UpdateSecurity, so their child panels only matter when the group itself is
        /// visible.
        /// </summary>
        private Xceed.Editors.WinPanel panelGroupSecurity;
        private Xceed.Editors.WinPanel panelLicenses;
        private Xceed.Editors.WinButton btnLicenses;
        private Xceed.Editors.WinPanel panelSecurity;
        private Xceed.Editors.WinButton btnSecurity;
        private System.Windows.Forms.Label lblGroupSecurity;
        private Xceed.Editors.WinPanel panelGroupConnection;
        private Xceed.Editors.WinCheckBox chkAuto;
        private Xceed.Editors.WinPanel panelRemove;
        private Xceed.Editors.WinButton btnRemove;
        private Xceed.Editors.WinPanel panelDisconnect;
        private Xceed.Editors.WinButton btnDisconnect;
        private Xceed.Editors.WinPanel panelConnect;
        private Xceed.Editors.WinButton btnConnect;
        private Xceed.Editors.WinPanel panelUpdates;
        private Xceed.Editors.WinButton btnUpdates;
        private Xceed.Editors.WinPanel panelSysparams;
        private System.Windows.Forms.Label lblGroupPPStatus;
        private System.Windows.Forms.LinkLabel linkConnect;
        private System.Windows.Forms.LinkLabel linkDisconnect;
        private System.Windows.Forms.LinkLabel linkRemove;
        private System.Windows.Forms.LinkLabel linkSecurity;
        private System.Windows.Forms.LinkLabel linkLicenses;
        private System.Windows.Forms.LinkLabel linkConfig;
        private System.Windows.Forms.LinkLabel linkSysparams;
        private System.Windows.Forms.LinkLabel linkUpdates;
        private System.Windows.Forms.LinkLabel linkStatus;
        private Xceed.Editors.WinPanel panelImportConfig;
        private System.Windows.Forms.LinkLabel linkImportConfig;
        private Xceed.Editors.WinButton btnImportConfig;
        private Xceed.Editors.WinPanel panelExportConfig;
        private System.Windows.Forms.LinkLabel linkExportConfig;
        private Xceed.Editors.WinButton btnExportConfig;
        private Xceed.Editors.WinPanel panelGroupConfigNew;
		
		/// <summary>
		/// InitializeComponent has to run first, because the font update, the size restore and
		/// every text assignment below act on controls it creates. Any exception is shown in
		/// frmException and the control is still returned, so a failure partway leaves some labels
		/// with their designer text.
		/// </summary>
		public ucComputerTaskpad(PP_Computer Computer, PP_StatusBarUpdateExEventHandler StatusbarExEventHandler)
		{
			try
			{
                InitializeComponent();

                // localize
                QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);

                // update control size layout
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // StatusBarEvent is inherited from the base pad; only the stored handler is kept
                // here.
                this.Computer = Computer;
                this.StatusBarEvent = StatusbarExEventHandler;

                // The caption doubles as the computer's identity elsewhere. The registry key paths
                // in remove and auto-connect, and the login and confirmation prompts, all read
                // lblCaption.Text rather than Computer.DisplayName.
                lblCaption.Text = Computer.DisplayName;
                lblDesc.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LBLDESC");
                lblGroupConnection.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SUBCAPTION1");
                linkConnect.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKCONNECT");
                linkDisconnect.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKDISCONNECT");
                linkRemove.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKREMOVE");
                chkAuto.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_CHKAUTOCONNECT");
                lblGroupSecurity.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SUBCAPTION2");
                linkSecurity.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKSECURITY");
                linkLicenses.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKLICENSES");
                lblGroupConfig.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SUBCAPTION4");
                linkConfig.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKCONFIGURATION");
                linkSysparams.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKSYSPARAMS");
                linkUpdates.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_TASKAUTOMATICUPDATES");
                linkImportConfig.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_TASKIMPORTCONFIG");
                linkExportConfig.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_TASKEXPORTCONFIG");
                lblGroupPPStatus.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKSTATUS");
                linkStatus.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKCHECKSTATUS");

                contextMenuConnect.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_MENU_CONNECT");
                contextMenuDisonnect.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_MENU_DISCONNECT");
                toolConnect.ToolTipText = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_TOOLTIP_CONNECT");
                toolDisconnect.ToolTipText = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_TOOLTIP_DISCONNECT");
			}
			catch(Exception e)
			{
				frmException f = new frmException(e);
				f.ShowDialog();
			}			
		}

		/// <summary>
		/// The saved layout is written only on an explicit Dispose(true), and before components are
		/// released, so the sizes are read while the controls still exist.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// update control size layout
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception e2)
			{
				frmException f = new frmException(e2, Computer);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Appends each hidden tool to the host toolbar without clearing it first, unlike
		/// UpdateContextMenu, so the caller decides what the toolbar holds beforehand.
		/// </summary>
		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				for(int i = 0; i < smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}
			catch(Exception e)
			{
				frmException f = new frmException(e, Computer);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Clears the host popup menu and then adds the connect and disconnect items, so after this
		/// call the menu holds exactly this pad's two entries.
		/// </summary>
		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			try
			{
				contextMenu.Items.Clear();
				for(int i = 0; i < contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch(Exception e)
			{
				frmException f = new frmException(e, Computer);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Recomputes all state-dependent visibility from Computer. Call it after anything that
		/// changes connection or user, as the connect, disconnect, licence and import handlers do.
		/// </summary>
		public override void UpdateSecurity()
		{
			try
			{
                // Exactly one of the two toolbar tools is visible at a time: disconnect while
                // connected, connect otherwise.
                if (Computer.IsConnected)
                {
                    toolDisconnect.Visible = true;
                    toolConnect.Visible = false;
                }
                else
                {
                    toolConnect.Visible = true;
                    toolDisconnect.Visible = false;
                }

                // The connection links mirror the toolbar. Remove is offered only while
                // disconnected, so a connected computer cannot be deleted from the list.
                panelConnect.Visible = !Computer.IsConnected;
                contextMenuConnect.Visible = !Computer.IsConnected;
			    panelDisconnect.Visible = Computer.IsConnected;
                contextMenuDisonnect.Visible = Computer.IsConnected;
                panelRemove.Visible = !Computer.IsConnected;
                // Shows the stored flag. Writes back to the registry happen only in
                // chkAutoconnect_CheckedChanged.
                chkAuto.Checked = Computer.AutoConnect;

                // The admin-only groups need both a connection and a logged-in user object. If
                // either is missing, the else branch hides all three groups.
                if (Computer.IsConnected && Computer.User != null)
                {
                    panelGroupSecurity.Visible = Computer.User.IsAdmin;
                    panelGroupConfigNew.Visible = Computer.User.IsAdmin;
                    panelGroupPPStatus.Visible = Computer.User.IsAdmin;

                    // Updates are enabled only when the registry string is exactly "1"; any other
                    // value, including "0", disables the panel.
                    panelUpdates.Enabled = RegUtils.GetPPString("UpdaterInstalled").Equals("1");
                    // A local computer always gets licences. A remote one needs the cluster flag
                    // and ProcessorInstalled equal to "1". For example, remote, not clustered
                    // gives disabled; remote, clustered with "1" gives enabled.
                    panelLicenses.Enabled = Computer.IsLocal || (Computer.Cluster && RegUtils.GetPPString("ProcessorInstalled").Equals("1"));
                }
                else
                {
                    panelGroupSecurity.Visible = false;
                    panelGroupConfigNew.Visible = false;
                    panelGroupPPStatus.Visible = false;
                }

                // Import and export are set outside the admin check. They sit inside
                // panelGroupConfigNew, though, so a non-admin still does not see them.
                panelExportConfig.Visible = Computer.IsConnected && Computer.IsLocal;
                panelImportConfig.Visible = Computer.IsConnected && Computer.IsLocal;
			}
			catch(Exception e2)
			{
				frmException f = new frmException(e2, Computer);
				f.ShowDialog();
			}
		}

		#region Control Events
        /// <summary>
        /// Both toolConnect and contextMenuConnect raise this handler. It reuses the button logic
        /// with an empty EventArgs, so all three entry points behave the same.
        /// </summary>
        private void contextMenuConnect_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            btnConnect_Click(sender, new System.EventArgs());
        }

        /// <summary>
        /// Shared by toolDisconnect and contextMenuDisonnect in the same way as the connect handler
        /// above.
        /// </summary>
        private void contextMenuDisonnect_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            btnDisconnect_Click(sender, new System.EventArgs());
        }

        /// <summary>
        /// Each link label and the icon button beside it trigger the same action. The link handlers
        /// only forward.
        /// </summary>
        private void linkConnect_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnConnect_Click(sender, new System.EventArgs());
        }

        private void linkDisconnect_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnDisconnect_Click(sender, new System.EventArgs());
        }

        private void linkRemove_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnRemove_Click(sender, new System.EventArgs());
        }

        private void linkSecurity_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnSecurity_Click(sender, new System.EventArgs());
        }

        private void linkLicenses_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnLicenses_Click(sender, new System.EventArgs());
        }

        private void linkConfig_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnConfig_Click(sender, new System.EventArgs());
        }

        private void linkSysparams_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnSysparams_Click(sender, new System.EventArgs());
        }

        private void linkUpdates_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnUpdates_Click(sender, new System.EventArgs());
        }

        private void linkStatus_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnStatus_Click(sender, new System.EventArgs());
        }

        private void linkImportConfig_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnImportConfig_Click(sender, new System.EventArgs());
        }

        private void linkExportConfig_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnExportConfig_Click(sender, new System.EventArgs());
        }

        /// <summary>
        /// Asks for credentials in frmLogin, titled with the caption. On OK it connects with the
        /// dialog's username, admin flag and internal-login choice. Any other result leaves the
        /// state unchanged.
        /// </summary>
        private void btnConnect_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmLogin f = new frmLogin(lblCaption.Text);
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    f.Dispose();
                    Computer.Connect(f.Username, f.IsAdmin, f.InternalLogin, false, false, PP_RunConfigEnum.Connect);

                    // The pad refreshes its own controls, then the main form's menu bar. The cast
                    // requires the pad to be hosted in a frmMain.
                    UpdateSecurity();
                    (this.ParentForm as frmMain).UpdateMenuBar(Computer.IsConnected);
                }
            }
            catch (Exception e2)
            {
                frmException f = new frmException(e2, Computer);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Asks for Yes/No confirmation using the caption. Only Yes disconnects and refreshes the
        /// pad and menu bar.
        /// </summary>
        private void btnDisconnect_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_DISCONNECT_CONFIRM", lblCaption.Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Computer.Disconnect();
                    
                    UpdateSecurity();
                    (this.ParentForm as frmMain).UpdateMenuBar(Computer.IsConnected);
                }
                // Runs whatever the answer was, repainting the host form.
                this.FindForm().Refresh();
            }
            catch (Exception e2)
            {
                frmException f = new frmException(e2, Computer);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// After confirmation, removes the computer's stored settings and its tree node.
        /// </summary>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_REMOVE_CONFIRM", lblCaption.Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Passing false as the second argument lets the delete go ahead quietly when
                    // the key does not exist.
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKey("Software\\QuariTo\\Policy Patrol\\5\\Computers\\" + lblCaption.Text, false);
                    
                    // The tree is reached through the computer's node. What gets removed is the
                    // tree's currently selected item, taken from the children of the first root
                    // item. Selection then moves to that root so nothing points at the removed
                    // node.
                    SmartTreeView treeView = ((SmartTreeView)Computer.ComputerNode.ParentSmartControl);
                    treeView.Items[0].Items.Remove(treeView.SelectedItem);
                    treeView.SelectedItem = treeView.Items[0];
                }
            }
            catch (Exception e2)
            {
                frmException f = new frmException(e2, Computer);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Wired to the check box's Click event. It writes 1 or 0 under AutoConnect in the
        /// computer's key, named after the caption.
        /// </summary>
        private void chkAutoconnect_CheckedChanged(object sender, System.EventArgs e)
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5\\Computers\\" + lblCaption.Text, true);
            // If the key cannot be opened (for example, it does not exist), nothing is written,
            // but the in-memory flag below is still updated.
            if (key != null)
            {
                key.SetValue("AutoConnect", chkAuto.Checked ? 1 : 0);
                key.Close();
            }
            Computer.AutoConnect = chkAuto.Checked;
        }

        private void btnSecurity_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmSecurity f = new frmSecurity(Computer);
                f.ShowDialog(this);
                f.Dispose();
            }
            catch (Exception e2)
            {
                frmException f = new frmException(e2, Computer);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// FillList loads the licence data before the dialog opens. If the dialog reports a change,
        /// the session is cycled so the new licence state takes effect.
        /// </summary>
        private void btnLicenses_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmLicenses f = new frmLicenses(Computer);
                f.FillList(this.FindForm());
                f.ShowDialog(this);
                if (f.HasChanged)
                {
                    // The current user's name, admin flag, id and email go into a new PP_AdminUser
                    // before Disconnect, so the reconnect uses these saved values instead of
                    // reading Computer.User afterwards.
                    PP_AdminUser user = new PP_AdminUser(Computer.User.Username, Computer.User.IsAdmin, Computer.User.UserID, Computer.User.EmailAddress);
                    Computer.Disconnect();
                    UpdateSecurity();
                    // The reconnect passes false for internal login, whatever the original login
                    // used. UpdateSecurity runs after both the disconnect and the connect.
                    Computer.Connect(user.Username, user.IsAdmin, false, false, false, PP_RunConfigEnum.Connect);
                    UpdateSecurity();
                }
                f.Dispose();
            }
            catch (Exception e2)
            {
                frmException f = new frmException(e2, Computer);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// The configuration editor belongs to the computer object; the host form is passed as
        /// owner.
        /// </summary>
        private void btnConfig_Click(object sender, System.EventArgs e)
        {
            try
            {
                Computer.ConfigProperties(this.FindForm());
            }
            catch (Exception e2)
            {
                frmException f = new frmException(e2, Computer);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// System parameter editing is handed to the computer object in the same way.
        /// </summary>
        private void btnSysparams_Click(object sender, System.EventArgs e)
        {
            try
            {
                Computer.SysParamProperties(this.FindForm());
            }
            catch (Exception e2)
            {
                frmException f = new frmException(e2, Computer);
                f.ShowDialog();
            }
        }

        private void btnUpdates_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmUpdateSettings f = new frmUpdateSettings(Computer);
                f.ShowDialog(this.FindForm());
                f.Dispose();
            }
            catch (Exception e2)
            {
                frmException f = new frmException(e2, Computer);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Unlike most handlers here, this one has no catch. The dialog opens only when
        /// ReadStatus(true) succeeds, and the form is disposed either way.
        /// </summary>
        private void btnStatus_Click(object sender, System.EventArgs e)
        {
            frmPPStatus f = new frmPPStatus(Computer);
            if (f.ReadStatus(true))
            {
                f.ShowDialog(this.FindForm());
            }
            f.Dispose();
        }

        /// <summary>
        /// Only Yes goes ahead; No and Cancel both do nothing. The order is to stop the service,
        /// import the chosen file, restart the service, then reconnect.
        /// </summary>
        private void btnImportConfig_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_IMPORT_CONFIRMATION"), ResourceUtils.GetString("MXGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.CheckPathExists = true;
                dlg.Filter = ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_FILTER");
                dlg.Multiselect = false;
                dlg.ShowReadOnly = false;
                dlg.Title = ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_TITLE");
                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // tmpMessage is reused to carry the error text from each stop, import and
                    // start call into the matching message box.
                    string tmpMessage = "";
                    ProgressFormEx prog = new ProgressFormEx(FindForm(), ResourceUtils.GetString("FRPPSTATUS_PROGRESS_STOPPING"), false);
                    // When the SYS_EXPIMP_NO_PP_STOPSTART parameter is non-zero, the &&
                    // short-circuits, so StopPolicyPatrol is never called and the import runs with
                    // the service as it is. With 0, a failed stop closes the progress form and
                    // aborts.
                    if (DataUtils.GetSystemParameterInt(Computer.Codebase, "SYS_EXPIMP_NO_PP_STOPSTART", 0) == 0 && !Computer.StopPolicyPatrol(false, true, true, out tmpMessage))
                    {
                        prog.CloseIt();
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_IMPORT_FAILEDTOSTOP", Computer.DisplayName, tmpMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    prog.UpdateMessage(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_IMPORTING"));
                    // A failed import is reported but does not end the method. The progress form
                    // is hidden for the message box, shown again, and the restart below still
                    // runs.
                    if (!Computer.ImportConfiguration(dlg.FileName, out tmpMessage))
                    {
                        prog.Hide();
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_FAILEDTOIMPORT", tmpMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        prog.Show();
                    }

                    prog.UpdateMessage(ResourceUtils.GetString("FRPPSTATUS_PROGRESS_STARTING"));
                    // Same parameter test as the stop step. A failed restart closes the progress
                    // form and returns before the reconnect.
                    if (DataUtils.GetSystemParameterInt(Computer.Codebase, "SYS_EXPIMP_NO_PP_STOPSTART", 0) == 0 && !Computer.StartPolicyPatrol(false, true, true, out tmpMessage))
                    {
                        prog.CloseIt();
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_IMPORT_FAILEDTOSTART", Computer.DisplayName, tmpMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    prog.CloseIt();
                    // The user is told a reconnect follows; then the session is cycled with saved
                    // credentials, as in the licence handler.
                    MessageBox.Show(FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_RECONNECT"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                    PP_AdminUser user = new PP_AdminUser(Computer.User.Username, Computer.User.IsAdmin, Computer.User.UserID, Computer.User.EmailAddress);
                    Computer.Disconnect();
                    UpdateSecurity();
                    Computer.Connect(user.Username, user.IsAdmin, false, false, false, PP_RunConfigEnum.Connect);
                    UpdateSecurity();
                }
                dlg.Dispose();
            }
        }

        /// <summary>
        /// Mirrors the import sequence: stop, export, restart, with the same parameter skipping
        /// both service steps. It does not reconnect afterwards.
        /// </summary>
        private void btnExportConfig_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_EXPORT_CONFIRMATION"), ResourceUtils.GetString("MXGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.CheckPathExists = true;
                // The default file name comes from a resource pattern filled with the computer's
                // display name, and OverwritePrompt asks before replacing an existing file.
                dlg.FileName = ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_FILENAME", Computer.DisplayName);
                dlg.Filter = ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_FILTER");
                dlg.OverwritePrompt = true;
                dlg.Title = ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_TITLE");
                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    string tmpMessage = "";
                    ProgressFormEx prog = new ProgressFormEx(FindForm(), ResourceUtils.GetString("FRPPSTATUS_PROGRESS_STOPPING"), false);
                    if (DataUtils.GetSystemParameterInt(Computer.Codebase, "SYS_EXPIMP_NO_PP_STOPSTART", 0) == 0 && !Computer.StopPolicyPatrol(false, true, true, out tmpMessage))
                    {
                        prog.CloseIt();
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_EXPORT_FAILEDTOSTOP", Computer.DisplayName, tmpMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    prog.UpdateMessage(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_EXPORTING"));
                    // As with import, a failed export is shown and the restart step still follows.
                    if (!Computer.ExportConfiguration(dlg.FileName, out tmpMessage))
                    {
                        prog.Hide();
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_FAILEDTOEXPORT", tmpMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        prog.Show();
                    }

                    prog.UpdateMessage(ResourceUtils.GetString("FRPPSTATUS_PROGRESS_STARTING"));
                    if (DataUtils.GetSystemParameterInt(Computer.Codebase, "SYS_EXPIMP_NO_PP_STOPSTART", 0) == 0 && !Computer.StartPolicyPatrol(false, true, true, out tmpMessage))
                    {
                        prog.CloseIt();
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("POLICYPATROLCONFIG_IMPORTEXPORT_EXPORT_FAILEDTOSTART", Computer.DisplayName, tmpMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    prog.CloseIt();
                }
                dlg.Dispose();
            }
        }

        private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
        }

        private void menuHelp_Click(object sender, System.EventArgs e)
        {
        }
		#endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucComputerTaskpad));
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelGroupPPStatus = new Xceed.Editors.WinPanel();
            this.winPanel18 = new Xceed.Editors.WinPanel();
            this.winPanel19 = new Xceed.Editors.WinPanel();
            this.panelStatus = new Xceed.Editors.WinPanel();
            this.linkStatus = new System.Windows.Forms.LinkLabel();
            this.btnStatus = new Xceed.Editors.WinButton();
            this.lblGroupPPStatus = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panelGroupConfigNew = new Xceed.Editors.WinPanel();
            this.winPanel11 = new Xceed.Editors.WinPanel();
            this.winPanel14 = new Xceed.Editors.WinPanel();
            this.panelExportConfig = new Xceed.Editors.WinPanel();
            this.linkExportConfig = new System.Windows.Forms.LinkLabel();
            this.btnExportConfig = new Xceed.Editors.WinButton();
            this.panelImportConfig = new Xceed.Editors.WinPanel();
            this.linkImportConfig = new System.Windows.Forms.LinkLabel();
            this.btnImportConfig = new Xceed.Editors.WinButton();
            this.panelUpdates = new Xceed.Editors.WinPanel();
            this.linkUpdates = new System.Windows.Forms.LinkLabel();
            this.btnUpdates = new Xceed.Editors.WinButton();
            this.panelSysparams = new Xceed.Editors.WinPanel();
            this.linkSysparams = new System.Windows.Forms.LinkLabel();
            this.btnSysparams = new Xceed.Editors.WinButton();
            this.panelConfig = new Xceed.Editors.WinPanel();
            this.linkConfig = new System.Windows.Forms.LinkLabel();
            this.btnConfig = new Xceed.Editors.WinButton();
            this.lblGroupConfig = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panelGroupSecurity = new Xceed.Editors.WinPanel();
            this.winPanel7 = new Xceed.Editors.WinPanel();
            this.winPanel8 = new Xceed.Editors.WinPanel();
            this.panelLicenses = new Xceed.Editors.WinPanel();
            this.linkLicenses = new System.Windows.Forms.LinkLabel();
            this.btnLicenses = new Xceed.Editors.WinButton();
            this.panelSecurity = new Xceed.Editors.WinPanel();
            this.linkSecurity = new System.Windows.Forms.LinkLabel();
            this.btnSecurity = new Xceed.Editors.WinButton();
            this.lblGroupSecurity = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelGroupConnection = new Xceed.Editors.WinPanel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.panelConnectionMain = new Xceed.Editors.WinPanel();
            this.winPanel6 = new Xceed.Editors.WinPanel();
            this.chkAuto = new Xceed.Editors.WinCheckBox();
            this.panelRemove = new Xceed.Editors.WinPanel();
            this.linkRemove = new System.Windows.Forms.LinkLabel();
            this.btnRemove = new Xceed.Editors.WinButton();
            this.panelDisconnect = new Xceed.Editors.WinPanel();
            this.linkDisconnect = new System.Windows.Forms.LinkLabel();
            this.btnDisconnect = new Xceed.Editors.WinButton();
            this.panelConnect = new Xceed.Editors.WinPanel();
            this.linkConnect = new System.Windows.Forms.LinkLabel();
            this.btnConnect = new Xceed.Editors.WinButton();
            this.lblGroupConnection = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolConnect = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolDisconnect = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuConnect = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuConnect");
            this.contextMenuDisonnect = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuDisonnect");
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.panelClient.SuspendLayout();
            this.panelGroupPPStatus.SuspendLayout();
            this.winPanel18.SuspendLayout();
            this.winPanel19.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.panelGroupConfigNew.SuspendLayout();
            this.winPanel11.SuspendLayout();
            this.winPanel14.SuspendLayout();
            this.panelExportConfig.SuspendLayout();
            this.panelImportConfig.SuspendLayout();
            this.panelUpdates.SuspendLayout();
            this.panelSysparams.SuspendLayout();
            this.panelConfig.SuspendLayout();
            this.panelGroupSecurity.SuspendLayout();
            this.winPanel7.SuspendLayout();
            this.winPanel8.SuspendLayout();
            this.panelLicenses.SuspendLayout();
            this.panelSecurity.SuspendLayout();
            this.panelGroupConnection.SuspendLayout();
            this.winPanel1.SuspendLayout();
            this.panelConnectionMain.SuspendLayout();
            this.winPanel6.SuspendLayout();
            this.panelRemove.SuspendLayout();
            this.panelDisconnect.SuspendLayout();
            this.panelConnect.SuspendLayout();
            this.panelTopLine.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.SuspendLayout();
            // 
            // panelClient
            // 
            this.panelClient.AutoScroll = true;
            this.panelClient.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.panelGroupPPStatus,
                                                                                       this.panelGroupConfigNew,
                                                                                       this.panelGroupSecurity,
                                                                                       this.panelGroupConnection,
                                                                                       this.panelTopLine});
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.Location = new System.Drawing.Point(8, 90);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(600, 486);
            this.panelClient.TabIndex = 12;
            // 
            // panelGroupPPStatus
            // 
            this.panelGroupPPStatus.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                              this.winPanel18,
                                                                                              this.panel4,
                                                                                              this.pictureBox4});
            this.panelGroupPPStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGroupPPStatus.DockPadding.All = 5;
            this.panelGroupPPStatus.Location = new System.Drawing.Point(0, 424);
            this.panelGroupPPStatus.Name = "panelGroupPPStatus";
            this.panelGroupPPStatus.Size = new System.Drawing.Size(600, 64);
            this.panelGroupPPStatus.TabIndex = 93;
            // 
            // winPanel18
            // 
            this.winPanel18.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.winPanel19});
            this.winPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel18.Location = new System.Drawing.Point(5, 12);
            this.winPanel18.Name = "winPanel18";
            this.winPanel18.Size = new System.Drawing.Size(590, 47);
            this.winPanel18.TabIndex = 88;
            this.winPanel18.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // winPanel19
            // 
            this.winPanel19.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.panelStatus,
                                                                                      this.lblGroupPPStatus});
            this.winPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel19.Location = new System.Drawing.Point(0, 0);
            this.winPanel19.Name = "winPanel19";
            this.winPanel19.Size = new System.Drawing.Size(590, 47);
            this.winPanel19.TabIndex = 88;
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.linkStatus,
                                                                                       this.btnStatus});
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStatus.DockPadding.All = 2;
            this.panelStatus.Location = new System.Drawing.Point(0, 16);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(590, 26);
            this.panelStatus.TabIndex = 10;
            // 
            // linkStatus
            // 
            this.linkStatus.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkStatus.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkStatus.Location = new System.Drawing.Point(32, 2);
            this.linkStatus.Name = "linkStatus";
            this.linkStatus.Size = new System.Drawing.Size(556, 22);
            this.linkStatus.TabIndex = 99;
            this.linkStatus.TabStop = true;
            this.linkStatus.Text = "status";
            this.linkStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkStatus.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkStatus.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkStatus_LinkClicked);
            // 
            // btnStatus
            // 
            this.btnStatus.CanSelect = false;
            this.btnStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnStatus.Image = ((System.Drawing.Image)(resources.GetObject("btnStatus.Image")));
            this.btnStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStatus.Location = new System.Drawing.Point(2, 2);
            this.btnStatus.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(30, 22);
            this.btnStatus.TabIndex = 6;
            this.btnStatus.TabStop = false;
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // lblGroupPPStatus
            // 
            this.lblGroupPPStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupPPStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblGroupPPStatus.Location = new System.Drawing.Point(0, 0);
            this.lblGroupPPStatus.Name = "lblGroupPPStatus";
            this.lblGroupPPStatus.Size = new System.Drawing.Size(590, 16);
            this.lblGroupPPStatus.TabIndex = 0;
            this.lblGroupPPStatus.Text = "current status";
            this.lblGroupPPStatus.UseMnemonic = false;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(5, 7);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(590, 5);
            this.panel4.TabIndex = 90;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(5, 5);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(600, 2);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 89;
            this.pictureBox4.TabStop = false;
            // 
            // panelGroupConfigNew
            // 
            this.panelGroupConfigNew.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                              this.winPanel11,
                                                                                              this.panel3,
                                                                                              this.pictureBox3});
            this.panelGroupConfigNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGroupConfigNew.DockPadding.All = 5;
            this.panelGroupConfigNew.Location = new System.Drawing.Point(0, 248);
            this.panelGroupConfigNew.Name = "panelGroupConfigNew";
            this.panelGroupConfigNew.Size = new System.Drawing.Size(600, 176);
            this.panelGroupConfigNew.TabIndex = 92;
            // 
            // winPanel11
            // 
            this.winPanel11.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.winPanel14});
            this.winPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel11.Location = new System.Drawing.Point(5, 12);
            this.winPanel11.Name = "winPanel11";
            this.winPanel11.Size = new System.Drawing.Size(590, 159);
            this.winPanel11.TabIndex = 88;
            this.winPanel11.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // winPanel14
            // 
            this.winPanel14.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.panelExportConfig,
                                                                                     this.panelImportConfig,
                                                                                     this.panelUpdates,
                                                                                     this.panelSysparams,
                                                                                     this.panelConfig,
                                                                                     this.lblGroupConfig});
            this.winPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel14.Location = new System.Drawing.Point(0, 0);
            this.winPanel14.Name = "winPanel14";
            this.winPanel14.Size = new System.Drawing.Size(590, 159);
            this.winPanel14.TabIndex = 88;
            // 
            // panelExportConfig
            // 
            this.panelExportConfig.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            this.linkExportConfig,
                                                                                            this.btnExportConfig});
            this.panelExportConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExportConfig.DockPadding.All = 2;
            this.panelExportConfig.Location = new System.Drawing.Point(0, 120);
            this.panelExportConfig.Name = "panelExportConfig";
            this.panelExportConfig.Size = new System.Drawing.Size(590, 26);
            this.panelExportConfig.TabIndex = 11;
            // 
            // linkExportConfig
            // 
            this.linkExportConfig.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkExportConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkExportConfig.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkExportConfig.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkExportConfig.Location = new System.Drawing.Point(32, 2);
            this.linkExportConfig.Name = "linkExportConfig";
            this.linkExportConfig.Size = new System.Drawing.Size(556, 22);
            this.linkExportConfig.TabIndex = 99;
            this.linkExportConfig.TabStop = true;
            this.linkExportConfig.Text = "export config";
            this.linkExportConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkExportConfig.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkExportConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkExportConfig_LinkClicked);
            // 
            // btnExportConfig
            // 
            this.btnExportConfig.CanSelect = false;
            this.btnExportConfig.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExportConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnExportConfig.Image")));
            this.btnExportConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportConfig.Location = new System.Drawing.Point(2, 2);
            this.btnExportConfig.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnExportConfig.Name = "btnExportConfig";
            this.btnExportConfig.Size = new System.Drawing.Size(30, 22);
            this.btnExportConfig.TabIndex = 6;
            this.btnExportConfig.TabStop = false;
            this.btnExportConfig.Click += new System.EventHandler(this.btnExportConfig_Click);
            // 
            // panelImportConfig
            // 
            this.panelImportConfig.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            this.linkImportConfig,
                                                                                            this.btnImportConfig});
            this.panelImportConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelImportConfig.DockPadding.All = 2;
            this.panelImportConfig.Location = new System.Drawing.Point(0, 94);
            this.panelImportConfig.Name = "panelImportConfig";
            this.panelImportConfig.Size = new System.Drawing.Size(590, 26);
            this.panelImportConfig.TabIndex = 10;
            // 
            // linkImportConfig
            // 
            this.linkImportConfig.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkImportConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkImportConfig.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkImportConfig.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkImportConfig.Location = new System.Drawing.Point(32, 2);
            this.linkImportConfig.Name = "linkImportConfig";
            this.linkImportConfig.Size = new System.Drawing.Size(556, 22);
            this.linkImportConfig.TabIndex = 99;
            this.linkImportConfig.TabStop = true;
            this.linkImportConfig.Text = "import config";
            this.linkImportConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkImportConfig.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkImportConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkImportConfig_LinkClicked);
            // 
            // btnImportConfig
            // 
            this.btnImportConfig.CanSelect = false;
            this.btnImportConfig.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnImportConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnImportConfig.Image")));
            this.btnImportConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportConfig.Location = new System.Drawing.Point(2, 2);
            this.btnImportConfig.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnImportConfig.Name = "btnImportConfig";
            this.btnImportConfig.Size = new System.Drawing.Size(30, 22);
            this.btnImportConfig.TabIndex = 6;
            this.btnImportConfig.TabStop = false;
            this.btnImportConfig.Click += new System.EventHandler(this.btnImportConfig_Click);
            // 
            // panelUpdates
            // 
            this.panelUpdates.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.linkUpdates,
                                                                                       this.btnUpdates});
            this.panelUpdates.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpdates.DockPadding.All = 2;
            this.panelUpdates.Location = new System.Drawing.Point(0, 68);
            this.panelUpdates.Name = "panelUpdates";
            this.panelUpdates.Size = new System.Drawing.Size(590, 26);
            this.panelUpdates.TabIndex = 9;
            // 
            // linkUpdates
            // 
            this.linkUpdates.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkUpdates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkUpdates.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkUpdates.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkUpdates.Location = new System.Drawing.Point(32, 2);
            this.linkUpdates.Name = "linkUpdates";
            this.linkUpdates.Size = new System.Drawing.Size(556, 22);
            this.linkUpdates.TabIndex = 99;
            this.linkUpdates.TabStop = true;
            this.linkUpdates.Text = "updates";
            this.linkUpdates.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkUpdates.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkUpdates.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUpdates_LinkClicked);
            // 
            // btnUpdates
            // 
            this.btnUpdates.CanSelect = false;
            this.btnUpdates.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUpdates.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdates.Image")));
            this.btnUpdates.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdates.Location = new System.Drawing.Point(2, 2);
            this.btnUpdates.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnUpdates.Name = "btnUpdates";
            this.btnUpdates.Size = new System.Drawing.Size(30, 22);
            this.btnUpdates.TabIndex = 6;
            this.btnUpdates.TabStop = false;
            this.btnUpdates.Click += new System.EventHandler(this.btnUpdates_Click);
            // 
            // panelSysparams
            // 
            this.panelSysparams.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                         this.linkSysparams,
                                                                                         this.btnSysparams});
            this.panelSysparams.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSysparams.DockPadding.All = 2;
            this.panelSysparams.Location = new System.Drawing.Point(0, 42);
            this.panelSysparams.Name = "panelSysparams";
            this.panelSysparams.Size = new System.Drawing.Size(590, 26);
            this.panelSysparams.TabIndex = 8;
            // 
            // linkSysparams
            // 
            this.linkSysparams.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkSysparams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkSysparams.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkSysparams.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkSysparams.Location = new System.Drawing.Point(32, 2);
            this.linkSysparams.Name = "linkSysparams";
            this.linkSysparams.Size = new System.Drawing.Size(556, 22);
            this.linkSysparams.TabIndex = 99;
            this.linkSysparams.TabStop = true;
            this.linkSysparams.Text = "sysparams";
            this.linkSysparams.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkSysparams.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkSysparams.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSysparams_LinkClicked);
            // 
            // btnSysparams
            // 
            this.btnSysparams.CanSelect = false;
            this.btnSysparams.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSysparams.Image = ((System.Drawing.Image)(resources.GetObject("btnSysparams.Image")));
            this.btnSysparams.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSysparams.Location = new System.Drawing.Point(2, 2);
            this.btnSysparams.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnSysparams.Name = "btnSysparams";
            this.btnSysparams.Size = new System.Drawing.Size(30, 22);
            this.btnSysparams.TabIndex = 6;
            this.btnSysparams.TabStop = false;
            this.btnSysparams.Click += new System.EventHandler(this.btnSysparams_Click);
            // 
            // panelConfig
            // 
            this.panelConfig.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.linkConfig,
                                                                                      this.btnConfig});
            this.panelConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelConfig.DockPadding.All = 2;
            this.panelConfig.Location = new System.Drawing.Point(0, 16);
            this.panelConfig.Name = "panelConfig";
            this.panelConfig.Size = new System.Drawing.Size(590, 26);
            this.panelConfig.TabIndex = 7;
            // 
            // linkConfig
            // 
            this.linkConfig.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkConfig.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkConfig.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkConfig.Location = new System.Drawing.Point(32, 2);
            this.linkConfig.Name = "linkConfig";
            this.linkConfig.Size = new System.Drawing.Size(556, 22);
            this.linkConfig.TabIndex = 99;
            this.linkConfig.TabStop = true;
            this.linkConfig.Text = "config";
            this.linkConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkConfig.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkConfig_LinkClicked);
            // 
            // btnConfig
            // 
            this.btnConfig.CanSelect = false;
            this.btnConfig.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnConfig.Image")));
            this.btnConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfig.Location = new System.Drawing.Point(2, 2);
            this.btnConfig.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(30, 22);
            this.btnConfig.TabIndex = 6;
            this.btnConfig.TabStop = false;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // lblGroupConfig
            // 
            this.lblGroupConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupConfig.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblGroupConfig.Location = new System.Drawing.Point(0, 0);
            this.lblGroupConfig.Name = "lblGroupConfig";
            this.lblGroupConfig.Size = new System.Drawing.Size(590, 16);
            this.lblGroupConfig.TabIndex = 0;
            this.lblGroupConfig.Text = "configuration";
            this.lblGroupConfig.UseMnemonic = false;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(5, 7);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(590, 5);
            this.panel3.TabIndex = 90;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(5, 5);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(600, 2);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 89;
            this.pictureBox3.TabStop = false;
            // 
            // panelGroupSecurity
            // 
            this.panelGroupSecurity.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                             this.winPanel7,
                                                                                             this.panel2,
                                                                                             this.pictureBox2});
            this.panelGroupSecurity.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGroupSecurity.DockPadding.All = 5;
            this.panelGroupSecurity.Location = new System.Drawing.Point(0, 160);
            this.panelGroupSecurity.Name = "panelGroupSecurity";
            this.panelGroupSecurity.Size = new System.Drawing.Size(600, 88);
            this.panelGroupSecurity.TabIndex = 91;
            // 
            // winPanel7
            // 
            this.winPanel7.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.winPanel8});
            this.winPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel7.Location = new System.Drawing.Point(5, 12);
            this.winPanel7.Name = "winPanel7";
            this.winPanel7.Size = new System.Drawing.Size(590, 71);
            this.winPanel7.TabIndex = 88;
            this.winPanel7.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // winPanel8
            // 
            this.winPanel8.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.panelLicenses,
                                                                                     this.panelSecurity,
                                                                                     this.lblGroupSecurity});
            this.winPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel8.Location = new System.Drawing.Point(0, 0);
            this.winPanel8.Name = "winPanel8";
            this.winPanel8.Size = new System.Drawing.Size(590, 71);
            this.winPanel8.TabIndex = 88;
            // 
            // panelLicenses
            // 
            this.panelLicenses.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                        this.linkLicenses,
                                                                                        this.btnLicenses});
            this.panelLicenses.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLicenses.DockPadding.All = 2;
            this.panelLicenses.Location = new System.Drawing.Point(0, 42);
            this.panelLicenses.Name = "panelLicenses";
            this.panelLicenses.Size = new System.Drawing.Size(590, 26);
            this.panelLicenses.TabIndex = 8;
            // 
            // linkLicenses
            // 
            this.linkLicenses.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLicenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLicenses.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLicenses.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLicenses.Location = new System.Drawing.Point(32, 2);
            this.linkLicenses.Name = "linkLicenses";
            this.linkLicenses.Size = new System.Drawing.Size(556, 22);
            this.linkLicenses.TabIndex = 98;
            this.linkLicenses.TabStop = true;
            this.linkLicenses.Text = "licenses";
            this.linkLicenses.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLicenses.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLicenses.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLicenses_LinkClicked);
            // 
            // btnLicenses
            // 
            this.btnLicenses.CanSelect = false;
            this.btnLicenses.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLicenses.Image = ((System.Drawing.Image)(resources.GetObject("btnLicenses.Image")));
            this.btnLicenses.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLicenses.Location = new System.Drawing.Point(2, 2);
            this.btnLicenses.Margins = new Xceed.Editors.Margins(7, 0, 2, 0);
            this.btnLicenses.Name = "btnLicenses";
            this.btnLicenses.Size = new System.Drawing.Size(30, 22);
            this.btnLicenses.TabIndex = 6;
            this.btnLicenses.TabStop = false;
            this.btnLicenses.Click += new System.EventHandler(this.btnLicenses_Click);
            // 
            // panelSecurity
            // 
            this.panelSecurity.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                        this.linkSecurity,
                                                                                        this.btnSecurity});
            this.panelSecurity.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSecurity.DockPadding.All = 2;
            this.panelSecurity.Location = new System.Drawing.Point(0, 16);
            this.panelSecurity.Name = "panelSecurity";
            this.panelSecurity.Size = new System.Drawing.Size(590, 26);
            this.panelSecurity.TabIndex = 7;
            // 
            // linkSecurity
            // 
            this.linkSecurity.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkSecurity.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkSecurity.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkSecurity.Location = new System.Drawing.Point(32, 2);
            this.linkSecurity.Name = "linkSecurity";
            this.linkSecurity.Size = new System.Drawing.Size(556, 22);
            this.linkSecurity.TabIndex = 97;
            this.linkSecurity.TabStop = true;
            this.linkSecurity.Text = "user security";
            this.linkSecurity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkSecurity.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkSecurity.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSecurity_LinkClicked);
            // 
            // btnSecurity
            // 
            this.btnSecurity.CanSelect = false;
            this.btnSecurity.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSecurity.Image = ((System.Drawing.Image)(resources.GetObject("btnSecurity.Image")));
            this.btnSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSecurity.Location = new System.Drawing.Point(2, 2);
            this.btnSecurity.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnSecurity.Name = "btnSecurity";
            this.btnSecurity.Size = new System.Drawing.Size(30, 22);
            this.btnSecurity.TabIndex = 6;
            this.btnSecurity.TabStop = false;
            this.btnSecurity.Click += new System.EventHandler(this.btnSecurity_Click);
            // 
            // lblGroupSecurity
            // 
            this.lblGroupSecurity.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupSecurity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblGroupSecurity.Location = new System.Drawing.Point(0, 0);
            this.lblGroupSecurity.Name = "lblGroupSecurity";
            this.lblGroupSecurity.Size = new System.Drawing.Size(590, 16);
            this.lblGroupSecurity.TabIndex = 0;
            this.lblGroupSecurity.Text = "licenses & logon security";
            this.lblGroupSecurity.UseMnemonic = false;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(590, 5);
            this.panel2.TabIndex = 90;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(5, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(600, 2);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 89;
            this.pictureBox2.TabStop = false;
            // 
            // panelGroupConnection
            // 
            this.panelGroupConnection.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                               this.winPanel1,
                                                                                               this.panel1,
                                                                                               this.pictureBox1});
            this.panelGroupConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGroupConnection.DockPadding.All = 5;
            this.panelGroupConnection.Location = new System.Drawing.Point(0, 52);
            this.panelGroupConnection.Name = "panelGroupConnection";
            this.panelGroupConnection.Size = new System.Drawing.Size(600, 108);
            this.panelGroupConnection.TabIndex = 90;
            // 
            // winPanel1
            // 
            this.winPanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.panelConnectionMain});
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(5, 12);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(590, 91);
            this.winPanel1.TabIndex = 88;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // panelConnectionMain
            // 
            this.panelConnectionMain.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                              this.winPanel6,
                                                                                              this.panelRemove,
                                                                                              this.panelDisconnect,
                                                                                              this.panelConnect,
                                                                                              this.lblGroupConnection});
            this.panelConnectionMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelConnectionMain.Location = new System.Drawing.Point(0, 0);
            this.panelConnectionMain.Name = "panelConnectionMain";
            this.panelConnectionMain.Size = new System.Drawing.Size(590, 91);
            this.panelConnectionMain.TabIndex = 88;
            // 
            // winPanel6
            // 
            this.winPanel6.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                     this.chkAuto});
            this.winPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel6.DockPadding.Bottom = 2;
            this.winPanel6.DockPadding.Left = 5;
            this.winPanel6.DockPadding.Right = 2;
            this.winPanel6.DockPadding.Top = 2;
            this.winPanel6.Location = new System.Drawing.Point(0, 94);
            this.winPanel6.Name = "winPanel6";
            this.winPanel6.Size = new System.Drawing.Size(590, 24);
            this.winPanel6.TabIndex = 10;
            // 
            // chkAuto
            // 
            this.chkAuto.Checked = false;
            this.chkAuto.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto.Location = new System.Drawing.Point(5, 2);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(487, 20);
            this.chkAuto.TabIndex = 5;
            this.chkAuto.Text = "auto connect";
            this.chkAuto.Click += new System.EventHandler(this.chkAutoconnect_CheckedChanged);
            // 
            // panelRemove
            // 
            this.panelRemove.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.linkRemove,
                                                                                      this.btnRemove});
            this.panelRemove.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRemove.DockPadding.All = 2;
            this.panelRemove.Location = new System.Drawing.Point(0, 68);
            this.panelRemove.Name = "panelRemove";
            this.panelRemove.Size = new System.Drawing.Size(590, 26);
            this.panelRemove.TabIndex = 9;
            // 
            // linkRemove
            // 
            this.linkRemove.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkRemove.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkRemove.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkRemove.Location = new System.Drawing.Point(32, 2);
            this.linkRemove.Name = "linkRemove";
            this.linkRemove.Size = new System.Drawing.Size(556, 22);
            this.linkRemove.TabIndex = 96;
            this.linkRemove.TabStop = true;
            this.linkRemove.Text = "remove";
            this.linkRemove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkRemove.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRemove_LinkClicked);
            // 
            // btnRemove
            // 
            this.btnRemove.CanSelect = false;
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemove.Location = new System.Drawing.Point(2, 2);
            this.btnRemove.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(30, 22);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.TabStop = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // panelDisconnect
            // 
            this.panelDisconnect.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                          this.linkDisconnect,
                                                                                          this.btnDisconnect});
            this.panelDisconnect.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDisconnect.DockPadding.All = 2;
            this.panelDisconnect.Location = new System.Drawing.Point(0, 42);
            this.panelDisconnect.Name = "panelDisconnect";
            this.panelDisconnect.Size = new System.Drawing.Size(590, 26);
            this.panelDisconnect.TabIndex = 8;
            // 
            // linkDisconnect
            // 
            this.linkDisconnect.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkDisconnect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkDisconnect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkDisconnect.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkDisconnect.Location = new System.Drawing.Point(32, 2);
            this.linkDisconnect.Name = "linkDisconnect";
            this.linkDisconnect.Size = new System.Drawing.Size(556, 22);
            this.linkDisconnect.TabIndex = 95;
            this.linkDisconnect.TabStop = true;
            this.linkDisconnect.Text = "disconnect";
            this.linkDisconnect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkDisconnect.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkDisconnect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDisconnect_LinkClicked);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.CanSelect = false;
            this.btnDisconnect.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("btnDisconnect.Image")));
            this.btnDisconnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDisconnect.Location = new System.Drawing.Point(2, 2);
            this.btnDisconnect.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(30, 22);
            this.btnDisconnect.TabIndex = 6;
            this.btnDisconnect.TabStop = false;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // panelConnect
            // 
            this.panelConnect.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.linkConnect,
                                                                                       this.btnConnect});
            this.panelConnect.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelConnect.DockPadding.All = 2;
            this.panelConnect.Location = new System.Drawing.Point(0, 16);
            this.panelConnect.Name = "panelConnect";
            this.panelConnect.Size = new System.Drawing.Size(590, 26);
            this.panelConnect.TabIndex = 7;
            // 
            // linkConnect
            // 
            this.linkConnect.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkConnect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkConnect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkConnect.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkConnect.Location = new System.Drawing.Point(32, 2);
            this.linkConnect.Name = "linkConnect";
            this.linkConnect.Size = new System.Drawing.Size(556, 22);
            this.linkConnect.TabIndex = 94;
            this.linkConnect.TabStop = true;
            this.linkConnect.Text = "connect";
            this.linkConnect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkConnect.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkConnect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkConnect_LinkClicked);
            // 
            // btnConnect
            // 
            this.btnConnect.CanSelect = false;
            this.btnConnect.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.Image")));
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(2, 2);
            this.btnConnect.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(30, 22);
            this.btnConnect.TabIndex = 6;
            this.btnConnect.TabStop = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblGroupConnection
            // 
            this.lblGroupConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupConnection.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblGroupConnection.Location = new System.Drawing.Point(0, 0);
            this.lblGroupConnection.Name = "lblGroupConnection";
            this.lblGroupConnection.Size = new System.Drawing.Size(590, 16);
            this.lblGroupConnection.TabIndex = 0;
            this.lblGroupConnection.Text = "connection";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(5, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(590, 5);
            this.panel1.TabIndex = 90;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 2);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 89;
            this.pictureBox1.TabStop = false;
            // 
            // panelTopLine
            // 
            this.panelTopLine.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.lblDesc});
            this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLine.DockPadding.All = 5;
            this.panelTopLine.Location = new System.Drawing.Point(0, 0);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(600, 52);
            this.panelTopLine.TabIndex = 37;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(5, 5);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(590, 42);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.lblCaption,
                                                                                   this.picCaption});
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 50);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(608, 40);
            this.panelTop.TabIndex = 9;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(40, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(568, 40);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "COMPUTER NAME";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.UseMnemonic = false;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(40, 40);
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                this.toolConnect,
                                                                                this.toolDisconnect});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(608, 26);
            this.smartToolBar1.TabIndex = 22;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.Visible = false;
            // 
            // toolConnect
            // 
            this.toolConnect.Image = ((System.Drawing.Image)(resources.GetObject("toolConnect.Image")));
            this.toolConnect.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuConnect_Click);
            // 
            // toolDisconnect
            // 
            this.toolDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("toolDisconnect.Image")));
            this.toolDisconnect.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDisonnect_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                 this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(608, 24);
            this.contextMenuBar.TabIndex = 25;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                    this.contextMenuConnect,
                                                                                    this.contextMenuDisonnect});
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // contextMenuConnect
            // 
            this.contextMenuConnect.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuConnect.Image")));
            this.contextMenuConnect.Text = "contextMenuConnect";
            this.contextMenuConnect.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuConnect_Click);
            // 
            // contextMenuDisonnect
            // 
            this.contextMenuDisonnect.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDisonnect.Image")));
            this.contextMenuDisonnect.Text = "contextMenuDisonnect";
            this.contextMenuDisonnect.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDisonnect_Click);
            // 
            // panelLeft2
            // 
            this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point(0, 90);
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size(8, 486);
            this.panelLeft2.TabIndex = 65;
            // 
            // ucComputerTaskpad
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelLeft2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucComputerTaskpad";
            this.Size = new System.Drawing.Size(608, 576);
            this.panelClient.ResumeLayout(false);
            this.panelGroupPPStatus.ResumeLayout(false);
            this.winPanel18.ResumeLayout(false);
            this.winPanel19.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.panelGroupConfigNew.ResumeLayout(false);
            this.winPanel11.ResumeLayout(false);
            this.winPanel14.ResumeLayout(false);
            this.panelExportConfig.ResumeLayout(false);
            this.panelImportConfig.ResumeLayout(false);
            this.panelUpdates.ResumeLayout(false);
            this.panelSysparams.ResumeLayout(false);
            this.panelConfig.ResumeLayout(false);
            this.panelGroupSecurity.ResumeLayout(false);
            this.winPanel7.ResumeLayout(false);
            this.winPanel8.ResumeLayout(false);
            this.panelLicenses.ResumeLayout(false);
            this.panelSecurity.ResumeLayout(false);
            this.panelGroupConnection.ResumeLayout(false);
            this.winPanel1.ResumeLayout(false);
            this.panelConnectionMain.ResumeLayout(false);
            this.winPanel6.ResumeLayout(false);
            this.panelRemove.ResumeLayout(false);
            this.panelDisconnect.ResumeLayout(false);
            this.panelConnect.ResumeLayout(false);
            this.panelTopLine.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
	}
}
