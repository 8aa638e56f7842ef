using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Utils;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.SmartUI;
using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : ucBaseTaskpad
	{
		/// <summary>
		/// Fills gridItems from PP4_MSGHISTORY, newest first and at most ShowLast records, where
		/// ShowLast is the count picked in comboShowLast. The grid selection is kept across the
		/// refresh.
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
				// The menu handlers wait in a DoEvents loop while Loading is true, so they cannot
				// start during a refresh.
				Loading=true;

				// With no entry chosen, SelectedItem would be null and the next line would throw,
				// so the first entry is forced.
				if(this.comboShowLast.SelectedIndex==-1)
					this.comboShowLast.SelectedIndex=0;

				// The first element of the chosen item's Values is the record count. It is also
				// the denominator of the progress bar.
				int ShowLast=Convert.ToInt32(((object[])this.comboShowLast.SelectedItem.Values)[0]);

				// Saved before any rows are added and put back after the loop, once the rows have
				// been rebuilt.
				SaveAndClearGridSelection(gridItems);

				Data4 data4=new Data4(Folder.Component.Computer.Codebase, "PP4_MSGHISTORY");
				if(Folder.Component.Computer.Codebase.errorCode!=0)
				{
                    frmDataError formDataError = new frmDataError(Folder.Component.Computer.Codebase);
					formDataError.ShowDialog();
					formDataError.Dispose();
					return;
				}

				Field4 sortId=new Field4(data4, "SORT_ID");
				Field4 fldDateYear=new Field4(data4, "DATEYEAR");
				Field4 fldDateMonth=new Field4(data4, "DATEMONTH");
				Field4 fldDateDay=new Field4(data4, "DATEDAY");
				Field4 fldDateHour=new Field4(data4, "DATEHOUR");
				Field4 fldDateMin=new Field4(data4, "DATEMIN");
				Field4 fldDateSec=new Field4(data4, "DATESEC");
				Field4 fldSender=new Field4(data4, "SENDER");
				Field4 fldRecipients=new Field4(data4, "RECIPIENTS");
				Field4 fldSubject=new Field4(data4, "SUBJECT");
				Field4 fldMsgSize=new Field4(data4, "MSGSIZE");
				Field4 fldAction=new Field4(data4, "FROMACTION");
				Field4 fldFromActDa1=new Field4(data4, "FROMACTDA1");
				Field4 fldFromActDa2=new Field4(data4, "FROMACTDA2");
				Field4 fldToAction=new Field4(data4, "TOACTION");
				Field4 fldToActDa1=new Field4(data4, "TOACTDA1");
				Field4 fldToActDa2=new Field4(data4, "TOACTDA2");

				// The SORT_ID of record 1 is kept in gridItems.Tag.
				data4.go(1);
				gridItems.Tag=sortId.getInt();

				Relate4set relate=new Relate4set(data4);
				// Only records with DATE>0 take part. With the set sorted by DATE, bottom()
				// followed by skip(-1) walks from the latest date back to the earliest.
				relate.querySet("DATE>0");
				relate.sortSet("DATE");
				if(relate.bottom()==0)
				{
					int l=relate.count();

					int cur=0;
					do
					{
						// A record that throws, for example with date parts DateTime rejects
						// (month 13), is given up silently. cur still advances, so it counts
						// toward ShowLast.
						try
						{
							DataRow row=gridItems.DataRows.AddNew();
							row.Cells["DATE_SENT"].Value=new DateTime(fldDateYear.getInt(), fldDateMonth.getInt(), fldDateDay.getInt(), fldDateHour.getInt(), fldDateMin.getInt(), fldDateSec.getInt());
							row.Cells["SENDER"].Value=fldSender.str();
							row.Cells["RECIPIENTS"].Value=fldRecipients.str();

							string decodedSubject="";
							// A "{B64" prefix marks Base64 of UTF-16 text. Substring(4) removes
							// exactly those four characters. If decoding fails or gives an empty
							// string, the raw field is shown.
							if(fldSubject.str().StartsWith("{B64"))
							{
								try
								{
									decodedSubject=System.Text.Encoding.Unicode.GetString(Convert.FromBase64String(fldSubject.str().Substring(4)));
								}
								catch{}
							}
							if(decodedSubject.Length>0)
								row.Cells["SUBJECT"].Value=decodedSubject;
							else
								row.Cells["SUBJECT"].Value=fldSubject.str();

							row.Cells["SIZE"].Value=fldMsgSize.getInt();

							// FROMACTION 1 handles only TOACTION 0, 1 and 3, and the default
							// branch handles 0 to 4. Any other pair leaves ACTION and IMAGE unset.
							// IMAGE is an image index, and each outcome uses the same one in every
							// branch: 4 delivered, 5 deleted, 6 moved, 7 redirected, 8 junk
							// folder.
							switch(fldAction.getInt())
							{
								case 1:											//ACCEPTED BY A FILTER
									switch(fldToAction.getInt())
									{
										case 0:									//DELIVERED
											row.Cells["ACTION"].Value=ResourceUtils.GetString("PP4_HISTORY_TASKLIST_ACCEPTEDFROMFOLDER", fldFromActDa1.str());
											row.Cells["IMAGE"].Value=4;
											break;
										case 1:									//MOVED
											row.Cells["ACTION"].Value=ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDFROMFOLDER", fldFromActDa1.str(), fldToActDa1.str());
											row.Cells["IMAGE"].Value=6;
											break;
										case 3:									//DELETED
											row.Cells["ACTION"].Value=ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELETEDFROMFOLDER", fldFromActDa1.str());
											row.Cells["IMAGE"].Value=5;
											break;
									}
									break;
								case 2:											//SMTP INTERFACE CONTENT REDIRECTION
									row.Cells["ACTION"].Value=ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDFROMCR");
									row.Cells["IMAGE"].Value=4;
									break;
								default:	
									switch(fldToAction.getInt())
									{
										case 0:									//DELIVERED
											row.Cells["ACTION"].Value=ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELIVERED");
											row.Cells["IMAGE"].Value=4;
											break;
										case 1:									//MOVED
											row.Cells["ACTION"].Value=ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDTOFOLDER", fldToActDa1.str());
											row.Cells["IMAGE"].Value=6;
											break;
										case 2:									//REDIRECTED
											row.Cells["ACTION"].Value=ResourceUtils.GetString("PP4_HISTORY_TASKLIST_REDIRECTEDTOEMAIL", fldToActDa1.str());
											row.Cells["IMAGE"].Value=7;
											break;
										case 3:									//DELETED
											row.Cells["ACTION"].Value=ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MESSAGEDELETED");
											row.Cells["IMAGE"].Value=5;
											break;

										case 4:									//DELIVERED TO JUNK EMAIL FOLDER
											row.Cells["ACTION"].Value=ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDTOJUNKFOLDER");
											row.Cells["IMAGE"].Value=8;
											break;									
									}
									break;
							}

							// contextMenuDetails_Click reads this int back to re-open the record
							// and load its XML memo.
							row.Tag=data4.recNo();
							
							// Rows are added hidden, and this method never makes them visible.
							row.Visible=false;
							row.EndEdit();

							// A comma means several recipients. A hidden placeholder detail row
							// makes the plus/minus box appear, and expanding or collapsing it
							// raises DetailGrid_CollapsedChanged.
							if(fldRecipients.str().IndexOf(",")!=-1 && row.DetailGrids.Count>0)
							{
								row.ShowPlusMinus=ShowPlusMinus.Always;
								DataRow subRow=row.DetailGrids[0].DataRows.AddNew();
								subRow.Visible=false;
								subRow.EndEdit();
								((GroupBase)row.DetailGrids[0]).CollapsedChanged+=new EventHandler(DetailGrid_CollapsedChanged);
							}
							else
								row.ShowPlusMinus=ShowPlusMinus.Never;
						}
						catch{}

						cur++;
						// Progress is measured against ShowLast, not the number of matching
						// records. Reading 25 of 100 shows 25%, even when only 30 records exist.
						UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGMESSAGES", cur.ToString(), ShowLast.ToString()), "", MiscUtils.GetPercentage(cur, ShowLast));
					}
					while (ShowLast>cur && 4!=relate.skip(-1));
				}
				// The relation is freed before the table it was built on is closed.
				relate.free();
				data4.close();
				
				RestoreGridSelection(this.gridItems);
				UpdateStatusbar("", ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString()), 0);
				Loading=false;
				// Auto refresh runs only while the pause box is visible and unchecked.
				refreshTimer.Enabled=!this.chkPasueAutoUpdate.Checked && this.chkPasueAutoUpdate.Visible;
			}
			catch(Exception ex)
			{
				// Loading is cleared here so the waiting menu handlers are not blocked forever.
				Loading=false;
				frmException formException=new frmException(ex, Folder.Component);
				formException.ShowDialog();
			}
		}


		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Only owners may open the properties. The caption is refreshed only when the
				// dialog reports true.
				if(Rights.Owner && Folder.Component.ComponentProperties(this.FindForm()))
					this.lblCaption.Text=Folder.Name;
			}
			catch(Exception ex)
			{
				frmException formException=new frmException(ex, Folder.Component);
				formException.ShowDialog();
			}
		}


		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				this.UpdateInformation();
			}
			catch(Exception ex)
			{
				frmException formException=new frmException(ex, Folder.Component);
				formException.ShowDialog();
			}
		}


		private void contextMenuDetails_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Details need exactly one selected row. Its Tag may hold an XmlDocument, an XML
			// string, or the int record number set by UpdateInformation.
			if(this.gridItems.SelectedRows.Count==1)
			{
				string xml="";

				if(this.gridItems.SelectedRows[0].Tag is System.Xml.XmlDocument)
					xml=((System.Xml.XmlDocument)this.gridItems.SelectedRows[0].Tag).OuterXml;
				else if(this.gridItems.SelectedRows[0].Tag is string)
					xml=this.gridItems.SelectedRows[0].Tag.ToString();
				else if(this.gridItems.SelectedRows[0].Tag is int)
				{
					Data4 data4=new Data4(Folder.Component.Computer.Codebase, "PP4_MSGHISTORY");
					if(Folder.Component.Computer.Codebase.errorCode!=0)
					{
                        frmDataError formDataError = new frmDataError(Folder.Component.Computer.Codebase);
						formDataError.ShowDialog();
						formDataError.Dispose();
						return;
					}

					Field4memo fldXML=new Field4memo(data4, "XML");

					data4.go(Convert.ToInt32(this.gridItems.SelectedRows[0].Tag));
					xml=fldXML.str();
					data4.close();
				}

				// With no XML nothing is shown, including when the memo is empty.
				if(xml.Length>0)
				{
					ProgressFormEx progressFormEx=new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

					XmlDocument[] messages={new XmlDocument()};
					messages[0].LoadXml(xml);

                    frmDetails formDetails = new frmDetails(messages);

					// The progress form covers only the time frmDetails takes to construct, and
					// closes before the dialog opens.
					progressFormEx.CloseIt();
					formDetails.ShowDialog(this.FindForm());
					formDetails.Dispose();
				}
			}
		}


		private void contextMenuItemWhitelistEmail_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Waits for a running refresh or handler to finish, then claims Loading. Every return
			// path below clears it again.
			while(Loading)
				Application.DoEvents();
			Loading=true;

			ArrayList emailAddressList=MakeSelectedEmailList();
			if(emailAddressList.Count>0)
			{
				QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_BaseMonitoringCache monitoringFolderCache=null;
				System.Runtime.Remoting.Channels.IChannel channel=null;
				string remotingErr="";						
				// Connection failure and a failed VerifyConnection both end the handler with an
				// error box before any address is sent.
				if(!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitoringFolderCacheObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out monitoringFolderCache, out channel, out remotingErr))
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, remotingErr), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					Loading=false;
					return;
				}
				try
				{
					monitoringFolderCache.VerifyConnection();
				}
				catch(Exception ex)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					Loading=false;
					return;
				}


				ProgressFormEx progressFormEx=new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), emailAddressList.Count, true);
				string addressExistsList="";
				bool alreadyExists;
				bool skipUser;
				foreach(string emailAddress in emailAddressList)
				{	
					skipUser=false;
					alreadyExists=false;

					// A licensed user is added only after a Yes. The progress form is hidden while
					// the question is open.
					if(DataUtils.UserIsLicensed(Folder.Component.Computer.Codebase, emailAddress))
					{
						if(progressFormEx!=null)
							progressFormEx.Hide();
                        // Declined users go into the same summary as addresses that already exist,
                        // worded with the EMAILNOTADDED_EXISTS text.
                        skipUser = MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_WHITELISTLICENSEDUSER_CONFIRM", emailAddress), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes;
						if(progressFormEx!=null)
							progressFormEx.Show();
					}

					if(!skipUser)
					{
						try
						{
							// The first remote exception ends the whole loop. Addresses already
							// sent stay added.
							monitoringFolderCache.AddToEmailWhitelist(System.Environment.MachineName, Folder.Component.Computer.User.Username, emailAddress, out alreadyExists);
						}
						catch(Exception ex)
						{
							progressFormEx.Hide();
							frmException formException=new frmException(ex, Folder.Component);
							formException.ShowDialog();
							break;
						}
					}

					if(alreadyExists || skipUser)
					{
						if(addressExistsList.Length>0)
							addressExistsList+="\r\n";
						addressExistsList+=ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", emailAddress);
					}

					// Cancel is checked only after an address has been handled, so the current one
					// is never cut off.
					progressFormEx.StepStatus();
					if(progressFormEx.Cancel)
						break;
				}

				// The channel is closed however the loop ended: finished, canceled or broken by an
				// exception.
				if(channel!=null)
					QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(channel, out remotingErr);
				channel=null;
				if(monitoringFolderCache!=null)
					monitoringFolderCache=null;

				progressFormEx.CloseIt();

				// One summary box lists every skipped entry, one per line joined with CRLF.
				// Nothing is shown when all entries were added.
				if(addressExistsList.Length>0)
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", addressExistsList), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			Loading=false;
		}


		/// <summary>
		/// Same flow as the e-mail whitelist, but for the selected domains and without the
		/// licensed-user question.
		/// </summary>
		private void contextMenuItemWhitelistDomain_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			while(Loading)
				Application.DoEvents();
			Loading=true;

			ArrayList emailDomainList=MakeSelectedEmailDomainList();
			if(emailDomainList.Count>0)
			{
				QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_BaseMonitoringCache monitoringFolderCache=null;
				System.Runtime.Remoting.Channels.IChannel channel=null;
				string remotingErr="";						
				if(!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitoringFolderCacheObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out monitoringFolderCache, out channel, out remotingErr))
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, remotingErr), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					Loading=false;
					return;
				}
				try
				{
					monitoringFolderCache.VerifyConnection();
				}
				catch(Exception ex)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					Loading=false;
					return;
				}
				
				ProgressFormEx progressFormEx=new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), emailDomainList.Count, true);
				string addressExistsList="";
				bool alreadyExists;
				foreach(string emailDomain in emailDomainList)
				{	
					alreadyExists=false;

					try
					{
						monitoringFolderCache.AddToEmailWhitelist(System.Environment.MachineName, Folder.Component.Computer.User.Username, emailDomain, out alreadyExists);
					}
					catch(Exception ex)
					{
						progressFormEx.Hide();
						frmException formException=new frmException(ex, Folder.Component);
						formException.ShowDialog();
						break;
					}

					if(alreadyExists)
					{
						if(addressExistsList.Length>0)
							addressExistsList+="\r\n";
						addressExistsList+=ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", emailDomain);
					}

					progressFormEx.StepStatus();
					if(progressFormEx.Cancel)
						break;
				}

				if(channel!=null)
					QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(channel, out remotingErr);
				channel=null;
				if(monitoringFolderCache!=null)
					monitoringFolderCache=null;

				progressFormEx.CloseIt();

				if(addressExistsList.Length>0)
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", addressExistsList), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			Loading=false;
		}
		/// <summary>
		/// Same flow for the selected sending IPs, sent with AddToIPWhitelist.
		/// </summary>
		private void contextMenuItemWhitelistIP_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			while(Loading)
				Application.DoEvents();
			Loading=true;

			System.Collections.ArrayList sendingIPList=MakeSelectedIPList();
			if(sendingIPList.Count>0)
			{
				QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_BaseMonitoringCache monitoringFolderCache=null;
				System.Runtime.Remoting.Channels.IChannel channel=null;
				string remotingErr="";						
				if(!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitoringFolderCacheObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out monitoringFolderCache, out channel, out remotingErr))
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, remotingErr), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					Loading=false;
					return;
				}
				try
				{
					monitoringFolderCache.VerifyConnection();
				}
				catch(Exception ex)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					Loading=false;
					return;
				}

				ProgressFormEx progressFormEx=new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), sendingIPList.Count, true);
				string addressExistsList="";
				bool alreadyExists;
				foreach(string sendingIP in sendingIPList)
				{
					// Internal IPs are never sent to the server. They are only listed in the
					// summary as internal.
					if(MiscUtils.IsInternalIP(sendingIP))
					{
						if(addressExistsList.Length>0)
							addressExistsList+="\r\n";
						addressExistsList+=ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_INTERNAL", sendingIP);
					}
					else
					{
						alreadyExists=false;

						try
						{
							monitoringFolderCache.AddToIPWhitelist(System.Environment.MachineName, Folder.Component.Computer.User.Username, sendingIP, out alreadyExists);
						}
						catch(Exception ex)
						{
							progressFormEx.Hide();
							frmException formException=new frmException(ex, Folder.Component);
							formException.ShowDialog();
							break;
						}

						if(alreadyExists)
						{
							if(addressExistsList.Length>0)
								addressExistsList+="\r\n";
							addressExistsList+=ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_EXISTS", sendingIP);
						}
					}

					progressFormEx.StepStatus();
					if(progressFormEx.Cancel)
						break;
				}

				if(channel!=null)
					QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(channel, out remotingErr);
				channel=null;
				if(monitoringFolderCache!=null)
					monitoringFolderCache=null;

				progressFormEx.CloseIt();

				if(addressExistsList.Length>0)
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_RESULT", addressExistsList), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			Loading=false;
		}

		/// <summary>
		/// Same flow as the e-mail whitelist, but AddToEmailBlacklist is called and there is no
		/// licensed-user question.
		/// </summary>
		private void contextMenuItemBlacklistEmail_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			while(Loading)
				Application.DoEvents();
			Loading=true;


			ArrayList emailAddressList=MakeSelectedEmailList();
			if(emailAddressList.Count>0)
			{
				QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_BaseMonitoringCache monitoringFolderCache=null;
				System.Runtime.Remoting.Channels.IChannel channel=null;
				string remotingErr="";						
				if(!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitoringFolderCacheObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out monitoringFolderCache, out channel, out remotingErr))
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, remotingErr), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					Loading=false;
					return;
				}
				try
				{
					monitoringFolderCache.VerifyConnection();
				}
				catch(Exception ex)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Folder.Component.Computer.IP, ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					Loading=false;
					return;
				}

				ProgressFormEx progressFormEx=new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), emailAddressList.Count, true);
				string addressExistsList="";
				bool alreadyExists;
				foreach(string emailAddress in emailAddressList)
				{	
					alreadyExists=false;

					try
					{
						monitoringFolderCache.AddToEmailBlacklist(System.Environment.MachineName, Folder.Component.Computer.User.Username, emailAddress, out alreadyExists);
					}
					catch(Exception ex)
					{
						progressFormEx.Hide();
						frmException formException=new frmException(ex, Folder.Component);
						formException.ShowDialog();
						break;
					}

					if(alreadyExists)
					{
						if(addressExistsList.Length>0)
							addressExistsList+="\r\n";
						addressExistsList+=ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", emailAddress);
					}

					progressFormEx.StepStatus();
					if(progressFormEx.Cancel)
						break;
				}

				if(channel!=null)
					QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(channel, out remotingErr);
				channel=null;
				if(monitoringFolderCache!=null)
					monitoringFolderCache=null;

				progressFormEx.CloseIt();

				if(addressExistsList.Length>0)
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", addressExistsList), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			Loading=false;
		}
	}
}
