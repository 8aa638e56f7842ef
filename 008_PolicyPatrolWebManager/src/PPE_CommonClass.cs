/*
 * A base class for web pages that work on monitored mail folders. Each request runs through
 * session-backed properties that fetch values once, from configuration, system parameters or the
 * monitor object, and then reuse them. Folder-rights checks feed the folder drop-downs, message
 * counts, message actions (delete, deliver, whitelist, blacklist) and the confirmation step, which
 * saves its data in session before redirecting to Confirmation.aspx. A remote failure or a missing
 * right stores a localized message under the session key "ErrorMessage" and redirects to
 * Error.aspx. Many methods call SetCulture first so localized strings follow the browser's
 * language.
 */
using System;
using System.Configuration;
using PolicyPatrolWebManager;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Web;

using System.Resources;
using System.Collections;
using System.Threading;
using QuariTo.PolicyPatrol.Email.Web.Utils;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

namespace PolicyPatrolWebManager
{
	/// <summary>
	/// Pages derive from this class to share session state, rights checks and action handling;
	/// PerformActions overrides the base class's action dispatch for the four message actions it
	/// handles itself.
	/// </summary>
	public class PPE_CommonClass : PolicyPatrolWebManager.PPE_MoreActions
	{
		/// <summary>
		/// Scratch fields shared by the action methods: each loop pass overwrites them with the
		/// folder and message being processed, so they hold no meaning between calls.
		/// </summary>
		private PPE_MonitoringCacheFolder cacheFolder = null;
		private PPE_MonitoringCacheMessage cacheMesg = null;

		public PPE_CommonClass()
		{
		}

		/// <summary>
		/// Read from the "PageSize" app setting on every access, with 25 when the key is missing or
		/// empty; a non-numeric value makes Convert.ToInt32 throw FormatException.
		/// </summary>
		protected int PageSize
		{
			get
			{
				if(ConfigurationSettings.AppSettings["PageSize"]!=null && ConfigurationSettings.AppSettings["PageSize"]!= string.Empty)
				{
					return Convert.ToInt32(ConfigurationSettings.AppSettings["PageSize"]);
				}
				else
				{
					return 25;
				}
			}
		}

		/// <summary>
		/// Return target after the confirmation page; ShowConfirmation writes it just before
		/// redirecting to Confirmation.aspx, and it reads as an empty string when never set.
		/// </summary>
		public string LastVisitedPage
		{
			get
			{
				if(Session["LastVisitedPage"]!=null)
				{
					return (string)Session["LastVisitedPage"];
				}
				else
				{
					return string.Empty;
				}
			}

			set
			{
				Session["LastVisitedPage"] = value;
			}
		}

		/// <summary>
		/// Text shown by Error.aspx; several methods write Session["ErrorMessage"] directly, so
		/// this property and those writes share the same key.
		/// </summary>
		protected string ErrorMessage
		{
			get
			{
				if(Session["ErrorMessage"]!= null)
				{
					return (string)Session["ErrorMessage"];
				}
				else
				{
					return string.Empty;
				}

			}
			set
			{
				Session["ErrorMessage"] = value;
			}
		}

		/// <summary>
		/// Worked out once per session from the logged-in user and then cached, so a change in the
		/// user's admin status is not seen until a new session starts.
		/// </summary>
		protected bool IsPolicyPatrolAdmin
		{
			get
			{
				if(Session["IsPolicyPatrolAdmin"] == null)
				{
					Session["IsPolicyPatrolAdmin"] = DataUtils.UserIsPolicyPatrolAdministratorEx(this.User);
				}

				return (bool)Session["IsPolicyPatrolAdmin"];
			}
		}

		/// <summary>
		/// Each of these four flags inverts a "block" system parameter and caches it for the
		/// session; with the parameter unset, email whitelisting defaults to allowed (block=false
		/// gives true) while domain whitelisting defaults to refused (block=true gives false).
		/// </summary>
		protected bool NonAdminCanWhitelistEmail
		{
			get
			{
				if(Session["NonAdminCanWhitelistEmail"] == null)
				{
					Session["NonAdminCanWhitelistEmail"] = !DataUtils.GetSystemParameterBool("WEB_NONADMIN_BLOCK_WHITELIST_EMAIL",false);
				}
				return (bool)Session["NonAdminCanWhitelistEmail"];
			}
		}

		protected bool NonAdminCanWhitelistDomain
		{
			get
			{
				if(Session["NonAdminCanWhitelistDomain"] == null)
				{
					Session["NonAdminCanWhitelistDomain"] = !DataUtils.GetSystemParameterBool("WEB_NONADMIN_BLOCK_WHITELIST_DOMAIN",true);
				}
				return (bool)Session["NonAdminCanWhitelistDomain"];
			}
		}

		protected bool NonAdminCanBlacklistEmail
		{
			get
			{
				if(Session["NonAdminCanBlacklistEmail"] == null)
				{
					Session["NonAdminCanBlacklistEmail"] = !DataUtils.GetSystemParameterBool("WEB_NONADMIN_BLOCK_BLACKLIST_EMAIL",false);
				}
				return (bool)Session["NonAdminCanBlacklistEmail"];
			}
		}

		protected bool NonAdminCanBlacklistDomain
		{
			get
			{
				if(Session["NonAdminCanBlacklistDomain"] == null)
				{
					Session["NonAdminCanBlacklistDomain"] = !DataUtils.GetSystemParameterBool("WEB_NONADMIN_BLOCK_BLACKLIST_DOMAIN",true);
				}
				return (bool)Session["NonAdminCanBlacklistDomain"];
			}
		}

		/// <summary>
		/// Set by pages; when true for an admin, the message counts below use the folder-wide total
		/// instead of the count for the current user's address.
		/// </summary>
		protected bool IsForAdminPage
		{
			get
			{
				if(Session["IsForAdminPage"]!=null)
				{
					return (bool)Session["IsForAdminPage"];
				}
				else
				{
					return false;
				}
			}
			set
			{
				Session["IsForAdminPage"] = value;
			}
		}

		/// <summary>
		/// Resolves the login name to an address once per session; if the lookup throws, "" is
		/// returned and nothing is cached, so the next call tries again.
		/// </summary>
		protected string CurrentUserEmail
		{
			get
			{
				try
				{
					if(Session["CurrentUserEmail"]==null)
					{
						string sTempEmail = string.Empty;
						DataUtils.GetEmailAddressFromDomainName(this.User.Identity.Name , out sTempEmail)	;
						Session["CurrentUserEmail"] =sTempEmail;
					}
				}
				catch
				{
					return "";
				}

				return Session["CurrentUserEmail"].ToString();
			}
		}

