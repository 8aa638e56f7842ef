/*
 * Shows a paged list of quarantined messages to the current user and lets them search it and start
 * actions on selected messages. Page_Load localizes the controls. On a first request it also
 * restores folder, sort and search state from hidden form fields, the session or a cookie, turns
 * any posted action into a confirmation, and binds the list. Cached search results from the
 * advanced or free-text search are kept in the session and take precedence over the live folder
 * listing in DisplayQuarantinedItems. Users who are not admins only see messages in folders they
 * have view rights on, and per-action rights are checked before any confirmation is shown.
 */
#define DEBUG1
#define TRACE

using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

#pragma warning disable 612, 618

namespace PolicyPatrolWebManager
{
	public class WebManager : PPE_CommonClass
	{
		// ControlList

		protected UserCntlLinkTable UserCntlLinkTable1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblPageTitle;
		protected System.Web.UI.WebControls.Repeater rpt;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblNoMessagesFound;
		protected System.Web.UI.WebControls.Label lblSelectFolder;
		protected UserCntlSearch UserCntlSearch1;
		protected System.Web.UI.HtmlControls.HtmlTable tblPager;
		protected System.Web.UI.WebControls.DropDownList cmbFolderList;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnDeliver;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnDeliverAndWhiteList;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnDeleteAndBlackList;
		protected System.Web.UI.WebControls.Label lblMoreActions;
		protected System.Web.UI.HtmlControls.HtmlSelect cmbMoreAction;
		protected System.Web.UI.WebControls.Label lblMessages;
		protected System.Web.UI.WebControls.Label lblStartIndex;
		protected System.Web.UI.WebControls.Label lblNoMessagesSeparator;
		protected System.Web.UI.WebControls.Label lblEndIndex;
		protected System.Web.UI.WebControls.Label lblOf;
		protected System.Web.UI.WebControls.Label lblTotalMsg;
		protected System.Web.UI.HtmlControls.HtmlTable tblPager2;
		/// <summary>
		/// These controls copy the first toolbar set as a second pager and toolbar block; Page_Load
		/// gives each pair the same text and visibility, and both index labels get the same
		/// numbers.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputButton btnDeliver2;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnDeliverAndWhiteList2;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnDelete2;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnDeleteAndBlackList2;
		protected System.Web.UI.WebControls.Label lblMoreActions2;
		protected System.Web.UI.HtmlControls.HtmlSelect cmbMoreAction2;
		protected System.Web.UI.WebControls.Label lblMessages2;
		protected System.Web.UI.WebControls.Label lblStartIndex2;
		protected System.Web.UI.WebControls.Label lblNoMessagesSeparator2;
		protected System.Web.UI.WebControls.Label lblEndIndex2;
		protected System.Web.UI.WebControls.Label lblOf2;
		protected System.Web.UI.WebControls.Label lblTotalMsg2;
		protected System.Web.UI.HtmlControls.HtmlGenericControl    advancedsearch;
		protected System.Web.UI.WebControls.Label          lblSender;
		protected System.Web.UI.WebControls.TextBox        txtSearchSender;
		protected System.Web.UI.WebControls.Label          lblRecipient;
		protected System.Web.UI.WebControls.TextBox        txtSearchRecipient;
		protected System.Web.UI.WebControls.Label          lblCC;
		protected System.Web.UI.WebControls.TextBox        txtSearchCC;
		protected System.Web.UI.WebControls.Label          lblSubject;
		protected System.Web.UI.WebControls.TextBox        txtSearchSubject;
		protected System.Web.UI.WebControls.Label          lblAttachment;
		protected System.Web.UI.WebControls.TextBox        txtSearchAttachment;
		protected System.Web.UI.HtmlControls.HtmlGenericControl    lblFilterByDate;
		protected System.Web.UI.WebControls.Label          lblDateFrom;
		protected System.Web.UI.WebControls.TextBox        txtSearchDateFrom;
		protected System.Web.UI.WebControls.Label          lblDateTo;
		protected System.Web.UI.WebControls.TextBox        txtSearchDateTo;
		protected System.Web.UI.HtmlControls.HtmlGenericControl    lblFilterByLocation;
		protected System.Web.UI.WebControls.Label          lblSearchFolder;
		protected System.Web.UI.HtmlControls.HtmlSelect    cmbsearchFolder;
		protected System.Web.UI.WebControls.Label          lblSearchRecursive;
		protected System.Web.UI.WebControls.CheckBox       chkSearchRecursive;
		protected System.Web.UI.WebControls.Label          lblFindMaxEntry;
		protected System.Web.UI.HtmlControls.HtmlGenericControl    lblFilterByQuantity;
		protected System.Web.UI.WebControls.Label          lblFindAllResults;
		protected System.Web.UI.WebControls.RadioButton    rdFindAllResult;
		protected System.Web.UI.WebControls.RadioButton    rdFindMaxEntry;
		protected System.Web.UI.WebControls.TextBox        txtFindMaxEntry;
		protected System.Web.UI.WebControls.Label          lblResults;
		protected System.Web.UI.WebControls.ValidationSummary      ValSummary;
		protected System.Web.UI.WebControls.CompareValidator       valFromDate;
		protected System.Web.UI.WebControls.CompareValidator       valToDate;
		protected System.Web.UI.WebControls.CompareValidator       valMaxEntries;
		protected System.Web.UI.WebControls.Button         btnAdvFind;
		protected System.Web.UI.HtmlControls.HtmlInputButton       btnAdvFindClear;
		protected System.Web.UI.HtmlControls.HtmlInputButton       btnAdvFindClose;
		/// <summary>
		/// Hidden inputs carry the date format, sort, folder and search criteria from one request
		/// to the next. Page_Load reads them back by these names from Request.Form, and
		/// Page_Prerender and the search handlers write them before the page is sent.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidDateFormat;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidCurrentSortColumn;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidCurrentSortOrder;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSelectedFolderFilter;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchFreeTextSearch;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvCancel;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvShow;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvSender;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvRecipient;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvCc;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvSubject;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvAttachment;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvDateFrom;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvDateTo;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvFolder;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvFldRecursive;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvReturnAll;
		protected System.Web.UI.HtmlControls.HtmlInputHidden    hidSearchAdvReturnCount;
		protected System.Web.UI.HtmlControls.HtmlInputHidden	hidMessageNoMessagesSelected;

