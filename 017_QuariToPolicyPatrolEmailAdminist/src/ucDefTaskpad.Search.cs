/*
 * Searches an email archive database and works with the results in a grid: it finds archived
 * messages by sender, recipients, subject, attachment names, content and backup date, exports
 * selected rows to a tab-separated text file, and opens selected messages for viewing. The archive
 * connection string and other settings are read through DataUtils system parameters keyed by the
 * computer's codebase. btnFind_Click fills gridItems and stores each message's archive ID in the
 * row Tag, which btnView_Click later uses to fetch the stored message. The shared base.Loading
 * flag is raised while the grid is being filled; it makes btnView_Click ignore clicks, and it
 * stops chkEnable_CheckedChanged from writing the archiving setting back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.Utils.Collections;
using PP4_RedoLib;
using ADODB;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using DataUtils = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils;
using LogUtils = QuariTo.PolicyPatrol.Email.Administration.Utils.LogUtils;
using MiscUtils = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils;
using PP_LogTypeEnum = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LogTypeEnum;
using ProgressFormEx = QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx;
using ResourceUtils = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : ucBaseTaskpad
	{
		/// <summary>
		/// Writes the selected grid rows to a user-chosen file: three header lines starting with
		/// ';', then one line per row with date, from, to, CC, subject and size in KB, separated by
		/// tabs; any exception ends the export and is shown in the exception dialog.
		/// </summary>
		private void contextMenuItemExport_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.CheckPathExists = true;
				dlg.OverwritePrompt = true;
				dlg.FileName = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_EXPORT_DEFFILENAME");
				dlg.Filter = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_EXPORT_FILTER");
				dlg.Title = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_EXPORT_CAPTION");
				if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					// The progress total is the number of selected rows, and StepStatus is called
					// once per written row so the bar reaches its end.
					ProgressFormEx progress = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_EXPORTING"), gridItems.SelectedRows.Count, false);

					// FileMode.Create truncates an existing file; the dialog has already asked
					// before overwriting.
					System.IO.FileStream file = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
					System.IO.StreamWriter writer = new System.IO.StreamWriter(file);
					writer.WriteLine(";Policy Patrol Email - Archive export");
					writer.WriteLine(";");
					writer.WriteLine(";Date\tFrom\tTo\tCC\tSubject\tSize (KB)");

					foreach (DataRow row in gridItems.SelectedRows)
					{
						System.Text.StringBuilder msg = new System.Text.StringBuilder();
						// The cast expects the cell to hold a DateTime; an empty date cell makes
						// it throw, and control passes to the catch below.
						DateTime d = (DateTime)row.Cells["DATE_SENT"].Value;
						msg.Append(d.ToShortDateString() + " " + d.ToLongTimeString());
						msg.Append("\t");
						// Single quotes are doubled in the text columns, so it's becomes it''s in
						// the file.
						msg.Append(row.Cells["FROM"].Value.ToString().Replace("'", "''"));
						msg.Append("\t");
						msg.Append(row.Cells["TO"].Value.ToString().Replace("'", "''"));
						msg.Append("\t");
						msg.Append(row.Cells["CC"].Value.ToString().Replace("'", "''"));
						msg.Append("\t");
						msg.Append(row.Cells["SUBJECT"].Value.ToString().Replace("'", "''"));
						msg.Append("\t");
						// SIZE already holds whole kilobytes, with a minimum of 1, as computed by
						// btnFind_Click.
						msg.Append(row.Cells["SIZE"].Value.ToString());
						writer.WriteLine(msg.ToString());
						progress.StepStatus();
					}
					writer.Close();
					file.Close();
					
					// The selection is cleared only after every row has been written.
					gridItems.SelectedRows.Clear();
					progress.CloseIt();
				}

				dlg.Dispose();
			}
			catch(Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException errDlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				errDlg.ShowDialog();
			}
		}

		/// <summary>
		/// The archiving panel is editable only when the checkbox is enabled and checked and the
		/// user has Edit rights. The SYS_BACKUP_ENABLE setting is written only outside loading: "1"
		/// when checked with a database name entered, "0" when unchecked. When checked with no
		/// database entered, the server dialog is opened and nothing is written here.
		/// </summary>
		private void chkEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			panelEnableArchiving.Enabled =
				chkEnable.Enabled && chkEnable.Checked && Rights.Edit;

			if (chkEnable.Enabled)
			{
				// Loading is set while the control is being filled, so setting the checkbox in
				// code does not write the parameter back.
				if (!base.Loading) 
				{
					if (chkEnable.Checked && txtDatabase.Text.Length > 0) 
					{
						DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_ENABLE", "1");
					}
					else if (chkEnable.Checked && txtDatabase.Text.Length == 0) 
					{
						btnServer_Click(sender, new EventArgs());
					}
					else 
					{
						DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_ENABLE", "0");
					}
				}
			}
		}

		/// <summary>
		/// View and Restore need a selection and Edit rights; Delete needs a selection and Delete
		/// rights.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			btnView.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Edit;
			btnRestore.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Edit;
			btnDelete.Enabled = gridItems.SelectedRows.Count > 0 && Rights.Delete;
		}

		/// <summary>
		/// A click on the text area toggles the drop-down open or closed.
		/// </summary>
		private void comboMainUnit_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			comboMaintUnit.DroppedDown = !comboMaintUnit.DroppedDown;
		}

		/// <summary>
		/// Checks the date range, opens the archive connection, builds a SELECT with one positional
		/// ? parameter per filled text box and literal date bounds, and loads matching messages
		/// into the grid until the recordset ends or the user cancels.
		/// </summary>
		private void btnFind_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The range is checked only when both bounds are enabled; a From later than To
				// stops here, before the grid is cleared.
				if (chkDateFrom.Checked && chkDateTo.Checked)
				{
					if (dateFrom.Value.CompareTo(dateTo.Value) > 0)
					{
						System.Windows.Forms.MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_FIND_ERR_INVALIDDATERANGE"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						return;
					}
				}

				// The grid is emptied before connecting, so a failed connection or an error leaves
				// it empty.
				gridItems.DataRows.Clear();
				// Missing.Value is passed as the optional Parameters argument of Execute, so the
				// appended command parameters are used.
				object missing = System.Reflection.Missing.Value;
				object recordsAffected;

				_Connection conn = null;
				_Command cmd = null;
				_Recordset rs = null;
				// An empty setting means no archive is configured, and the search stops with a
				// message.
				string connectionString = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_BACKUP_CONNECTION", "");
				ProgressFormEx progress = null;
				string err = "";

				LogUtils.LogToFile("MailBackup: Find started");
				if (connectionString.Length == 0)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: No Connection string");
					System.Windows.Forms.MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_NOARCHIVESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					return;
				}

				try
				{
					// Only the exact, case-sensitive text "connect timeout=30" is raised to 360
					// seconds; other timeout values are left unchanged.
					connectionString = connectionString.Replace("connect timeout=30", "connect timeout=360");
					LogUtils.LogToFile("MailBackup: Connection string:" + MiscUtils.HideConnectionstringPassword(connectionString));

					conn = new Connection();
					conn.Open(connectionString, "", "", 0);
				}
				catch(Exception ex)
				{
					// The ADO Errors collection is appended to the message; the inner try ignores
					// failures while reading it, so the original message is still logged and
					// shown.
					err = ex.Message;
					try
					{
						if (conn != null && conn.Errors != null)
						{
							err += "\nADO Errors:\n";
							foreach (ADODB.Error lerr in conn.Errors)
								err = err + lerr.Number + " (" + lerr.Description + ")\n";
						}
					}
					catch {}
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: Connection failed:" + err);
					System.Windows.Forms.MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_SQLSERVER_ERR_CONNECT", err), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}

				string query = "";
				ArrayList parameters = new ArrayList();
				// Defaults to 1, which selects the US-style date literal (style 101); any other
				// value selects style 120.
				bool useUSDateConvert = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_BACKUP_USE_US_DATE_CONVERT", 1) == 1;
				// The join with the recipients table can return one row per matching recipient
				// row; DISTINCT collapses these. Messages with a size of zero are excluded.
				query = "SELECT DISTINCT mb.PP4_MAILBACKUP_ID, mb.HAS_attachments, mb.DATE_sent, mb.FROMa, mb.TOa, mb.CC, mb.SUBJECT, mb.RFC822_size FROM PP4_MAILBACKUP mb, PP4_MAILBACKUP_RECIPIENTS mbr WHERE mb.P_unique_verify=mbr.P_unique_verify AND mb.RFC822_size>0 ";
				// Each filter appends one ? and adds one parameter in the same order, because ADO
				// binds them by position; for example, From "smith" and Subject "invoice" give
				// "%smith%" and then "%invoice%".
				if (txtFrom.Text.Length > 0)
				{
					query += "AND mb.FROMa LIKE ? ";
					parameters.Add("%" + txtFrom.Text + "%");
				}
				if (txtTo.Text.Length > 0)
				{
					query += "AND mb.TOa LIKE ? ";
					parameters.Add("%" + txtTo.Text + "%");
				}
				if (txtCC.Text.Length > 0)
				{
					query += "AND mb.CC LIKE ? ";
					parameters.Add("%" + txtCC.Text + "%");
				}
				if (txtSubject.Text.Length > 0)
				{
					query += "AND mb.SUBJECT LIKE ? ";
					parameters.Add("%" + txtSubject.Text + "%");
				}
				if (txtAttach.Text.Length > 0)
				{
					query += "AND mb.ATTACHMENT_names LIKE ? ";
					parameters.Add("%" + txtAttach.Text + "%");
				}
				if (txtContent.Text.Length > 0)
				{
					query += "AND mb.CONTENT LIKE ? ";
					parameters.Add("%" + txtContent.Text + "%");
				}
				if (chkDateFrom.Checked)
				{
					// Style 101 parses mm/dd/yyyy and style 120 parses yyyy-mm-dd hh:mi:ss; both
					// are midnight of the From day, compared with >=.
					if (useUSDateConvert) query += "AND mb.BACKUP_date >= CONVERT(DATETIME, '" + dateFrom.Value.ToString("MM/dd/yyyy") + "', 101) ";
					else query += "AND mb.BACKUP_date >= CONVERT(DATETIME, '" + dateFrom.Value.ToString("yyyy-MM-dd 00:00:00") + "', 120) ";
				}
				if (chkDateTo.Checked)
				{
					// In US mode the bound is midnight at the start of the day after the To day,
					// compared with <, so the whole To day is included; the style-120 branch uses
					// 23:59:59 to take in the whole day.
					if (useUSDateConvert) query+= "AND mb.BACKUP_date < CONVERT(DATETIME, '" + dateTo.Value.AddDays(1).ToString("MM/dd/yyyy") + "', 101) ";
					else query+= "AND mb.BACKUP_date <= CONVERT(DATETIME , '" + dateTo.Value.ToString("yyyy-MM-dd 23:59:59") + "', 120) ";
				}

				// Loading stays set until the finally below, whether the query succeeds or fails.
				base.Loading = true;
				try
				{
					LogUtils.LogToFile("MailBackup: Running query:" + query);
					progress = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
					cmd = new Command();
					cmd.ActiveConnection = (Connection)conn;
					cmd.CommandType = ADODB.CommandTypeEnum.adCmdText;
					// The command may run for up to 600 seconds.
					cmd.CommandTimeout = 600;
					cmd.CommandText = query;
					foreach (string value in parameters)
						cmd.Parameters.Append(cmd.CreateParameter("", DataTypeEnum.adVarWChar, ParameterDirectionEnum.adParamInput, value.Length, value));
					rs = cmd.Execute(out recordsAffected, ref missing, 0);
					// Cancel is offered only after Execute returns; pressing it ends the loop
					// after the current row, and the rows already read stay in the grid.
					progress.ShowCancel = true;
          
					if (!rs.EOF)
					{
						LogUtils.LogToFile("MailBackup: Record enumeration started");
						// BeginInit and EndInit bracket the bulk insert of rows.
						gridItems.BeginInit();

						do
						{
							DataRow row = gridItems.DataRows.AddNew();

							// Only the attachment flag is also checked for DBNull before it is
							// converted to an integer for the IMAGE column.
							if (rs.Fields["HAS_attachments"].Value != null && !Convert.IsDBNull(rs.Fields["HAS_attachments"].Value))					row.Cells["IMAGE"].Value = Convert.ToInt32(rs.Fields["HAS_attachments"].Value);
							if (rs.Fields["DATE_sent"].Value != null)								row.Cells["DATE_SENT"].Value = rs.Fields["DATE_sent"].Value;
							if (rs.Fields["FROMa"].Value != null)										row.Cells["FROM"].Value = MiscUtils.TrimNulls(rs.Fields["FROMa"].Value.ToString());
							if (rs.Fields["TOa"].Value != null)											row.Cells["TO"].Value = MiscUtils.TrimNulls(rs.Fields["TOa"].Value.ToString());
							if (rs.Fields["CC"].Value != null)												row.Cells["CC"].Value = MiscUtils.TrimNulls(rs.Fields["CC"].Value.ToString());
							if (rs.Fields["SUBJECT"].Value != null)										row.Cells["SUBJECT"].Value = MiscUtils.TrimNulls(rs.Fields["SUBJECT"].Value.ToString());
							if (rs.Fields["RFC822_size"].Value != null)
							{
								// Integer division gives whole kilobytes, and anything below 1 KB
								// shows as 1: 5000 bytes give 4, while 500 bytes give 0, which
								// becomes 1.
								int size = Convert.ToInt32(rs.Fields["RFC822_size"].Value)/1024;
								if (size == 0) size = 1;
								row.Cells["SIZE"].Value = size;
							}
							// The archive ID in the Tag is what btnView_Click uses to look up the
							// stored message.
							row.Tag = rs.Fields["PP4_MAILBACKUP_ID"].Value;

							row.EndEdit();
							rs.MoveNext();
							progress.UpdateMessage(ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_PROGRESS_READINGMESSAGES", gridItems.DataRows.Count.ToString()));
						}
						while(!progress.Cancel && !rs.EOF);

						gridItems.EndInit();
						gridItems.Width += 1;
						LogUtils.LogToFile("MailBackup: Record enumeration completed (" + gridItems.DataRows.Count.ToString() + " entries)");
					}
					else
					{
						LogUtils.LogToFile("MailBackup: No records found");
						progress.Visible = false;
						System.Windows.Forms.MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_NORESULTSFOUND"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					}
					progress.CloseIt();
					progress = null;

					rs.Close();
					rs = null;
					conn.Close();
					conn = null;
				}
				catch(Exception ex)
				{
					// On any failure during the query or the reading of rows, the progress form is
					// closed and the ADO errors are collected in the same way as for a failed
					// connection.
					if (progress != null) progress.CloseIt();
					progress = null;
					err = ex.Message;
					try
					{
						if (conn != null && conn.Errors != null)
						{
							err += "\nADO Errors:\n";
							foreach (ADODB.Error lerr in conn.Errors)
								err = err + lerr.Number + " (" + lerr.Description + ")\n";
						}
					}
					catch {}
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: Error while searching" + err);
					System.Windows.Forms.MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_SQLSERVER_ERR_READ", err), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
				finally
				{
					// Runs on both success and failure, so the Loading guard is always cleared.
					base.Loading = false;
				}
			}
			catch(Exception ex)
			{
				// Exceptions outside the inner handlers are shown in the exception dialog together
				// with the folder's component.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException errDlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Folder.Component);
				errDlg.ShowDialog();
			}
		}
		/// <summary>
		/// Does nothing while loading, when nothing is selected, or without Edit rights. For each
		/// selected row it fetches the stored message and its compression flag by ID, decompresses
		/// the message when the flag is 1, and then shows it in Outlook or in the internal viewer,
		/// depending on SYS_EMAILRESTORE_VIEW_OUTLOOK (default 0, which means the internal viewer).
		/// </summary>
		private void btnView_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (base.Loading || gridItems.SelectedRows.Count == 0 || !Rights.Edit) return;
				LogUtils.LogToFile("MailBackup: View started");
				Cursor = Cursors.WaitCursor;
				// Pending window messages are processed so the wait cursor shows before the
				// database work starts.
				Application.DoEvents();

				_Connection conn = null;
				_Recordset rs = null;
				string connectionString = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_BACKUP_CONNECTION", "");

				if (connectionString.Length == 0)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: No Connection string");
					System.Windows.Forms.MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_NOARCHIVESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}
				conn = new Connection();
				try
				{
					LogUtils.LogToFile("MailBackup: Connection string:" + MiscUtils.HideConnectionstringPassword(connectionString));
					conn.Open(connectionString, "", "", 0);
				}
				catch(Exception ex)
				{
					string err = ex.Message;
					try
					{
						if (conn != null && conn.Errors != null)
						{
							err += "\nADO Errors:\n";
							foreach (ADODB.Error lerr in conn.Errors)
								err = err + lerr.Number + " (" + lerr.Description + ")\n";
						}
					}
					catch {}
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: Connection failed:" + err);
					System.Windows.Forms.MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_SQLSERVER_ERR_CONNECT", err), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}

				// One Recordset is reused: it is opened for each selected row and closed at the
				// end of that iteration.
				rs = new Recordset();
				foreach ( DataRow row in gridItems.SelectedRows)
				{
					// The ID comes from the row Tag set during the search.
					string query = "SELECT RFC822_msg, ZIPCOMPRESSION FROM PP4_MAILBACKUP WHERE PP4_MAILBACKUP_ID=" + row.Tag.ToString();
					rs.Open(query, conn, CursorTypeEnum.adOpenForwardOnly, LockTypeEnum.adLockOptimistic, 0);
					if (!rs.EOF)
					{
						if (rs.Fields["RFC822_msg"].Value != null)
						{
							try
							{
								byte[] BlobBytes = (byte[])rs.Fields["RFC822_msg"].Value;

								if (Convert.ToInt32(rs.Fields["ZIPCOMPRESSION"].Value) == 1)
								{
									LogUtils.LogToFile("MailBackup: Decompressing message");
									ProgressFormEx prgzip = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_UNZIPPING"), false);
									string zipError = "";
									// ZipDecompressBuffer replaces BlobBytes with the decompressed
									// data; on failure the method returns at once, and any
									// remaining selected rows are not shown.
									if (!MiscUtils.ZipDecompressBuffer(ref BlobBytes, out zipError))
									{
										LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: Decompression failed (Error:" + zipError + ")");
										prgzip.CloseIt();
										System.Windows.Forms.MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_FAILEDTOUNZIP", zipError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
										return;
									}
									prgzip.CloseIt();
								}

								// The viewer choice is read again for each message.
								if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_EMAILRESTORE_VIEW_OUTLOOK", 0) == 1)
								{
									LogUtils.LogToFile("MailBackup: Viewing message using Outlook");
									new QuariTo.PolicyPatrol.Email.Administration.Utils.DisplayArchiveMessageThread(BlobBytes);
								}
								else
								{
									LogUtils.LogToFile("MailBackup: Viewing message using internal viewer");
									frmArchiveMessage displayView = new frmArchiveMessage(Folder);
									IRedoMessage4 redomsg = null;
									// The message tree is built and the window is shown only when
									// both loading and displaying the details succeed; Show is
									// modeless, so selecting several rows opens several windows.
									if (displayView.LoadRedoMessage(BlobBytes, out redomsg))
									{
										if (displayView.DisplayMessageDetails(redomsg)) 
										{
											// The tree starts at a null root node and is built
											// from the CDO message's top body part.
											displayView.CreateBodypartTree((Node)null, redomsg, (redomsg.CdoMessage as CDO.IMessage).BodyPart);
											displayView.Show();
											displayView.BringToFront();
										}
									}
								}

							}
							catch(Exception ex)
							{
								// An error viewing one message is reported, and the loop moves on
								// to the next selected row.
								LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: Failed to view message (Error:" + ex.Message + ")");
								System.Windows.Forms.MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_CANNOTVIEW", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							}

						}
						else
						{
							LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: No message content found");
							System.Windows.Forms.MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_ERR_NOMSGCONTENT"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
					else 
					{
						LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: Message not found");
						System.Windows.Forms.MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_ERR_MSGNOTFOUND"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}
					// Closing here is needed before the same Recordset can be opened for the next
					// row.
					rs.Close();
				}

				conn.Close();
			}
			catch(Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException errDlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Folder.Component);
				errDlg.ShowDialog();
			}
			finally
			{
				// Also runs after the early returns, so the cursor is always restored.
				Cursor = Cursors.Default;
			}
		}
	}
}
