/*
 * Handles the context menu of a grid of grey list entries, each with block and accept dates,
 * sender IP, sender, recipient and counts. A right-click selects the clicked row and opens a menu
 * at the pointer. The menu can add the selected sender IPs to a remote blacklist, export the
 * selected rows to a tab-separated text file, refresh the grid, or edit the component's
 * properties. The blacklist and export handlers share the Loading flag: each waits until it is
 * clear, sets it while working and clears it before returning. Helpers build lower-cased,
 * duplicate-free lists from the selected rows.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Xceed.Grid;
using Xceed.SmartUI.Controls.MenuBar;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		private void contextMenuItemBlacklistIP_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Spins until any other operation holding Loading finishes; DoEvents keeps pumping UI
			// messages so that operation can complete on the same thread.
			while (Loading)
			{
				Application.DoEvents();
			}
			Loading = true;

			// Duplicate IPs among the selected rows collapse to one entry, so progress counts
			// distinct IPs.
			ArrayList aList = MakeSelectedIPList();

			if (aList.Count > 0)
			{
				PPE_BaseMonitoringCache pcache = null;
				System.Runtime.Remoting.Channels.IChannel ichan = null;
				string sErrMessage = "";
				// Loading is reset on this early return; otherwise every later handler would spin
				// forever in its wait loop.
				if (!RemotingUtils.GetRemoteMonitoringFolderCacheObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out pcache, out ichan, out sErrMessage))
				{
					MessageBox.Show(FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, sErrMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					Loading = false;
					return ;
				}
				// Obtaining the proxy does not prove the server answers, so a call is made before
				// any work starts.
				try
				{
					//Force test connection
					pcache.VerifyConnection();
				}
				catch (Exception e1)
				{
					MessageBox.Show(FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, e1.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					Loading = false;
					return ;
				}
				// The progress bar runs over the distinct IPs, and its Cancel flag is checked
				// after each one.
				ProgressFormEx frm = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), aList.Count, true);

				string notAddedIPList = "";
				try
				{
				foreach(string ip in aList)
				{
					// IPs that IsInternalIP accepts are never sent to the server; they are only
					// reported as not added.
					if (MiscUtils.IsInternalIP(ip))
					{
						// Skipped entries are joined with CRLF so the final message shows one per
						// line.
						if(notAddedIPList.Length > 0)
						{
							notAddedIPList += "\r\n";
						}
						notAddedIPList += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_INTERNAL", ip);
					}
					else
					{
						bool exists = false;
						// The request carries the local machine name and the folder user's name;
						// exists comes back true when the IP was already listed, and that IP is
						// reported too.
						pcache.AddToIPBlacklist(Environment.MachineName, Folder.Component.Computer.User.Username, ip, out exists);
						if(exists)
						{
							if(notAddedIPList.Length > 0)
							{
								notAddedIPList += "\r\n";
							}
							notAddedIPList += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_EXISTS", ip);
						}
					}

					frm.StepStatus();
					// Cancelling stops after the current IP; IPs already added stay on the
					// blacklist.
					if (frm.Cancel)
					{
						break;
					}
				}
				}
				catch (Exception e1)
				{
					MessageBox.Show(FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, e1.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// The channel is closed whether the loop finished, was cancelled or failed.
				if (ichan != null)
				{
					RemotingUtils.CloseMonitoringObject(ichan, out sErrMessage);
				}
				ichan = null;

				if (pcache != null)
				{
					pcache = null;
				}

				frm.CloseIt();

				// The summary appears only if at least one IP was skipped.
				if(notAddedIPList.Length > 0)
				{
					MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_RESULT", notAddedIPList), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			Loading = false;

		}

		private void contextMenuItemExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			while (Loading)
			{
				Application.DoEvents();
			}
			Loading = true;

			// With no selection nothing is written, yet Loading is still cleared at the end.
			if (gridItems.SelectedRows.Count > 0)
			{
				SaveFileDialog saveFileDialog= new SaveFileDialog();

				saveFileDialog.CheckPathExists = true;
				saveFileDialog.OverwritePrompt = true;
				saveFileDialog.Title = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EXPORT_CAPTION");
				saveFileDialog.Filter = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EXPORT_FILTER");
				saveFileDialog.FileName = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EXPORT_DEFFILENAME");

                if (saveFileDialog.ShowDialog(FindForm()) == DialogResult.OK)
				{
					ProgressFormEx frm = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_EXPORTING"), gridItems.SelectedRows.Count, false);
		
					// FileMode.Create truncates an existing file; the dialog has already asked
					// before overwriting.
					FileStream sfile = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);
					StreamWriter writer = new StreamWriter(sfile);
					try
					{

					// Header lines start with ";"; the fourth names the seven columns in the order
					// the loop writes them.
					writer.WriteLine(";[Policy Patrol] grey list export");
					writer.WriteLine(";Number of entries:" + gridItems.SelectedRows.Count);
					writer.WriteLine(";");
					writer.WriteLine(";BlockedUntil[TAB]AcceptUntil[TAB]IP[TAB]Sender[TAB]Recipient[TAB]#Blocked[TAB]#Accepted");

				
					foreach (DataRow datarow in gridItems.SelectedRows)
					{
						DateTime d;
						// The casts require both date cells to hold DateTime values; ToString
						// writes them in the current culture's format.
						d= (DateTime)((CellRow)datarow).Cells["BLOCK_DATE"].Value;
						writer.Write(d.ToString());
						writer.Write("\t");

                        d = (DateTime)((CellRow)datarow).Cells["ACCEPT_DATE"].Value;
						writer.Write(d.ToString());
						writer.Write("\t");

						writer.Write(((CellRow)datarow).Cells["SENDER_IP"].Value);
						writer.Write("\t");
						writer.Write(((CellRow)datarow).Cells["SENDER"].Value);
						writer.Write("\t");
						writer.Write(((CellRow)datarow).Cells["RECIPIENT"].Value);
						writer.Write("\t");
						writer.Write(((CellRow)datarow).Cells["BLOCK_COUNT"].Value);
						writer.Write("\t");
						writer.Write(((CellRow)datarow).Cells["ACCEPT_COUNT"].Value);
						writer.Write("\r\n");
						frm.StepStatus();

					}

					writer.WriteLine(";End of file");
					}
					catch (Exception ex)
					{
						// Errors are shown, and the finally block still closes the file and the
						// progress form.
						frmException ef = new frmException(ex);
						ef.ShowDialog();
					}
					finally
					{
						// The writer is closed before the stream so its buffered text is flushed
						// into the file.
						writer.Close();
						sfile.Close();
						frm.CloseIt();
					}

				}

			}

			Loading = false;
		}

		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Refresh reruns the search through the Find button's handler.
			btnFind_Click(sender, new EventArgs());
		}

		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Only owners may edit properties; when the properties call returns true, the
				// caption is reread from Folder.Name.
				if (Rights.Owner)
				{
					if (Folder.Component.ComponentProperties(FindForm()))
					{
						lblCaption.Text = Folder.Name;
					}
				}
			}
			catch (Exception ex)
			{
				frmException ef = new frmException(ex, Folder.Component);
				ef.ShowDialog();
			}
		}

		#region ** Context menu **
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				//find out if it's a row or empty space
				if (sender is DataCell)
				{
					// A DataCell sender means a row was clicked. Clicking an unselected row
					// replaces the selection with it, while clicking inside an existing selection
					// keeps every selected row.
					DataCell dc = sender as DataCell;

					if (!gridItems.SelectedRows.Contains((Row)(dc.ParentRow)))
					{
						gridItems.SelectedRows.Clear();
						gridItems.SelectedRows.Add((Row)(dc.ParentRow));
					}
					
					
					gridItems.CurrentRow = (Xceed.Grid.Row)(dc.ParentRow);

					// pt is relative to the cell or the grid; going through screen coordinates
					// converts it to this control's client coordinates.
					pt = dc.PointToScreen(pt);
					pt = PointToClient(pt);
				}
				else
				{
					pt = gridItems.PointToScreen(pt);
					pt = PointToClient(pt);
				}

				// The blacklist and whitelist submenus need a selection and the Edit right; the
				// separator shows only if one of them does.
				contextMenuItemBlacklistParent.Visible = gridItems.SelectedRows.Count>0 && Rights.Edit;
				contextMenuItemWhitelistParent.Visible = gridItems.SelectedRows.Count>0 && Rights.Edit;
				contextMenuItemSep1.Visible = contextMenuItemBlacklistParent.Visible || contextMenuItemWhitelistParent.Visible;
 
				contextMenuItemRefresh.Visible = true;

				// The menu bar is parented here with zero size and its top item hidden, so only
				// the drop-down is seen, opening from the bar's new position at the click point.
				contextMenuBarItems.Parent = this;
				contextMenuBarItems.Dock = DockStyle.None;
				contextMenuBarItems.Left = 0;
				contextMenuBarItems.Top = 0;
				contextMenuBarItems.Width = 0;
				contextMenuBarItems.Height = 0;

				contextMenuItemParent.FitHeightToLayout = false;
				contextMenuItemParent.FitWidthToLayout = false;
				contextMenuItemParent.Visible = false;

				contextMenuBarItems.Left = pt.X;
				contextMenuBarItems.Top = pt.Y;

				contextMenuItemParent.OpenDropDown();
			}
			catch (Exception e)
			{
				frmException ef = new frmException(e);
				ef.ShowDialog();
			}
		}

		#endregion

		#region ** Util functions **

		/// <summary>Makes a list of selected entries' sender emails.</summary>
		private ArrayList MakeSelectedEmailList()
		{
			ArrayList aList = new ArrayList();

			foreach (DataRow datarow in gridItems.SelectedRows)
			{
				if (((CellRow)datarow).Cells["SENDER"].Value.ToString().IndexOf("@")!=-1 && !aList.Contains(((CellRow)datarow).Cells["SENDER"].Value.ToString().ToLower()))
				{
					aList.Add(((CellRow)datarow).Cells["SENDER"].Value.ToString().ToLower());
				}
			}

			return aList;
		}

		/// <summary>Makes a list of selected entries' sender email domains.</summary>
		private ArrayList MakeSelectedEmailDomainList()
		{
			ArrayList aList = new ArrayList();

			foreach (DataRow datarow in gridItems.SelectedRows)
			{
				// Duplicates are checked on the extracted domain, so two senders from one domain
				// give a single entry.
				if (((CellRow)datarow).Cells["SENDER"].Value.ToString().IndexOf("@")!=-1 && !aList.Contains(MiscUtils.GetEmailDomain(((CellRow)datarow).Cells["SENDER"].Value.ToString().ToLower())))
				{
					aList.Add(MiscUtils.GetEmailDomain(((CellRow)datarow).Cells["SENDER"].Value.ToString().ToLower()));
				}
			}

			return aList;
		}

		/// <summary>Makes a list of selected entries' sender IPs.</summary>
		private ArrayList MakeSelectedIPList()
		{
			ArrayList aList = new ArrayList();

			foreach (DataRow datarow in gridItems.SelectedRows)
			{
				// The IP is taken as the cell's string form without any format check.
				if (!aList.Contains(((CellRow)datarow).Cells["SENDER_IP"].Value.ToString().ToLower()))
				{
					aList.Add(((CellRow)datarow).Cells["SENDER_IP"].Value.ToString().ToLower());
				}
			}

			return aList;
		}
		#endregion

	}
}
