/*
 * Implements an update component. ComponentUpdate downloads an XML manifest from a configured base
 * URL and copies each listed file from every entry dated after the last recorded notification. It
 * can also drop a notification email into a pickup folder, and it logs outcomes to both the text
 * log and the events table. The other overrides return fixed answers, except ReloadAfterUpdate,
 * which reports a flag that ComponentUpdate sets, so it is meaningful only after ComponentUpdate
 * has run. On success the manifest's lastUpdated stamp is saved to the registry, which keeps the
 * same entries from being applied again on the next run.
 */
using System;
using System.Xml;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

using QuariTo.PolicyPatrol.Email.Update;
using CodeBase;
using ADODB;
using CDO;

namespace QuariTo.PolicyPatrol.Email.Update
{
	public class UpdateClass : BaseUpdateClass
	{
		// ctor
		public UpdateClass()
		{
		}

		// indiciate that the update should not be deleted after its use
		public override int DeleteAfterUpdate( out int nDelete )
		{
			nDelete = 0;
			return 0;
		}

		// indicate the run event type and code
		public override int GetEventInfo( out int nType, out int nCode )
		{
			nType = 0;
			nCode = 0; // not used
			return 0;
		}

		// indicate whether the services must be restarted after an update
		public override int ReloadAfterUpdate( out int nReload )
		{
			// Reflects only the most recent ComponentUpdate run, because that method clears the
			// flag at entry.
			nReload = (bMustReloadComponents==true)?1:0;
			return 0;
		}

		// indicate the updates only need to occur statistically once per server
		public override int GetUpdateInterval( out int nInterval )
		{
			nInterval = -1;
			return 0;
		}

		// return last update as now
		public override int GetLastUpdated( out int nYear, out int nMonth, out int nDay,out int nHour, out int nMinute )
		{
			nYear = DateTime.Now.Year;
			nMonth = DateTime.Now.Month;
			nDay = DateTime.Now.Day;
			nHour = DateTime.Now.Hour;
			nMinute = DateTime.Now.Minute;
			return 0;
		}

		/// <summary>
		/// Set to true once any file has been copied into place, and cleared at the start of each
		/// ComponentUpdate.
		/// </summary>
		private bool bMustReloadComponents = false;
		/// <summary>
		/// Returns 0 on completion. It returns -4 when the manifest cannot be fetched or parsed, -3
		/// when an update entry fails, -2 when a file download fails and -1 when copying a file
		/// fails. Of the parameters, only nParam1, nParam2 and cParam1 to cParam3 are read, for
		/// proxy settings.
		/// </summary>
		public override int ComponentUpdate(string cParam1, string cParam2, 
			string cParam3, string cParam4, string cParam5, 
			int nParam1, int nParam2, 
			int nParam3, int nParam4, int nParam5 )
		{
			bMustReloadComponents = false;

			Code4 cb = null;
			string DataPath="",ComponentPath="",UpdatePath="",FileName="",TempFilename="",TempPath="";
			DateTime lastNotified = DateTime.Now;
			string sconnect="";

			// One Code4 serves every parameter read and event write in this run, and it is
			// released in the finally block.
			cb = new Code4();
			cb.autoOpen = 1;
			cb.optimize = 0;
			cb.compatibility = 30;
			cb.errOff = 1;
			cb.accessMode = 0;  /* normal open */
			cb.readOnly = 0;  /* normal open */
			cb.readLock = 0;  /* normal open */
			cb.lockAttempts = 20;   /* default */
			cb.lockDelay = 100; /* default */
			cb.lockEnforce = 1; /* default */
			
			// Loads the stamp of the last processed manifest. With no registry value, the default
			// is the current time as yyyyMMddHHmm (length 12), so a first run applies only entries
			// dated after now.
			lastNotified = MiscUtils.StrDateToDate( MiscUtils.GetPPRegValue( "PPLastNotification", DateTime.Now.ToString("yyyyMMddHHmm") ) );

			DataPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("DataPath","c:"));
			TempPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("TempPath","c:"));

			string PPUpdatePath="";
			PPUpdatePath = MiscUtils.GetPPRegValue( "PPUpdatePath","http://updates.example/files/update/" );
			// The base URL is forced to end with a slash so manifest and file names can be
			// appended to it directly.
			if( !PPUpdatePath.EndsWith("/") )
				PPUpdatePath = PPUpdatePath+"/";