		/// <summary>
		/// Cached only when the lookup reports success; on failure or exception each call returns a
		/// fresh empty array and the next call retries.
		/// </summary>
		protected string[] CurrentUserEmailList
		{
			get
			{				
				try
				{
					if(Session["CurrentUserEmailList"]==null)
					{
						string[] sTempList = null;
						if(DataUtils.GetEmailAddressListFromDomainName(this.User.Identity.Name , out sTempList))
						{
							Session["CurrentUserEmailList"] = sTempList;
							return (string[])Session["CurrentUserEmailList"];
						}
					}
					else
					{
						return (string[])Session["CurrentUserEmailList"];
					}
				}
				catch {}

				return new string[0];
			}
		}

		/// <summary>
		/// When nothing is stored, a new instance is returned without being saved, so changes to
		/// that default are lost unless it is assigned back through the setter.
		/// </summary>
		protected ActionEventArgs SessionActionEventArgs
		{
			get
			{
				if(Session["ActionEventArgs"]!=null)
				{
					return (ActionEventArgs)Session["ActionEventArgs"];
				}
				else
				{
					return new ActionEventArgs();
				}
			}
			set
			{
				Session["ActionEventArgs"] = value;
			}
		}

		/// <summary>
		/// The default returned here uses the parameterless struct constructor, so its ArrayList
		/// fields are null, unlike an instance built with the Actions constructor.
		/// </summary>
		protected SConfirmationInfo SessionConfimationInfo
		{
			get
			{
				if(Session["ConfirmationInfo"]!=null)
				{
					return (SConfirmationInfo)Session["ConfirmationInfo"];
				}
				else
				{
					return new SConfirmationInfo();
				}
			}
			set
			{
				Session["ConfirmationInfo"] = value;
			}
		}

		/// <summary>
		/// As with the other session getters, the fallback ArrayList is not put into session; items
		/// added to it vanish unless the list is assigned back.
		/// </summary>
		protected ArrayList SessionMessagesKey
		{
			get
			{
				if(Session["MessagesKey"]!=null)
				{
					return (ArrayList)Session["MessagesKey"];
				}
				else
				{
					return new ArrayList();
				}
			}
			set
			{
				Session["MessagesKey"] = value;
			}
		}
		
		
		#region Confirmation information structure
		/// <summary>
		/// Summary that GetConfirmationInfo builds and ShowConfirmation stores in session: how many
		/// selected messages the user may act on, which folders blocked the rest, and which senders
		/// are licensed or already in the opposite list.
		/// </summary>
		public struct SConfirmationInfo
		{
			public int SelectedMessages;
			public Actions ActionType;
			public int HasRightsCount;
			public int NoRightsCount;
			public ArrayList NoRightsFolderList;
			public int MovetToFolderID;
			public int FolderID;
			public string DeliverToRecipientName;

			public ArrayList AlreadyExistsinOppList;
			public ArrayList LicensedUsersList;

			/// <summary>
			/// Starts every list empty so callers can Add without null checks; the parameterless
			/// form, new SConfirmationInfo(), leaves them null.
			/// </summary>
			public SConfirmationInfo(Actions action)
			{
				this.ActionType = action;
				this.SelectedMessages = 0;
				this.HasRightsCount = 0;
				this.NoRightsCount = 0;
				this.NoRightsFolderList = new ArrayList();
				this.MovetToFolderID = 0;
				this.FolderID = 0;
				this.AlreadyExistsinOppList = new ArrayList();
				this.LicensedUsersList = new ArrayList();
				this.DeliverToRecipientName = "";
			}
        }
        #endregion

        #region Folder rights

        /// <summary>
        /// Plain values 1 to 4, not bit flags; CheckRight maps each to its HasRight_ method and any
        /// other value to false.
        /// </summary>
        private enum Rights
		{
			View = 1,
			Delete = 2,
			Deliver = 3,
			Move = 4,
		}

		/// <summary>
		/// Caches the result per folder as the string "true" or "false" under a key such as
		/// "FolderRights_12_View" for folder 12, so the remote rights call runs once per folder per
		/// session. Response.Redirect with true ends the request, so after a failure the return
		/// line is not reached.
		/// </summary>
		protected bool HasRight_View(int folderID)
		{
			try
			{
				if(Session["FolderRights_" + folderID.ToString() + "_View"]==null)
				{
					Session["FolderRights_" + folderID.ToString() + "_View"] = BaseMonitorObject.GetFolderRights(folderID, this.CurrentUserEmail).View ? "true" : "false";
				}
			}
			catch(Exception exc)
			{
				ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
				Session["ErrorMessage"] = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
				Response.Redirect("Error.aspx", true);
			}
			return Session["FolderRights_" + folderID.ToString() + "_View"].Equals("true");
		}

		/// <summary>
		/// Same caching pattern as HasRight_View under a "_Delete" key; each right is fetched and
		/// cached separately, so checking all four rights on a new folder makes four remote calls.
		/// </summary>
		protected bool HasRight_Delete(int folderID)
		{
			try
			{
				if(Session["FolderRights_" + folderID.ToString() + "_Delete"]==null)
				{
					Session["FolderRights_" + folderID.ToString() + "_Delete"] = BaseMonitorObject.GetFolderRights(folderID, this.CurrentUserEmail).Delete ? "true" : "false";
				}
			}
			catch(Exception exc)
			{
				ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
				Session["ErrorMessage"] = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
				Response.Redirect("Error.aspx", true);
			}
			return Session["FolderRights_" + folderID.ToString() + "_Delete"].Equals("true");
		}

		/// <summary>
		/// Same pattern for the deliver right under a "_Deliver" key.
		/// </summary>
		protected bool HasRight_Deliver(int folderID)
		{
			try
			{
				if(Session["FolderRights_" + folderID.ToString() + "_Deliver"]==null)
				{
					Session["FolderRights_" + folderID.ToString() + "_Deliver"] = BaseMonitorObject.GetFolderRights(folderID, this.CurrentUserEmail).Deliver ? "true" : "false";
				}
			}
			catch(Exception exc)
			{
				ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
				Session["ErrorMessage"] = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
				Response.Redirect("Error.aspx", true);
			}
			return Session["FolderRights_" + folderID.ToString() + "_Deliver"].Equals("true");
		}

