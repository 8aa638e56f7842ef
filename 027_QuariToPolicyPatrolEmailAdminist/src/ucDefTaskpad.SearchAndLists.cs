/*
 * Lets an administrator search the greylist table and push selected grid entries to the remote
 * monitoring service's whitelists or blacklists. btnFind_Click reads the greylistm table through
 * ADODB and fills gridItems, one row per record. The five context-menu handlers share one flow:
 * wait for base.Loading to clear, then claim it. Each then builds a list of strings from the
 * selection, gets a remote monitoring cache object and checks the connection. Next it calls an add
 * method per item, collecting "already exists" or "not added" lines, then closes the channel and
 * shows a summary. base.Loading is the shared busy flag that keeps the search and these handlers
 * from overlapping.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.Remoting.Channels;

using Xceed.Utils.Collections;
using Xceed.UI;
using Xceed.SmartUI;
using Xceed.Grid;
using Xceed.Editors;

using ADODB;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : ucBaseTaskpad
	{
		/// <summary>
		/// Returns without any message while another operation holds Loading or the user lacks edit
		/// rights. Filter index 1 adds WHERE passed_count=0 and index 2 adds WHERE
		/// passed_count&gt;0. Index 0, or any other index, reads every row.
		/// </summary>
		private void btnFind_Click(System.Object sender, System.EventArgs e)
		{
			if (base.Loading || !Rights.Edit)
			{
				return;
			}
			// SelectedIndex -1 means no filter entry is chosen, so the user is told to pick one
			// and no query runs.
			if (this.comboFilter.SelectedIndex == -1)
			{
				System.Windows.Forms.MessageBox.Show(
					base.FindForm(), 
					ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_FIND_NOOPTIONSELECTED"), 
					ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);
				return;
			}
			ADODB._Connection conGreyListing;
			ADODB._Recordset recItems;
			try
			{
				// The grid is emptied before the connection string is checked, so a search that
				// stops at any later step leaves an empty grid.
				this.gridItems.DataRows.Clear();
				System.Object missing = System.Type.Missing;
				conGreyListing = null;
				recItems = null;
				// The connection string comes from a system parameter whose default is empty. An
				// empty result stops the search with an informational message.
				string strConnection = DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "$SYS_GREYLIST_CONNECTION", "");
				if (strConnection.Length == 0)
				{
					System.Windows.Forms.MessageBox.Show(
						base.FindForm(), 
						ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_FIND_ERR_NODBSPECIFIED"), 
						ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
						MessageBoxButtons.OK, 
						MessageBoxIcon.Information);
					return;
				}
				try
				{
					// Replace matches only this exact lower-case text. A string spelled
					// differently, or with another timeout value, is passed to Open unchanged.
					strConnection = strConnection.Replace("connect timeout=30","connect timeout=360");
					conGreyListing = new ADODB.ConnectionClass();
					// A failure to open shows the exception text inside the resource message and
					// returns before Loading is set, so no reset is needed on this path.
					conGreyListing.Open(strConnection, "", "", 0);
				}
				catch (System.Exception exc)
				{
					System.Windows.Forms.MessageBox.Show(
						base.FindForm(), 
						ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_FIND_SQLSERVER_ERR_CONNECT", exc.Message),
						ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);
					return;
				}
				recItems = new ADODB.RecordsetClass();
				// The trailing space lets a WHERE clause be appended directly. When no filter
				// applies, the trailing space is harmless.
				string strQuery = "SELECT * FROM greylistm ";
				if (comboFilter.SelectedIndex == 1)
				{
					strQuery += "WHERE passed_count=0";
				}
				if (comboFilter.SelectedIndex == 2)
				{
					strQuery += "WHERE passed_count>0";
				}

				// Loading is raised before the recordset opens so the context-menu handlers wait
				// in their DoEvents loops. The finally below lowers it on both success and
				// failure.
				base.Loading = true;
				ProgressFormEx progForm = null;
				try
				{
					// A forward-only cursor reads the records once, in order, which is all the
					// do-while loop needs.
					recItems.Open(strQuery, conGreyListing, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, 0);
					// The progress form is created only after Open succeeds. If Open throws,
					// progForm is still null, which is why the catch below checks it before
					// closing.
					progForm = new ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), true);
					if (!recItems.EOF)
					{
						// The current grid selection is saved before rows are added and restored
						// after the loop. Both calls happen only when at least one record exists.
						base.SaveAndClearGridSelection(this.gridItems);
						do
						{
							// Each record becomes one grid row. A field is copied into its cell
							// only when its Value is not null, and otherwise the cell keeps its
							// default.
							Xceed.Grid.DataRow recRow = gridItems.DataRows.AddNew();

							if (recItems.Fields["block_time"].Value != null)
							{
								recRow.Cells["BLOCK_DATE"].Value = recItems.Fields["block_time"].Value;
							}
							if (recItems.Fields["accept_period"].Value != null)
							{
								recRow.Cells["ACCEPT_DATE"].Value = recItems.Fields["accept_period"].Value;
							}
							if (recItems.Fields["ip"].Value != null)
							{
								recRow.Cells["SENDER_IP"].Value = recItems.Fields["ip"].Value.ToString().Trim();
							}
							if (recItems.Fields["from_adr"].Value != null)
							{
								recRow.Cells["SENDER"].Value = recItems.Fields["from_adr"].Value.ToString().Trim();
							}
							if (recItems.Fields["to_adr"].Value != null)
							{
								recRow.Cells["RECIPIENT"].Value = recItems.Fields["to_adr"].Value.ToString().Trim();
							}
							if (recItems.Fields["blocked_count"].Value != null)
							{
								recRow.Cells["BLOCK_COUNT"].Value = recItems.Fields["blocked_count"].Value;
							}
							if (recItems.Fields["passed_count"].Value != null)
							{
								// IMAGE gets 1 when passed_count is above zero, else 0. For
								// example, passed_count 3 gives 1 and 0 gives 0.
								recRow.Cells["IMAGE"].Value = (System.Convert.ToInt32(recItems.Fields["passed_count"].Value) > 0 ? 1 : 0);
								recRow.Cells["ACCEPT_COUNT"].Value = recItems.Fields["passed_count"].Value;
							}
							
							// The row's Tag keeps the record's triplet_id value.
							recRow.Tag = recItems.Fields["triplet_id"].Value;
							
							// EndEdit commits the row that AddNew started, so DataRows.Count below
							// includes it.
							recRow.EndEdit();

							// The cursor advances before the progress text is updated. The count
							// shown is the number of rows added so far, e.g. "3" after the third
							// record.
							recItems.MoveNext();
							progForm.UpdateMessage(ResourceUtils.GetString("PP4_GREYLIST_TASKPAD_PROGRESS_READINGCONNECTIONS", this.gridItems.DataRows.Count.ToString()));
						}
						while (!(progForm.Cancel || base.LeftControl || recItems.EOF));

						// The loop stops on user cancel, on LeftControl, or at end of data. After
						// a cancel the grid and the status bar show only the rows read up to that
						// point.
						base.RestoreGridSelection(this.gridItems);
					}
					// These closing steps run only when the read succeeds; any exception from the
					// open or the loop closes the progress form and is passed on by the catch below
					// to the outer handler, which shows it, leaving the recordset and connection as
					// they were.
					progForm.CloseIt();

					// The recordset is closed before the connection it was opened on.
					recItems.Close();
					conGreyListing.Close();

					// The status bar reports the final grid row count, which matches the number of
					// records read.
					UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", this.gridItems.DataRows.Count.ToString()), 0);
				}
				catch
				{
					// The progress form is closed before rethrowing. The finally then resets
					// Loading, and the outer catch shows the error.
					if (progForm != null) progForm.CloseIt();
					throw;
				}
				finally 
				{
					base.Loading = false;
				}
			}
			catch (System.Exception ex)
			{
				// Every exception from the search lands here, except the connection-open failure,
				// which is reported inline.
				frmException frmError = new frmException(ex, this.Folder.Component);
				frmError.ShowDialog();
			}
		}

		/// <summary>
		/// Busy-waits with DoEvents until no other operation holds Loading, then claims it. Every
		/// return shown here lowers it again.
		/// </summary>
		private void contextMenuItemWhitelistEmail_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			while (base.Loading)
			{
				Application.DoEvents();
			}
			base.Loading = true;

			// With an empty selection list, nothing is sent and no dialog appears. Only the
			// Loading flag is toggled.
			ArrayList emailList = MakeSelectedEmailList();
			if (emailList.Count > 0)
			{
				QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_BaseMonitoringCache monitoringCache = null;
				IChannel channel = null;
				string status = "";
				// When the remote object cannot be obtained, the method returns false and its
				// status text is shown in the else branch below.
				if (RemotingUtils.GetRemoteMonitoringFolderCacheObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out monitoringCache, out channel, out status))
				{
					try
					{
						// The connection is checked once, before any item is sent. A failure
						// reports the computer IP and the error, lowers Loading and returns before
						// the progress form exists.
						monitoringCache.VerifyConnection();
					}
					catch (System.Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(
							this.FindForm(),
							ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
							this.Folder.Component.Computer.IP, ex.Message),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						base.Loading = false;
						return;
					}

					// The progress form is sized to the list count, and StepStatus advances it by
					// one per item.
					ProgressFormEx progForm = new ProgressFormEx(base.FindForm(),
						ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"),
						emailList.Count,
						true);

					string error = "";
					bool bVerified, emailExists;
					foreach (string email in emailList)
					{
						// Both flags are reset for each address so one item's result does not
						// carry into the next.
						bVerified = false;
						emailExists = false;

						//Check if licensed user
						if (DataUtils.UserIsLicensed(this.Folder.Component.Computer.Codebase, email))
						{
							// The progress form is hidden while the confirmation box is up and
							// shown again afterward. Any answer other than Yes sets bVerified,
							// which skips the remote call.
							if (progForm != null)
							{
								progForm.Hide();
							}
							if (System.Windows.Forms.MessageBox.Show(
								base.FindForm(),
								ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_WHITELISTLICENSEDUSER_CONFIRM", email),
								ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Warning) != DialogResult.Yes)
							{
								// A declined licensed address is not sent, but it still lands in
								// the summary with the same "not added, exists" text as a
								// duplicate.
								bVerified = true;
							}
							if (progForm != null)
							{
								progForm.Show();
							}
						}

						if (!bVerified)
						{
							try
							{
								// The local machine name and the connected user's name go with
								// each request. emailExists comes back true when the address is
								// already on the list.
								monitoringCache.AddToEmailWhitelist(
									System.Environment.MachineName,
									this.Folder.Component.Computer.User.Username,
									email,
									out emailExists);
							}
							catch (System.Exception ex)
							{
								System.Windows.Forms.MessageBox.Show(
									this.FindForm(),
									ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
									this.Folder.Component.Computer.IP, ex.Message),
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								// A remote failure stops the loop, so the remaining addresses are
								// not sent. The channel is still closed and the summary of earlier
								// items is still shown.
								break;
							}
						}

						if ((emailExists || bVerified))
						{
							// Summary lines are joined with CRLF. For example, two duplicates give
							// "line1\r\nline2", with no separator before the first line.
							if (error.Length > 0)
							{
								error += "\r\n";
							}
							error += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", email);
						}

						// The progress advances for every item, whether sent or skipped. Cancel is
						// checked only after the current item finishes, so no request is
						// interrupted midway.
						progForm.StepStatus();

						if (progForm.Cancel)
						{
							break;
						}
					}

					if (channel != null)
					{
						// The channel from GetRemoteMonitoringFolderCacheObject is released here.
						// The status out value overwrites the earlier one and is not shown.
						RemotingUtils.CloseMonitoringObject(channel, out status);
					}
					channel = null;
					if (monitoringCache != null)
					{
						monitoringCache = null;
					}

					// The progress form closes before the summary box so the two dialogs are never
					// shown together.
					progForm.CloseIt();

					if (error.Length > 0)
					{
						System.Windows.Forms.MessageBox.Show(
							base.FindForm(),
							ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", error),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(
						this.FindForm(),
						ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
						this.Folder.Component.Computer.IP, status),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}

			base.Loading = false;
		}

		/// <summary>
		/// Uses the same flow as the email whitelist handler, without the licensed-user
		/// confirmation. The domain strings go to AddToEmailWhitelist, the same remote method used
		/// for single addresses.
		/// </summary>
		private void contextMenuItemWhitelistDomain_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			while (base.Loading)
			{
				Application.DoEvents();
			}
			base.Loading = true;

			ArrayList emailDomainList = MakeSelectedEmailDomainList();
			if (emailDomainList.Count > 0)
			{
				QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_BaseMonitoringCache monitoringCache = null;
				IChannel channel = null;
				string status = "";
				// A false result leaves monitoringCache unused, and the status text is reported in
				// the else branch.
				if (RemotingUtils.GetRemoteMonitoringFolderCacheObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out monitoringCache, out channel, out status))
				{
					try
					{
						// The connection check runs before the progress form is created, so a
						// failure needs only to lower Loading and return.
						monitoringCache.VerifyConnection();
					}
					catch (System.Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(
							this.FindForm(),
							ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
							this.Folder.Component.Computer.IP, ex.Message),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						base.Loading = false;
						return;
					}

					ProgressFormEx progForm = new ProgressFormEx(
						base.FindForm(),
						ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"),
						emailDomainList.Count,
						true);

					string error = "";
					bool emailExists;
					foreach (string emailDomain in emailDomainList)
					{
						// Reset per domain so a duplicate result is never reported for the next
						// domain.
						emailExists = false;

						try
						{
							monitoringCache.AddToEmailWhitelist(
								System.Environment.MachineName,
								this.Folder.Component.Computer.User.Username,
								emailDomain,
								out emailExists);
						}
						catch (System.Exception ex)
						{
							System.Windows.Forms.MessageBox.Show(
								this.FindForm(),
								ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
								this.Folder.Component.Computer.IP, ex.Message),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
							// Domains after the failing one are not sent, but the summary of
							// earlier duplicates is still shown.
							break;
						}

						if (emailExists)
						{
							if (error.Length > 0)
							{
								error += "\r\n";
							}
							error += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", emailDomain);
						}

						// One progress step per domain. A cancel takes effect after the current
						// domain completes.
						progForm.StepStatus();

						if (progForm.Cancel)
						{
							break;
						}
					}

					if (channel != null)
					{
						RemotingUtils.CloseMonitoringObject(channel, out status);
					}
					channel = null;
					if (monitoringCache != null)
					{
						monitoringCache = null;
					}
					// The channel is closed before the progress form and summary, on both the
					// normal and the break paths.
					progForm.CloseIt();

					if (error.Length > 0)
					{
						System.Windows.Forms.MessageBox.Show(this.FindForm(),
							ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", error),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(
						this.FindForm(),
						ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
						this.Folder.Component.Computer.IP, status),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}

			base.Loading = false;
		}

		/// <summary>
		/// Uses the same flow as the other handlers, but with AddToIPWhitelist and an extra
		/// pre-check that keeps internal addresses off the list.
		/// </summary>
		private void contextMenuItemWhitelistIP_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			while (base.Loading)
			{
				Application.DoEvents();
			}
			base.Loading = true;

			// The selected IP strings feed the loop. An empty list skips the remote connection
			// entirely.
			ArrayList IPList = MakeSelectedIPList();
			if (IPList.Count > 0)
			{
				QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_BaseMonitoringCache monitoringCache = null;
				IChannel channel = null;
				string status = "";
				if (RemotingUtils.GetRemoteMonitoringFolderCacheObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out monitoringCache, out channel, out status))
				{
					try
					{
						// The connection is verified once, before any address is processed,
						// including internal ones that would never be sent.
						monitoringCache.VerifyConnection();
					}
					catch (System.Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(
							this.FindForm(),
							ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
							this.Folder.Component.Computer.IP, ex.Message),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						base.Loading = false;
						return;
					}

					ProgressFormEx progForm = new ProgressFormEx(
						this.FindForm(),
						ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"),
						IPList.Count,
						true);

					string error = "";
					bool ipExists;
					foreach (string ip in IPList)
					{
						// An address that MiscUtils.IsInternalIP accepts is never sent. It goes
						// into the summary under the "internal" message instead.
						if (MiscUtils.IsInternalIP(ip))
						{
							if (error.Length > 0)
							{
								error += "\r\n";
							}
							error += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_INTERNAL", ip);
						}
						else
						{
							// ipExists is set only for addresses that are actually sent.
							ipExists = false;

							try
							{
								monitoringCache.AddToIPWhitelist(
									System.Environment.MachineName,
									this.Folder.Component.Computer.User.Username,
									ip,
									out ipExists);
							}
							catch (System.Exception ex)
							{
								System.Windows.Forms.MessageBox.Show(
									this.FindForm(),
									ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
									this.Folder.Component.Computer.IP, ex.Message),
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								// A remote failure ends the loop, and the summary still lists the
								// internal and duplicate addresses found before it.
								break;
							}

							if (ipExists)
							{
								if (error.Length > 0)
								{
									error += "\r\n";
								}
								// An address already on the IP whitelist gets a separate "exists"
								// message, distinct from the "internal" one.
								error += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_EXISTS", ip);
							}
						}

						// Internal addresses also step the progress, so the bar reaches the list
						// count when every item is handled.
						progForm.StepStatus();
						if (progForm.Cancel)
						{
							break;
						}
					}

					if (channel != null)
					{
						RemotingUtils.CloseMonitoringObject(channel, out status);
					}
					channel = null;
					if (monitoringCache != null)
					{
						monitoringCache = null;
					}

					progForm.CloseIt();

					// The IP summary uses its own result text, which combines both the internal
					// and the duplicate lines.
					if (error.Length > 0)
					{
						System.Windows.Forms.MessageBox.Show(this.FindForm(),
							ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_RESULT", error),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(this.FindForm(),
						ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
						this.Folder.Component.Computer.IP, status),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}

			base.Loading = false;
		}

		/// <summary>
		/// Uses the same flow as the domain whitelist handler, but single addresses are sent to
		/// AddToEmailBlacklist. No licensed-user confirmation happens here.
		/// </summary>
		private void contextMenuItemBlacklistEmail_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			while (base.Loading)
			{
				Application.DoEvents();
			}
			base.Loading = true;

			ArrayList emailList = MakeSelectedEmailList();
			if (emailList.Count > 0)
			{
				QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_BaseMonitoringCache monitoringCache = null;
				IChannel channel = null;
				string status = "";
				if (RemotingUtils.GetRemoteMonitoringFolderCacheObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out monitoringCache, out channel, out status))
				{
					try
					{
						// A failed check reports the computer IP and lowers Loading before
						// returning.
						monitoringCache.VerifyConnection();
					}
					catch (System.Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(
							this.FindForm(),
							ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
							this.Folder.Component.Computer.IP, ex.Message), 
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						base.Loading = false;
						return;
					}

					ProgressFormEx progForm = new ProgressFormEx(
						base.FindForm(),
						ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"),
						emailList.Count,
						true);

					string error = "";
					bool emailExists;
					foreach (string email in emailList)
					{
						// Reset per address, since the out value is read only when the call
						// succeeds.
						emailExists = false;

						try
						{
							monitoringCache.AddToEmailBlacklist(
								System.Environment.MachineName,
								this.Folder.Component.Computer.User.Username,
								email,
								out emailExists);
						}
						catch (System.Exception ex)
						{
							System.Windows.Forms.MessageBox.Show(
								this.FindForm(),
								ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
								this.Folder.Component.Computer.IP, ex.Message),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
							// Addresses after a failed call are not sent, and earlier duplicates
							// are still summarized.
							break;
						}

						if (emailExists)
						{
							if (error.Length > 0)
							{
								error += "\r\n";
							}
							error += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", email);
						}

						// Steps once per address, and Cancel is honored only between addresses.
						progForm.StepStatus();

						if (progForm.Cancel)
						{
							break;
						}
					}

					if (channel != null)
					{
						RemotingUtils.CloseMonitoringObject(channel, out status);
					}
					channel = null;
					if (monitoringCache != null)
					{
						monitoringCache = null;
					}

					// The progress form closes before the duplicate summary appears.
					progForm.CloseIt();

					if (error.Length > 0)
					{
						System.Windows.Forms.MessageBox.Show(
							base.FindForm(),
							ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", error),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(
						this.FindForm(),
						ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
						this.Folder.Component.Computer.IP, status),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}

			base.Loading = false;
		}

		/// <summary>
		/// Uses the same flow as the email blacklist handler, with the strings from
		/// MakeSelectedEmailDomainList as input. The domains are sent to AddToEmailBlacklist, the
		/// same remote method used for single addresses.
		/// </summary>
		private void contextMenuItemBlacklistDomain_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			while (base.Loading)
			{
				Application.DoEvents();
			}
			base.Loading = true;

			ArrayList emailstrDomainList = MakeSelectedEmailDomainList();
			if (emailstrDomainList.Count > 0)
			{
				QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_BaseMonitoringCache monitoringCache = null;
				IChannel channel = null;
				string status = "";
				if (RemotingUtils.GetRemoteMonitoringFolderCacheObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out monitoringCache, out channel, out status))
				{
					try
					{
						// The connection is verified before the progress form is shown, so its
						// failure path has nothing else to close.
						monitoringCache.VerifyConnection();
					}
					catch (System.Exception ex)
					{
						System.Windows.Forms.MessageBox.Show(
							this.FindForm(),
							ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
							this.Folder.Component.Computer.IP, ex.Message),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						base.Loading = false;
						return;
					}

					ProgressFormEx progForm = new ProgressFormEx(
						this.FindForm(),
						ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"),
						emailstrDomainList.Count,
						true);

					string error = "";
					bool emailExists;
					foreach (string emailDomain in emailstrDomainList)
					{
						// Reset per domain so a stale duplicate flag cannot mark the next domain.
						emailExists = false;

						try
						{
							monitoringCache.AddToEmailBlacklist(
								System.Environment.MachineName,
								this.Folder.Component.Computer.User.Username,
								emailDomain,
								out emailExists);
						}
						catch (System.Exception ex)
						{
							System.Windows.Forms.MessageBox.Show(
								this.FindForm(),
								ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
								this.Folder.Component.Computer.IP, ex.Message),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
							// The loop stops at the first remote failure, and the summary covers
							// only the domains handled before it.
							break;
						}

						if (emailExists)
						{
							if (error.Length > 0)
							{
								error += "\r\n";
							}
							error += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", emailDomain);
						}

						progForm.StepStatus();

						if (progForm.Cancel)
						{
							break;
						}
					}

					if (channel != null)
					{
						// The channel is released after the loop, whether it ended normally, by
						// cancel, or by break.
						RemotingUtils.CloseMonitoringObject(channel, out status);
					}
					channel = null;
					if (monitoringCache != null)
					{
						monitoringCache = null;
					}

					progForm.CloseIt();

					if (error.Length > 0)
					{
						System.Windows.Forms.MessageBox.Show(
							this.FindForm(),
							ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", error), 
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(
						this.FindForm(),
						ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
						this.Folder.Component.Computer.IP, status), 
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);
				}
			}

			// Loading is lowered here on every path that did not return early, including an empty
			// selection and a failure to get the remote object.
			base.Loading = false;
		}
	}
}