			string From="";
			string To="";
			string CC="";
			string BCC="";
			// An address that is not configured comes back as an empty string.
			From = MiscUtils.GetSystemParameter(cb,DataPath,"SYS_EMAIL_FROM","");
			To = MiscUtils.GetSystemParameter(cb,DataPath,"SYS_EMAIL_TO","");
			CC = MiscUtils.GetSystemParameter(cb,DataPath,"SYS_EMAIL_CC","");
			BCC = MiscUtils.GetSystemParameter(cb,DataPath,"SYS_EMAIL_BCC","");

			// support default resolution method
			sconnect = MiscUtils.GetSystemParameter( cb,DataPath,"SYS_HISTORY_CONNECTION", "Provider=Microsoft.JET.OLEDB.4.0;Data Source="+MiscUtils.CreatePathFilename(MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("HistoryPath","")),"PP4_History.mdb") );

			WebClient wc = new WebClient();

			//UpdateClass allows the specification of a custom proxy.
			if(nParam1==1)
			{
				LogUtils.LogToFile("Using custom proxy settings...");
				LogUtils.LogToFile("Proxy address '"+cParam1+"'");
				LogUtils.LogToFile("Proxy port '"+nParam2.ToString()+"'");
				LogUtils.LogToFile("Proxy username '"+cParam2+"'");
				LogUtils.LogToFile("Proxy password '******'");
				// The proxy address is formed as host:port, so proxy1 and 8080 give proxy1:8080.
				// cParam2 and cParam3 are used as credentials only when a user name is given;
				// otherwise the process account is used.
				WebProxy proxy = new WebProxy(cParam1+":"+nParam2.ToString());
				if(cParam2.Length>0)
					proxy.Credentials = new NetworkCredential(cParam2, cParam3);
				else
					proxy.Credentials = CredentialCache.DefaultCredentials;
				// GlobalProxySelection.Select sets the process-wide default proxy, so it applies
				// to every later web request in the process, not just to wc.
				GlobalProxySelection.Select = proxy;
			}
			else
			{
				//Specifies the behaviour when using no proxy
				wc.Credentials = CredentialCache.DefaultCredentials;
				// Without a custom proxy, the existing default proxy is kept and only its
				// credentials are set to the process account.
				GlobalProxySelection.Select.Credentials = CredentialCache.DefaultCredentials;
			}

			string url = PPUpdatePath+"ppe_update.xml";

			// This outer try has no catch of its own. It exists so the finally block releases the
			// Code4 on every return path, including the early error returns.
			try
			{
				//create web request to update file;
				try
				{
					LogUtils.LogToFile("Downloading update file '"+url+"'...");
					byte[] buffer = wc.DownloadData(url);
					XmlDocument doc = new XmlDocument();
					// With a null resolver, loading does not fetch external DTDs or entities.
					doc.XmlResolver = null;
					try
					{
						// The first attempt lets XmlDocument detect the encoding from the raw
						// bytes. If it throws, the bytes are decoded with the system default code
						// page and parsed as a string.
						doc.Load(new MemoryStream(buffer));
					}
					catch
					{
						try
						{
							doc.LoadXml(System.Text.Encoding.Default.GetString(buffer));
						}
						catch(Exception e)
						{
							LogUtils.LogToFile("Failed to load xml. Error:"+e.Message);
							LogUtils.LogToFile("XML:"+System.Text.Encoding.Default.GetString(buffer));
							switch (MiscUtils.GetPPRegValue("Lang","en").ToLower())
							{
								case "fr":
									LogUtils.LogToEventsEx(cb,DataPath,sconnect,17,0,"Erreur lors de la vérification de la mise à jour de Policy Patrol",e.Message,"",0,0,0,0,"");
									break;
								default:
									LogUtils.LogToEventsEx(cb,DataPath,sconnect,17,0,"Failed to check for Policy Patrol updates",e.Message,"",0,0,0,0,"");
									break;
							}

							return -4;
						}
					}
					LogUtils.LogToFile("Downloaded update file");

					// bUpdateFound chooses between the "no updates" and "applied" events.
					// bNotificationSent suppresses the "applied" event when a notification email
					// has already been logged.
					bool bUpdateFound = false;
					bool bNotificationSent = false;

					// check for updates
					DateTime PPLastChecked = MiscUtils.StrDateToDate( doc.DocumentElement.Attributes["lastUpdated"].Value );

					// loop through each update
					foreach( XmlNode updateNode in doc.DocumentElement )
					{
						// Any exception in one entry aborts the whole run with -3. This includes a
						// missing attribute, where a null Attributes lookup is dereferenced. Files
						// already copied stay in place, and the registry stamp is not advanced.
						try
						{
							// if the update occurred after the last one processed
							DateTime updateDate = MiscUtils.StrDateToDate( updateNode.Attributes["date"].Value );
							// Only strictly newer entries are processed, so an entry whose date
							// equals the stored stamp counts as already handled.
							if( updateDate.CompareTo(lastNotified) > 0 )
							{
								bUpdateFound = true;

								LogUtils.LogToFile("Found update ("+lastNotified.ToString()+")...");

								// loop through each file in the update
								foreach( XmlNode fileNode in updateNode.SelectNodes("FILES/FILE") )
								{
									// The source URL is the base URL followed by srcfilename.
									string FileUpdatePath = PPUpdatePath + fileNode.Attributes["srcfilename"].Value;
									string AppFilename = "";
									string fileTo = "";

									// Every FILE needs a hascustompath attribute. When it is true,
									// custompath is used with [INSTALLDIR] replaced by the
									// ProgramPath registry value. Otherwise the type attribute
									// picks a folder named in the registry.
									if(fileNode.Attributes["hascustompath"].Value.ToLower().Equals("true"))
									{
										// create custompath file and copy
										string customPath = fileNode.Attributes["custompath"].Value.Replace("[INSTALLDIR]",MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("ProgramPath","")));

										// Only the custom folder is created here. A missing
										// type-based folder makes File.Copy throw, and the run
										// returns -1.
										if(!Directory.Exists(customPath)) 
											Directory.CreateDirectory(customPath);

										fileTo = MiscUtils.CreatePathFilename(customPath, fileNode.Attributes["destfilename"].Value );
									}
									else
									{
										// An unrecognised type leaves fileTo empty. The file is
										// still downloaded, and the copy to an empty path then
										// throws, so the run returns -1.
										switch(fileNode.Attributes["type"].Value.ToLower())
										{
											case "updater":
												fileTo = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("ComponentUpdatePath",""),fileNode.Attributes["destfilename"].Value);
												break;
											case "admin":
												fileTo = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("ComponentPath",""),fileNode.Attributes["destfilename"].Value);
												break;
											case "ascomponent":
												fileTo = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("ASComponentPath",""),fileNode.Attributes["destfilename"].Value);
												// For ascomponent files, an installer from
												// UpdatePath also runs after the copy, with the
												// destination path passed as its quoted argument.
												AppFilename = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("UpdatePath",""),"PPE_ASInstaller.exe");
												break;
											case "processor":
												fileTo = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("ProcessorPath",""),fileNode.Attributes["destfilename"].Value);
												break;
											case "xslt":
												fileTo = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("XsltPath",""),fileNode.Attributes["destfilename"].Value);
												break;
											case "cr_web":
												fileTo = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("CRPath",""),fileNode.Attributes["destfilename"].Value);
												break;
											case "cr_bin":
												// cr_bin and cr_image files go to the bin and images
												// subfolders of CRPath.
												fileTo = MiscUtils.CreatePathFilename(MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("CRPath",""))+"\\bin",fileNode.Attributes["destfilename"].Value);
												break;
											case "cr_image":
												fileTo = MiscUtils.CreatePathFilename(MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("CRPath",""))+"\\images",fileNode.Attributes["destfilename"].Value);
												break;
											default:
												break;
										}
									}

									// A file is fetched when its destination is missing, or when
									// it exists and overwrite is true. The overwrite attribute is
									// read only when the file already exists.
									if( !File.Exists(fileTo) || (File.Exists(fileTo) && fileNode.Attributes["overwrite"].Value.ToLower().Equals("true")) )
									{
										Guid tmpGuid = Guid.NewGuid();
										// The temp file is named from a GUID with its hyphens
										// removed, so repeated files in one run get distinct
										// names.
										TempFilename = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("TempPath",""), tmpGuid.ToString().Replace("-","") + ".tmp");

										LogUtils.LogToFile("Downloading component file '"+FileUpdatePath+"'...");
							
										// get update file
										try
										{
											// The download goes through wc, so the proxy choice
											// made above applies to it.
											wc.DownloadFile(FileUpdatePath,TempFilename);
										}
										catch(Exception e)
										{
											switch (MiscUtils.GetPPRegValue("Lang","en").ToLower())
											{
												case "fr":
													LogUtils.LogToEventsEx(cb,DataPath,sconnect,17,0,"Erreur lors de la vérification de la mise à jour de Policy Patrol",e.Message,"",0,0,0,0,"");
													break;
												default:
													LogUtils.LogToEventsEx(cb,DataPath,sconnect,17,0,"Failed to check for Policy Patrol updates",e.Message,"",0,0,0,0,"");
													break;
											}
											LogUtils.LogToFile("Failed to download component file '"+FileUpdatePath+"' to '"+TempFilename+"'. Error:"+e.Message);
											return -2;
										}

										LogUtils.LogToFile("Download complete...");

										// overwrite component
										try
										{
											// The temp file is deleted only after the copy
											// succeeds. If the copy throws, the temp file is left
											// in TempPath.
											File.Copy(TempFilename,fileTo,true);
											File.Delete(TempFilename);

											if( AppFilename.Length>0 )
											{
												try
												{
													// WaitForExit blocks until the installer finishes,
													// so the next file is not applied while it runs. If
													// the installer fails to start, the error is logged
													// and the update continues.
													Process p = System.Diagnostics.Process.Start(AppFilename,"\""+fileTo+"\"");
													p.WaitForExit();
												}
												catch(Exception e)
												{
													LogUtils.LogToFile("Failed to run application '"+AppFilename+"'. Error:"+e.Message);
												}
											}

											// reload components
											bMustReloadComponents = true;

										}
										catch(Exception e)
										{
											switch (MiscUtils.GetPPRegValue("Lang","en").ToLower())
											{
												case "fr":
													LogUtils.LogToEventsEx(cb,DataPath,sconnect,17,0,"Erreur lors de la vérification de la mise à jour de Policy Patrol",e.Message,"",0,0,0,0,"");
													break;
												default:
													LogUtils.LogToEventsEx(cb,DataPath,sconnect,17,0,"Failed to check for Policy Patrol updates",e.Message,"",0,0,0,0,"");
													break;
											}
											LogUtils.LogToFile("!!!ERROR!!! Failed to apply new file... Error:"+e.Message);
											return -1;
										}

										LogUtils.LogToFile("Component file applied '"+fileTo+"'...");
									}
								}

								// should a notification email be sent?
								if( updateNode.Attributes["sendEmail"].Value.ToLower().Equals("true") )
								{
									// Every entry newer than the stamp must carry a sendEmail
									// attribute, because this check reads it for each one.
									bNotificationSent = true;

									string mailSubject = updateNode.Attributes["subject"].Value;

									// send notification email
									CDO.IMessage oMessage = new CDO.Message();
									oMessage.AutoGenerateTextBody = false;
									// Adds a custom mail header whose value is notification. The
									// fields collection is then updated and resynced before the
									// addresses are set.
									oMessage.Fields.Append("urn:schemas:mailheader:x-policypatrol", DataTypeEnum.adBSTR,-1, FieldAttributeEnum.adFldUnspecified, "notification");
									oMessage.Fields.Update();
									oMessage.Fields.Resync(ResyncEnum.adResyncAllValues);
									oMessage.From = From;
									oMessage.To = To;
									oMessage.CC = CC;
									oMessage.BCC = BCC;
									oMessage.Subject = mailSubject;
									XmlNode plainNode = updateNode.SelectSingleNode("PLAINBODY");
									if( plainNode!=null )
										oMessage.TextBody = plainNode.InnerText;
									XmlNode htmlNode = updateNode.SelectSingleNode("HTMLBODY");
									if( htmlNode!=null )
										oMessage.HTMLBody = htmlNode.InnerText;
										
									string PickupFolder = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("PickupPath",""));
									Guid tmpGuid = Guid.NewGuid();
									string lfilename = MiscUtils.CreatePathFilename(PickupFolder, "__PP2__"+ tmpGuid.ToString().Replace("-","") + ".eml");
									// The message is not sent directly. It is saved as an .eml
									// file in the PickupPath folder, named with a __PP2__ prefix
									// and a GUID, and any file with the same name is overwritten.
									oMessage.GetStream().SaveToFile( lfilename, SaveOptionsEnum.adSaveCreateOverWrite );

									LogUtils.LogToFile("Update notification ("+lfilename+") sent ("+mailSubject+")");

									switch (MiscUtils.GetPPRegValue("Lang","en").ToLower())
									{
										case "fr":
											LogUtils.LogToEventsEx(cb,DataPath,sconnect,16,0,"La note de mise à jour de Policy Patrol a été envoyée","","",0,0,0,0,"");
											break;
										default:
											LogUtils.LogToEventsEx(cb,DataPath,sconnect,16,0,"Policy Patrol update notification has been sent","","",0,0,0,0,"");
											break;
									}
								}
							}
						}
						catch(Exception e)
						{
							switch (MiscUtils.GetPPRegValue("Lang","en").ToLower())
							{
								case "fr":
									LogUtils.LogToEventsEx(cb,DataPath,sconnect,17,0,"Erreur lors de la vérification de la mise à jour de Policy Patrol",e.Message,"",0,0,0,0,"");
									break;
								default:
									LogUtils.LogToEventsEx(cb,DataPath,sconnect,17,0,"Failed to check for Policy Patrol updates",e.Message,"",0,0,0,0,"");
									break;
							}
							LogUtils.LogToFile("Failed to parse update file. Error:"+e.Message);
							return -3;
						}
					}	

					// The outcome events use code 16, and the failure events above use code 17.
					// The French text is chosen only when the Lang registry value is fr.
					if( !bUpdateFound )
					{
						switch (MiscUtils.GetPPRegValue("Lang","en").ToLower())
						{
							case "fr":
								LogUtils.LogToEventsEx(cb,DataPath,sconnect,16,0,"Pas de nouvelles mises à jour Policy Patrol","","",0,0,0,0,"");
								break;
							default:
								LogUtils.LogToEventsEx(cb,DataPath,sconnect,16,0,"No new Policy Patrol updates","","",0,0,0,0,"");
								break;
						}
					}
					else
					{
						if( !bNotificationSent )
						{
							switch (MiscUtils.GetPPRegValue("Lang","en").ToLower())
							{
								case "fr":
									LogUtils.LogToEventsEx(cb,DataPath,sconnect,16,0,"La mise à jour de Policy Patrol a été apliquée","","",0,0,0,0,"");
									break;
								default:
									LogUtils.LogToEventsEx(cb,DataPath,sconnect,16,0,"Policy Patrol update(s) have been applied","","",0,0,0,0,"");
									break;
							}
						}
						// The stamp saved is the manifest's lastUpdated, truncated to minutes, not
						// the time of this run. It is written only after every entry succeeds and
						// at least one was newer, so a failed run leaves it unchanged and the same
						// entries are tried again.
						MiscUtils.SetPPRegValue( "PPLastNotification", PPLastChecked.ToString("yyyyMMddHHmm") );
					}
				}
				catch(Exception e)
				{
					// This catch handles download failures and any other exception outside the
					// per-entry try, such as a missing lastUpdated attribute.
					switch (MiscUtils.GetPPRegValue("Lang","en").ToLower())
					{
						case "fr":
							LogUtils.LogToEventsEx(cb,DataPath,sconnect,17,0,"Erreur lors de la vérification de la mise à jour de Policy Patrol",e.Message,"",0,0,0,0,"");
							break;
						default:
							LogUtils.LogToEventsEx(cb,DataPath,sconnect,17,0,"Failed to check for Policy Patrol updates",e.Message,"",0,0,0,0,"");
							break;
					}
					LogUtils.LogToFile("Failed to download update file ("+url+"). Error:"+e.Message);
					return -4;
				}
			}
			finally
			{
				// initUndo runs on every exit, including the early error returns, and releases the
				// Code4 used for the parameter reads and event writes.
				cb.initUndo();
				cb = null;
			}
			return 0;
		}

		// indiciate that no file should be run after the updates
		public override int RunApplicationAfterUpdate( out string Filename )
		{
			Filename = "";
			return 0;
		}

		// do nothing once the update is complete
		public override int PostUpdate()
		{
			return 0;
		}
	}
}