		/// <summary>
		/// Folder id 0 stands for all folders. The getter maps any negative drop-down value to 0,
		/// so callers only ever see 0 or a positive id.
		/// </summary>
		protected int SelectedFolder 
		{
			get
			{
				int folderID;

				folderID = System.Convert.ToInt32(cmbFolderList.SelectedValue);

				if (folderID >= 0)
					return folderID;
				else
					return 0;
			}

			set
			{
				System.Web.UI.WebControls.ListItem item;

				// The hidden filter field is updated even when the id is not in the list. This
				// keeps the next request's restore step in line with what was asked for.
				hidSelectedFolderFilter.Value = value.ToString();

				item = cmbFolderList.Items.FindByValue(value.ToString());
			
				// An id missing from the drop-down leaves the current selection as it is, so
				// setting an unknown folder does not clear the list.
				if (item != null)
				{
					cmbFolderList.SelectedItem.Selected = false;
					item.Selected = true;
				}
			}
		}

		/// <summary>
		/// Page number is kept in ViewState under "CurrentPageNo". A missing or unconvertible value
		/// reads as 0 and is then reported as page 1.
		/// </summary>
		private int CurrentPage
		{
			get
			{
				int page = 0;

				try
				{
					page = System.Convert.ToInt32(ViewState["CurrentPageNo"]);
				}
				catch {}

				if (page != 0)
					return page;
				else
					return 1;
			}

			set
			{
				ViewState["CurrentPageNo"] = value;
			}
		}

		/// <summary>
		/// Signature handed to the search user control; Page_Load assigns an instance bound to
		/// DoFreeTextSearch to UserCntlSearch1.SearchMethod.
		/// </summary>
		private delegate void delegateDoSearch(string freetext);

		/// <summary>
		/// Stored in ViewState; when nothing has been stored yet, sorting defaults to processing
		/// date.
		/// </summary>
		private PPE_MonitoringCacheSortTypeEnum SortType
		{
			get
			{
				if (ViewState["SortType"] == null)
					return PPE_MonitoringCacheSortTypeEnum.DateProcessed;
				else
					return (PPE_MonitoringCacheSortTypeEnum)ViewState["SortType"];
			}

			set
			{
				ViewState["SortType"] = value;
			}
		}

		/// <summary>
		/// Defaults to descending when unset, so with the default sort type the newest processed
		/// messages come first.
		/// </summary>
		private PPE_MonitoringCacheSortDirectionEnum SortDirection
		{
			get
			{
				if (ViewState["SortDirection"] == null)
					return PPE_MonitoringCacheSortDirectionEnum.Descending;
				else
					return (PPE_MonitoringCacheSortDirectionEnum)ViewState["SortDirection"];
			}

			set
			{
				ViewState["SortDirection"] = value;
			}
		}

		/// <summary>
		/// Result limit for searches, where -1 means no limit. It checks, in order: the "all
		/// results" radio, the posted hidReturnAll flag, a positive number in the text box, a
		/// positive posted return count, and a positive "MaxEntry" cookie, and falls back to 1000.
		/// For example, an empty text box, no posted count and a cookie of 250 give 250.
		/// </summary>
		private int SearchMaxResult
		{	
			get
			{
				//start by checking the check box
				if (rdFindAllResult.Checked)
					return -1;
				
				//check the hiddenmaxReturn value
				if(Request.Form["hidSearchAdvReturnAll"] != null && Request.Form["hidSearchAdvReturnAll"].ToLower().Equals("true"))
					return -1;

				//check the text box
				if (IsInt(txtFindMaxEntry.Text) && (System.Convert.ToInt32(txtFindMaxEntry.Text) > 0))
				{
					return System.Convert.ToInt32(txtFindMaxEntry.Text);
				}
				else if(IsInt(Request.Form["hidSearchAdvReturnCount"]) && System.Convert.ToInt32(Request.Form["hidSearchAdvReturnCount"]) > 0)
				{
					return System.Convert.ToInt32(Request.Form["hidSearchAdvReturnCount"]);
				}
				else if(Request.Cookies["MaxEntry"] != null && IsInt(Request.Cookies["MaxEntry"].Value) && System.Convert.ToInt32(Request.Cookies["MaxEntry"].Value) > 0)
				{
					return System.Convert.ToInt32(Request.Cookies["MaxEntry"].Value);
				}
				else
				{
					//default value of 1000
					return 1000;
				}
			}

			set
			{
				// Only positive values are stored. The cookie gets the latest possible expiry so
				// the limit persists across sessions; zero or negative values leave the cookie as
				// it is.
				if (value > 0)
				{
				//set the max return entries
				Response.Cookies["MaxEntry"].Expires = System.DateTime.MaxValue;
				Response.Cookies["MaxEntry"].Value = value.ToString();
				}
			}
		}

		/// <summary>
		/// Search results cached in the session under "CacheMessages". A null here means no search
		/// is active, and DisplayQuarantinedItems then lists folder contents instead.
		/// </summary>
		private QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheGroupedMessages SessionSearchResults
		{
			get
			{
				try
				{
					if (Session["CacheMessages"] != null)
					{
						// Reading Count is a probe: if the session entry is not of the expected
						// type, the as-cast gives null and the call throws. The catch then drops
						// the entry, so the getter returns either a usable collection or null.
						int which_may_throw_exception;
						which_may_throw_exception = (Session["CacheMessages"] as QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheGroupedMessages).Count;
					}
				}
				catch
				{
					Session["CacheMessages"] = null;
				}

				return Session["CacheMessages"] as QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheGroupedMessages;
			}

			set
			{
				Session["CacheMessages"] = value;
			}
		}

		#region Page Events Handler
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Caches kept by other pages are dropped on every load, while "CacheMessages" is left
			// in place so an earlier search on this page can still be shown.
			Session["CacheHistoryMessages"] = null;
			Session["CacheEvents"] = null;


			// Page Properties
			IsForAdminPage = false;
			// Records this page as the last visited one through the base class property.
			LastVisitedPage = "WebManager.aspx";

			// Control Properties and Events for - UserCntlSearch1
			UserCntlSearch1.SearchMethod = new delegateDoSearch(DoFreeTextSearch);

			// Control Properties for User Controls - UserCntlLinkTable1
			UserCntlLinkTable1.LnkWebManagerVisible = false;
			// This page hides its own link and shows the links to the other pages.
			UserCntlLinkTable1.LnkAdminVisible = true;
			UserCntlLinkTable1.LnkMessageHistoryVisible = true;
			UserCntlLinkTable1.LnkEventHistoryVisible = true;
			UserCntlLinkTable1.LnkWhiteListVisible = true;
			UserCntlLinkTable1.LnkBlackListVisible = true;
			UserCntlLinkTable1.LnkHelpVisible = true;