		/// <summary>
		/// Same pattern for the move right under a "_Move" key.
		/// </summary>
		protected bool HasRight_Move(int folderID)
		{
			try
			{
				if(Session["FolderRights_" + folderID.ToString() + "_Move"]==null)
				{
					Session["FolderRights_" + folderID.ToString() + "_Move"] = BaseMonitorObject.GetFolderRights(folderID, this.CurrentUserEmail).Move ? "true" : "false";
				}
			}
			catch(Exception exc)
			{
				ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
				Session["ErrorMessage"] = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
				Response.Redirect("Error.aspx", true);
			}
			return Session["FolderRights_" + folderID.ToString() + "_Move"].Equals("true");
		}

		/// <summary>
		/// True as soon as any folder in the tree, at any depth, grants the current user View;
		/// ConnectToMonitorObject uses this to let non-admins in.
		/// </summary>
		protected bool VerifyPolicyPatrolUser()
		{
			foreach(PPE_MonitoringCacheFolder folder in this.MonitoringFolderList)
			{
				if(CheckRightRecursive(folder))					
					return true;
			}
			return false;
		}
	
		/// <summary>
		/// Depth-first search that returns at the first match. It calls GetFolderRights directly
		/// instead of the cached HasRight_View, so every folder visited costs a remote call.
		/// </summary>
		private bool CheckRightRecursive(PPE_MonitoringCacheFolder folder)
		{
			try
			{
				//if it's this folder			
				if(BaseMonitorObject.GetFolderRights(folder.ID, this.CurrentUserEmail).View)
				{
					return true;
				}
				//if it's subfolder under this folder
				foreach(PPE_MonitoringCacheFolder subFolder in folder.Children)
				{
					if(CheckRightRecursive(subFolder))
						return true;
				}

			}
			catch(Exception exc)
			{
				ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
				Session["ErrorMessage"] = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
				Response.Redirect("Error.aspx", true);
			}
			return false;
		}
		/// <summary>
		/// Maps a Rights value to its cached check; GetConfirmationInfo calls it once per selected
		/// message with the right chosen by IsNeedToCheckRightForAction.
		/// </summary>
		private bool CheckRight(Rights right ,int FolderID)
		{
			switch(right)
			{
				case Rights.View:
					return this.HasRight_View(FolderID);
				case Rights.Move:
					return this.HasRight_Move(FolderID);
				case Rights.Deliver:
					return this.HasRight_Deliver(FolderID);
				case Rights.Delete:
					return this.HasRight_Delete(FolderID);
				default:
					return false;
			}
		}
		#endregion

		#region Language & Region support
		/// <summary>
		/// Follows the UI culture that SetCulture picked: a neutral culture such as "de" gets the
		/// fixed pattern "M/dd/yyyy", and a specific one such as "de-DE" gets its own short date
		/// pattern.
		/// </summary>
		protected string CurrentDateFormat
		{
			get
			{								
				if(Thread.CurrentThread.CurrentUICulture.IsNeutralCulture)
				{
					return "M/dd/yyyy";
				}
				else
				{
					return Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortDatePattern;
				}				
					
			}
		}
		/// <summary>
		/// Takes the default row's text from the "FolderList_DefaultItem" resource and hands off to
		/// the two-argument overload.
		/// </summary>
		protected void LoadFolderListEx(DropDownList comboFolderList)
		{
			this.SetCulture();
			string DefaultItemText = new ResourceUtils((ResourceManager)this.Application["RM"]).GetString("FolderList_DefaultItem");
			this.LoadFolderListEx(comboFolderList, DefaultItemText);
		}

		/// <summary>
		/// Binds the DictionaryEntry list from GetFolderNameList: Key (folder ID) becomes each
		/// item's value and Value (the dash-indented name) its text.
		/// </summary>
		protected void LoadFolderListEx(DropDownList comboFolderList, string DefaultItemText)
		{
			this.SetCulture();
			ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);

			ArrayList aList = GetFolderNameList();

			comboFolderList.DataSource = aList;
			comboFolderList.DataTextField = "Value";
			comboFolderList.DataValueField = "Key";
			comboFolderList.DataBind();

			//insert default first row

			comboFolderList.Items.Insert(0, new ListItem(DefaultItemText,"0"));
			
		}

		/// <summary>
		/// HtmlSelect version of the DropDownList overload above, with the same resource lookup.
		/// </summary>
		protected void LoadFolderListEx(HtmlSelect comboFolderList)
		{
			this.SetCulture();
			string DefaultItemText = new ResourceUtils((ResourceManager)this.Application["RM"]).GetString("FolderList_DefaultItem");
			this.LoadFolderListEx(comboFolderList, DefaultItemText);
		}

		/// <summary>
		/// Same binding and default row as the DropDownList version, for an HtmlSelect control.
		/// </summary>
		protected void LoadFolderListEx(HtmlSelect comboFolderList, string DefaultItemText)
		{
			this.SetCulture();
			ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);

			ArrayList aList = GetFolderNameList();

			comboFolderList.DataSource = aList;
			comboFolderList.DataTextField = "Value";
			comboFolderList.DataValueField = "Key";
			comboFolderList.DataBind();

			//insert default first row

