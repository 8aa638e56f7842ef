/*
 * Event handlers for a taskpad over backed-up mail. They restore selected backup records into
 * mailboxes, delete records from the backup database, save maintenance and compression settings as
 * system parameters, open the conditions property pages and keep a search panel sized. A restore
 * runs in order: a dialog picks the target, a connection opens to the database named by a system
 * parameter, and the selected rows are grouped by destination address. A local or remote
 * monitoring object is then obtained, and each message is loaded, unzipped if needed and handed to
 * one of several restore routes. The handlers share the Loading flag, the Rights checks and the
 * Folder computer's Codebase, and settings are never written while Loading is set.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		#region " Functions "
		/// <summary>
		/// Does nothing while loading, with no selected rows, or without the Create right.
		/// </summary>
		private void btnRestore_Click(object sender, System.EventArgs e) 
		{
			try 
			{
				
				if(this.Loading || gridItems.SelectedRows.Count == 0 || !Rights.Create)
					return;

				frmRestore frmRestoreForm = new frmRestore(Folder);
				string sError = "";
				string sEmailAddress;
				// Repeats until the user cancels, which returns, or the target is accepted. It is
				// accepted when not restoring to a specific mailbox, when restoring through IS, or
				// when GetEmailAddress resolves the typed name into sEmailAddress. Otherwise an
				// error is shown and the same dialog reopens.
				do 
				{
					if(frmRestoreForm.ShowDialog(this) != DialogResult.OK) return;

					LogUtils.LogToFile("MailBackup: Restore started");
					// Reset on each pass so text from an earlier failed lookup is not carried
					// forward.
					sError = "";

					sEmailAddress = frmRestoreForm.RestoreToMailboxName;
					if(!frmRestoreForm.RestoreToSpecificMailbox || frmRestoreForm.RestoreUsingIS || GetEmailAddress(sEmailAddress, out sEmailAddress, out sError))
						break;
					
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: Failed to find email address:" + sEmailAddress);
					MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_EMAILADDRESSNOTFOUND", sEmailAddress), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}while(true);

				//start progress "window"
				ProgressFormEx frmProgress = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_PROGRESS"), true);

				string message;
				ADODB._Connection conn = null;

				//read connection
				ADODB._Recordset rs = null;
				// An empty connection string means no backup archive is configured, so the
				// progress form is closed before the message and the restore ends.
				string sBackupConnection = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_BACKUP_CONNECTION", "");
				if(sBackupConnection.Length == 0)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: No Connection string");
					frmProgress.CloseIt();
					MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_NOARCHIVESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
					
				conn = new ADODB.Connection();
				try
				{
					// The single recordset created here is reused for every query below, so each
					// Open must be matched by a Close before the next Open.
					conn.Open(sBackupConnection, "", "", 0);
					rs = new ADODB.Recordset();
				}
				catch(Exception ex)
				{
					// Appends every entry of the ADO Errors collection to the exception text; the
					// empty catch keeps a failure while reading Errors from hiding the original
					// message.
					frmProgress.CloseIt();
					message = ex.Message;
					try
					{
						if(conn != null)
							if(conn.Errors != null)
							{
								message = message + @"
ADO Errors:
";
								foreach(ADODB.Error oError in conn.Errors)
									message = message + oError.Number + " (" + oError.Description + @")
";
							}
					}
					catch{}
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: Connection failed:" + message);
					MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_SQLSERVER_ERR_CONNECT", message), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Maps a lower-cased email address to an inner table keyed by row Tag, the backup
				// record ID, holding the grid row. The inner ContainsKey checks keep a message
				// once per mailbox. Example: message 7 from a@x to a@x and b@x gives {"a@x":{7},
				// "b@x":{7}}.
				Hashtable htIDMailbox = new Hashtable();
				foreach(Xceed.Grid.DataRow row in gridItems.SelectedRows)
				{
					try
					{
						// With a specific mailbox, every selected row goes to the one address from
						// the dialog, lower-cased so keys match regardless of case.
						if(frmRestoreForm.RestoreToSpecificMailbox)
						{
							sEmailAddress = sEmailAddress.ToLower();
							if(htIDMailbox.ContainsKey(sEmailAddress))
							{
								if(!(htIDMailbox[sEmailAddress] as Hashtable).ContainsKey(row.Tag))
									(htIDMailbox[sEmailAddress] as Hashtable).Add(row.Tag, row);
							}
							else
							{
								Hashtable htKey = new Hashtable();
								htKey.Add(row.Tag, row);
								htIDMailbox.Add(sEmailAddress, htKey);
							}
						}
						else
						{
							//read row details
							rs.Open("SELECT SENDER_smtp, P_unique_verify FROM PP4_MAILBACKUP WHERE PP4_MAILBACKUP_ID=" + row.Tag.ToString(), conn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, 0);
							// A missing record closes the shared recordset and throws, so the
							// catch below reports it and the next row can reopen the recordset.
							if(!rs.EOF)
							{
								if(rs.Fields["SENDER_smtp"].Value != null)
								{
									// Null characters and spaces are stripped and the result is
									// lower-cased; an address that ends up empty is skipped.
									sEmailAddress = MiscUtils.TrimNulls(rs.Fields["SENDER_smtp"].Value.ToString()).ToLower().Trim();
									if(sEmailAddress.Length > 0)
									{
										if(htIDMailbox.ContainsKey(sEmailAddress))
										{
											if(!(htIDMailbox[sEmailAddress] as Hashtable).ContainsKey(row.Tag))
												(htIDMailbox[sEmailAddress] as Hashtable).Add(row.Tag, row);
										}
										else
										{
											Hashtable htKey = new Hashtable();
											htKey.Add(row.Tag, row);
											htIDMailbox.Add(sEmailAddress, htKey);
										}
									}
								}

								// Read before Close, because fields cannot be read once the
								// recordset is closed; P_unique_verify links the message to its
								// rows in PP4_MAILBACKUP_RECIPIENTS.
								string sVerify = rs.Fields["P_unique_verify"].Value.ToString();
								rs.Close();
								//read message recipients
								rs.Open("SELECT SMTP_address FROM PP4_MAILBACKUP_RECIPIENTS WHERE P_unique_verify='" + sVerify.Replace("'", "''") + "'", conn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, 0);
								if(!rs.EOF)
								{
									// A do-while is valid here because EOF was checked just above;
									// each recipient is added under the same rules as the sender.
									do 
									{
										if(rs.Fields["SMTP_address"].Value != null)
										{
											sEmailAddress = MiscUtils.TrimNulls(rs.Fields["SMTP_address"].Value.ToString()).ToLower().Trim();
											if(sEmailAddress.Length > 0)
											{
												if(htIDMailbox.ContainsKey(sEmailAddress))
												{
													if(!(htIDMailbox[sEmailAddress] as Hashtable).ContainsKey(row.Tag))
														(htIDMailbox[sEmailAddress] as Hashtable).Add(row.Tag, row);
												}
												else
												{
													Hashtable htKey = new Hashtable();
													htKey.Add(row.Tag, row);
													htIDMailbox.Add(sEmailAddress, htKey);
												}
											}
										}
										rs.MoveNext();
									}while(!rs.EOF);
								}
								rs.Close();
							}
							else
							{
								rs.Close();
								throw new Exception("Message not found in database");
							}
						}
					}
					catch(Exception ex)
					{
						// A failure affects only this row, which may be absent from some or all
						// mailboxes. The progress form is hidden so the message box is not
						// covered, then shown again before grouping continues.
						frmProgress.Hide();
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_RESTORE_ERR_READMSG", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION") , MessageBoxButtons.OK, MessageBoxIcon.Error);
						frmProgress.Show();
					}
				}

				// callback is always a local Monitoring object. callbackSvc is also local for a
				// local computer; otherwise it is a remote proxy, and channelSvc is kept so it can
				// be closed at the end.
				QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring callback = null;
				QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring callbackSvc = null;
				System.Runtime.Remoting.Channels.IChannel channelSvc = null;

				callback = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
				if(Folder.Component.Computer.IsLocal)
					callbackSvc = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
				else if(!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out callbackSvc, out channelSvc, out sError))
				{
					frmProgress.CloseIt();
					MessageBox.Show(FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, sError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Every integer flag defaults to 1 when the parameter is unset. In the IS branch
				// below, bUseADOIS is tested before bUseLocalIS.
				bool bStripMsgId = (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_EMAILBACKUP_STRIP_MSGID_PICKUP", 1) == 1);
				bool bUseLocalIS = (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_EMAILBACKUP_USE_LOCAL_IS", 1) == 1);
				bool bUseADOIS = (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_EMAILRESTORE_USEADO_IS", 1) == 1);
				string sFolderName = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_EMAILRESTORE_FOLDERNAME_IS", "Policy Patrol restored emails");
				string sOverrideDomain = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_EMAILRESTORE_OVERRIDE_DOMAIN_IS", "");

				// Last credentials entered in the login dialog, kept across mailboxes only to
				// prefill the next prompt.
				string sUsername = "";
				string sPassword = "";

				//calculate total messages to restore
				int iTotalMessages = 0;
				// Counts one step per message per mailbox, so a message going to two mailboxes
				// counts twice. Example: {"a":{7}, "b":{7,9}} gives 3.
				foreach(DictionaryEntry de in htIDMailbox)
					iTotalMessages = iTotalMessages + (htIDMailbox[de.Key] as Hashtable).Count;

				frmProgress.ShowStatus(iTotalMessages);
				LogUtils.LogToFile("MailBackup: Email restoring started (Total mailboxes to restore to:" + htIDMailbox.Count.ToString() + ")");
				
				foreach(DictionaryEntry de in htIDMailbox)
				{
					LogUtils.LogToFile("MailBackup: Starting restore to:" + de.Key.ToString());
					//reset email credentials for new mailbox
					string sSvcName = "";
					string sSvcPassword = "";

					// A mailbox neither found in AD nor licensed is skipped, with only log lines,
					// and its messages make no StepStatus calls.
					bool bMailboxExists = callback.MailboxExistsAD(de.Key.ToString());
					bool bUserLicensed = DataUtils.UserIsLicensed(Folder.Component.Computer.Codebase, de.Key.ToString());
					if(bMailboxExists)
						LogUtils.LogToFile("MailBackup: Email address found in AD...");
					if(bUserLicensed)
						LogUtils.LogToFile("MailBackup: User is licensed...");
					
					if(bMailboxExists || bUserLicensed)
					{
						LogUtils.LogToFile("MailBackup: Restoring to mailbox '" + de.Key.ToString() + "' (" + (htIDMailbox[de.Key] as Hashtable).Count.ToString() + " messages)...");
						foreach(DictionaryEntry de2 in (de.Value as Hashtable))
						{
							// Loads the stored raw message and its compression flag; a missing row
							// or null body is skipped but still closed and counted below.
							rs.Open("SELECT RFC822_msg, ZIPCOMPRESSION FROM PP4_MAILBACKUP WHERE PP4_MAILBACKUP_ID=" + de2.Key.ToString(), conn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, 0);
							if(!rs.EOF && rs.Fields["RFC822_msg"].Value != null)
							{
								byte[] byMsg = (byte[])rs.Fields["RFC822_msg"].Value;

								// A value of 1 means the body was stored zipped; it is
								// decompressed in place through ref, and a failure ends the whole
								// restore after closing the progress form.
								if(Convert.ToInt32(rs.Fields["ZIPCOMPRESSION"].Value) == 1)
								{
									LogUtils.LogToFile("MailBackup: Decompressing message");
									if(!MiscUtils.ZipDecompressBuffer(ref byMsg, out sError))
									{
										LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: Decompression failed (Error:" + sError + ")");
										frmProgress.CloseIt();
										MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_FAILEDTOUNZIP", sError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION") , MessageBoxButtons.OK, MessageBoxIcon.Error);
										return;
									}
								}

								bool bRestored = false;
								if(frmRestoreForm.RestoreUsingIS)
								{
									//restore into IS
									if(bUseADOIS)
									{
										//restore using sql+cdo
										string sRecipient = de.Key.ToString();
										// An address containing "@" is replaced by its alias from
										// GetEmailAlias. An empty alias skips the attempt, leaving
										// bRestored false, so it is reported as a failure.
										if(sRecipient.IndexOf(@"@") != -1)
											callbackSvc.GetEmailAlias(sRecipient, out sRecipient);

										if(sRecipient.Length > 0)
										{
											bool bIncorrectCredentials = false;

											// The first attempt for each mailbox uses empty
											// credentials. When the service reports incorrect
											// credentials, the user is prompted with the last ones
											// entered. OK retries with the new values; cancel
											// leaves the loop with bRestored as the last attempt
											// set it.
											do
											{
												LogUtils.LogToFile("MailBackup: Restoring message using IS");
												bRestored = (callbackSvc.RestoreEmailISADO(sRecipient, sFolderName, sOverrideDomain, sSvcName, sSvcPassword, byMsg, out bIncorrectCredentials, out sError));
												if(bIncorrectCredentials)
												{
													LogUtils.LogToFile("MailBackup: Prompting for credentials...");
													frmProgress.Hide();
													QuariTo.PolicyPatrol.Email.Administration.Utils.MailBoxLogin frmDetails = new QuariTo.PolicyPatrol.Email.Administration.Utils.MailBoxLogin();
													frmDetails.OverrideTitleDescription = ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_CREDENTIALSDESC", sRecipient);
													frmDetails.UserName = sUsername;
													frmDetails.Password = sPassword;
	
													//Collect service login credentials
													if(frmDetails.ShowDialog(FindForm()) == DialogResult.OK)
													{
														LogUtils.LogToFile("MailBackup: Re-attempting restore...");
														sUsername = frmDetails.UserName;
														sPassword = frmDetails.Password;
														sSvcName = sUsername;
														sSvcPassword = sPassword;

														frmProgress.Show();
														// Lets the reshown progress form repaint before the
														// next blocking restore call.
														System.Windows.Forms.Application.DoEvents();
													}
													else
													{
														LogUtils.LogToFile("MailBackup: Credentials dialog cancelled...");
														break;
													}
												}
											}while(bIncorrectCredentials);
										}
									}
									else if(bUseLocalIS)
									{
										//restore using pickup folder+MAPI
										bRestored = (callback.RestoreEmailISEx(de.Key.ToString(), byMsg, out sError));
									}
									else
									{
										//restore using CDO
										bRestored = (callbackSvc.RestoreEmailISEx(de.Key.ToString(), byMsg, out sError));
									}
								}
								else
								{
									// Used whenever IS is not chosen; bStripMsgId comes from
									// SYS_EMAILBACKUP_STRIP_MSGID_PICKUP.
									LogUtils.LogToFile("MailBackup: Restoring message using pickup folder");
									bRestored = (callbackSvc.RestoreEmailPickupEx(de.Key.ToString(), byMsg, bStripMsgId, out sError));
								}

								// A failed message is reported and the loop moves on to the next
								// message.
								if(!bRestored)
								{
									LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: Failed to restore message to mailbox '" + de.Key.ToString() + "' (Error:" + sError +")");
									frmProgress.Hide();
									MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_CANNOTRESTORE", de.Key.ToString(), sError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
									frmProgress.Show();
								}
							}
							// Closed on every path, including EOF, so the next Open on the shared
							// recordset works.
							rs.Close();

							//update status
							frmProgress.StepStatus();
							// Cancel leaves the loop over the current mailbox's messages; the
							// outer loop then stops before the remaining mailboxes.
							if(frmProgress.Cancel)
								break;
						}
					}

					// Credentials are cleared per mailbox so the next mailbox starts again with
					// empty ones.
					sSvcName = "";
					sSvcPassword = "";
					// Cancel also stops the outer loop, so remaining mailboxes are not processed.
					if(frmProgress.Cancel)
						break;
				}
				// Only a remote connection has a channel; the local case created none to close.
				conn.Close();
				if(channelSvc != null) 
					QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(channelSvc, out sError);
				
				gridItems.SelectedRows.Clear();
				frmProgress.CloseIt();
			}
			catch(Exception ex)
			{
				// Any exception not handled above is shown in the exception form.
				frmException frmInternalExceptionForm = new frmException(ex, this.Folder.Component);
				frmInternalExceptionForm.ShowDialog();
			}
		}

		/// <summary>
		/// Needs the Delete right and a Yes to the confirmation; No and Cancel both abort.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.Loading || gridItems.SelectedRows.Count == 0 || !Rights.Delete)
					return;

				//confirm
				if(MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_DELETE_CONFIRM"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
					return;

				LogUtils.LogToFile(PP_LogTypeEnum.Information, "MailBackup: Delete started");

				string message;
				ADODB._Connection conn = null;

				//read connection
				string sBackupConnection = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_BACKUP_CONNECTION", "");
				if(sBackupConnection.Length == 0)
				{
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: No connection string");
					MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_RESTORE_ERR_NOARCHIVESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
					
				conn = new ADODB.Connection();
				try
				{
					conn.Open(sBackupConnection, "", "", 0);
				}
				catch(Exception ex)
				{
					message = ex.Message;
					try
					{
						if(conn != null)
							if(conn.Errors != null)
							{
								message = message + @"
ADO Errors:
";
								foreach(ADODB.Error oError in conn.Errors)
									message = message + oError.Number + " (" + oError.Description + @")
";
							}
					}
					catch{}
					LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: Connection failed:" + message);
					MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_SQLSERVER_ERR_CONNECT", message), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				//start progress "window"
				ProgressFormEx frmProgress = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"), gridItems.SelectedRows.Count, true);
				// BeginInit/EndInit group the row removals into one grid update.
				gridItems.BeginInit();
				// Each pass deletes the first selected row from the database and then removes it
				// from the grid, which shrinks SelectedRows. The row is removed even when the
				// delete failed, so the loop still ends. Example: three selected rows give three
				// passes unless cancelled.
				while(gridItems.SelectedRows.Count > 0)
				{
					try
					{
						object records = null;
						conn.Execute("DELETE FROM PP4_MAILBACKUP WHERE PP4_MAILBACKUP_ID=" + gridItems.SelectedRows[0].Tag.ToString(), out records, 0);
						// Any affected-row count other than exactly 1 is treated as a failure and
						// reported through the catch.
						if(Convert.ToInt32(records) != 1)
							throw new Exception("Record not found");
					}
					catch(Exception ex)
					{
						message = ex.Message;
						try
						{
							if(conn != null)
								if(conn.Errors != null)
								{
									message = message + @"
ADO Errors:
";
									foreach(ADODB.Error oError in conn.Errors)
										message = message + oError.Number + " (" + oError.Description + @")
";
								}
						}
						catch{}
						// The failure is logged and shown, then processing continues with the next
						// selected row.
						LogUtils.LogToFile(PP_LogTypeEnum.Error, "MailBackup: Delete failed:" + message);
						frmProgress.Hide();
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_MAILBACKUP_TASKPAD_DELETE_ERR_DELMSG", message), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						frmProgress.Show();
					}

					gridItems.SelectedRows[0].Remove();

					//update status
					frmProgress.StepStatus();
					if(frmProgress.Cancel)
						break;
				}
				gridItems.EndInit();
				gridItems.Width++;

				conn.Close();
				frmProgress.CloseIt();
			}
			catch(Exception ex)
			{
				frmException frmInternalExceptionForm = new frmException(ex, this.Folder.Component);
				frmInternalExceptionForm.ShowDialog();
			}
		}

		/// <summary>
		/// Unit and value controls are editable only when maintenance is checked, the checkbox is
		/// enabled and the user has Edit rights; the flag is stored as "1" or "0".
		/// </summary>
		private void chkMaintenance_CheckedChanged(object sender, System.EventArgs e)
		{
			comboMaintUnit.Enabled = (chkMaintenance.Checked && chkMaintenance.Enabled && Rights.Edit);
			txtMaintValue.Enabled = (chkMaintenance.Checked && chkMaintenance.Enabled && Rights.Edit);

			if(!this.Loading && chkMaintenance.Enabled)
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_MAINTENANCE", chkMaintenance.Checked ? "1" : "0");
		}

		/// <summary>
		/// The period is stored as an integer and only while maintenance is switched on and
		/// editable.
		/// </summary>
		private void txtMaintence_ValueChanged(object sender, System.EventArgs e)
		{
			if(!this.Loading && chkMaintenance.Checked && chkMaintenance.Enabled && Rights.Edit)
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_MAINTPERIOD", Convert.ToInt32(txtMaintValue.Value));
		}

		/// <summary>
		/// The unit is stored as the combo's selected index, so the order of its items defines what
		/// each stored number means.
		/// </summary>
		private void comboMaintenance_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!this.Loading && chkMaintenance.Checked && chkMaintenance.Enabled && Rights.Edit)
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_MAINTUNIT", comboMaintUnit.SelectedIndex);		
		}

		/// <summary>
		/// Stores the compression flag as "1" or "0" when not loading and the checkbox is editable.
		/// </summary>
		private void chkZip_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!this.Loading && chkZip.Enabled && Rights.Edit)
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_BACKUP_ZIP", chkZip.Checked ? "1" : "0");
		}

		/// <summary>
		/// The link simply runs the same edit as the Edit button.
		/// </summary>
		private void linkConditions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			btnCondEdit_Click(sender, new EventArgs());
		}
		
		private void btnCondEdit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Property pages registered under "COND". With none, nothing is shown, and the
				// view is refreshed only when ItemProperties returns true.
				System.Windows.Forms.Control[] oCustomControls = Folder.Component.ComponentDescriptor.GetItemPropertyPages("COND");
				if(oCustomControls != null)
					if(Folder.ItemProperties(this.FindForm(), oCustomControls, "", ResourceUtils.GetString("PP4_MAILBACKUP_CONDITIONS_PROPERTIES_CAPTION"), ResourceUtils.GetString("PP4_MAILBACKUP_CONDITIONS_PROPERTIES_LBLTITLE"), ResourceUtils.GetString("PP4_MAILBACKUP_CONDITIONS_PROPERTIES_LBLTITLEDESC"), ResourceUtils.GetString("PP4_MAILBACKUP_CONDITIONS_PROPERTIES_LBLDATATITLEDESC"), "", true))
						UpdateInformation();	//refresh to new items
			}
			catch(Exception ex)
			{
				frmException frmInternalExceptionForm = new frmException(ex, this.Folder.Component);
				frmInternalExceptionForm.ShowDialog();
			}
		}

		private void panelSearchTop_SizeChanged(object sender, System.EventArgs e)
		{
			// Half the panel width minus 2, but at least 332. Example: width 800 gives 398; width
			// 600 gives 298, raised to 332.
			panelSearchTopRight2.Width = (int)(((double)panelSearchTop.Width / 2.0) - 2);
			if(panelSearchTopRight2.Width < 332)
				panelSearchTopRight2.Width = 332;
		}
		#endregion
	}
}