			// SetCulture runs before the resource lookups, so the strings below come out in the
			// request's culture.
			SetCulture();
			ResourceUtils ru = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);
			lblPageTitle.InnerText = ru.GetString("PageTitle_WebManager");
			lblSelectFolder.Text = ru.GetString("lbl_SelectFolder");
            lblNoMessagesFound.InnerText = ru.GetString("lbl_NoMessages");
			lblNoMessagesFound.Visible = false;
			btnDeliver.Value = ru.GetString("Btn_Deliver");
			btnDeliverAndWhiteList.Value = ru.GetString("Btn_DeliverAndWList");
			// Combined actions are offered to admins, or to other users when the matching
			// non-admin permission flag is set. Plain Deliver and Delete stay visible to everyone.
			btnDeliverAndWhiteList.Visible = (IsPolicyPatrolAdmin) || NonAdminCanWhitelistEmail;
			btnDelete.Value = ru.GetString("Btn_Delete");
			btnDeleteAndBlackList.Value = ru.GetString("Btn_DeleteAndBList");
			btnDeleteAndBlackList.Visible = (IsPolicyPatrolAdmin) || NonAdminCanBlacklistEmail;
			lblMoreActions.Text = ru.GetString("lbl_MoreActions");
			// The extra actions list is admin-only and is filled only when it is visible.
			lblMoreActions.Visible = IsPolicyPatrolAdmin;
			cmbMoreAction.Visible = IsPolicyPatrolAdmin;
			if (cmbMoreAction.Visible)
				LoadActionsListEx(cmbMoreAction);
			lblMessages.Text = ru.GetString("lbl_Messages");
			lblOf.Text = ru.GetString("lbl_Of");
			btnDeliver2.Value = ru.GetString("Btn_Deliver");
			btnDeliverAndWhiteList2.Value = ru.GetString("Btn_DeliverAndWList");
			btnDeliverAndWhiteList2.Visible = (IsPolicyPatrolAdmin) || NonAdminCanWhitelistEmail;
			btnDelete2.Value = ru.GetString("Btn_Delete");
			btnDeleteAndBlackList2.Value = ru.GetString("Btn_DeleteAndBList");
			btnDeleteAndBlackList2.Visible = (IsPolicyPatrolAdmin) || NonAdminCanBlacklistEmail;
			lblMoreActions2.Text = ru.GetString("lbl_MoreActions");
			lblMoreActions2.Visible = IsPolicyPatrolAdmin;
			cmbMoreAction2.Visible = IsPolicyPatrolAdmin;
			if (cmbMoreAction2.Visible)
				LoadActionsListEx(cmbMoreAction2);
			lblMessages2.Text = ru.GetString("lbl_Messages");
			lblOf2.Text = ru.GetString("lbl_Of");
			lblSender.Text = ru.GetString("lbl_Sender");
			lblRecipient.Text = ru.GetString("lbl_Recipient");
			lblCC.Text = ru.GetString("lbl_CC");
			lblSubject.Text = ru.GetString("lbl_Subject");
			lblAttachment.Text = ru.GetString("lbl_Attachment");
			lblFilterByDate.InnerHtml = ru.GetString("grp_FilterByDate");
			lblDateFrom.Text = ru.GetString("lbl_DateFrom");
			lblDateTo.Text = ru.GetString("lbl_DateTo");
			lblSearchRecursive.Text = ru.GetString("lbl_IncludeSubFolders");
			lblFilterByLocation.InnerHtml = ru.GetString("grp_FilterByLocation");
			lblSearchFolder.Text = ru.GetString("lbl_Folder");
			lblFilterByQuantity.InnerHtml = ru.GetString("grp_FilterByQuantity");
			lblFindMaxEntry.Text = ru.GetString("lbl_FindOnlyTheFirst");
			lblFindAllResults.Text = ru.GetString("lbl_FindAllResults");
			lblResults.Text = ru.GetString("lbl_Results");
            valFromDate.ErrorMessage = ru.GetString("Error_Invalid_From");
            valToDate.ErrorMessage = ru.GetString("Error_Invalid_To");
            valMaxEntries.ErrorMessage = ru.GetString("Error_InvalidMaxEntry");
			btnAdvFind.Text = ru.GetString("Btn_Find");
			btnAdvFindClear.Value = ru.GetString("Btn_FindClear");
			btnAdvFindClose.Value = ru.GetString("Btn_FindClose");
			// Exposes the current date format to the page as a hidden value.
			hidDateFormat.Value = CurrentDateFormat;
			hidMessageNoMessagesSelected.Value = ru.GetString("NoSelectedMessage");