			comboFolderList.Items.Insert(0, new ListItem(DefaultItemText,"0"));
			
		}		

		/// <summary>
		/// Rebuilds the action list on each call. Values are short codes and "" marks the default
		/// row and the separators. An admin gets 11 items and a non-admin 6, because the IP
		/// whitelist, deliver-to-other, move, second separator and IP blacklist entries are
		/// admin-only.
		/// </summary>
		protected void LoadActionsListEx(DropDownList comboActionList)
		{
			this.SetCulture();
			ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
			
			int oldSelected = comboActionList.SelectedIndex;
		
			comboActionList.Items.Clear();
			comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_Default"), ""));

			if(IsPolicyPatrolAdmin)
			{				
				comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_AddIP2WList"), "WLIP"));				
			}			

			comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_AddEmail2WList"), "WLEM"));			
	
			comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_AddDomain2WList"), "WLDN"));

			comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_EmptyLine"), ""));
			
			if(IsPolicyPatrolAdmin)
			{				
				comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_Deliver2Other"), "D2O"));				
			}
			
			if(IsPolicyPatrolAdmin)
			{				
				comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_Move2Folder"), "M2O"));				
			}
			
			if(IsPolicyPatrolAdmin)
			{	
				comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_EmptyLine"), ""));				
			}

			if(IsPolicyPatrolAdmin)
			{				
				comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_AddIP2BList"), "BLIP"));
			}			

			comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_AddEmail2BList"), "BLEM"));

			comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_AddDomain2BList"), "BLDN"));

			// Restores the previous position, not the previous value; since admin status is cached
			// per session, the list layout and so the item at that index stay the same. An index
			// of -1 (nothing selected) becomes 0.
			comboActionList.SelectedIndex = (oldSelected > 0)?oldSelected:0;
		}		
		
		/// <summary>
		/// Same list and codes as the DropDownList version, for an HtmlSelect; both must be changed
		/// together to keep the two in step.
		/// </summary>
		protected void LoadActionsListEx(HtmlSelect comboActionList)
		{
			this.SetCulture();
			ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
			
			int oldSelected = comboActionList.SelectedIndex;
		
			comboActionList.Items.Clear();
			comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_Default"), ""));

			if(IsPolicyPatrolAdmin)
			{				
				comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_AddIP2WList"), "WLIP"));				
			}			

			comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_AddEmail2WList"), "WLEM"));			
	
			comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_AddDomain2WList"), "WLDN"));

			comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_EmptyLine"), ""));
			
			if(IsPolicyPatrolAdmin)
			{				
				comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_Deliver2Other"), "D2O"));				
			}
			
			if(IsPolicyPatrolAdmin)
			{
				comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_Move2Folder"), "M2O"));				
			}
			
			if(IsPolicyPatrolAdmin)
			{	

                comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_EmptyLine"), ""));				
			}

			if(IsPolicyPatrolAdmin)
			{				
				comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_AddIP2BList"), "BLIP"));
			}			

			comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_AddEmail2BList"), "BLEM"));

			comboActionList.Items.Add(new ListItem(uti.GetString("MoreActions_Item_AddDomain2BList"), "BLDN"));

			comboActionList.SelectedIndex = (oldSelected > 0)?oldSelected:0;
        }
        #endregion

        #region Misc helper functions

		/// <summary>
		/// Keeps the first occurrence of each non-empty string in input order. With ignoreCase the
		/// output is lower-cased, so ["A@x", "a@x", ""] becomes ["a@x"]. Each step does a linear
		/// Contains, so cost grows with the square of the list size. Non-string items throw
		/// InvalidCastException.
		/// </summary>
		protected ArrayList StripStringDuplicates(ArrayList inputList , bool ignoreCase)
		{
			ArrayList outputList = new ArrayList();
			foreach (String item in inputList)
			{
				if(item.Length > 0)
				{
					if (!(outputList.Contains(ignoreCase ? item.ToLower() : item)))
					{
						outputList.Add(ignoreCase ? item.ToLower() : item);
					}
				}
			}
			
			return outputList;
		}

		protected bool addressIsDomain(string emailAddress)
		{
			if(emailAddress.StartsWith("@") || emailAddress.IndexOf("@")==-1)
				return true;

			return false;
		}
		protected bool addressIsEmail(string emailAddress)
		{
			if(emailAddress.IndexOf("@")>0)
				return true;

			return false;
		}
		/// <summary>
		/// Looks only for the '?' and '*' wildcard characters, anywhere in the text.
		/// </summary>
		protected bool addressHasWildcard(string emailAddress)
		{
			if(emailAddress.IndexOf("?")!=-1 || emailAddress.IndexOf("*")!=-1)
				return true;

			return false;
		}

		/// <summary>
		/// Checks the remote connection first and only then the user's folder rights, because the
		/// rights check itself needs the connection. Non-admins must have View on at least one
		/// folder, otherwise they are sent to Error.aspx with "NoAuthorization".
		/// </summary>
		public void ConnectToMonitorObject()
		{
			this.SetCulture();
			ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);

			if(BaseMonitorObject!=null)
			{
				this.SetCulture();
			
				try
				{
						BaseMonitorObject.VerifyConnection();
					
				}
				catch(Exception exc)
				{
					this.ErrorMessage = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
					Response.Redirect("Error.aspx", true);
				}
				if(!this.IsPolicyPatrolAdmin && !this.VerifyPolicyPatrolUser())
				{
					this.ErrorMessage = uti.GetString("NoAuthorization");
					Response.Redirect("Error.aspx", true);
				}
			}
			else
			{
				this.ErrorMessage = uti.GetString("NoConnection");
				Response.Redirect("Error.aspx", true);
			}
        }
        #endregion

        #region Common Work
   
		/// <summary>
		/// FolderID 0 means all folders: it sums over a freshly read folder list, walking each
		/// tree. For a single folder, an admin on an admin page gets the folder-wide count, while
		/// others get the count for their own address, or 0 when they lack View.
		/// </summary>
		public int GetMessageCount(int FolderID)
		{
			int messageCount = 0;
			try
			{
				PPE_MonitoringCacheGroupedMessages messages = new PPE_MonitoringCacheGroupedMessages();
				ArrayList statList = new ArrayList();
				
				if(FolderID == 0)
				{
					PPE_MonitoringCacheFolders folders = BaseMonitorObject.ReadMonitoringFolderList();
					foreach(PPE_MonitoringCacheFolder folder in folders)
					{						
						messageCount += GetMessageCountRecursive(folder, this.IsPolicyPatrolAdmin, this.CurrentUserEmail);
					}
					return messageCount;
				}
				else
				{
					if(IsPolicyPatrolAdmin && IsForAdminPage)
					{
						messageCount = BaseMonitorObject.GetMessageCount(FolderID);
					}
					else
					{
						if(IsPolicyPatrolAdmin  || HasRight_View(FolderID))
						{							
							messageCount = BaseMonitorObject.GetMessageCount(this.CurrentUserEmail, FolderID);
						}
					}
					
				}				
			}
			catch(Exception exc)
			{
				ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
				Session["ErrorMessage"] = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
				Response.Redirect("Error.aspx", true);
			}
			return messageCount;
		}

		/// <summary>
		/// Adds this folder's count when the user may view it, then always walks the children, so a
		/// user with rights only on a subfolder still gets that subfolder's messages counted.
		/// </summary>
		private int GetMessageCountRecursive(PPE_MonitoringCacheFolder folder, bool IsPPAdmin, string CurrentEmailAddress)
		{
			int messageCount = 0;

			try
			{
				if(IsPolicyPatrolAdmin || HasRight_View(folder.ID))
				{
					if((IsPolicyPatrolAdmin && IsForAdminPage))
					{
						messageCount += BaseMonitorObject.GetMessageCount(folder.ID);
					}
					else
					{
						if(IsPolicyPatrolAdmin  || HasRight_View(folder.ID))
						{							
							messageCount += BaseMonitorObject.GetMessageCount(this.CurrentUserEmail, folder.ID);
						}
					}
				}
				
				foreach(PPE_MonitoringCacheFolder subFolder in folder.Children)
				{
					messageCount += GetMessageCountRecursive(subFolder, IsPPAdmin, CurrentEmailAddress);
				}
			}
			catch(Exception exc)
			{
				ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
				Session["ErrorMessage"] = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
				Response.Redirect("Error.aspx", true);
			}
			return messageCount;
		}

		/// <summary>
		/// Searches by message ID alone; a remote exception sends the user to Error.aspx.
		/// </summary>
		public PPE_MonitoringCacheMessage GetMessageFromID(string PPID)
		{
			try
			{
                return BaseMonitorObject.FindMessageByID(PPID);
			}
			catch(Exception exc)
			{
				ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
				Session["ErrorMessage"] = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
				Response.Redirect("Error.aspx", true);
			}
			return null;
		}

		/// <summary>
		/// Same lookup, limited to one folder.
		/// </summary>
		public PPE_MonitoringCacheMessage GetMessageFromID(int FolderID, string PPID)
		{			
			try
			{
                return BaseMonitorObject.FindMessageByID(FolderID, PPID);
			}
			catch(Exception exc)
			{
				ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
				Session["ErrorMessage"] = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
				Response.Redirect("Error.aspx", true);
			}
			return null;
		}

		/// <summary>
		/// Convenience overload that throws away the folder path.
		/// </summary>
		public int GetFolderID(string PPID)
		{
			string dummyName = PPID;
			return GetFolderID(PPID, out dummyName);
		}

		/// <summary>
		/// Two passes: top-level folders first, then their descendants depth-first, so a message in
		/// a top-level folder is found without any subfolder search. Returns 0 with an empty
		/// FolderName when no folder holds the ID.
		/// </summary>
		public int GetFolderID(string PPID, out string FolderName)
		{
			FolderName = string.Empty;
			PPE_MonitoringCacheFolders folders = MonitoringFolderList;

			PPE_MonitoringCacheMessage message = null;
			int folderIDReturn, folderID;

			foreach(PPE_MonitoringCacheFolder folder in folders)
			{				
				message = folder.GetMessageByID(PPID);

				if(message!=null)
				{
					FolderName = folder.FullNamePath;
					folderID = folder.ID;
					return folderID;
				}
			}
			foreach(PPE_MonitoringCacheFolder folder in folders)
			{
				folderIDReturn = GetFolderIDRecursive(folder, PPID);
				if(folderIDReturn!=0)
				{
					FolderName = folders.GetByID(folderIDReturn, true).FullNamePath;
					folderID = folderIDReturn;
					return folderID;
				}
			}
			return 0;
		}
		
		/// <summary>
		/// Pre-order search that tests each child before descending into it. The result 0 stands
		/// for not found, so a folder whose ID is 0 cannot be told apart from no match.
		/// </summary>
		private int GetFolderIDRecursive(PPE_MonitoringCacheFolder folder, string PPID)
		{			
			
			foreach(PPE_MonitoringCacheFolder subFolder in folder.Children)
			{
				if(subFolder.GetMessageByID(PPID)!=null)
				{
					return subFolder.ID;
				}
				int returnID = GetFolderIDRecursive(subFolder, PPID);
				if(returnID != 0)
				{
					return returnID;
				}
			}

			return 0;
		}
        #endregion

        #region More Actions
        /// <summary>
        /// Handles each selected message on its own. The sender's address goes to SuccessList or
        /// FailedList, and it is "" when the folder or message is not found. Messages already
        /// delivered or deleted are not touched and count as failed. A message without the delete
        /// right redirects to Error.aspx, which ends the request, so any messages left in the list
        /// are not processed.
        /// </summary>
        public ActionResult DeleteMessages(ArrayList aList)
		{
			bool deleted = false;			
			ActionResult result = new ActionResult(Actions.Delete);
			
			if(MonitoringFolderList!=null)
			{
				foreach(MessageIdentity id in aList)
				{
					if(IsPolicyPatrolAdmin || HasRight_Delete(id.FolderID))
					{
						//Delete
						string address = string.Empty;
						deleted = false;
						
						cacheFolder = MonitoringFolderList.GetByID(id.FolderID , true);
						if(cacheFolder!=null)
						{
							cacheMesg = cacheFolder.GetMessageByID(id.PPID);
							if(cacheMesg!=null)
							{
								if(!cacheMesg.DeliveredOrDeleted)
								{
									if(cacheMesg.MessageSender!=null && cacheMesg.MessageSender.EmailAddress!=string.Empty)
									{
										address = cacheMesg.MessageSender.EmailAddress;
									}
									else
									{
										address = cacheMesg.From;
									}
									deleted = cacheFolder.Delete(cacheMesg, ClientIPAddress, this.User.Identity.Name , false);
								}
							}
						}
					
						if(deleted)
						{
							result.SuccessList.Add(address);
						}
						else
						{
							result.FailedList.Add(address);
						}
					}	
					else
					{
						//No rights
						this.SetCulture();
						ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
						this.ErrorMessage = uti.GetString("NoRightDelete");
						Response.Redirect("Error.aspx");
					}				
				}
			}
			return result;
		}

		/// <summary>
		/// Same flow as DeleteMessages, using the deliver right and cacheFolder.Deliver.
		/// </summary>
		public ActionResult DeliverMessages(ArrayList aList)
		{
			bool delivered = false;
			ActionResult result = new ActionResult(Actions.Deliver);
			
			if(MonitoringFolderList!=null)
			{
				foreach(MessageIdentity id in aList)
				{
					if(IsPolicyPatrolAdmin || HasRight_Deliver(id.FolderID))
					{
						//Deliver
						string address = string.Empty;
						delivered = false;
						cacheFolder = MonitoringFolderList.GetByID(id.FolderID , true);
						if(cacheFolder!=null)
						{
							cacheMesg = cacheFolder.GetMessageByID(id.PPID);
							if(cacheMesg!=null)
							{
								if(!cacheMesg.DeliveredOrDeleted)
								{
									if(cacheMesg.MessageSender!=null && cacheMesg.MessageSender.EmailAddress!=string.Empty)
									{
										address = cacheMesg.MessageSender.EmailAddress;
									}
									else
									{
										address = cacheMesg.From;
									}
									delivered = cacheFolder.Deliver(cacheMesg , ClientIPAddress, this.User.Identity.Name , false , false , false, false);
								}
							}
						}

						if(delivered)
						{
							result.SuccessList.Add(address);
						}
						else
						{
							result.FailedList.Add(address);
						}
					}	
					else
					{
						//No rights
						this.SetCulture();
						ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
						this.ErrorMessage = uti.GetString("NoRightDeliver");
						Response.Redirect("Error.aspx");
					}				
				}
			}
			return result;
		}

		/// <summary>
		/// Delivers each message, then whitelists its sender unless ExistsInEmailWhiteListExclude
		/// reports it. toBeAdded makes sure each sender is added only once: three delivered
		/// messages from a@x put a@x three times in SuccessList but try the whitelist add once,
		/// leaving one entry in SuccessFilterList. A sender already on the whitelist counts as
		/// success.
		/// </summary>
		public ActionResult DeliverandWhiteList(ArrayList aList, bool AddSenderEmail, bool AddSenderIP)
		{
			bool delivered = false;
			bool alreadyExist = false;
			string sender = string.Empty;
			
			bool hasRightEx;
			bool hasRight;
			bool inList;

			ArrayList toBeAdded = new ArrayList();
			
			ActionResult result = new ActionResult(Actions.DeliverandWhite);
			
			try
			{
				if(MonitoringFolderList!=null)
				{
					foreach(MessageIdentity id in aList)
					{
						if(IsPolicyPatrolAdmin || HasRight_Deliver(id.FolderID))
						{
							//Deliver and Add to whitelist
							delivered = false;
							cacheFolder = MonitoringFolderList.GetByID(id.FolderID , true);
							if(cacheFolder!=null)
							{
								//Deliver
								sender = string.Empty;
								cacheMesg = cacheFolder.GetMessageByID(id.PPID);
								if(cacheMesg!=null)
								{
									if(!cacheMesg.DeliveredOrDeleted)
									{
										delivered = cacheFolder.Deliver(cacheMesg , ClientIPAddress, this.User.Identity.Name , false, false , false, false);
										if(cacheMesg.MessageSender!=null && cacheMesg.MessageSender.EmailAddress!=string.Empty)
										{
											sender = cacheMesg.MessageSender.EmailAddress;
										}
										else
										{
											sender = cacheMesg.From;
										}
									}
								}
							}
							if(delivered)
							{
								result.SuccessList.Add(sender);

								if(BaseMonitorObject.ExistsInEmailWhiteListExclude(sender , out hasRightEx , out hasRight , out inList))
								{
									result.FailedFilterList.Add(sender);
								}
								else
								{
									if(sender!=string.Empty && !toBeAdded.Contains(sender))
									{							
										alreadyExist = false;
										if(!BaseMonitorObject.AddToEmailWhitelist(ClientIPAddress , this.User.Identity.Name , sender , out alreadyExist))
										{
											if(!alreadyExist)
											{
												result.FailedFilterList.Add(sender);
											}
											else
											{
												result.SuccessFilterList.Add(sender);
											}
										}
										else
										{
											result.SuccessFilterList.Add(sender);
										}
										toBeAdded.Add(sender);
									}
								}
							}
							else
							{
								result.FailedList.Add(sender);
								if(sender!=string.Empty && !result.FailedFilterList.Contains(sender))
								{
									result.FailedFilterList.Add(sender);
								}
							}
						}	
						else
						{
							//No rights
							this.SetCulture();
							ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
							this.ErrorMessage = uti.GetString("NoRightDeliver");
							Response.Redirect("Error.aspx");
						}				
					}
				}
			}
			catch(Exception exc)
			{
				ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
				Session["ErrorMessage"] = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
				Response.Redirect("Error.aspx", true);
			}
			return result;
		}

		/// <summary>
		/// Mirror of DeliverandWhiteList: it deletes each message and blacklists the sender once.
		/// Senders for which ExistsInEmailWhiteListExclude returns true are put in FailedFilterList
		/// and are not blacklisted.
		/// </summary>
		public ActionResult DeleteandBlackList(ArrayList aList, bool AddSenderEmail, bool AddSenderIP)
		{
			bool deleted = false;
			bool alreadyExist = false;
			string sender = string.Empty;
			
			bool hasRightEx;
			bool hasRight;
			bool inList;

			ArrayList toBeAdded = new ArrayList();
			
			ActionResult result = new ActionResult(Actions.DeleteandBlack);
			
			try
			{
				if(MonitoringFolderList!=null)
				{
					foreach(MessageIdentity id in aList)
					{
						if(IsPolicyPatrolAdmin || HasRight_Delete(id.FolderID))
						{
							//Delete and Add to blacklist
							deleted = false;
							cacheFolder = MonitoringFolderList.GetByID(id.FolderID , true);
							if(cacheFolder!=null)
							{
								//Delete
								sender = string.Empty;
								cacheMesg = cacheFolder.GetMessageByID(id.PPID);
								if(cacheMesg!=null)
								{
									if(!cacheMesg.DeliveredOrDeleted)
									{
										deleted = cacheFolder.Delete(cacheMesg , ClientIPAddress, this.User.Identity.Name , false , false , false);
										if(cacheMesg.MessageSender!=null && cacheMesg.MessageSender.EmailAddress!=string.Empty)
										{
											sender = cacheMesg.MessageSender.EmailAddress;
										}
										else
										{
											sender = cacheMesg.From;
										}
									}
								}
							}
							if(deleted)
							{
								result.SuccessList.Add(sender);

								if(BaseMonitorObject.ExistsInEmailWhiteListExclude(sender , out hasRightEx , out hasRight , out inList))
								{
									result.FailedFilterList.Add(sender);
								}
								else
								{
									if(sender!=string.Empty && !toBeAdded.Contains(sender))
									{							
										alreadyExist = false;
										if(!BaseMonitorObject.AddToEmailBlacklist(ClientIPAddress , this.User.Identity.Name , sender , out alreadyExist))
										{
											if(!alreadyExist)
											{
												result.FailedFilterList.Add(sender);
											}
											else
											{
												result.SuccessFilterList.Add(sender);
											}
										}
										else
										{
											result.SuccessFilterList.Add(sender);
										}
										toBeAdded.Add(sender);
									}
								}
							}
							else
							{
								result.FailedList.Add(sender);
								if(sender!=string.Empty && !result.FailedFilterList.Contains(sender))
								{
									result.FailedFilterList.Add(sender);
								}
							}
						}	
						else
						{
							//No rights
							this.SetCulture();
							ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
							this.ErrorMessage = uti.GetString("NoRightDelete");
							Response.Redirect("Error.aspx");
						}				
					}
				}
			}
			catch(Exception exc)
			{
				ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
				Session["ErrorMessage"] = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
				Response.Redirect("Error.aspx", true);
			}
			return result;
        }
        #endregion

        #region Folder Selection
        /// <summary>
        /// Inserts the children of folderID that the user may view right after position curIndex,
        /// each name prefixed with concat. Going through newList backwards and always inserting at
        /// curIndex+1 gives pre-order output. With A at 0 and children B and C, where C has D: C
        /// goes in and D after it, then B lands before them, giving A, -B, -C, --D. A child without
        /// View is skipped along with its whole subtree.
        /// </summary>
        public void GetSubFolderWithRights(int folderID, ArrayList aList, int curIndex, string concat)
		{
			ArrayList newList = new ArrayList();
			PPE_MonitoringCacheFolder parent = this.MonitoringFolderList.GetByID(folderID, true);
			foreach(PPE_MonitoringCacheFolder folder in parent.Children)
			{
				if(this.IsPolicyPatrolAdmin || this.HasRight_View(folder.ID))
				{
					DictionaryEntry entry = new DictionaryEntry(folder.ID, concat + folder.Name); 
					newList.Add(entry);					
				}
			}
			// Each child's subtree is inserted right after that child before the earlier sibling
			// is inserted ahead of it, which keeps the siblings in order.
			for(int i = newList.Count-1 ; i>=0 ; i--)
			{
				DictionaryEntry entry = (DictionaryEntry)newList[i];
				aList.Insert(curIndex+1, entry);
				GetSubFolderWithRights(Convert.ToInt32(entry.Key), aList, curIndex+1, concat + "-");
			}			
		}

		/// <summary>
		/// Top-level folders, all of them for admins and only viewable ones for others, go in
		/// without a prefix; then each gets its visible descendants indented with one more '-' per
		/// level.
		/// </summary>
		public ArrayList GetFolderNameList()
		{
			ArrayList aList = new ArrayList();
			if(this.IsPolicyPatrolAdmin)
			{
				foreach(PPE_MonitoringCacheFolder folder in this.MonitoringFolderList)
				{
					aList.Add(new DictionaryEntry(folder.ID, folder.Name));
				}
                // Goes backwards so insertions after index i never shift the top-level entries
                // that still have to be expanded.
                for (int i = aList.Count-1 ; i>=0 ; i--)
                {
                    DictionaryEntry entry = (DictionaryEntry)aList[i];
                    GetSubFolderWithRights(Convert.ToInt32(entry.Key), aList, i, "-");
                }
            }
            else
            {
                foreach(PPE_MonitoringCacheFolder folder in this.MonitoringFolderList)
                {
                    if(this.HasRight_View(folder.ID))
                    {
                        aList.Add(new DictionaryEntry(folder.ID, folder.Name));
                    }
                }

                for(int i = aList.Count-1 ; i>=0 ; i--)
                {
                    DictionaryEntry entry = (DictionaryEntry)aList[i];
                    GetSubFolderWithRights(Convert.ToInt32(entry.Key), aList, i, "-");
                }			
            }
			return aList;
		}
		#endregion

		/// <summary>
		/// Handles the four delete and deliver actions here and passes every other action type to
		/// the base class.
		/// </summary>
		protected override ActionResult PerformActions(ActionEventArgs e)
		{
			switch(e.ActionType)
			{
				case Actions.Delete:
					return DeleteMessages(e.ParameterList);
					
				case Actions.DeleteandBlack:
					return DeleteandBlackList(e.ParameterList, true , true);

				case Actions.Deliver:
					return DeliverMessages(e.ParameterList);
				case Actions.DeliverandWhite:
					return DeliverandWhiteList( e.ParameterList , true , true);				

				default:
					break;
			}
			return base.PerformActions (e);
		}
        
		#region Confirmation box
		/// <summary>
		/// Saves the action and its computed summary in session before redirecting, because
		/// Redirect with true ends the request. For the blacklist and whitelist pages the query
		/// string is removed, so "/x/Blacklist.aspx?p=2" is stored as "/x/Blacklist.aspx". The
		/// match is case-insensitive, but the stored text keeps the URL's original casing.
		/// </summary>
		public void ShowConfirmation(ActionEventArgs e)
		{
			SessionActionEventArgs = e;
			SessionConfimationInfo = this.GetConfirmationInfo(e);
			if(this.Request.RawUrl.ToLower().IndexOf("blacklist.aspx")!=-1 || this.Request.RawUrl.ToLower().IndexOf("whitelist.aspx")!=-1)
			{
				if(this.Request.RawUrl.ToLower().IndexOf("?")!=-1)
				{
					this.LastVisitedPage = this.Request.RawUrl.Substring(0, this.Request.RawUrl.IndexOf("?"));
				}
				else
				{
					this.LastVisitedPage = this.Request.RawUrl;
				}
			}
			else
			{
				this.LastVisitedPage = this.Request.RawUrl;
			}
			Response.Redirect("Confirmation.aspx", true);
		}

		/// <summary>
		/// Fills the confirmation summary in stages: the folder and target data, per-message rights
		/// counts, the licensed senders, then senders already in the opposite list. Any exception,
		/// including one from an empty ParameterList, redirects to Error.aspx.
		/// </summary>
		private SConfirmationInfo GetConfirmationInfo(ActionEventArgs e)
		{
			bool hasRightEx, hasRight, isInList , exc2HasRight;
			Rights Right;
			SConfirmationInfo info  = new SConfirmationInfo(e.ActionType);
			try{
				info.ActionType = e.ActionType;
				info.SelectedMessages = e.ParameterList.Count;

				if(!e.IsForHistoryMsg)
				{
					// Only the first selected message's folder is recorded; for history messages
					// ParameterList holds plain strings, so this cast is skipped.
					MessageIdentity id = (MessageIdentity)e.ParameterList[0];					
					info.FolderID = id.FolderID;
				}
				if(e.ActionType == Actions.MoveToFolder)
				{
					info.MovetToFolderID = e.FolderID;
				}
				if(e.ActionType == Actions.DeliverToOther)
				{
					info.DeliverToRecipientName = e.Recipient;
				}
			
				// Non-admins acting on delete, deliver or move actions are counted per message;
				// each folder that refuses is listed once by name.
				if(IsNeedToCheckRightForAction(e.ActionType ,out Right))
				{
					foreach(MessageIdentity id in e.ParameterList)
					{
						if(CheckRight(Right , id.FolderID))
						{
							info.HasRightsCount++;
						}
						else
						{
							info.NoRightsCount++;
							string folderName = this.MonitoringFolderList.GetByID(id.FolderID , true).Name;
							if(!info.NoRightsFolderList.Contains(folderName))
							{
								info.NoRightsFolderList.Add(folderName);
							}
						}
					}
				}
				else
				{
					// Admins, and actions not tied to a folder right, count every selected message
					// as allowed.
					info.HasRightsCount=info.SelectedMessages;
				}
				
				//Check licensed users
				ArrayList checkList;
				ArrayList ipList;
				// For history messages the same string list is used both as sender addresses and
				// as IP addresses; otherwise both are taken from the selected messages.
				if(e.IsForHistoryMsg)
				{
					checkList = e.ParameterList;
					ipList = e.ParameterList;
				}
				else
				{
					checkList = GetEmailAddressList(e.ParameterList);
					ipList = GetIPList(e.ParameterList);
				}
				
				foreach(string sender in checkList)
				{
					if(BaseMonitorObject.UserIsLicensed(sender))
					{
						info.LicensedUsersList.Add(sender);
					}
				}

				//Check Lists
				switch(e.ActionType)
				{
					case Actions.AddEmailToWhite:
					case Actions.AddDomainToWhite:
					case Actions.DeliverandWhite:
					case Actions.AddEmailDomainToWhite:
					
						// A missing add-to-list right adds one to NoRightsCount in total, not one
						// per message; the combined deliver-and-whitelist action skips this check.
						bool enableAddToWhitelistEmail, enableAddToWhitelistDomain;
						if(e.ActionType != Actions.DeliverandWhite)
						{
							BaseMonitorObject.GetEmailWhitelistRights(this.CurrentUserEmail , out enableAddToWhitelistEmail, out enableAddToWhitelistDomain);
							if(!enableAddToWhitelistEmail)
							{
								info.NoRightsCount++;
							}
						}
						foreach(string sender in checkList)
						{
							if(BaseMonitorObject.EmailExistsInBlacklist(sender , out hasRightEx , out hasRight , out isInList))
							{
								info.AlreadyExistsinOppList.Add(sender);
							}
						}

						break;
					case Actions.AddEmailToBlack:
					case Actions.AddDomainToBlack:
					case Actions.DeleteandBlack:
					case Actions.AddEmailDomainToBlack:
						
						// Same rule as the whitelist branch: one increment for a missing right,
						// skipped for the combined delete-and-blacklist action, and senders
						// already whitelisted are listed as conflicts.
						bool enableAddToBlacklistEmail, enableAddToBlacklistDomain;
						if(e.ActionType != Actions.DeleteandBlack)
						{
							BaseMonitorObject.GetEmailBlacklistRights(this.CurrentUserEmail , out enableAddToBlacklistEmail, out enableAddToBlacklistDomain);
							if(!enableAddToBlacklistEmail)
							{
								info.NoRightsCount++;
							}						
						}
						foreach(string sender in checkList)
						{
							if(BaseMonitorObject.EmailExistsInWhitelist(sender , out hasRightEx , out hasRight , out isInList))
							{
								info.AlreadyExistsinOppList.Add(sender);
							}
						}
						break;
						
					case Actions.AddIPToWhite:
						// IP actions check the right to add IPs and then list IPs already in the
						// opposite list.
						bool enableAddToWhitelistIP;
						BaseMonitorObject.GetIPWhitelistRights(this.CurrentUserEmail , out enableAddToWhitelistIP, out exc2HasRight);
						if(!enableAddToWhitelistIP)
						{
							info.NoRightsCount++;
						}

						foreach(string sender in ipList)
						{
							if(BaseMonitorObject.IPExistsInBlacklist(sender))
							{
								info.AlreadyExistsinOppList.Add(sender);
							}
						}
						break;

					case Actions.AddIPToBlack:
						bool enableAddToBlacklistIP;
						BaseMonitorObject.GetIPBlacklistRights(this.CurrentUserEmail , out enableAddToBlacklistIP, out exc2HasRight);
						if(!enableAddToBlacklistIP)
						{
							info.NoRightsCount++;
						}

						foreach(string sender in ipList)
						{
							if(BaseMonitorObject.IPExistsInWhitelist(sender))
							{
								info.AlreadyExistsinOppList.Add(sender);
							}
						}
						break;
				}			
			}
			catch(Exception exc)
			{
				ResourceUtils uti = new ResourceUtils((ResourceManager)this.Application["RM"]);
				Session["ErrorMessage"] = uti.GetString("NoConnection") + "<br>(" + exc.Message + ")";
				Response.Redirect("Error.aspx", true);
			}
			return info;
		}

		/// <summary>
		/// Admins always get false, so no per-message check is done and the combined value 1|2|3|4
		/// = 7 set here is never used. For other users it returns the single right the action
		/// needs, and false for actions with no folder right.
		/// </summary>
		private bool IsNeedToCheckRightForAction(Actions action, out Rights right)
		{
			if(IsPolicyPatrolAdmin)
			{	
				right = Rights.View | Rights.Delete | Rights.Deliver | Rights.Move;
				return false;
			}
	
			switch(action)
			{
				case Actions.Delete:
				case Actions.DeleteandBlack:
					right = Rights.Delete;
					return true;

				case Actions.DeliverToOther:
				case Actions.Deliver:
				case Actions.DeliverandWhite:
					right = Rights.Deliver;
					return true;

				case Actions.MoveToFolder:
					right = Rights.Move;
					return true;
				default:
					right = Rights.View;
					return false;
			}			
		}
		#endregion

		#region Validity and Culture

		public bool IsValidIP(string ipAddress)
		{
			return Regex.IsMatch(ipAddress, @"^(25[0-5]|2[0-4]\d|[0-1]?\d?\d)(\.(25[0-5]|2[0-4]\d|[0-1]?\d?\d)){3}$");
		}

		public bool IsValidEmail(string email)
		{
			return Regex.IsMatch(email, @"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
		}

		/// <summary>
		/// Uses the browser's first preferred language, or en-US when the browser sends none or an
		/// entry that CultureInfo does not accept.
		/// </summary>
		public void SetCulture()
		{
			string userCul = "en-US";
			if(Request.UserLanguages!=null)
			{
				// Browsers list their preferred languages in order; only the first entry is tried.
				userCul = Request.UserLanguages[0].ToString() ;
			}
			System.Globalization.CultureInfo cul;
			try
			{
				cul = new System.Globalization.CultureInfo(userCul);
			}
			catch(ArgumentException)
			{
				cul = new System.Globalization.CultureInfo("en-US");
			}
			// Only the UI culture changes; the thread's CurrentCulture, used for formatting and
			// parsing, stays as it was.
			Thread.CurrentThread.CurrentUICulture = cul;
		}
		/// <summary>
		/// False for null and for "". Otherwise it relies on Convert.ToInt32: "12.0" fails with
		/// FormatException and "99999999999" with OverflowException, both false, while the double
		/// 2.5 converts by rounding and returns true.
		/// </summary>
		public bool IsInt(object Value)
		{		
			if(Value == null)
				return false;

			if(Value is string && (Value as string).Length == 0)
				return false;

			try
			{
				Convert.ToInt32(Value);
				return true;
			}
			catch {}
			
			return false;
		}
        #endregion
    }
}
