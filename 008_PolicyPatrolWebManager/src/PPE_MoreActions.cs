/*
 * Carries out bulk actions chosen on a page of monitored messages: adding senders' IP addresses,
 * email addresses or domains to the white or black list, delivering messages to another recipient,
 * or moving them to another folder. PerformActions is the entry point. It either uses the incoming
 * strings directly (history messages) or first resolves MessageIdentity keys through the lazily
 * loaded folder list into deduplicated address, domain or IP lists. It then calls the matching
 * action method, which fills an ActionResult with succeeded and failed items. Connection errors
 * put a localized message in Session["ErrorMessage"] and redirect to Error.aspx.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Net;
using System.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

namespace PolicyPatrolWebManager
{
	public partial class PPE_MoreActions : System.Web.UI.Page
	{
		private PPE_BaseMonitoringCache baseMonitorObject = null;
		/// <summary>
		/// Filled on the first read of MonitoringFolderList and then reused for the rest of this
		/// page instance.
		/// </summary>
		private PPE_MonitoringCacheFolders cacheFolderList = null;
		/// <summary>
		/// Scratch fields that every lookup loop overwrites; after a call they hold whatever the
		/// last processed item left in them.
		/// </summary>
		private PPE_MonitoringCacheFolder cacheFolder = null;
		private PPE_MonitoringCacheMessage cacheMesg = null;

		/// <summary>
		/// Loads the folder list through BaseMonitorObject only once; later reads return the same
		/// object without another call.
		/// </summary>
		protected PPE_MonitoringCacheFolders MonitoringFolderList
		{
			get
			{
				try
				{
					if (this.cacheFolderList == null)
						this.cacheFolderList = BaseMonitorObject.ReadMonitoringFolderList();
				}
				catch (Exception ex)
				{
					// Any failure to read the folder list is reported as a lost connection. The
					// localized "NoConnection" text is combined with the exception message for the
					// error page, and Redirect with true ends the response.
					ResourceUtils resourceUtils = new ResourceUtils((ResourceManager) Application["RM"]);
					Session["ErrorMessage"] = resourceUtils.GetString("NoConnection") + "<br>(" + ex.Message + ")";
					Response.Redirect("Error.aspx",true);
				}
				return this.cacheFolderList;
			}
		}

		/// <summary>
		/// Resolves the requesting host name with DNS and returns the first address as text, or an
		/// empty string if that entry is null. It is evaluated on every access, so each add or move
		/// call below triggers a fresh lookup.
		/// </summary>
		protected string ClientIPAddress
		{
			get
			{
				IPHostEntry hostEntry = Dns.GetHostByName(Request.UserHostName);
				string ipAddress = String.Empty;
				if (hostEntry.AddressList[0] != null)
				{
					IPAddress address = hostEntry.AddressList[0];
					ipAddress = address.ToString();
				}
				return ipAddress;
			}
		}

		#region action methods
		/// <summary>
		/// Whitelists each IP string. An IP already present in the success or failed list is
		/// skipped, so duplicates in the input are handled once. Unless bForceAdd is set, an IP
		/// already on the blacklist goes to FailedList without being added.
		/// </summary>
		private ActionResult AddIPaddressToWhiteList(ArrayList aList, bool bForceAdd)
		{
			ActionResult result = new ActionResult(Actions.AddIPToWhite);
			
			try
			{
				bool silent = false;
				foreach (string ip in aList)	
				{
					if (!result.SuccessList.Contains(ip) && !result.FailedList.Contains(ip))
					{
						if (bForceAdd || !this.BaseMonitorObject.IPExistsInBlacklist(ip))
						{
							silent = false;
							// A false return with silent set is still counted as a success; only a
							// false return with silent clear is counted as a failure.
							if (this.BaseMonitorObject.AddToIPWhitelist(ClientIPAddress, User.Identity.Name, ip,out silent))
								result.SuccessList.Add(ip);
							else
							{
								if (!silent)
									result.FailedList.Add(ip);
								else
									result.SuccessList.Add(ip);
							}
						}
						else
							result.FailedList.Add(ip);
					}
				}	
			}
			catch (Exception ex)
			{
				ResourceUtils resourceUtils = new ResourceUtils((ResourceManager) Application["RM"]);
				Session["ErrorMessage"] = resourceUtils.GetString("NoConnection") + "<br>(" + ex.Message + ")";
				Response.Redirect("Error.aspx",true);
			}
			return result;
		}

		/// <summary>
		/// Whitelists each address with the same dedupe and silent rules as the IP version. An
		/// address found in the whitelist-exclude list always fails, even when bForceAdd is set;
		/// only the blacklist check is bypassed by forcing. The found flags from both checks are
		/// not used here.
		/// </summary>
		private ActionResult AddEmailToWhiteList(ArrayList aList, bool bForceAdd)
		{
			ActionResult result = new ActionResult(Actions.AddEmailToWhite);

			try
			{ 
				bool foundEmail, foundDomain, foundWildcard, silent = false;

				foreach (string email in aList)	
				{
					if (!result.SuccessList.Contains(email) && !result.FailedList.Contains(email))
					{
						if (!this.BaseMonitorObject.ExistsInEmailWhiteListExclude(email, out foundEmail, out foundDomain, out foundWildcard))
						{
							//if not in whitelist exclude continue
							if (bForceAdd || !this.BaseMonitorObject.EmailExistsInBlacklist(email, out foundEmail, out foundDomain, out foundWildcard))
							{
								silent = false;
								if (this.BaseMonitorObject.AddToEmailWhitelist(ClientIPAddress, User.Identity.Name, email, out silent))
									result.SuccessList.Add(email);
								else
								{
									if (!silent)
										result.FailedList.Add(email);
									else
										result.SuccessList.Add(email);
								}
							}
							else
								result.FailedList.Add(email);
						}
						else
							result.FailedList.Add(email);
					}
				}
			}
			catch (Exception ex)
			{
				ResourceUtils resourceUtils = new ResourceUtils((ResourceManager) Application["RM"]);
				Session["ErrorMessage"] = resourceUtils.GetString("NoConnection") + "<br>(" + ex.Message + ")";
				Response.Redirect("Error.aspx",true);
			}
			return result;
		}

		/// <summary>
		/// Domains go through the same email whitelist path; only ActionType is relabelled so
		/// callers can tell which action ran.
		/// </summary>
		private ActionResult AddDomainToWhiteList(ArrayList aList, bool bForceAdd)
		{
			ActionResult result = AddEmailToWhiteList(aList, bForceAdd);
			result.ActionType = Actions.AddDomainToWhite;
			return result;
		}

		/// <summary>
		/// Reuses the email whitelist logic as is and only changes the reported ActionType.
		/// </summary>
		private ActionResult AddEmailDomainToWhiteList(ArrayList aList, bool bForceAdd)
		{
			ActionResult result = AddEmailToWhiteList(aList, bForceAdd);
			result.ActionType = Actions.AddEmailDomainToWhite;
			return result;
		}


		/// <summary>
		/// Mirror of the IP whitelist method: without bForceAdd, an IP already on the whitelist is
		/// marked failed instead of being blacklisted.
		/// </summary>
		private ActionResult AddIPaddressToBlackList(ArrayList aList, bool bForceAdd)
		{
			ActionResult result = new ActionResult(Actions.AddIPToBlack);

			try
			{
				bool silent = false;
				foreach (string ip in aList)	
				{
					if (!result.SuccessList.Contains(ip) && !result.FailedList.Contains(ip))
					{
						if (bForceAdd || !this.BaseMonitorObject.IPExistsInWhitelist(ip))
						{
							silent = false;
							if (this.BaseMonitorObject.AddToIPBlacklist(ClientIPAddress, User.Identity.Name, ip, out silent))
								result.SuccessList.Add(ip);
							else
							{
								if (!silent)
									result.FailedList.Add(ip);
								else
									result.SuccessList.Add(ip);
							}
						}
						else
							result.FailedList.Add(ip);
					}
				}
			}
			catch (Exception ex)
			{
				ResourceUtils resourceUtils = new ResourceUtils((ResourceManager) Application["RM"]);
				Session["ErrorMessage"] = resourceUtils.GetString("NoConnection") + "<br>(" + ex.Message + ")";
				Response.Redirect("Error.aspx",true);
			}
			return result;
		}

		/// <summary>
		/// Blacklists each address. The whitelist-exclude check still applies and cannot be forced;
		/// bForceAdd only bypasses the check for an existing whitelist entry.
		/// </summary>
		private ActionResult AddEmailToBlackList(ArrayList aList, bool bForceAdd)
		{
			ActionResult result = new ActionResult(Actions.AddEmailToBlack);
			try
			{
				bool foundEmail, foundDomain, foundWildcard, silent = false;
				foreach (string email in aList)	
				{
					if (!result.SuccessList.Contains(email) && !result.FailedList.Contains(email))
					{
						if (!this.BaseMonitorObject.ExistsInEmailWhiteListExclude(email, out foundEmail, out foundDomain, out foundWildcard))
						{
							//if not in whitelist exclude continue
							if (bForceAdd || !this.BaseMonitorObject.EmailExistsInWhitelist(email, out foundEmail, out foundDomain, out foundWildcard))
							{
								silent = false;
								if (this.BaseMonitorObject.AddToEmailBlacklist(ClientIPAddress, User.Identity.Name, email, out silent))
									result.SuccessList.Add(email);
								else
								{
									if (!silent)
										result.FailedList.Add(email);
									else
										result.SuccessList.Add(email);
								}

							}
							else
								result.FailedList.Add(email);
						}
						else
							result.FailedList.Add(email);
					}
				}
			}
			catch (Exception ex)
			{
				ResourceUtils resourceUtils = new ResourceUtils((ResourceManager) Application["RM"]);
				Session["ErrorMessage"] = resourceUtils.GetString("NoConnection") + "<br>(" + ex.Message + ")";
				Response.Redirect("Error.aspx",true);
			}
			return result;
		}

		/// <summary>
		/// Domain strings take the email blacklist path, then the result is relabelled with the
		/// domain action.
		/// </summary>
		private ActionResult AddDomainToBlackList(ArrayList aList, bool bForceAdd)
		{
			ActionResult result = AddEmailToBlackList(aList, bForceAdd);
			result.ActionType = Actions.AddDomainToBlack;
			return result;
		}

		/// <summary>
		/// Same as the domain wrapper, but reports AddEmailDomainToBlack.
		/// </summary>
		private ActionResult AddEmailDomainToBlackList(ArrayList aList, bool bForceAdd)
		{
			ActionResult result = AddEmailToBlackList(aList, bForceAdd);
			result.ActionType = Actions.AddEmailDomainToBlack;
			return result;
		}

		

		/// <summary>
		/// Looks up each message by folder and PPID. Messages whose folder or message is not found,
		/// or that are already delivered or deleted, are skipped and appear in neither list. The
		/// sender's email address is the reported tag, falling back to the From text when there is
		/// no sender or its address is empty.
		/// </summary>
		private ActionResult DeliverToOther(ArrayList aList, string Recipient)
		{
			ActionResult result = new ActionResult(Actions.DeliverToOther);
			foreach (MessageIdentity aMesgIdentity in aList)
			{
				cacheFolder = this.MonitoringFolderList.GetByID(aMesgIdentity.FolderID, true);
				if (cacheFolder != null)
				{
					cacheMesg = cacheFolder.GetMessageByID(aMesgIdentity.PPID);
					if ((cacheMesg != null) && (!cacheMesg.DeliveredOrDeleted))
					{
						string Tag;
						if ((cacheMesg.MessageSender != null) && (cacheMesg.MessageSender.EmailAddress != String.Empty))
							Tag = cacheMesg.MessageSender.EmailAddress;
						else
							Tag = cacheMesg.From;
						if (cacheFolder.DeliverToOther(cacheMesg, ClientIPAddress, User.Identity.Name,false,false,false,false,Recipient))
							result.SuccessList.Add(Tag);
						else 
							result.FailedList.Add(Tag);
						// Set only when at least one message was actually processed, so it stays
						// null if every item was skipped.
						result.DeliveredTo = Recipient;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Moves each live message to toFolderID, with the same skipping and tag rules as
		/// DeliverToOther. Unlike the add methods, exceptions here are not turned into a redirect.
		/// </summary>
		private ActionResult MovetToFolder(ArrayList aList, int toFolderID)
		{
			ActionResult result = new ActionResult(Actions.MoveToFolder);
			foreach (MessageIdentity aMesgIdentity in aList)
			{
				cacheFolder = this.MonitoringFolderList.GetByID(aMesgIdentity.FolderID, true);
				if (cacheFolder != null)
				{
					cacheMesg = cacheFolder.GetMessageByID(aMesgIdentity.PPID);
					if ((cacheMesg != null) && (!cacheMesg.DeliveredOrDeleted))
					{
						string Tag;
						if ((cacheMesg.MessageSender != null) && (cacheMesg.MessageSender.EmailAddress != String.Empty))
							Tag = cacheMesg.MessageSender.EmailAddress;
						else
							Tag = cacheMesg.From;
						if (cacheFolder.Move(cacheMesg, ClientIPAddress, User.Identity.Name, toFolderID,false))
							result.SuccessList.Add(Tag);
						else 
							result.FailedList.Add(Tag);
						// Stores the destination folder's display name for the result message,
						// resolving it again for each moved message.
						result.MovedToFolder = this.MonitoringFolderList.GetByID(toFolderID, true).Name;
					}
				}
			}
			return result;
		}

		#endregion
		#region private utilities

		protected string GetEmailDomain(string EmailAddress)
		{
			int Idx;
			Idx = EmailAddress.IndexOf("@");
			if (Idx != -1)
			{
				return EmailAddress.Substring(Idx + 1);
			}
			return "";
		}
		#endregion

		#region protected utility iteration methods

		/// <summary>
		/// Resolves MessageIdentity keys to the distinct sender addresses of messages that are
		/// still live. Messages without a sender are ignored. An empty sender address is still
		/// added, but only once.
		/// </summary>
		public ArrayList GetEmailAddressList(ArrayList aList)
		{
			ArrayList emailAddressList = new ArrayList();

			if (this.MonitoringFolderList != null)
			{
				foreach (MessageIdentity aMesgIdentity in aList)
				{
					cacheFolder = this.MonitoringFolderList.GetByID(aMesgIdentity.FolderID, true);
					if (cacheFolder != null)
					{
						cacheMesg = cacheFolder.GetMessageByID(aMesgIdentity.PPID);
						if ((cacheMesg != null) && (!cacheMesg.DeliveredOrDeleted))
						{
							if ((cacheMesg.MessageSender != null) && !emailAddressList.Contains(cacheMesg.MessageSender.EmailAddress))
								emailAddressList.Add(cacheMesg.MessageSender.EmailAddress);
						}
					}
				}
			}
			return emailAddressList;
		}

		/// <summary>
		/// Builds the distinct sender domains of the live messages. Addresses without '@'
		/// contribute a single empty string.
		/// </summary>
		public ArrayList GetDomainList(ArrayList aList)
		{
			ArrayList domainList = new ArrayList();

			if (this.MonitoringFolderList != null)
			{
				string tmpDomainStr;
				foreach (MessageIdentity aMesgIdentity in aList)
				{
					cacheFolder = this.MonitoringFolderList.GetByID(aMesgIdentity.FolderID, true);
					if (cacheFolder != null)
					{
						cacheMesg = cacheFolder.GetMessageByID(aMesgIdentity.PPID);
						if ((cacheMesg != null) && (!cacheMesg.DeliveredOrDeleted))
						{
							if (cacheMesg.MessageSender == null)
								continue;
							tmpDomainStr = GetEmailDomain(cacheMesg.MessageSender.EmailAddress);
							if (!domainList.Contains(tmpDomainStr))
								domainList.Add(tmpDomainStr);
						}
					}
				}
			}
			return domainList;
		}

		/// <summary>
		/// Reads the "ip" attribute from the root element of each message's XML content. A message
		/// whose XML does not load, or whose root lacks the attribute, is silently left out because
		/// the exception is swallowed.
		/// </summary>
		public ArrayList GetIPList(ArrayList aList)
		{
			ArrayList ipAddressList = new ArrayList();

			if (this.MonitoringFolderList != null)
			{
				XmlNode attribute;
				foreach (MessageIdentity aMesgIdentity in aList)
				{
					cacheFolder = this.MonitoringFolderList.GetByID(aMesgIdentity.FolderID, true);
					if (cacheFolder != null)
					{
						cacheMesg = cacheFolder.GetMessageByID(aMesgIdentity.PPID);
						if ((cacheMesg != null) && (!cacheMesg.DeliveredOrDeleted))
						{
							try
							{
								XmlDocument xmlDoc = new XmlDocument();
								xmlDoc.LoadXml(cacheMesg.XmlContent);
								attribute = xmlDoc.DocumentElement.Attributes.GetNamedItem("ip");
								if (!ipAddressList.Contains(attribute.InnerText))
									ipAddressList.Add(attribute.InnerText);
							}
							catch
							{}
						}
					}
				}
			}
			return ipAddressList;
		}
		#endregion

		/// <summary>
		/// Dispatches on ActionType. For history messages ParameterList already holds plain
		/// strings. Otherwise it holds MessageIdentity values, which are first turned into address,
		/// domain or IP lists. The two email-domain actions work only for history messages and
		/// otherwise return a None result. Deliver and move always take identities, and any other
		/// action, such as Delete, also yields None.
		/// </summary>
		protected virtual ActionResult PerformActions(ActionEventArgs e)
		{
			switch (e.ActionType)
			{
				case Actions.AddDomainToBlack:
					if (e.IsForHistoryMsg)
						return AddDomainToBlackList(e.ParameterList, e.ForceAddToFilter);
					return AddDomainToBlackList(GetDomainList(e.ParameterList), e.ForceAddToFilter);
				case Actions.AddDomainToWhite:
					if (e.IsForHistoryMsg)
						return AddDomainToWhiteList(e.ParameterList, e.ForceAddToFilter);
					return AddDomainToWhiteList(GetDomainList(e.ParameterList), e.ForceAddToFilter);
				case Actions.AddEmailToBlack:
					if (e.IsForHistoryMsg)
						return AddEmailToBlackList(e.ParameterList, e.ForceAddToFilter);
					return AddEmailToBlackList(GetEmailAddressList(e.ParameterList), e.ForceAddToFilter);
				case Actions.AddEmailToWhite:
					if (e.IsForHistoryMsg)
						return AddEmailToWhiteList(e.ParameterList, e.ForceAddToFilter);
					return AddEmailToWhiteList(GetEmailAddressList(e.ParameterList), e.ForceAddToFilter);
				case Actions.AddIPToBlack:
					if (e.IsForHistoryMsg)
						return AddIPaddressToBlackList(e.ParameterList, e.ForceAddToFilter);
					return AddIPaddressToBlackList(GetIPList(e.ParameterList), e.ForceAddToFilter);
				case Actions.AddIPToWhite:
					if (e.IsForHistoryMsg)
						return AddIPaddressToWhiteList(e.ParameterList, e.ForceAddToFilter);
					return AddIPaddressToWhiteList(GetIPList(e.ParameterList), e.ForceAddToFilter);
				case Actions.AddEmailDomainToWhite:
					if (e.IsForHistoryMsg)
						return AddEmailDomainToWhiteList(e.ParameterList, e.ForceAddToFilter);
					return new ActionResult(Actions.None);
				case Actions.AddEmailDomainToBlack:
					if (e.IsForHistoryMsg)
						return AddEmailDomainToBlackList(e.ParameterList, e.ForceAddToFilter);
					return new ActionResult(Actions.None);
				case Actions.DeliverToOther:
					return DeliverToOther(e.ParameterList, e.Recipient);
				case Actions.MoveToFolder:
					return MovetToFolder(e.ParameterList, e.FolderID);
				default:
					return new ActionResult(Actions.None);
			}
		}

		#region public helper classe
		/// <summary>
		/// Request passed to PerformActions. The kind of entries ParameterList holds depends on
		/// IsForHistoryMsg. FolderID is read only by MoveToFolder, and Recipient only by
		/// DeliverToOther.
		/// </summary>
		public class ActionEventArgs
		{
			public Actions ActionType;
			public ArrayList ParameterList;
			public int FolderID;
			public string Recipient;
			public bool IsForHistoryMsg;
			public bool ForceAddToFilter = false;
			public ArrayList AlreadyExistsinOppList = new ArrayList();
			public ArrayList LicensedUsersList = new ArrayList();
			public bool ForceAddLicensedUser = false;

			/// <summary>
			/// Leaves every field at its default, so the caller must set ActionType and
			/// ParameterList before dispatch.
			/// </summary>
			public ActionEventArgs()
			{
			}

			public ActionEventArgs(ArrayList aList, Actions actionType)
			{
				ParameterList = aList;
				ActionType = actionType;
			}

			public ActionEventArgs(ArrayList aList, Actions actionType, bool bIsForHistoryMsg)
			{
				ParameterList = aList;
				ActionType = actionType;
				IsForHistoryMsg = bIsForHistoryMsg;
			}

			/// <summary>
			/// Used for moves: folderID is the destination folder, not the folder the messages are
			/// in, which comes from each MessageIdentity.
			/// </summary>
			public ActionEventArgs(ArrayList aList, Actions actionType, bool bIsForHistoryMsg, int folderID)
			{
				ParameterList = aList;
				ActionType = actionType;
				FolderID = folderID;
				IsForHistoryMsg = bIsForHistoryMsg;
			}

			public ActionEventArgs(ArrayList aList, Actions actionType, bool bIsForHistoryMsg, string recipient)
			{
				ParameterList = aList;
				ActionType = actionType;
				IsForHistoryMsg = bIsForHistoryMsg;
				Recipient = recipient;
			}
		}

		/// <summary>
		/// Collects per-item outcomes. Items are the strings that were processed, so counts reflect
		/// distinct entries rather than input length.
		/// </summary>
		public class ActionResult
		{
			public Actions ActionType;
			public string MovedToFolder;
			public string DeliveredTo;
			private bool succ;
			public ArrayList SuccessList = new ArrayList();
			public ArrayList FailedList = new ArrayList();
			public ArrayList SuccessFilterList = new ArrayList();
			public ArrayList FailedFilterList = new ArrayList();

			public ActionResult(Actions action)
			{
				ActionType = action;
			}

			/// <summary>
			/// True only with at least one success and no failures. For example, 3 succeeded and 0
			/// failed gives true, 2 and 1 gives false, and 0 and 0 (all skipped) gives false. The
			/// getter does not read the value passed to the setter.
			/// </summary>
			public bool Success
			{
				get { return SuccessCount > 0 && FailedCount == 0; }
				set { succ = value; }
			}

			public int SuccessCount
			{
				get { return SuccessList.Count; }
			}

			public int FailedCount
			{
				get { return FailedList.Count; }
			}
		}

		/// <summary>
		/// Values are partly explicit and not in declaration order. Members without a value
		/// continue from the one before, so AddEmailToWhite is 2, AddDomainToBlack is 8, and
		/// AddEmailDomainToBlack is 14.
		/// </summary>
		public enum Actions
		{
			None = 0,
			AddIPToWhite = 1,
			AddEmailToWhite,
			AddDomainToWhite,
			AddIPToBlack = 6,
			AddEmailToBlack,
			AddDomainToBlack,
			MoveToFolder = 5,
			DeliverToOther = 4,
			Delete = 9,
			DeleteandBlack,
			Deliver,
			DeliverandWhite,
			AddEmailDomainToWhite,
			AddEmailDomainToBlack
		}

		/// <summary>
		/// Key for finding a cached message: FolderID selects the folder through GetByID, and PPID
		/// selects the message within it through GetMessageByID.
		/// </summary>
		public struct MessageIdentity
		{
			public int FolderID;
			public string PPID;
		}
		#endregion

	}
}