			// Everything below runs only when IsPostBack is false. On postbacks the control event
			// handlers, which ASP.NET raises after Load, rebuild the list instead. State from
			// earlier requests is read straight from Request.Form here rather than from ViewState.
			if (!IsPostBack)
			{
				// Bind dynamic info

				System.Collections.ArrayList msgID;
				// The monitor connection has to be made before the folder lists are loaded and any
				// message lookups run.
				ConnectToMonitorObject();

				// Clicking the max-entry radio calls a client-side function with the text box and
				// cookie names.
				rdFindMaxEntry.Attributes.Add("onclick", "SetCookieValue('txtMAxEntry','MaxEntry')");
				
				// Seeds the limit box from the cookie or default; a posted return count further
				// down can replace it.
				txtFindMaxEntry.Text = SearchMaxResult.ToString();

				// Both folder lists are filled before ProcessQueryString, which checks
				// query-string folder ids against cmbFolderList's items.
				LoadFolderListEx(cmbFolderList);

				LoadFolderListEx(cmbsearchFolder);

				// When ProcessQueryString returns true it has already displayed, redirected or
				// confirmed, so the restore, action and sort steps are skipped.
				if (!ProcessQueryString()) // Process query string. ProcessQueryString return "true" if the query string contains the right parameter to open the Detail Page
				{

					#region Reinitialize previous search

					// A posted folder filter wins over the one saved in the session by
					// cmbFolderList_SelectedIndexChanged.
					if(IsInt(Request.Form["hidSelectedFolderFilter"]))
					{
						SelectedFolder = System.Convert.ToInt32(Request.Form["hidSelectedFolderFilter"]);
					}
					else if (IsInt(Session["SelectedFolder"]))
					{
						SelectedFolder = System.Convert.ToInt32(Session["SelectedFolder"]);
					}


					if (Request.Form["hidSearchFreeTextSearch"] != null)
						UserCntlSearch1.SearchText = hidSearchFreeTextSearch.Value = Request.Form["hidSearchFreeTextSearch"];

					// A posted cancel flag of "true" drops the cached search, so the plain folder
					// listing is shown.
					if (Request.Form["hidSearchAdvCancel"] != null && Request.Form["hidSearchAdvCancel"].ToLower() == "true")
					{
						SessionSearchResults = null;
					}
					
					// Each posted hidden value is copied back into both the visible field and its
					// hidden twin, so the advanced search panel reappears filled in and the values
					// keep going round on the next request.
					if (Request.Form["hidSearchAdvShow"] != null)
					{
						hidSearchAdvShow.Value = Request.Form["hidSearchAdvShow"];
						if (hidSearchAdvShow.Value.ToLower() == "true")
							advancedsearch.Style["display"] = "block";
					}

					if (Request.Form["hidSearchAdvSender"] != null)
						txtSearchSender.Text = hidSearchAdvSender.Value = Request.Form["hidSearchAdvSender"];

					if (Request.Form["hidSearchAdvRecipient"] != null)
						txtSearchRecipient.Text = hidSearchAdvRecipient.Value = Request.Form["hidSearchAdvRecipient"];

					if (Request.Form["hidSearchAdvCc"] != null)
						txtSearchCC.Text = hidSearchAdvCc.Value = Request.Form["hidSearchAdvCc"];

					if (Request.Form["hidSearchAdvSubject"] != null)
						txtSearchSubject.Text = hidSearchAdvSubject.Value = Request.Form["hidSearchAdvSubject"];

					if (Request.Form["hidSearchAdvAttachment"] != null)
						txtSearchAttachment.Text = hidSearchAdvAttachment.Value = Request.Form["hidSearchAdvAttachment"];

					if (Request.Form["hidSearchAdvDateFrom"] != null)
						txtSearchDateFrom.Text = hidSearchAdvDateFrom.Value = Request.Form["hidSearchAdvDateFrom"];

					if (Request.Form["hidSearchAdvDateTo"] != null)
						txtSearchDateTo.Text = hidSearchAdvDateTo.Value = Request.Form["hidSearchAdvDateTo"];

					if (Request.Form["hidSearchAdvFolder"] != null)
						cmbsearchFolder.Value = hidSearchAdvFolder.Value = Request.Form["hidSearchAdvFolder"];

					if (Request.Form["hidSearchAdvFldRecursive"] != null)
					{
						hidSearchAdvFldRecursive.Value = Request.Form["hidSearchAdvFldRecursive"];
						chkSearchRecursive.Checked = hidSearchAdvFldRecursive.Value.ToLower().Equals("true");
					}

					if (Request.Form["hidSearchAdvReturnAll"] != null)
					{
						hidSearchAdvReturnAll.Value = Request.Form["hidSearchAdvReturnAll"];
						if(hidSearchAdvReturnAll.Value.ToLower().Equals("true"))
							rdFindAllResult.Checked = true;
						else 
							rdFindMaxEntry.Checked = true;
					}

					// A numeric posted count also goes through the SearchMaxResult setter, which
					// stores it in the cookie only if it is positive.
					if(IsInt(Request.Form["hidSearchAdvReturnCount"]))
					{
						txtFindMaxEntry.Text = hidSearchAdvReturnCount.Value = Request.Form["hidSearchAdvReturnCount"];
						SearchMaxResult = System.Convert.ToInt32(txtFindMaxEntry.Text);
					}
					#endregion


					// A bulk action needs both an action code and a comma-separated list of
					// selected message ids.
					if ( Request.Form["hidAction"] != null && Request.Form["hidAction"].Length > 0 &&
						Request.Form["hidSelectedMessages"] != null && Request.Form["hidSelectedMessages"].Length > 0)
					{
						msgID = null;
						try
						{
							string[] ids;
							string id;
							int i;
							QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheMessage pumMessage;
							
							msgID = new System.Collections.ArrayList();
							// Each id is trimmed for lookup. With no folder selected the message
							// is searched for in all folders, otherwise only in the selected one.
							ids = Request.Form["hidSelectedMessages"].Split(",".ToCharArray());
							for (i = 0; i < ids.Length; ++i)
							{
								id = ids[i];
								if (SelectedFolder == 0)
									pumMessage =  BaseMonitorObject.FindMessageByID(id.Trim());
								else
									pumMessage =  BaseMonitorObject.FindMessageByID(SelectedFolder, id.Trim());
								// Ids that are unknown, already delivered or deleted, or outside
								// the user's rights for this action are skipped silently. For
								// example, ids "a, b, c" where b was already delivered give two
								// entries.
								if ((pumMessage != null) && !pumMessage.DeliveredOrDeleted && CanPerformAction(pumMessage.ParentList.ParentFolder.ID, Request.Form["hidAction"]))
								{
									// Each entry carries the message's own folder id, taken from
									// the message rather than from the selection, so all-folders
									// selections keep their real folders.
									PPE_MoreActions.MessageIdentity info;

									info = new PPE_MoreActions.MessageIdentity();
									info.PPID = id;
									info.FolderID = pumMessage.ParentList.ParentFolder.ID;

									msgID.Add(info);
								}
							}						
						}
						catch(Exception exc)
						{
							System.Console.WriteLine(exc);
						}

						// If no selected message passed the checks, nothing happens and the list
						// is simply redisplayed.
						if (msgID.Count > 0)
						{
							// Codes that need an extra permission send users without it to
							// Error.aspx with a localized message. Redirect with true ends the
							// request, so ShowConfirmation is not reached. Codes not listed here
							// do nothing.
							switch(Request.Form["hidAction"])
							{
								case "Deliver" :
									ShowConfirmation(new PPE_MoreActions.ActionEventArgs(msgID, PPE_MoreActions.Actions.Deliver));
									break;
							
								case "Deliver+WLEM" : 
									if ( (!IsPolicyPatrolAdmin) && (!NonAdminCanWhitelistEmail) )
									{
										ErrorMessage = ru.GetString("NoRightToPerform");
										Response.Redirect("Error.aspx", true);
									}
									else
										ShowConfirmation(new PPE_MoreActions.ActionEventArgs(msgID, PPE_MoreActions.Actions.DeliverandWhite));
									break;
							
								case "Delete" : 
									ShowConfirmation(new PPE_MoreActions.ActionEventArgs(msgID, PPE_MoreActions.Actions.Delete));
									break;
							
								case "Delete+BLEM" : 
									if ( (!IsPolicyPatrolAdmin) && (!NonAdminCanBlacklistEmail) )
									{
										ErrorMessage = ru.GetString("NoRightToPerform");
										Response.Redirect("Error.aspx", true);
									}
									else
										ShowConfirmation(new PPE_MoreActions.ActionEventArgs(msgID, PPE_MoreActions.Actions.DeleteandBlack));
									break;
							
								case "WLEM" :
									if ( (!IsPolicyPatrolAdmin) && (!NonAdminCanWhitelistEmail) )
									{
										ErrorMessage = ru.GetString("NoRightToPerform");
										Response.Redirect("Error.aspx", true);
									}
									else
										ShowConfirmation(new PPE_MoreActions.ActionEventArgs(msgID, PPE_MoreActions.Actions.AddEmailToWhite));
									break;

								case "WLDN" : 
									if ( (!IsPolicyPatrolAdmin) && (!NonAdminCanWhitelistDomain) )
									{
										ErrorMessage = ru.GetString("NoRightToPerform");
										Response.Redirect("Error.aspx", true);
									}
									else
										ShowConfirmation(new PPE_MoreActions.ActionEventArgs(msgID, PPE_MoreActions.Actions.AddDomainToWhite));
									break;
							
								// IP list actions, deliver-to-other and move-to-folder are
								// admin-only, with no non-admin permission flag.
								case "WLIP" : 
									if ( !IsPolicyPatrolAdmin )
									{
										ErrorMessage = ru.GetString("NoRightToPerform");
										Response.Redirect("Error.aspx", true);
									}
									else
										ShowConfirmation(new PPE_MoreActions.ActionEventArgs(msgID, PPE_MoreActions.Actions.AddIPToWhite));
									break;

								case "BLEM" : 
									if ( (!IsPolicyPatrolAdmin) && (!NonAdminCanBlacklistEmail) )
									{
										ErrorMessage = ru.GetString("NoRightToPerform");
										Response.Redirect("Error.aspx", true);
									}
									else
										ShowConfirmation(new PPE_MoreActions.ActionEventArgs(msgID, PPE_MoreActions.Actions.AddEmailToBlack));
									break;
							
								case "BLDN" : 
									if ( (!IsPolicyPatrolAdmin) && (!NonAdminCanBlacklistDomain) )
									{
										ErrorMessage = ru.GetString("NoRightToPerform");
										Response.Redirect("Error.aspx", true);
									}
									else
										ShowConfirmation(new PPE_MoreActions.ActionEventArgs(msgID, PPE_MoreActions.Actions.AddDomainToBlack));
									break;
							
								case "BLIP" : 
									if ( !IsPolicyPatrolAdmin )
									{
										ErrorMessage = ru.GetString("NoRightToPerform");
										Response.Redirect("Error.aspx", true);
									}
									else
										ShowConfirmation(new PPE_MoreActions.ActionEventArgs(msgID, PPE_MoreActions.Actions.AddIPToBlack));
									break;

								case "D2O" : 
									if ( !IsPolicyPatrolAdmin )
									{
										ErrorMessage = ru.GetString("NoRightToPerform");
										Response.Redirect("Error.aspx", true);
									}
									else
										ShowConfirmation(new PPE_MoreActions.ActionEventArgs(msgID, PPE_MoreActions.Actions.DeliverToOther));								
									break;

								case "M2O" :
									if ( !IsPolicyPatrolAdmin )
									{
										ErrorMessage = ru.GetString("NoRightToPerform");
										Response.Redirect("Error.aspx", true);
									}
									else
										ShowConfirmation(new PPE_MoreActions.ActionEventArgs(msgID, PPE_MoreActions.Actions.MoveToFolder));
									break;
							}
						}
					}


					#region Handle sorting
					// handle sorting
					switch (Request.Form["hidCurrentSortColumn"])
					{
						case "Date":
							SortType = PPE_MonitoringCacheSortTypeEnum.DateProcessed;
							
							if (Request.Form["hidCurrentSortOrder"].Equals("default")) //default desc
								SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
							else
								SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;
							break;
						
						case "Sender":
							SortType = PPE_MonitoringCacheSortTypeEnum.Sender;
							
							if (Request.Form["hidCurrentSortOrder"].Equals("default")) //default asc
								SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;
							else
								SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
							break;
						
						case "Subject":
							SortType = PPE_MonitoringCacheSortTypeEnum.Subject;
							
							if (Request.Form["hidCurrentSortOrder"].Equals("default")) //default asc
								SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;
							else
								SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
							break;
						
						case "Folder":
							SortType = PPE_MonitoringCacheSortTypeEnum.Folder;
							
							if (Request.Form["hidCurrentSortOrder"].Equals("default")) //default asc
								SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;
							else
								SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
							break;

						default :
							SortType = PPE_MonitoringCacheSortTypeEnum.DateProcessed;
							SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
							break;
					}
					
					#endregion

					// Runs only after folder, search state, actions and sort are settled, because
					// the listing reads all of them.
					DisplayQuarantinedItems();
				}
			}
		}

		/// <summary>
		/// Writes the sort column and order back into their hidden fields, defaulting to "Date" and
		/// "default", so the next post asks for the same sort.
		/// </summary>
		private void Page_Prerender(object sender, System.EventArgs e)
		{
			if (Request.Form["hidCurrentSortColumn"] == null || Request.Form["hidCurrentSortColumn"].Length == 0)
			{
				hidCurrentSortColumn.Value = "Date";
			}
			else
			{
				hidCurrentSortColumn.Value = Request.Form["hidCurrentSortColumn"];
			}

			if (Request.Form["hidCurrentSortOrder"] == null || Request.Form["hidCurrentSortOrder"].Length == 0)
			{
				hidCurrentSortOrder.Value = "default";
			}
			else
			{
				hidCurrentSortOrder.Value = Request.Form["hidCurrentSortOrder"];
			}
		}	
		

		/// <summary>
		/// Any Init Browser DataBinding work is performed here.
		/// </summary>
		/// <param name="sender">The object that trigger the event.</param>
		/// <param name="e">Event Arguments.</param>
		private void rpt_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
		{
			// Only the header row is changed. Its first child is cast to a literal whose markup
			// holds the %GRIDHEADER_...% placeholders, which are replaced with localized column
			// titles.
			if (e.Item.ItemType == ListItemType.Header)
			{
				SetCulture();
				ResourceUtils ru = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);
				System.Web.UI.LiteralControl literalHeader = (System.Web.UI.LiteralControl)e.Item.Controls[0];
				literalHeader.Text = literalHeader.Text.Replace("%GRIDHEADER_DATE%",ru.GetString("ColumnHeader_Date"));
				literalHeader.Text = literalHeader.Text.Replace("%GRIDHEADER_SENDER%",ru.GetString("ColumnHeader_Sender"));
				literalHeader.Text = literalHeader.Text.Replace("%GRIDHEADER_SUBJECT%",ru.GetString("ColumnHeader_Subject"));
				literalHeader.Text = literalHeader.Text.Replace("%GRIDHEADER_FOLDER%",ru.GetString("ColumnHeader_Folder"));
			}
		}

		/// <summary>
		/// Changing folder drops any cached search and resets the page and search text. The new
		/// folder is saved in the hidden field and the session so the restore step in Page_Load can
		/// pick it up on later requests.
		/// </summary>
		private void cmbFolderList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SessionSearchResults = null;
			CurrentPage = 1;
			UserCntlSearch1.SearchText = "";
			hidSelectedFolderFilter.Value = cmbFolderList.SelectedValue;

			Session["SelectedFolder"] = cmbFolderList.SelectedValue;
			DisplayQuarantinedItems();
		}

		/// <summary>
		/// Copies every criterion into its hidden field first, so the panel and the values come
		/// back on later requests, and clears the free-text search because the two searches exclude
		/// each other.
		/// </summary>
		private void btnAdvFind_Click(object sender, System.EventArgs e)
		{
			int tmpFolderting;

			#region Capture the params

			hidSearchAdvCancel.Value = "false";

			hidSearchAdvShow.Value = "true";

			hidSearchAdvSender.Value = txtSearchSender.Text;

			hidSearchAdvRecipient.Value = txtSearchRecipient.Text;

			hidSearchAdvCc.Value = txtSearchCC.Text;

			hidSearchAdvSubject.Value = txtSearchSubject.Text;

			hidSearchAdvAttachment.Value = txtSearchAttachment.Text;

			hidSearchAdvDateFrom.Value = txtSearchDateFrom.Text;

			hidSearchAdvDateTo.Value = txtSearchDateTo.Text;

			hidSearchAdvFolder.Value = cmbsearchFolder.Value;

			hidSearchAdvFldRecursive.Value = chkSearchRecursive.Checked.ToString();

			hidSearchAdvReturnAll.Value = rdFindAllResult.Checked.ToString();

			hidSearchAdvReturnCount.Value = txtFindMaxEntry.Text;

			hidSearchFreeTextSearch.Value = "";

			UserCntlSearch1.SearchText = "";

			advancedsearch.Style["display"] = "block";

			#endregion

			// Empty date boxes leave the range open, from MinValue to MaxValue.
			DateTime fromDate = DateTime.MinValue;
			DateTime toDate = DateTime.MaxValue;
			if (txtSearchDateFrom.Text.Trim() != string.Empty)
				fromDate = System.Convert.ToDateTime(txtSearchDateFrom.Text.Trim());
			if (txtSearchDateTo.Text.Trim() != string.Empty)
			{
				toDate = System.Convert.ToDateTime(txtSearchDateTo.Text.Trim());
				// Dates entered in reverse are swapped. The end date is then moved one day on, so
				// a midnight date includes its whole day; for example 5 and 3 become 3 to 6.
				if(fromDate > toDate)
				{
					DateTime tempDate;
					tempDate = fromDate;
					fromDate = toDate;
					toDate = tempDate;
				}
				toDate = toDate.AddDays(1);
			}
			// Folder 0 from the search drop-down runs the all-folders overload; otherwise the
			// chosen folder is searched, with sub-folders if the box is ticked. Both calls get the
			// date bounds twice, each time with its own flag.
			tmpFolderting = System.Convert.ToInt32(cmbsearchFolder.Value);


			if (tmpFolderting != 0)
			{
				this.SessionSearchResults = BaseMonitorObject.FindMessagesAdvanced(tmpFolderting, chkSearchRecursive.Checked, CurrentUserEmail, false, fromDate, toDate, true, fromDate, toDate, false, 0, 0, "", "", txtSearchSender.Text, txtSearchRecipient.Text, txtSearchCC.Text, txtSearchSubject.Text, txtSearchAttachment.Text, "", SortType, SortDirection, SearchMaxResult);
			} 
			else //all folders
			{
				this.SessionSearchResults = BaseMonitorObject.FindMessagesAdvanced(CurrentUserEmail, false, fromDate, toDate, true, fromDate, toDate, false, 0, 0, "", "", txtSearchSender.Text, txtSearchRecipient.Text, txtSearchCC.Text, txtSearchSubject.Text, txtSearchAttachment.Text, "", SortType, SortDirection, SearchMaxResult);
			}


			// Users who are not admins lose results from folders they cannot view. Rights are
			// looked up once per folder and kept in the hashtable for the rest of the loop.
			if (!IsPolicyPatrolAdmin)
			{
				System.Collections.Hashtable folderRight;
				int i;
				bool hasRight;
				int folderID;

				folderRight = new System.Collections.Hashtable();
				for (i = 0; i < SessionSearchResults.Count; ++i)
				{
					hasRight = false;
					folderID = SessionSearchResults.GetAt(i).GetDefaultMessage().ParentList.ParentFolder.ID;
					if (folderRight.ContainsKey(folderID))
					{
						hasRight = (bool)folderRight[folderID]; 
					}
					else
					{
						hasRight = HasRight_View(folderID);
						folderRight.Add(folderID, hasRight);
					}

					if (!hasRight)
					{
						// After DeleteAt the next item moves into slot i, so i is stepped back to
						// check it. For example, folders [3,5,3] with a right on 5 only: index 0
						// is removed, folder 5 is then checked at 0 and kept, and the last item is
						// removed using the cached answer.
						SessionSearchResults.DeleteAt(i);
						--i;
					}
				}
			}

			// New results always start on the first page.
			CurrentPage = 1;
			DisplayQuarantinedItems();
		}

		private void DoFreeTextSearch(string freeText)
		{
			// An empty search text ends any cached search and goes back to the plain folder
			// listing.
			if (freeText.Length == 0)
			{
				this.SessionSearchResults = null;
				DisplayQuarantinedItems();
				return;
			}

			hidSearchFreeTextSearch.Value = freeText;
			// Free-text search hides the advanced panel. With all folders selected it searches
			// everywhere for the user; otherwise it searches the selected folder without
			// sub-folders.
			advancedsearch.Style["display"] = "none";

			if (SelectedFolder == 0)
			{
				SessionSearchResults = BaseMonitorObject.FindMessagesFreeText(freeText, CurrentUserEmail, SortType, SortDirection, SearchMaxResult);
			}
			else
			{
				SessionSearchResults = BaseMonitorObject.FindMessagesFreeText(SelectedFolder, false, CurrentUserEmail, freeText, SortType, SortDirection, SearchMaxResult);
			}

			// Uses the same per-folder rights filter as the advanced search, stepping back the
			// index after each removal.
			if (!IsPolicyPatrolAdmin)
			{
				System.Collections.Hashtable folderRight;
				int i;
				bool hasRight;
				int folderID;

				folderRight = new System.Collections.Hashtable();
				for (i = 0; i < SessionSearchResults.Count; ++i)
				{
					hasRight = false;
					folderID = SessionSearchResults.GetAt(i).GetDefaultMessage().ParentList.ParentFolder.ID;
					if (folderRight.ContainsKey(folderID))
					{
						hasRight = (bool)folderRight[folderID]; 
					}
					else
					{
						hasRight = HasRight_View(folderID);
						folderRight.Add(folderID, hasRight);
					}

					if (!hasRight)
					{
						SessionSearchResults.DeleteAt(i);
						--i;
					}
				}
			}

			CurrentPage = 1;
			DisplayQuarantinedItems();

		}

		/// <summary>
		/// Admins can do everything. Everyone else needs view rights on the folder, plus the
		/// deliver right for the Deliver codes and the delete right for the Delete codes. Any other
		/// code passes here and is checked by role or permission flag in Page_Load's switch.
		/// </summary>
		private bool CanPerformAction(int folderID, string action)
		{
			if (IsPolicyPatrolAdmin)
				return true;
			if (!HasRight_View(folderID))
				return false;
			switch (action)
			{
				case "Deliver":
				case "Deliver+WLEM":
					return HasRight_Deliver(folderID);
				case "Delete":
				case "Delete+BLEM":
					return HasRight_Delete(folderID);
				default:
					return true;
			}
		}

		/// <summary>
		/// This Method will processed the http query string and determine 
		///  if it should open to the next page (Show the mail Detail)
		/// </summary>
		/// <returns>true: if a page reprate is needed. false: continue processing the page</returns>
		private bool ProcessQueryString()
		{
			SetCulture();
			ResourceUtils ru = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);

			#region Get Params
			int folderID = 0;
			string ppid = "";
			string action = "";

			// When both "folderid" and "folder" are numeric, "folder" wins because it is read
			// second.
			if (IsInt(Request.QueryString["folderid"]))
				folderID = System.Convert.ToInt32(Request.QueryString["folderid"]);
			if (IsInt(Request.QueryString["folder"]))
				folderID = System.Convert.ToInt32(Request.QueryString["folder"]);
			if (Request.QueryString["ppid"] != null)
				ppid = Request.QueryString["ppid"];
			if (Request.QueryString["action"] != null)
				action = Request.QueryString["action"];
			#endregion

			#region Check Rights

			// A positive folder id has to appear in the user's folder list and carry view rights;
			// otherwise the user goes to Error.aspx. Redirect with true ends the request, so the
			// returns after it do not run in normal flow.
			if (folderID > 0)
			{
				if(cmbFolderList.Items.FindByValue(folderID.ToString()) == null)
				{
					ErrorMessage = ru.GetString("InvalidFolderID");
					Response.Redirect("Error.aspx", true);
					return true;
				}

				if (!HasRight_View(folderID))
				{
					ErrorMessage = ru.GetString("NoRightsView");
					Response.Redirect("Error.aspx", true);
					return true;
				}
			}
			#endregion

			// A folder with no message ID preselects that folder and lists it.
			if (folderID > 0 && ppid.Length == 0)
			{
				SelectedFolder = folderID;
				DisplayQuarantinedItems();
				return true;
			}
			else if (ppid.Length > 0)
			{
				QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheMessage pumMessage;

				#region FetchMessage
				// With a message id but no folder, the folder is looked up from the id and must
				// exist in the list and be viewable. A folder given in the query string was
				// already checked above.
				if (folderID == 0)
				{
					folderID = GetFolderID(ppid);
					if ( (folderID == 0) || ( (folderID > 0) && (cmbFolderList.Items.FindByValue(folderID.ToString()) == null) ) )
					{
						ErrorMessage = ru.GetString("NoMessageToDisplay");
						Response.Redirect("Error.aspx", true);
						return true;
					}

					if (!HasRight_View(folderID))
					{
						ErrorMessage = ru.GetString("NoRightsView");
						Response.Redirect("Error.aspx", true);
						return true;
					}
				}

				pumMessage = GetMessageFromID(folderID, ppid);

				// Missing messages and ones already delivered or deleted cannot be shown or acted
				// on.
				if ( (pumMessage == null) || pumMessage.DeliveredOrDeleted )
				{
					ErrorMessage = ru.GetString("NoMessageToDisplay");
					Response.Redirect("Error.aspx", true);
					return true;
				}
				#endregion
				#region Check Rights
				PPE_MoreActions.MessageIdentity info;
				PPE_MoreActions.Actions selectedaction;

				info = new PPE_MoreActions.MessageIdentity();
				info.FolderID = pumMessage.ParentList.ParentFolder.ID;
				info.PPID = pumMessage.PPID;
				selectedaction = PPE_MoreActions.Actions.None;


				// Query-string action codes are lowercase and differ from the form codes in
				// Page_Load. No action means opening the detail page, and an unknown action goes
				// to Error.aspx.
				switch(action)
				{
					case "deliver" : 
						if (!HasRight_Deliver(folderID))
						{
							ErrorMessage = ru.GetString("NoSufficientPermission");
							Response.Redirect("Error.aspx", true);
						}
						else
						{
							selectedaction = PPE_MoreActions.Actions.Deliver;
						}
						break;
					case "delete" : 
						if (!HasRight_Delete(folderID))
						{
							ErrorMessage = ru.GetString("NoSufficientPermission");
							Response.Redirect("Error.aspx", true);
						}
						else
						{
							selectedaction = PPE_MoreActions.Actions.Delete;
						}
						break;
					// The combined actions need the folder right first and then, for users who are
					// not admins, the matching non-admin permission flag.
					case "deliverandwhite" : 
						if (HasRight_Deliver(folderID))
						{
							if ( (!IsPolicyPatrolAdmin) && (!NonAdminCanWhitelistEmail) )
							{
								ErrorMessage = ru.GetString("NoRightToPerform");
								Response.Redirect("Error.aspx", true);
								return false;
							}
							selectedaction = PPE_MoreActions.Actions.DeliverandWhite;
						}
						else
						{
							ErrorMessage = ru.GetString("NoSufficientPermission");
							Response.Redirect("Error.aspx", true);
						}
						break;
					case "deleteandblack" : 
						if (HasRight_Delete(folderID))
						{
							if ( (!IsPolicyPatrolAdmin) && (!NonAdminCanBlacklistEmail) )
							{
								ErrorMessage = ru.GetString("NoRightToPerform");
								Response.Redirect("Error.aspx", true);
								return false;
							}
							selectedaction = PPE_MoreActions.Actions.DeleteandBlack;
						}
						else
						{
							ErrorMessage = ru.GetString("NoSufficientPermission");
							Response.Redirect("Error.aspx", true);
						}
						break;
					case "" :
						Response.Redirect("MessageDetail.aspx?PPID=" + ppid, true);
						return true;
					default : 
						ErrorMessage = ru.GetString("InvalidAction");
						Response.Redirect("Error.aspx", true);
						return true;
				}
				#endregion


				// A single-message confirmation is built the same way as the bulk one in
				// Page_Load, with a one-entry list.
				System.Collections.ArrayList msgIDs;
				PPE_MoreActions.ActionEventArgs adtParam;
				msgIDs = new System.Collections.ArrayList();
				msgIDs.Add(info);

				adtParam = new PPE_MoreActions.ActionEventArgs(msgIDs, selectedaction);
				ShowConfirmation(adtParam);
				return true;
			}
			// False only when neither a folder id nor a message id came in, so Page_Load goes on
			// with its normal processing.
			return false;
		}

		#endregion

		#region Binder
		protected void DisplayQuarantinedItems()
		{
			// An active cached search replaces the live listing completely.
			if (this.SessionSearchResults != null)
			{
				DisplayCachedQuarantinedItemsEx();
				return;
			}
			
			advancedsearch.Style["display"] = "none";

			// The page requested through the hidden field is at least 1. For example, page 3 with
			// a page size of 20 and 45 messages skips 40, shows 41 to min(60,45) = 45, and 0
			// messages show 0 to 0.
			if (IsInt(Request.Form["hidRequestedPage"]))
				CurrentPage = System.Math.Max(1, System.Convert.ToInt32(Request.Form["hidRequestedPage"]));

			int totalRecords = GetMessageCount(SelectedFolder);
			int endIndex = System.Math.Min(CurrentPage * PageSize, totalRecords);
			int startIndex = totalRecords > 0 ? ((CurrentPage - 1) * PageSize + 1) : 0;

			#region Populate statistics fields
			lblStartIndex.Text = startIndex.ToString();
			lblStartIndex2.Text = startIndex.ToString();
			lblEndIndex.Text = endIndex.ToString();
			lblEndIndex2.Text = endIndex.ToString();
			lblTotalMsg.Text = totalRecords.ToString();
			lblTotalMsg2.Text = totalRecords.ToString();
			#endregion

			// Assigning the property to itself runs the setter, which writes the current folder
			// back into the hidden filter field.
			SelectedFolder = SelectedFolder;

			QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheGroupedMessages messages;
			// For all folders the list is fetched for the user's email list; for one folder, with
			// the single current email. Both take the page offset, size and current sort.
			if (SelectedFolder == 0)
			{
				// all folders
				messages = base.BaseMonitorObject.GetMessages(CurrentUserEmailList, (CurrentPage - 1) * PageSize, PageSize, this.SortType, this.SortDirection);
			}
			else
			{
				// specific folder
				messages = base.BaseMonitorObject.GetMessages(SelectedFolder, CurrentUserEmail, (CurrentPage - 1) * PageSize, PageSize, this.SortType, this.SortDirection);
			}

			// The rights cache, the visible messages and the distinct message ids are built in one
			// pass. The id list is stored in SessionMessagesKey for use outside this page.
			System.Collections.Hashtable folderRight = new System.Collections.Hashtable();
			System.Collections.ArrayList resultObj = new System.Collections.ArrayList();
			System.Collections.ArrayList keysObj = new System.Collections.ArrayList();
			if (messages != null)
			{
				foreach (QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheGroupedMessage message in messages)
				{
					bool hasRight = false;
					QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheMessage pumMessage = message.GetDefaultMessage();
					int folderID = pumMessage.ParentList.ParentFolder.ID;

					if (IsPolicyPatrolAdmin)
					{
						hasRight = true;
					}
					else if (folderRight.ContainsKey(folderID))
					{
						hasRight = (bool)folderRight[folderID]; 
					}
					else
					{
						hasRight = HasRight_View(folderID);
						folderRight.Add(folderID, hasRight);
					}
							
					if (hasRight)
					{
						resultObj.Add(pumMessage);
						if (!keysObj.Contains(pumMessage.PPID))
						{
							keysObj.Add(pumMessage.PPID);
						}
					}
				}
			}
			SessionMessagesKey = keysObj;

			// The pager and grid are hidden only when the first page is empty. A later empty page
			// still shows them, so the user can page back.
			if (CurrentPage == 1 && resultObj.Count == 0)
			{
				tblPager.Visible = false;
				rpt.Visible = false;
				tblPager2.Visible = false;
				lblNoMessagesFound.Visible = true;
			}
			else
			{
				tblPager.Visible = true;
				rpt.Visible = true;
				tblPager2.Visible = true;
				lblNoMessagesFound.Visible = false;

			}

			rpt.DataSource = resultObj;
			rpt.DataBind();
		}


		/// <summary>
		/// Pages through the cached search results with the current sort and skips messages that
		/// have been delivered or deleted since the search. The total shown is the cached count,
		/// taken before those are dropped.
		/// </summary>
		private void DisplayCachedQuarantinedItemsEx()
		{
			if (IsInt(Request.Form["hidRequestedPage"]))
				CurrentPage = System.Math.Max(1, System.Convert.ToInt32(Request.Form["hidRequestedPage"]));

			int totalRecords = this.SessionSearchResults.Count;
			int endIndex = System.Math.Min(CurrentPage * PageSize, totalRecords);
			int startIndex = totalRecords > 0 ? ((CurrentPage - 1) * PageSize + 1) : 0;

			#region Populate statistics fields
			lblStartIndex.Text = startIndex.ToString();
			lblStartIndex2.Text = startIndex.ToString();
			lblEndIndex.Text = endIndex.ToString();
			lblEndIndex2.Text = endIndex.ToString();
			lblTotalMsg.Text = totalRecords.ToString();
			lblTotalMsg2.Text = totalRecords.ToString();
			#endregion

			// Keeps the hidden folder field in line with the drop-down, as in
			// DisplayQuarantinedItems.
			SelectedFolder = SelectedFolder;

			QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheGroupedMessages messages;
			messages = BaseMonitorObject.SortMessages(this.SessionSearchResults, (CurrentPage - 1) * PageSize, PageSize, this.SortType, this.SortDirection);

			System.Collections.ArrayList resultObj = new System.Collections.ArrayList();
			System.Collections.ArrayList keysObj = new System.Collections.ArrayList();
			if (messages != null)
			{
				foreach (QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheGroupedMessage message in messages)
				{
					QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheMessage pumMessage = message.GetDefaultMessage();
					if (pumMessage != null && !pumMessage.DeliveredOrDeleted)
					{
						resultObj.Add(pumMessage);
						if (!keysObj.Contains(pumMessage.PPID))
						{
							keysObj.Add(pumMessage.PPID);
						}
					}
				}
			}
			SessionMessagesKey = keysObj;

			// Same visibility rule as the live listing: only an empty first page shows the
			// no-messages label.
			if (CurrentPage == 1 && resultObj.Count == 0)
			{
				tblPager.Visible = false;
				rpt.Visible = false;
				tblPager2.Visible = false;
				lblNoMessagesFound.Visible = true;
			}
			else
			{
				tblPager.Visible = true;
				rpt.Visible = true;
				tblPager2.Visible = true;
				lblNoMessagesFound.Visible = false;

			}

			rpt.DataSource = resultObj;
			rpt.DataBind();
		}
		#endregion


		#region Web Form Designer generated code
		/// <summary>
		/// The handlers are wired before base.OnInit, so Load, the control events and PreRender all
		/// reach this page's methods for the rest of the request.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnAdvFind.Click += new System.EventHandler(this.btnAdvFind_Click);
			this.cmbFolderList.SelectedIndexChanged += new EventHandler(this.cmbFolderList_SelectedIndexChanged);
			this.rpt.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.rpt_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
			this.PreRender += new System.EventHandler(this.Page_Prerender);
		}
		#endregion
	}
}
