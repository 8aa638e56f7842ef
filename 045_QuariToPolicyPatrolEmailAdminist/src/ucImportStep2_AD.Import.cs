/*
 * Second wizard step for importing directory accounts: the user browses a lazily loaded tree,
 * moves entries from an available grid to a selected grid, then advances. GetNextStep turns the
 * selected rows into items and stores them under "USERS" in the shared ItemDataList. If asked, it
 * resolves each entry's LDAP group memberships, including its primary group, into
 * "RESOLVED_GROUPS". It then appends both lists to PP4_USERS, with extra addresses going to
 * PP4_USERS_PROXY. Last, it records each distinct server and naming context in PP4_AUTOLICENSE.
 * Steps run in that order because saving and the license pass read the lists back from
 * ItemDataList.
 */
using System;
using System.Collections;
using System.DirectoryServices;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xceed.Utils.Collections;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using ActiveDs;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucImportStep2_AD : BaseUCWizard
	{
		#region Public Methods
		/// <summary>
		/// Returns null when the import ends, unless "CONFIG_WIZARD" is set, in which case it
		/// returns the step stored under "CONFIG_COMPLETE_STEP". Any exception that reaches the
		/// outer catch is shown in a dialog, and the method returns null without moving on.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				ProgressFormEx frmStatus = null;
				Hashtable htResolved = null;

				//
				// Build Users List
				//
				PP_SelectedUserItems objUserItemList = new PP_SelectedUserItems();
				// Each selected row becomes an item keyed by the hash of its lower-cased email.
				// The row itself is kept as the "DATAROW" param so the save loop can later read
				// columns the item does not carry (MBX_SERVER, MBX_PATH, ACC_NAME, OTHER_MAILBOX,
				// COMPUTER).
				foreach (DataRow r in gridSelUsers.DataRows)
				{
					int iUserType = Convert.ToInt32(r.Cells["IMAGE"].Value);
					string strName = r.Cells["NAME"].Value.ToString();
					string strEmail = r.Cells["EMAIL"].Value.ToString();
					// Lower-casing first makes "Ann@Host" and "ann@host" produce the same key.
					int iEmailHashCode = r.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode();
					string strDomainName = r.Cells["DOMAINNAME"].Value.ToString();
					string strPath = r.Cells["PATH"].Value.ToString();

					PP_SelectedUserItem objItem = objUserItemList.Add(iEmailHashCode, (PP_UserTypeEnum)iUserType, strName, strEmail, strDomainName, strPath);															
					objItem.AddParam("DATAROW", r);
					objItem.PrimaryGroupId = Convert.ToInt32(r.Cells["PRI_GROUP_ID"].Value);
				}
				// Stored before group resolution; the save and license passes read "USERS" back
				// from ItemDataList rather than from this local.
				this.ItemDataList.UpdateItem("USERS", objUserItemList);
				
				// With the box unticked this method leaves "RESOLVED_GROUPS" untouched and goes
				// straight to saving.
				if (chkResolveGroups.Checked)
				{
					//
					// Build Progress Bar
					//
					frmStatus = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_READING_GROUPS"), gridSelUsers.DataRows.Count, false);
					
					//
					// Build list of selected Users/Groups for fast lookup
					//
					PP_SelectedItems lstSelUser = new PP_SelectedItems();
					// Hashes of the lower-cased names of the selected rows, so a group the user
					// already picked by hand is not added again as a resolved group.
					foreach (DataRow r in gridSelUsers.DataRows) 
					{
						lstSelUser.Add(r.Cells["NAME"].Value.ToString().ToLower().GetHashCode(), "", "");
					}

					PP_SelectedUserItems objUserGroupList = new PP_SelectedUserItems();

					// The short domain name becomes the prefix of "DOMAIN\samAccountName" for
					// resolved groups.
					ADSystemInfo adInfo = new	ADSystemInfoClass();
					string strDomainName = adInfo.DomainShortName;

					//
					// Get Dbf PP4_USERS
					//
					Data4 tUsers = new Data4(this.Folder.Component.Computer.Codebase, "PP4_USERS");
					// Query set over PP4_USERS, reused for every NAME_HASH and GUID_HASH lookup in
					// the loop below and freed after it.
					Relate4set _Relset = new Relate4set(tUsers); 

					foreach (DataRow r in gridSelUsers.DataRows)
					{
						//
						// Get Groups for each User/Group
						//							
						try
						{	
							DirectoryEntry uEntry = new DirectoryEntry(r.Cells["PATH"].Value.ToString());
							string[] uRefresh = {"memberOf", "primaryGroupID"};
							// Only these two attributes are fetched. memberOf does not list a
							// user's primary group, which is why the second block below looks that
							// group up through primaryGroupID.
							uEntry.RefreshCache(uRefresh);
							if (uEntry.Properties.Contains("memberOf"))
							{
								for (int i=0; i < uEntry.Properties["memberOf"].Count; i++)
								{									
									string strLink = "LDAP://" + (r.Cells["COMPUTER"].Value.ToString().Length > 0 ? r.Cells["COMPUTER"].Value.ToString()  + "/" : "" ) + uEntry.Properties["memberOf"][i].ToString();
									DirectoryEntry gEntry = new DirectoryEntry(strLink);									
									string[] gRefresh = {"objectClass", "displayName", "distinguishedName", "cn", "mail", "primaryGroupToken"};
									gEntry.RefreshCache(gRefresh);
									//
									// apparently mail enabled groups don't count
									//
									if (gEntry.Properties.Contains("mail") == false)
									{
										//
										// Make sure its a group
										//
										if (gEntry.Properties.Contains("objectClass") && gEntry.Properties.Contains("distinguishedName"))
										{
											//
											// Display name not setup for contacts too
											//
											if (gEntry.Properties.Contains("displayName") || gEntry.Properties.Contains("cn"))
											{
												// displayName is preferred and cn is the fallback;
												// the lower-cased name hash is the key for both
												// duplicate checks.
												string strName = gEntry.Properties.Contains("displayName") ? gEntry.Properties["displayName"][0].ToString() : gEntry.Properties["cn"][0].ToString();
												int iNameHashCode = strName.ToLower().GetHashCode();												

												// Check if user/group has been processed allready			
												if ((objUserGroupList.GetByID(iNameHashCode) == null) && (lstSelUser.GetByID(iNameHashCode) == null))
												{			
													// check if its exists in the database...								
													_Relset.querySet("NAME_HASH=" + iNameHashCode);
													// A matching record counts only if it is not flagged
													// deleted, because flagged records stay in the table
													// and are still returned by the query.
													bool blnExists = false;
													for(_Relset.top(); _Relset.eof()==0; _Relset.skip(1))	
													{
														if (tUsers.deleted() == 0)
														{
															blnExists = true;
															break;
														}
													}

													if (!blnExists)										
													{ 
														// No email is stored. The domain name is set only
														// when samAccountName is in the entry's property
														// cache, and it is empty otherwise.
														PP_SelectedUserItem oItem = objUserGroupList.Add(iNameHashCode, PP_UserTypeEnum.Group, strName, "", (gEntry.Properties.Contains("samAccountName") ? strDomainName + "\\" + gEntry.Properties["samAccountName"][0].ToString() : ""), gEntry.Path);
														if (gEntry.Properties.Contains("primaryGroupToken"))
														{
															try
															{
																// A token that fails to convert is ignored, and
																// PrimaryGroupId keeps its prior value.
																oItem.PrimaryGroupId = Convert.ToInt32(gEntry.Properties["primaryGroupToken"][0]);
															}
															catch	
															{
															}
														}
													}
												}										
											}
										}
									}
									// Each group entry is closed and disposed inside the loop, so
									// one binding per membership is open at a time.
									gEntry.Close();
									gEntry.Dispose();
								}
							}
							//
							// add the "domain users" group
							//
							try
							{
								if (uEntry.Properties.Contains("primaryGroupID"))
								{
									//
									// Load all groups with primary group tokens
									//
									if (htResolved == null)
									{
										// Built once, on the first entry that has a
										// primaryGroupID, then reused for every later row. It maps
										// primaryGroupToken to {name, path} for groups that have a
										// cn and whose token is not already saved as a GUID_HASH.
										htResolved = new Hashtable();
					
										DirectoryEntry rootEntry = new DirectoryEntry();
										if (radioDefaultDC.Checked)
										{
											// An empty string asks for the default naming context;
											// otherwise the server typed in txtDC is used.
											rootEntry.Path =  ADUtils.GetNamingContextEx("");
										}
										else
										{
											rootEntry.Path = ADUtils.GetNamingContextEx(txtDC.Text);
										}

										DirectorySearcher groupSearcher = new DirectorySearcher();
										groupSearcher.SearchRoot = rootEntry;
										groupSearcher.Filter = "(objectClass=group)";					
										// A non-zero PageSize makes the search paged, so domains
										// with more groups than one page still return all of them.
										groupSearcher.PageSize = 1000;
										groupSearcher.SearchScope = SearchScope.Subtree;									
										groupSearcher.PropertiesToLoad.Add("objectClass");
										groupSearcher.PropertiesToLoad.Add("displayName");
										groupSearcher.PropertiesToLoad.Add("distinguishedName");
										groupSearcher.PropertiesToLoad.Add("cn");										
										groupSearcher.PropertiesToLoad.Add("primaryGroupToken");

										foreach (SearchResult result in groupSearcher.FindAll()) 
										{
											if (result.Properties.Contains("mail") == false)
											{
												if (result.Properties.Contains("cn") && result.Properties.Contains("primaryGroupToken") )
												{
													string strName = result.Properties.Contains("displayName") ? result.Properties["displayName"][0].ToString() : result.Properties["cn"][0].ToString();						
													int iPrimaryGroupToken = Convert.ToInt32(result.Properties["primaryGroupToken"][0]);
													
													// check if its exists in the database...				
													_Relset.querySet("GUID_HASH=" + iPrimaryGroupToken.ToString());
													bool blnExists = false;
													for(_Relset.top(); _Relset.eof()==0; _Relset.skip(1))	
													{
														if (tUsers.deleted() == 0)
														{
															blnExists = true;
															break;
														}
													}

													if (!blnExists)			
													{
														// When two groups share a token, the first result
														// keeps it.
														if (!htResolved.ContainsKey(iPrimaryGroupToken))
														{
															string[] s = {strName, result.Path};
															htResolved.Add(iPrimaryGroupToken, s); 
														}
													}

												}
											}
										}
									}
									
									// Nothing is added if the user's primary group was excluded
									// above (already in the database) or was not found by the
									// search.
									if (htResolved.ContainsKey(Convert.ToInt32(uEntry.Properties["primaryGroupID"][0])))
									{
										string[] s = (string[])htResolved[Convert.ToInt32(uEntry.Properties["primaryGroupID"][0])];

										// Check if group has been processed allready			
										int iNameHashCode = s[0].ToLower().GetHashCode();
										if ((objUserGroupList.GetByID(iNameHashCode) == null) && (lstSelUser.GetByID(iNameHashCode) == null))
										{			
											// Unlike memberOf groups, these items get an empty
											// domain name.
											PP_SelectedUserItem oItem = objUserGroupList.Add(s[0].ToLower().GetHashCode(), PP_UserTypeEnum.Group, s[0], "", "", s[1]);
											oItem.PrimaryGroupId = Convert.ToInt32(uEntry.Properties["primaryGroupID"][0]);
										}
									}
								}
							}
							catch {}


							uEntry.Close();
							uEntry.Dispose();
						}
						catch  {};
						// Called once per selected row even after a swallowed error, matching the
						// row count given to the progress form.
						frmStatus.StepStatus();
					}
					_Relset.free();
					tUsers.close();
					
					this.ItemDataList.UpdateItem("RESOLVED_GROUPS", objUserGroupList, null);
					frmStatus.CloseIt();
				}

				//
				// save to database
				//
				frmStatus = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), (this.ItemDataList.GetItemValue("USERS", new PP_SelectedUserItems()) as PP_SelectedUserItems).Count + (this.ItemDataList.GetItemValue("RESOLVED_GROUPS", new PP_SelectedUserItems()) as PP_SelectedUserItems).Count, false);

				// open table
				Data4 tUser = new Data4(this.Folder.Component.Computer.Codebase, "PP4_USERS");
				// When the table cannot be opened, the CodeBase error is shown and the method
				// returns null without saving anything.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0) { frmDataError frmError = new frmDataError(this.Folder.Component.Computer.Codebase); frmError.ShowDialog(); frmError.Dispose(); return null; }
				Data4 tUserProxy = new Data4(this.Folder.Component.Computer.Codebase, "PP4_USERS_PROXY");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0) { frmDataError frmError = new frmDataError(this.Folder.Component.Computer.Codebase); frmError.ShowDialog(); frmError.Dispose(); return null; }

				// Field4 objects write into the table's current record buffer; the values set
				// between appendStart and append form the new record.
				Field4 pUserID = new Field4(tUser, "USER_ID");
				Field4 pType = new Field4(tUser, "TYPE");
				Field4 pName = new Field4(tUser, "NAME");
				Field4 pNameHash = new Field4(tUser, "NAME_HASH");
				Field4 pNameAltHash = new Field4(tUser, "NAME_AHASH");
				Field4 pDomName = new Field4(tUser, "DOM_NAME");
				Field4 pGuid = new Field4(tUser, "GUID");
				Field4 pGuidHash = new Field4(tUser, "GUID_HASH");
				Field4 pGuidAltHash = new Field4(tUser, "GUID_AHASH");
				Field4 pEmail = new Field4(tUser, "EMAIL");
				Field4 pEmailHash = new Field4(tUser, "EMAIL_HASH");
				Field4 pEmailAltHash = new Field4(tUser, "EMAIL_AHSH");
				Field4 pManName = new Field4(tUser, "MAN_NAME");
				Field4 pManEmail = new Field4(tUser, "MAN_EMAIL");
				Field4 pPathType = new Field4(tUser, "PATH_TYPE");
				Field4 pPath = new Field4(tUser, "PATH");
				Field4 pPathHash = new Field4(tUser, "PATH_HASH");
				Field4 pPathAltHash = new Field4(tUser, "PATH_AHASH");
				Field4 pAccName = new Field4(tUser, "ACC_NAME");
				Field4 pMBServer = new Field4(tUser, "MBX_SERVER");
				Field4 pMBPath = new Field4(tUser, "MBX_PATH");
				Field4 pJunkEnable = new Field4(tUser, "JUNKENABLE");
				Field4 pFolderID = new Field4(tUser, "FOLDER_ID");
				Field4 pDateAdded = new Field4(tUser, "DATE_ADDED");
				Field4 pAddedBy = new Field4(tUser, "ADDED_BY");

				Field4 pProxyUserID = new Field4(tUserProxy, "USER_ID");							
				Field4 pProxyType = new Field4(tUserProxy, "EMAIL_TYPE");
				Field4 pProxyEmail = new Field4(tUserProxy, "EMAIL");
				Field4 pProxyEmailHash = new Field4(tUserProxy, "EMAIL_HASH");
				Field4 pProxyEmailAltHash = new Field4(tUserProxy, "EMAIL_AHSH");

				// Both tables stay locked for the whole save, so every append below runs under
				// these locks.
				tUserProxy.lockAll();
				tUser.lockAll();
				try
				{
				// The starting key comes from DataUtils.GetNextUserPK. Each appended user or group
				// takes the next integer, so keys are consecutive within one import.
				int iNextUserPK = DataUtils.GetNextUserPK(this.Folder.Component.Computer.Codebase, tUser, (this.ItemDataList.GetItemValue("USERS", new PP_SelectedUserItems()) as PP_SelectedUserItems).Count + (this.ItemDataList.GetItemValue("RESOLVED_GROUPS", new PP_SelectedUserItems()) as PP_SelectedUserItems).Count + 10);
				foreach (PP_SelectedUserItem objUserItem in (PP_SelectedUserItems)this.ItemDataList.GetItemValue("USERS"))
				{																					
					// These values come from the grid row kept on the item, not from the item
					// itself.
					string strMBServer = ((DataRow)objUserItem.GetParam("DATAROW")).Cells["MBX_SERVER"].Value.ToString();
					string strMBPath = ((DataRow)objUserItem.GetParam("DATAROW")).Cells["MBX_PATH"].Value.ToString();
					string strAccName = ((DataRow)objUserItem.GetParam("DATAROW")).Cells["ACC_NAME"].Value.ToString();
					string strOtherEmail = ((DataRow)objUserItem.GetParam("DATAROW")).Cells["OTHER_MAILBOX"].Value.ToString();

					tUser.appendStart();
					tUser.blank();

					pUserID.assignInt(iNextUserPK);
					pType.assignInt((int)objUserItem.Type);
					pName.assignUnicode(objUserItem.Name);
					pNameHash.assignInt(objUserItem.Name.ToLower().GetHashCode());
					// Each text column is stored three ways: the text, an Int hash of the
					// lower-cased text, and an alternate hash from MiscUtils. Strings given to
					// assign get a trailing "\0", while assignUnicode values do not.
					pNameAltHash.assign(MiscUtils.GetAltHashCode(objUserItem.Name.ToLower()) + "\0");						
					pDomName.assign(objUserItem.DomainName + "\0");
					pGuid.assign("\0");
					// GUID_HASH holds the primary group id. That is the column the token query
					// during resolution checks to skip groups already saved.
					pGuidHash.assignInt(objUserItem.PrimaryGroupId);
					pGuidAltHash.assign("\0");
					pEmail.assign(objUserItem.Email.ToLower() + "\0");
					pEmailHash.assignInt(objUserItem.Email.ToLower().GetHashCode());
					pEmailAltHash.assign(MiscUtils.GetAltHashCode(objUserItem.Email.ToLower()) + "\0");
					pManName.assignUnicode("");
					pManEmail.assign("\0");
					// Wizard TYPE to PATH_TYPE: "AD"→1, "EX55"→2, "NOTES"→3, anything else→0.
					switch (this.ItemDataList.GetItemValueStr("TYPE"))
					{
						case "AD":
							pPathType.assignInt(1);
							break;
						case "EX55":
							pPathType.assignInt(2);
							break;
						case "NOTES":
							pPathType.assignInt(3);
							break;
						default:
							pPathType.assignInt(0);
							break;
					}
					pPath.assignUnicode(objUserItem.Path);
					pPathHash.assignInt(objUserItem.Path.ToLower().GetHashCode());
					pPathAltHash.assign(MiscUtils.GetAltHashCode(objUserItem.Path.ToLower()) + "\0");
					pJunkEnable.assignInt(0);
					pAccName.assign(strAccName + "\0");
					pMBServer.assign(strMBServer + "\0");
					pMBPath.assignUnicode(strMBPath);
					pFolderID.assignInt(this.Folder.FolderID);
					// Local time as a 14-digit yyyyMMddHHmmss string.
					pDateAdded.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					pAddedBy.assignUnicode(this.Folder.Component.Computer.User.Username);

					tUser.append();
					
					// OTHER_MAILBOX holds "|"-separated addresses. Empty pieces are skipped, so
					// "A||B" yields two proxy rows, both carrying this user's USER_ID.
					if (strOtherEmail.Length > 0)
					{
						// Split out emails and add to proxy addr table.
						string[] emails = strOtherEmail.Split("|".ToCharArray());
						foreach (string email in emails)
						{
							if (email.Length > 0)
							{
								tUserProxy.appendStart();
								tUserProxy.blank();
								
								pProxyUserID.assignInt(iNextUserPK);
								pProxyType.assignInt(0);
								pProxyEmail.assign(email.ToLower() + "\0");
								pProxyEmailHash.assignInt(email.ToLower().GetHashCode());
								pProxyEmailAltHash.assign(MiscUtils.GetAltHashCode(email.ToLower()) + "\0");

								tUserProxy.append();
							}
						}
					
					}

					frmStatus.StepStatus();
					// The key advances only after the proxy rows, so they share the user's key.
					iNextUserPK++;
				}
				
				//
				// Add resolved groups
				//
				if (this.ItemDataList.ValueExists("RESOLVED_GROUPS"))
				{
					// Groups continue the same key sequence after the users. TYPE is always 1,
					// email fields are blank, and columns not assigned here keep the values set by
					// blank().
					foreach (PP_SelectedUserItem objUserItem in (PP_SelectedUserItems)this.ItemDataList.GetItemValue("RESOLVED_GROUPS"))
					{																					
						tUser.appendStart();
						tUser.blank();

						pUserID.assignInt(iNextUserPK);
						pType.assignInt(1);
						pName.assignUnicode(objUserItem.Name);
						pNameHash.assignInt(objUserItem.Name.ToLower().GetHashCode());
						pNameAltHash.assign(MiscUtils.GetAltHashCode(objUserItem.Name.ToLower()) + "\0");						
						pDomName.assign(objUserItem.DomainName + "\0");
						pGuid.assign("\0");
						pGuidHash.assignInt(objUserItem.PrimaryGroupId);
						pGuidAltHash.assign("\0");
						pEmail.assign("\0");
						pEmailHash.assignInt(0);
						pEmailAltHash.assign("\0");
						switch (this.ItemDataList.GetItemValueStr("TYPE"))
						{
							case "AD":
								pPathType.assignInt(1);
								break;
							case "EX55":
								pPathType.assignInt(2);
								break;
							case "NOTES":
								pPathType.assignInt(3);
								break;
							default:
								pPathType.assignInt(0);
								break;
						}
						pPath.assignUnicode(objUserItem.Path);
						pPathHash.assignInt(objUserItem.Path.ToLower().GetHashCode());
						pPathAltHash.assign(MiscUtils.GetAltHashCode(objUserItem.Path.ToLower()) + "\0");
						pFolderID.assignInt(this.Folder.FolderID);
						pDateAdded.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
						pAddedBy.assignUnicode(this.Folder.Component.Computer.User.Username);

						tUser.append();
						frmStatus.StepStatus();
						iNextUserPK++;
					}
				}				

				}
				catch
				{
					tUserProxy.unlock();
					tUserProxy.close();
					tUser.unlock();
					tUser.close();
					frmStatus.CloseIt();
					throw;
				}

				// Unlocking happens here on the success path. An exception during the appends
				// unlocks and closes both tables and closes the progress form before reaching the
				// handler.
				tUserProxy.unlock();
				tUserProxy.close();

				tUser.unlock();
				tUser.close();

				// If PP4_AUTOLICENSE fails to open, this pass is skipped without a message and the
				// import still counts as done.
				Data4 tAutoLic = new Data4(this.Folder.Component.Computer.Codebase, "PP4_AUTOLICENSE");
				if (this.Folder.Component.Computer.Codebase.errorCode == 0)
				{
					Field4 pType2 = new Field4(tAutoLic, "TYPE");
					Field4 pServer = new Field4(tAutoLic, "SERVER");
					Field4 pFailed = new Field4(tAutoLic, "FAILED");
					Field4 pPath2 = new Field4(tAutoLic, "PATH");
						
					Relate4set _Relset = new Relate4set(tAutoLic); 
					PP_SelectedItems lstAdded = new PP_SelectedItems();
					foreach (PP_SelectedUserItem objUserItem in (PP_SelectedUserItems)this.ItemDataList.GetItemValue("USERS"))
					{

						// Same TYPE mapping as above, except an unknown type stays 0 and adds no
						// license row.
						int iType = 0;
						switch (this.ItemDataList.GetItemValueStr("TYPE"))
						{
							case "AD":
								iType = 1;
								break;
							case "EX55":
								iType = 2;
								break;
							case "NOTES":
								iType = 3;
								break;
						}

						if (iType != 0)
						{
							string strComputer = ((DataRow)objUserItem.GetParam("DATAROW")).Cells["COMPUTER"].Value.ToString().ToLower();
							string strPath = ADUtils.GetNamingContextEx(strComputer);
							// In-run dedupe key from "type_computer" plus the naming context: type
							// 1, computer "dc1" and path "DC=x" hash the string "1_dc1DC=x".
							int lngCheckSum = Convert.ToString(iType.ToString() + "_" + strComputer + strPath).GetHashCode();

							if (lstAdded.GetByID(lngCheckSum)==null)
							{
								lstAdded.Add(lngCheckSum, "", "");

								//look for an existing entry in the table...
								bool blnFound = true;
								// Linear scan of the whole table. blnFound stays true when no row
								// matches, and true means a new row is appended.
								for(tAutoLic.top(); tAutoLic.eof()==0; tAutoLic.skip(1))	
								{
									if (pType2.getInt() == iType && pServer.str().Equals(strComputer) && pPath2.str().Equals(strPath))
									{
										//already listed...
										blnFound = false;
										break;
									}
								}
								if (blnFound == true)
								{
									// Locked only around this single append, unlike the user
									// tables, which stay locked across the whole save.
									tAutoLic.lockAll();
									tAutoLic.appendStart();
									tAutoLic.blank();

									pType2.assignInt(iType);
									pServer.assign(strComputer + "\0");
									pFailed.assignInt(0);
									if (iType == 1)
									{
										// PATH is written only for type 1; other types keep the
										// blank value.
										pPath2.assign(strPath + "\0");
									}
									tAutoLic.append();									
									tAutoLic.unlock();
								}
							}
						}
					}

					_Relset.free();
					tAutoLic.close();
				}

				// The progress form stays open through the license pass and closes only here.
				frmStatus.CloseIt();				

				//
				// Step 4 are we the "setup" wizard
				//
				if (this.ItemDataList.GetItemValueBool("CONFIG_WIZARD", false) == true)
				{
					return (BaseUCWizard)this.ItemDataList.GetItemValue("CONFIG_COMPLETE_STEP", null);
				}
			}
			catch (Exception err)
			{
				new frmException(err, this.Folder.Component).ShowDialog();
				return null;
			}

			return null;
		}

		/// <summary>
		/// Returns a new first-step instance; this method carries no state back to it.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucImportStep1();
			}
			catch (Exception err)
			{
				new frmException(err, this.Folder.Component).ShowDialog();				
			}

			return null;
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// The node's Tag holds the container path whose entries fill the available-users grid.
		/// </summary>
		private void treviewItems_SelectedItemChanged(object sender, System.EventArgs e)
		{
			try
			{	
				if (treeviewItems.SelectedItem != null)
				{					
					FillADUserList(treeviewItems.SelectedItem.Tag.ToString());
				}
			}
			catch(Exception err)
			{
				new frmException(err, this.Folder.Component).ShowDialog();
			}		
		}

		/// <summary>
		/// Toggling Expanded raises newnode_ExpandedChanged, so a double-click loads children the
		/// same way the expand button does.
		/// </summary>
		private void treeviewItems_ItemDoubleClick(object sender, SmartItemEventArgs e)
		{
			(e.Item as Node).Expanded = !(e.Item as Node).Expanded;
		}
		
		/// <summary>
		/// Children load lazily. A collapsed node holds a dummy child, and the first expansion
		/// swaps it for the real containers found under the node's Tag path. Later expansions find
		/// no dummy and do not reload.
		/// </summary>
		private void newnode_ExpandedChanged(object sender, EventArgs e) 
		{
			try
			{
				Node nodeParent = (Node)sender;					
				if (nodeParent.Expanded)
				{
					// Every SuspendUpdate is matched by a ResumeUpdate, both here and in the
					// catch, so the tree does not stay frozen after a failure.
					treeviewItems.SuspendUpdate();

					if (HasDummyNode(nodeParent))
					{
						//
						// Remove dummy node
						//		
						RemoveDummyNode(nodeParent);

						//
						// Add OU objects
						//
						FillADList(radioDC.Checked ? txtDC.Text : "", nodeParent.Tag.ToString(), nodeParent);
					}

					treeviewItems.ResumeUpdate();
				}
			}
			catch (Exception err)
			{
				treeviewItems.ResumeUpdate();
				new frmException(err, this.Folder.Component).ShowDialog();
			}
		}


		private void ucImportStep2_AD_Resize(object sender, EventArgs e)
		{
			try
			{
				// Keeps both grids the same width around the button strip: panelUsers 800 and
				// panelButtons 80 give 400 - 40 = 360.
				panelAvailUsers.Width = panelUsers.Width / 2 - panelButtons.Width / 2;
				// Pushes the buttons down to about the middle of their panel, 30 pixels above
				// centre.
				panelButtonsTop.Height = panelButtons.Height / 2 - 30;
			}
			catch(Exception err)
			{
				new frmException(err, this.Folder.Component).ShowDialog();
			}
		}

		private void splitter1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			try
			{
				panelAvailUsers.Width = panelUsers.Width / 2 - panelButtons.Width / 2;
			}
			catch(Exception err)
			{
				new frmException(err, this.Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Moves every selected available row to the selected grid, copying each cell by field name
		/// along with the Tag.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataRow r1, r2;
					
				gridAvailUsers.BeginInit();
				gridSelUsers.BeginInit();

				// Always takes SelectedRows[0], because removing that row from the grid also drops
				// it from the selection, so the loop ends once the selection is empty.
				while (gridAvailUsers.SelectedRows.Count > 0)
				{
					r1 = ((DataRow)gridAvailUsers.SelectedRows[0]);
					r2 = gridSelUsers.DataRows.AddNew();

					foreach (DataCell dc in r1.Cells)
					{
						r2.Cells[dc.FieldName].Value = r1.Cells[dc.FieldName].Value;
					}

					r2.Tag = r1.Tag;

					r2.EndEdit();
					gridAvailUsers.DataRows.Remove(r1);
				}

				gridAvailUsers.EndInit();
				gridSelUsers.EndInit();
			}
			catch(Exception err)
			{
				new frmException(err, this.Folder.Component).ShowDialog();
			}
		}

		#endregion
	}
}
