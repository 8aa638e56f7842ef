/*
 * Serves an admin-only page that lists messages from the monitor object one page at a time, with a
 * folder filter, free-text and advanced search, column sorting and actions on selected messages.
 * On a non-postback request, Page_Load localizes the labels, checks admin rights and fills the
 * folder lists. It then restores folder, search, sort and page-size state from the query string,
 * raw form fields, session or cookie, queues any posted action for confirmation, and calls
 * DisplayQuarantinedItems. The search handlers store their results in session under
 * "CacheMessages". While that entry is non-null, the display pages through it instead of asking
 * the monitor object for a folder page. ViewState holds the page number, sort type and sort
 * direction, and hidden inputs carry the search and sort values out to the client.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

namespace PolicyPatrolWebManager
{
	public class Admin : PPE_CommonClass
	{
		protected PolicyPatrolWebManager.UserCntlLinkTable UserCntlLinkTable1;
		/// <summary>
		/// Callback type handed to UserCntlSearch1.SearchMethod; Page_Load binds it to
		/// DoFreeTextSearch on every request so the control can run the search.
		/// </summary>
		delegate void delegateDoSearch(string freetext);

		protected HtmlGenericControl lblPageTitle;
		protected Repeater rpt;
		protected HtmlGenericControl lblNoMessagesFound;
		protected Label lblSelectFolder;
		protected PolicyPatrolWebManager.UserCntlSearch UserCntlSearch1;
		protected HtmlTable tblPager;

		protected DropDownList cmbFolderList;

		/// <summary>
		/// Folder filter taken from cmbFolderList; 0 means all folders and selects the overloads of
		/// GetMessages and FindMessagesFreeText that take no folder ID.
		/// </summary>
		protected int SelectedFolder
		{
			get
			{
				// Assumes every item value in the list is an integer, since Convert.ToInt32 has no
				// fallback here.
				int ret = Convert.ToInt32(cmbFolderList.SelectedValue);
                // Negative values are folded to 0, so they act as "all folders".
                if (ret >= 0)
                {
                    return ret;
                }
                else
                {
                    return 0;
                }
			}
			set
			{
				// The hidden filter is written even when no matching item exists, so it can differ
				// from the visible selection.
				hidSelectedFolderFilter.Value = value.ToString();
				ListItem item = cmbFolderList.Items.FindByValue(value.ToString());
				if(item != null)
				{
					// The old item is deselected first because a DropDownList does not allow two
					// selected items at once.
					cmbFolderList.SelectedItem.Selected = false;
					item.Selected = true;
				}			}
		}

		protected HtmlInputButton btnDeliver;
		protected HtmlInputButton btnDeliverAndWhiteList;
		protected HtmlInputButton btnDelete;
		protected HtmlInputButton btnDeleteAndBlackList;
		protected Label lblMoreActions;
		protected HtmlSelect cmbMoreAction;
		protected Label lblMessages;
		protected Label lblStartIndex;
		protected Label lblNoMessagesSeparator;
		protected Label lblEndIndex;
		protected Label lblOf;
		protected Label lblTotalMsg;
		protected HtmlTable tblPager2;


		protected HtmlInputButton btnDeliver2;
		protected HtmlInputButton btnDeliverAndWhiteList2;
		protected HtmlInputButton btnDelete2;
		protected HtmlInputButton btnDeleteAndBlackList2;
		protected Label lblMoreActions2;
		protected HtmlSelect cmbMoreAction2;
		protected Label lblMessages2;
		protected Label lblStartIndex2;
		protected Label lblNoMessagesSeparator2;
		protected Label lblEndIndex2;
		protected Label lblOf2;
		protected Label lblTotalMsg2;

		protected HtmlGenericControl advancedsearch;
		protected Label lblSender;
		protected TextBox  txtSearchSender;
		protected Label lblRecipient;
		protected TextBox  txtSearchRecipient;
		protected Label lblCC;
		protected TextBox  txtSearchCC;
		protected Label lblSubject;
		protected TextBox  txtSearchSubject;
		protected Label lblAttachment;
		protected TextBox  txtSearchAttachment;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblFilterByDate;
		protected Label lblDateFrom;
		protected TextBox  txtSearchDateFrom;
		protected Label lblDateTo;
		protected TextBox  txtSearchDateTo;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblFilterByLocation;
		protected Label lblSearchFolder;
		protected HtmlSelect cmbsearchFolder;
		protected Label lblSearchRecursive;
		protected CheckBox chkSearchRecursive;
		protected Label lblFindMaxEntry;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblFilterByQuantity;
		protected Label lblFindAllResults;
		protected RadioButton rdFindAllResult;
		protected RadioButton rdFindMaxEntry;
		protected TextBox txtFindMaxEntry;
		protected Label lblResults;
		protected ValidationSummary ValSummary;
		protected CompareValidator valFromDate;
		protected CompareValidator valToDate;
		protected CompareValidator valMaxEntries;
		protected Button btnAdvFind;
		protected HtmlInputButton btnAdvFindClear;
		protected HtmlInputButton btnAdvFindClose;
		protected HtmlInputHidden hidDateFormat;
		protected HtmlInputHidden hidCurrentSortColumn;
		protected HtmlInputHidden hidCurrentSortOrder;
		protected HtmlInputHidden hidSelectedFolderFilter;
		protected HtmlInputHidden hidSearchFreeTextSearch;
		protected HtmlInputHidden hidSearchAdvCancel;
		protected HtmlInputHidden hidSearchAdvShow;
		protected HtmlInputHidden hidSearchAdvSender;
		protected HtmlInputHidden hidSearchAdvRecipient;
		protected HtmlInputHidden hidSearchAdvCc;
		protected HtmlInputHidden hidSearchAdvSubject;
		protected HtmlInputHidden hidSearchAdvAttachment;
		protected HtmlInputHidden hidSearchAdvDateFrom;
		protected HtmlInputHidden hidSearchAdvDateTo;
		protected HtmlInputHidden hidSearchAdvFolder;
		protected HtmlInputHidden hidSearchAdvFldRecursive;
		protected HtmlInputHidden hidSearchAdvReturnAll;
		protected HtmlInputHidden hidSearchAdvReturnCount;
		protected HtmlInputHidden hidMessageNoMessagesSelected;

		/// <summary>
		/// Page number kept in ViewState; a missing, unparseable or zero value reads as 1.
		/// </summary>
		private int CurrentPage
		{
			get
			{
				int ret = 0;

				// A null entry converts to 0 and falls through to page 1; a conversion error is
				// swallowed for the same result.
				try {ret = Convert.ToInt32(ViewState["CurrentPageNo"]);}
				catch {}

				if(ret != 0)
				{
					return ret;
				}
				else
				{
					return 1;
				}
			}
			set
			{
				ViewState["CurrentPageNo"] = value;
			}
		}

		/// <summary>
		/// Sort column kept in ViewState; when nothing is stored it defaults to processing date,
		/// matching the "Date" default written in Page_PreRender.
		/// </summary>
		private PPE_MonitoringCacheSortTypeEnum SortType
		{
			get
			{
				if(ViewState["SortType"] == null)
				{
					return PPE_MonitoringCacheSortTypeEnum.DateProcessed;
				}

				return (PPE_MonitoringCacheSortTypeEnum)ViewState["SortType"];
			}
			set
			{
				ViewState["SortType"] = value;
			}
		}

		/// <summary>
		/// Sort direction kept in ViewState; when nothing is stored it defaults to descending, so
		/// the newest messages come first.
		/// </summary>
		private PPE_MonitoringCacheSortDirectionEnum SortDirection
		{
			get
			{
				if(ViewState["SortDirection"] == null)
				{
					return PPE_MonitoringCacheSortDirectionEnum.Descending;
				}

				return (PPE_MonitoringCacheSortDirectionEnum)ViewState["SortDirection"];
			}
			set
			{
				ViewState["SortDirection"] = value;
			}
		}

		/// <summary>
		/// Result cap for searches, where -1 means no cap. The sources are checked in this order:
		/// the "all results" radio, the posted ReturnAll flag, the text box, the posted count, the
		/// MaxEntry cookie, and finally 1000. For example, with the radio unchecked, ReturnAll
		/// "False" and a text box value of "50", the cap is 50.
		/// </summary>
		private int SearchMaxResult
		{
			get
			{
				if (rdFindAllResult.Checked)
				{
					return -1;
				}

				if (Request.Form["hidSearchAdvReturnAll"] != null && Request.Form["hidSearchAdvReturnAll"].ToLower().Equals("true"))
				{
					return -1;
				}

				// Zero or negative entries are skipped, so they fall through to the next source
				// rather than being used as a cap.
				if (IsInt(txtFindMaxEntry.Text) && Convert.ToInt32(txtFindMaxEntry.Text) > 0)
				{
					return Convert.ToInt32(txtFindMaxEntry.Text);
				}

				if (IsInt(Request.Form["hidSearchAdvReturnCount"]) && Convert.ToInt32(Request.Form["hidSearchAdvReturnCount"]) > 0)
				{
					return Convert.ToInt32(Request.Form["hidSearchAdvReturnCount"]);
				}

				if (Request.Cookies["MaxEntry"] != null && IsInt(Request.Cookies["MaxEntry"].Value) && Convert.ToInt32(Request.Cookies["MaxEntry"].Value) > 0)
				{
					return Convert.ToInt32(Request.Cookies["MaxEntry"].Value);
				}

				return 1000;
			}
			set
			{
				// Only positive counts are saved; an Expires of DateTime.MaxValue keeps the cookie
				// across browser sessions.
				if (value > 0)
				{
					Response.Cookies["MaxEntry"].Expires = DateTime.MaxValue;
					Response.Cookies["MaxEntry"].Value = value.ToString();
				}
			}
		}

		/// <summary>
		/// Search results held in session; a null value means "show the normal folder listing".
		/// </summary>
		private PPE_MonitoringCacheGroupedMessages SessionSearchResults
		{
			get
			{
				try
				{
					// Probes the stored object: if it is not a PPE_MonitoringCacheGroupedMessages,
					// the "as" cast yields null and reading Count throws. The catch then clears
					// the entry, so the cast below returns null instead of failing.
					if(Session["CacheMessages"] != null)
					{
						int mycount = (Session["CacheMessages"] as PPE_MonitoringCacheGroupedMessages).Count;
					}
				}
				catch
				{
					Session["CacheMessages"] = null;
				}
				return (PPE_MonitoringCacheGroupedMessages)Session["CacheMessages"];
			}
			set
			{
				Session["CacheMessages"] = value;
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit so the Load, PreRender and control
			// handlers are attached before those events fire.
			base.OnInit(e);
		}
		#region Web Control Event
		private void InitializeComponent()
		{    
			this.btnAdvFind.Click += new System.EventHandler(this.btnAdvFind_Click);
			this.cmbFolderList.SelectedIndexChanged += new System.EventHandler(this.cmbFolderList_SelectedIndexChanged);
			this.rpt.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.rpt_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
			this.PreRender += new System.EventHandler(this.Page_PreRender);

		}
		#endregion
		#endregion

		/// <summary>
		/// Every request resets the other pages' session caches and relabels the controls. Only the
		/// !IsPostBack branch reads state and renders the list; on a postback, the control event
		/// handlers do the rendering.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			Session["CacheHistoryMessages"] = null;
			Session["CacheEvents"] = null;

			IsForAdminPage = true;
			LastVisitedPage = "Admin.aspx";

			// Bound on every request, including postbacks, so the search control can call back
			// during its own event handling.
			UserCntlSearch1.SearchMethod = new delegateDoSearch(this.DoFreeTextSearch);

			UserCntlLinkTable1.LnkWebManagerVisible = true;
			UserCntlLinkTable1.LnkAdminVisible = false;
			UserCntlLinkTable1.LnkMessageHistoryVisible = true;
			UserCntlLinkTable1.LnkEventHistoryVisible = true;
			UserCntlLinkTable1.LnkWhiteListVisible = true;
			UserCntlLinkTable1.LnkBlackListVisible = true;
			UserCntlLinkTable1.LnkHelpVisible = true;

			SetCulture();
			ResourceUtils re = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);

			// Localization
			this.lblPageTitle.InnerText = re.GetString("PageTitle_Admin");
			this.lblSelectFolder.Text = re.GetString("lbl_SelectFolder");
			this.lblNoMessagesFound.InnerText = re.GetString("lbl_NoMessages");
			this.lblNoMessagesFound.Visible  = false;

			btnDeliver.Value = re.GetString("Btn_Deliver");
			btnDeliverAndWhiteList.Value = re.GetString("Btn_DeliverAndWList");
			btnDelete.Value = re.GetString("Btn_Delete");
			btnDeleteAndBlackList.Value = re.GetString("Btn_DeleteAndBList");

			lblMoreActions.Text = re.GetString("lbl_MoreActions");
			// The action list is rebuilt on every request, for both the top and bottom pagers.
			this.LoadActionsListEx(this.cmbMoreAction);

			lblMessages.Text = re.GetString("lbl_Messages");
			lblOf.Text = re.GetString("lbl_Of");

			btnDeliver2.Value = re.GetString("Btn_Deliver");
			btnDeliverAndWhiteList2.Value = re.GetString("Btn_DeliverAndWList");
			btnDelete2.Value = re.GetString("Btn_Delete");
			btnDeleteAndBlackList2.Value = re.GetString("Btn_DeleteAndBList");

			lblMoreActions2.Text = re.GetString("lbl_MoreActions");
			this.LoadActionsListEx(this.cmbMoreAction2);

			lblMessages2.Text = re.GetString("lbl_Messages");
			lblOf2.Text = re.GetString("lbl_Of");

			lblSender.Text = re.GetString("lbl_Sender");
			lblRecipient.Text = re.GetString("lbl_Recipient");
			lblCC.Text = re.GetString("lbl_CC");
			lblSubject.Text = re.GetString("lbl_Subject");
			lblAttachment.Text = re.GetString("lbl_Attachment");
			lblFilterByDate.InnerHtml = re.GetString("grp_FilterByDate");
			lblDateFrom.Text = re.GetString("lbl_DateFrom");
			lblDateTo.Text = re.GetString("lbl_DateTo");
			lblSearchRecursive.Text = re.GetString("lbl_IncludeSubFolders");
			lblFilterByLocation.InnerHtml = re.GetString("grp_FilterByLocation");
			lblSearchFolder.Text = re.GetString("lbl_Folder");

			lblFilterByQuantity.InnerHtml = re.GetString("grp_FilterByQuantity");
			lblFindMaxEntry.Text = re.GetString("lbl_FindOnlyTheFirst");
			lblFindAllResults.Text = re.GetString("lbl_FindAllResults");
			lblResults.Text = re.GetString("lbl_Results");

			valFromDate.ErrorMessage = re.GetString("Error_Invalid_From");
			valToDate.ErrorMessage = re.GetString("Error_Invalid_To");
			valMaxEntries.ErrorMessage = re.GetString("Error_InvalidMaxEntry");
			btnAdvFind.Text = re.GetString("Btn_Find");
			btnAdvFindClear.Value = re.GetString("Btn_FindClear");
			btnAdvFindClose.Value = re.GetString("Btn_FindClose");

			// Client script reads this hidden field to know the date format in use.
			hidDateFormat.Value = this.CurrentDateFormat;
			hidMessageNoMessagesSelected.Value  = re.GetString("NoSelectedMessage");

			// End of Localization

			if(!IsPostBack)
			{
				// Connects before the admin check because IsPolicyPatrolAdmin and the folder lists
				// below depend on the monitor object.
				this.ConnectToMonitorObject();
				
				// We don't want non-admin to view this page
				if(!this.IsPolicyPatrolAdmin)
				{
                    this.ErrorMessage = re.GetString("NoAdminRight");
					// Redirect with endResponse true stops the request, so nothing after it runs
					// for non-admins.
					Response.Redirect("Error.aspx",true);
					return;
				}

				// The folder lists must be filled before ProcessQueryString, which validates
				// folder IDs against cmbFolderList items, and before the SelectedFolder setter
				// looks up items.
				this.LoadFolderListEx(cmbFolderList);
				this.LoadFolderListEx(cmbsearchFolder);
							
				// Check query string first !
				if (this.ProcessQueryString() == false)
				{
					if (IsInt(Request.Form["hidSelectedFolderFilter"]))
					{
						this.SelectedFolder = Convert.ToInt32(Request.Form["hidSelectedFolderFilter"]);
					}
					else if(IsInt(Session["SelectedFolder"]))
					{
						SelectedFolder = Convert.ToInt32(Session["SelectedFolder"]);
					}
				}

				this.rdFindMaxEntry.Attributes.Add("onclick","SetCookieValue('txtMAxEntry','MaxEntry')");

				// Seeds the box from the cookie or default first; a posted ReturnCount below may
				// replace it.
				this.txtFindMaxEntry.Text = this.SearchMaxResult.ToString();

				if (Request.Form["hidSearchFreeTextSearch"] != null)
				{
					UserCntlSearch1.SearchText = Request.Form["hidSearchFreeTextSearch"];
					hidSearchFreeTextSearch.Value = Request.Form["hidSearchFreeTextSearch"];
				}

				// A cancelled advanced search drops the stored results, so the display falls back
				// to the folder listing.
				if (Request.Form["hidSearchAdvCancel"] != null && Request.Form["hidSearchAdvCancel"].ToLower() == "true")
				{
					SessionSearchResults = null;
				}

				// Each hidSearchAdv* field is copied into both its input control and its own
				// hidden field, so the advanced search form stays filled from one request to the
				// next.
				if (Request.Form["hidSearchAdvShow"] != null)
				{
					hidSearchAdvShow.Value = Request.Form["hidSearchAdvShow"];
					if (hidSearchAdvShow.Value.ToLower() == "true")
					{
						advancedsearch.Style["display"] = "block";
					}
				}

				if (Request.Form["hidSearchAdvSender"] != null)
				{
					txtSearchSender.Text = Request.Form["hidSearchAdvSender"];
					hidSearchAdvSender.Value = Request.Form["hidSearchAdvSender"];
				}
				
				if (Request.Form["hidSearchAdvRecipient"] != null)
				{
					txtSearchRecipient.Text = Request.Form["hidSearchAdvRecipient"];
					hidSearchAdvRecipient.Value = Request.Form["hidSearchAdvRecipient"];
				}

				if (Request.Form["hidSearchAdvCc"] != null)
				{
					txtSearchCC.Text = Request.Form["hidSearchAdvCc"];
					hidSearchAdvCc.Value = Request.Form["hidSearchAdvCc"];
				}

				if (Request.Form["hidSearchAdvSubject"] != null)
				{
					txtSearchSubject.Text = Request.Form["hidSearchAdvSubject"];
					hidSearchAdvSubject.Value = Request.Form["hidSearchAdvSubject"];
				}

				if (Request.Form["hidSearchAdvAttachment"] != null)
				{
					txtSearchAttachment.Text = Request.Form["hidSearchAdvAttachment"];
					hidSearchAdvAttachment.Value = Request.Form["hidSearchAdvAttachment"];
				}

				if (Request.Form["hidSearchAdvDateFrom"] != null)
				{
					txtSearchDateFrom.Text = Request.Form["hidSearchAdvDateFrom"];
					hidSearchAdvDateFrom.Value = Request.Form["hidSearchAdvDateFrom"];
				}

				if (Request.Form["hidSearchAdvDateTo"] != null)
				{
					txtSearchDateTo.Text = Request.Form["hidSearchAdvDateTo"];
					hidSearchAdvDateTo.Value = Request.Form["hidSearchAdvDateTo"];
				}

				if (Request.Form["hidSearchAdvFolder"] != null)
				{
					cmbsearchFolder.Value = Request.Form["hidSearchAdvFolder"];
					hidSearchAdvFolder.Value = Request.Form["hidSearchAdvFolder"];
				}

				if (Request.Form["hidSearchAdvFldRecursive"] != null)
				{
					hidSearchAdvFldRecursive.Value = Request.Form["hidSearchAdvFldRecursive"];
					chkSearchRecursive.Checked = hidSearchAdvFldRecursive.Value.ToLower().Equals("true");
				}

				if (Request.Form["hidSearchAdvReturnAll"] != null)
				{
					hidSearchAdvReturnAll.Value = Request.Form["hidSearchAdvReturnAll"];
					if (hidSearchAdvReturnAll.Value.ToLower().Equals("true"))
					{
						rdFindAllResult.Checked = true;
					}
					else
					{
						rdFindMaxEntry.Checked = true;
					}
				}

				// A valid posted count is also written to the MaxEntry cookie through the
				// SearchMaxResult setter, but only when it is positive.
				if (IsInt(Request.Form["hidSearchAdvReturnCount"]))
				{
					txtFindMaxEntry.Text = Request.Form["hidSearchAdvReturnCount"];
					hidSearchAdvReturnCount.Value = Request.Form["hidSearchAdvReturnCount"];
					this.SearchMaxResult = Convert.ToInt32(txtFindMaxEntry.Text);
				}

				// Process Post Action
				if (Request.Form["hidAction"] != null && Request.Form["hidAction"].Length > 0 && Request.Form["hidSelectedMessages"] != null && Request.Form["hidSelectedMessages"].Length > 0)
				{
					ArrayList msgs = new ArrayList();

					foreach (string msgID in Request.Form["hidSelectedMessages"].Split(",".ToCharArray()))
					{
						// With "all folders" selected the ID is looked up globally; otherwise it
						// is looked up only within the selected folder.
						PPE_MonitoringCacheMessage work = this.SelectedFolder == 0 ? this.BaseMonitorObject.FindMessageByID(msgID.Trim()) : this.BaseMonitorObject.FindMessageByID(this.SelectedFolder, msgID.Trim());
						// IDs that are not found, or whose messages are already delivered or
						// deleted, are dropped. For example, "12, 34" where 34 is already
						// delivered queues one identity.
						if(work != null && !work.DeliveredOrDeleted)
						{
							PPE_MoreActions.MessageIdentity mID = new PPE_MoreActions.MessageIdentity();
							mID.PPID = msgID;
							// The folder comes from the message itself, so identities carry a real
							// folder ID even when the filter is 0.
							mID.FolderID = work.ParentList.ParentFolder.ID;
							msgs.Add(mID);
						}
					}

					if (msgs.Count > 0)
					{
						switch (Request.Form["hidAction"])
						{
							case "Deliver":
								this.ShowConfirmation( new PPE_MoreActions.ActionEventArgs(msgs, PPE_MoreActions.Actions.Deliver));
								break;
							case "Deliver+WLEM":
								this.ShowConfirmation( new PPE_MoreActions.ActionEventArgs(msgs, PPE_MoreActions.Actions.DeliverandWhite));
								break;
							case "Delete":
								this.ShowConfirmation( new PPE_MoreActions.ActionEventArgs(msgs, PPE_MoreActions.Actions.Delete));
								break;
							case "Delete+BLEM":
								this.ShowConfirmation( new PPE_MoreActions.ActionEventArgs(msgs, PPE_MoreActions.Actions.DeleteandBlack));
								break;
							case "WLEM":
								this.ShowConfirmation( new PPE_MoreActions.ActionEventArgs(msgs, PPE_MoreActions.Actions.AddEmailToWhite));
								break;
							case "WLDN":
								this.ShowConfirmation( new PPE_MoreActions.ActionEventArgs(msgs, PPE_MoreActions.Actions.AddDomainToWhite));
								break;
							case "WLIP":
								this.ShowConfirmation( new PPE_MoreActions.ActionEventArgs(msgs, PPE_MoreActions.Actions.AddIPToWhite));
								break;
							case "BLEM":
								this.ShowConfirmation( new PPE_MoreActions.ActionEventArgs(msgs, PPE_MoreActions.Actions.AddEmailToBlack));
								break;
							case "BLDN":
								this.ShowConfirmation( new PPE_MoreActions.ActionEventArgs(msgs, PPE_MoreActions.Actions.AddDomainToBlack));
								break;
							case "BLIP":
								this.ShowConfirmation( new PPE_MoreActions.ActionEventArgs(msgs, PPE_MoreActions.Actions.AddIPToBlack));
								break;
							case "D2O":
								this.ShowConfirmation( new PPE_MoreActions.ActionEventArgs(msgs, PPE_MoreActions.Actions.DeliverToOther));
								break;
							case "M2O":
								this.ShowConfirmation( new PPE_MoreActions.ActionEventArgs(msgs, PPE_MoreActions.Actions.MoveToFolder));
								break;
						}
					}
				}

				// Process Sorting
				switch (Request.Form["hidCurrentSortColumn"])
				{
					case "Date":
						this.SortType = PPE_MonitoringCacheSortTypeEnum.DateProcessed;
						this.SortDirection = Request.Form["hidCurrentSortOrder"].Equals("default") ? PPE_MonitoringCacheSortDirectionEnum.Descending : PPE_MonitoringCacheSortDirectionEnum.Ascending;
						break;
					case "Sender":
						this.SortType = PPE_MonitoringCacheSortTypeEnum.Sender;
						this.SortDirection = Request.Form["hidCurrentSortOrder"].Equals("default") ? PPE_MonitoringCacheSortDirectionEnum.Ascending : PPE_MonitoringCacheSortDirectionEnum.Descending;
						break;
					case "Recipient":
					case "Recipients":
						this.SortType = PPE_MonitoringCacheSortTypeEnum.Recipient;
						this.SortDirection = Request.Form["hidCurrentSortOrder"].Equals("default") ? PPE_MonitoringCacheSortDirectionEnum.Ascending : PPE_MonitoringCacheSortDirectionEnum.Descending;
						break;
					case "Subject":
						this.SortType = PPE_MonitoringCacheSortTypeEnum.Subject;
						this.SortDirection = Request.Form["hidCurrentSortOrder"].Equals("default") ? PPE_MonitoringCacheSortDirectionEnum.Ascending : PPE_MonitoringCacheSortDirectionEnum.Descending;
						break;
					case "Folder":
						this.SortType = PPE_MonitoringCacheSortTypeEnum.Folder;
						this.SortDirection = Request.Form["hidCurrentSortOrder"].Equals("default") ? PPE_MonitoringCacheSortDirectionEnum.Ascending : PPE_MonitoringCacheSortDirectionEnum.Descending;
						break;
					default:
						SortType = PPE_MonitoringCacheSortTypeEnum.DateProcessed;
						this.SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
						break;
				}

				this.DisplayQuarantinedItems();
			}
		}

		/// <summary>
		/// Echoes the posted sort column and order back into the hidden fields on every request,
		/// defaulting to "Date" and "default". The client then sends them back with the next
		/// request.
		/// </summary>
		private void Page_PreRender(object sender, System.EventArgs e)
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
		/// Only the header row is handled. It assumes the header template's first control is a
		/// literal whose %GRIDHEADER_*% placeholders are replaced with localized column titles.
		/// </summary>
		private void rpt_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Header)
			{
				SetCulture();
				ResourceUtils re = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);
				LiteralControl ctl = (LiteralControl)e.Item.Controls[0];
				ctl.Text = ctl.Text.Replace("%GRIDHEADER_DATE%", re.GetString("ColumnHeader_Date"));
				ctl.Text = ctl.Text.Replace("%GRIDHEADER_SENDER%", re.GetString("ColumnHeader_Sender"));
				ctl.Text = ctl.Text.Replace("%GRIDHEADER_RECIPIENT%", re.GetString("ColumnHeader_Recipient"));
				ctl.Text = ctl.Text.Replace("%GRIDHEADER_SUBJECT%", re.GetString("ColumnHeader_Subject"));
				ctl.Text = ctl.Text.Replace("%GRIDHEADER_FOLDER%", re.GetString("ColumnHeader_Folder"));
			}
		}

		/// <summary>
		/// Changing the folder leaves search mode and returns to page 1. It saves the folder in the
		/// hidden field and in session, where a later non-postback load restores it.
		/// </summary>
		private void cmbFolderList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SessionSearchResults = null;
			CurrentPage = 1;
			this.UserCntlSearch1.SearchText = "";
			hidSelectedFolderFilter.Value = cmbFolderList.SelectedValue;
			Session["SelectedFolder"] = cmbFolderList.SelectedValue;
			this.DisplayQuarantinedItems();
		}

		/// <summary>
		/// Builds an advanced search from the form, stores the results in session and shows page 1
		/// of them.
		/// </summary>
		private void btnAdvFind_Click(object sender, System.EventArgs e)
		{
			int folderID = 0;
			bool returnAll = true;
			DateTime start = DateTime.MinValue;
			DateTime end = DateTime.MaxValue;

			// Mirrors every input into its hidden field, so a later non-postback load can refill
			// the form through Page_Load.
			hidSearchAdvCancel.Value = "false";
			hidSearchAdvShow.Value = "true";
			hidSearchAdvSender.Value = this.txtSearchSender.Text;
			hidSearchAdvRecipient.Value = this.txtSearchRecipient.Text;
			hidSearchAdvCc.Value = this.txtSearchCC.Text;
			hidSearchAdvSubject.Value = this.txtSearchSubject.Text;
			hidSearchAdvAttachment.Value = this.txtSearchAttachment.Text;
			hidSearchAdvDateFrom.Value = this.txtSearchDateFrom.Text;
			hidSearchAdvDateTo.Value = this.txtSearchDateTo.Text;
			hidSearchAdvFolder.Value = this.cmbsearchFolder.Value;
			hidSearchAdvFldRecursive.Value = chkSearchRecursive.Checked.ToString();
			hidSearchAdvReturnAll.Value = rdFindAllResult.Checked.ToString();
			hidSearchAdvReturnCount.Value = txtFindMaxEntry.Text;
			hidSearchFreeTextSearch.Value = "";
			UserCntlSearch1.SearchText = "";
			advancedsearch.Style["display"] = "block";

			// Parse Datefrom and DateTo
			if (txtSearchDateFrom.Text.Trim() != String.Empty)
			{
				start = Convert.ToDateTime(txtSearchDateFrom.Text.Trim());
			}

			if (txtSearchDateTo.Text.Trim() != String.Empty)
			{
				end = Convert.ToDateTime(txtSearchDateTo.Text.Trim());
				// A From later than To is swapped instead of rejected.
				if (start > end)
				{
					DateTime tmpDt = start;
					start = end;
					end = tmpDt;
				}
				// Moving the end forward one day makes a To entered at midnight include that whole
				// day. This runs only inside this branch, so DateTime.MaxValue is never advanced,
				// which would throw.
				end = end.AddDays(1);
			}

			folderID = Convert.ToInt32(this.cmbsearchFolder.Value);

			// Folder 0 uses the overload without a folder and searches every folder. Otherwise the
			// recursive checkbox decides whether subfolders are included.
			if (folderID != 0)
			{
				this.SessionSearchResults = this.BaseMonitorObject.FindMessagesAdvanced(folderID, this.chkSearchRecursive.Checked, false, start,end,returnAll,start,end,false,0,0,"","",this.txtSearchSender.Text,this.txtSearchRecipient.Text,this.txtSearchCC.Text,this.txtSearchSubject.Text,this.txtSearchAttachment.Text,"",this.SortType,this.SortDirection,this.SearchMaxResult);
			}
			else
			{
				this.SessionSearchResults = this.BaseMonitorObject.FindMessagesAdvanced(false,start,end,returnAll,start,end,false,0,0,"","",this.txtSearchSender.Text,this.txtSearchRecipient.Text,this.txtSearchCC.Text,this.txtSearchSubject.Text,this.txtSearchAttachment.Text,"",this.SortType,this.SortDirection,this.SearchMaxResult);
			}

			CurrentPage = 1;
			this.DisplayQuarantinedItems();
		}

		#region Search
		/// <summary>
		/// Called by the search control. Empty text clears the stored results and shows the plain
		/// folder listing.
		/// </summary>
		private void DoFreeTextSearch(string freeText)
		{
			this.CurrentPage = 1;
			if (freeText.Length == 0)
			{
				this.SessionSearchResults = null;
				this.DisplayQuarantinedItems();
				return;
			}

			hidSearchFreeTextSearch.Value = freeText;
			// Hides the advanced panel, since a free-text search replaces any advanced one.
			advancedsearch.Style["display"] = "none";

			// The scope follows the folder dropdown: 0 searches globally, otherwise only the
			// selected folder.
			if (this.SelectedFolder == 0)
			{
				this.SessionSearchResults = this.BaseMonitorObject.FindMessagesFreeText(freeText, this.SearchMaxResult);
			}
			else
			{
				this.SessionSearchResults = this.BaseMonitorObject.FindMessagesFreeText(this.SelectedFolder, false, freeText, this.SearchMaxResult);
			}

			this.DisplayQuarantinedItems();
		}
		#endregion

		#region Display

		/// <summary>
		/// Applies the query string and returns true when it was handled, whether by redirect,
		/// folder selection or a queued confirmation, so Page_Load skips restoring the folder from
		/// the form or session. It returns false only when there is neither a positive folder ID
		/// nor a ppid.
		/// </summary>
		private bool ProcessQueryString()
		{
			SetCulture();
			ResourceUtils re = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);
			int folderid=0;
			string ppid="";
			string action="";

			if(IsInt(Request.QueryString["folderid"]))
			{
				folderid = Convert.ToInt32(Request.QueryString["folderid"]);
			}
			// When both are given, "folder" overrides "folderid".
			if(IsInt(Request.QueryString["folder"]))
			{
				folderid = Convert.ToInt32(Request.QueryString["folder"]);
			}

			if(Request.QueryString["ppid"]!=null)
			{
				ppid = Request.QueryString["ppid"];
			}

			if(Request.QueryString["action"]!=null)
			{
				action = Request.QueryString["action"];
			}

			// A positive folder that is not in the dropdown sends the user to the error page.
			if(folderid > 0 && cmbFolderList.Items.FindByValue(folderid.ToString()) == null)
			{
                ErrorMessage = re.GetString("InvalidFolderID");
				Response.Redirect("Error.aspx",true);
				return true;
			}
			// A folder with no message ID just preselects that folder.
			if(folderid > 0 && ppid.Length==0)
			{
				SelectedFolder = folderid;
				return true;
			}
			if(ppid.Length > 0)
			{
				PPE_MonitoringCacheMessage work = null;
				if(folderid > 0)
				{
					work = this.GetMessageFromID(folderid,ppid);
				}
				else
				{
					work = this.GetMessageFromID(ppid);
				}
				// A message that is missing, or already delivered or deleted, cannot be acted on
				// and leads to the error page.
				if(work == null || work.DeliveredOrDeleted)
				{
					ErrorMessage = re.GetString("NoMessageToDisplay");
					Response.Redirect("Error.aspx",true);
					return true;
				}
				PPE_MoreActions.MessageIdentity mID = new PPE_MoreActions.MessageIdentity();
				PPE_MoreActions.Actions msgAction = PPE_MoreActions.Actions.None;

				mID.FolderID = work.ParentList.ParentFolder.ID;
				mID.PPID = work.PPID;

				// Process Post Action
				switch(action)
				{
					case "deliver":
						msgAction = PPE_MoreActions.Actions.Deliver;
						break;
					case "delete":
						msgAction = PPE_MoreActions.Actions.Delete;
						break;
					case "deliverandwhite":
						msgAction = PPE_MoreActions.Actions.DeliverandWhite;
						break;
					case "deleteandblack":
						msgAction = PPE_MoreActions.Actions.DeleteandBlack;
						break;
					// With no action, the request goes to the message's detail page instead of a
					// confirmation.
					case "":
						Response.Redirect("MessageDetail.aspx?PPID=" + ppid,true);
						return true;
					default:
						ErrorMessage = re.GetString("InvalidAction");
						Response.Redirect("Error.aspx",true);
						return true;
				}
				ArrayList msgs = new ArrayList();
				msgs.Add(mID);
				PPE_MoreActions.ActionEventArgs args = new PPE_MoreActions.ActionEventArgs(msgs,msgAction);
				this.ShowConfirmation(args);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Renders the current page. When search results are stored, it hands off to
		/// DisplayCachedQuarantinedItemsEx; otherwise it asks the monitor object for one page of
		/// the selected folder or of all folders.
		/// </summary>
		protected void DisplayQuarantinedItems()
		{
			if (this.SessionSearchResults != null)
			{
				this.DisplayCachedQuarantinedItemsEx();
				return;
			}

			advancedsearch.Style["display"] = "none";

			if (IsInt(Request.Form["hidRequestedPage"]))
			{
				// The requested page is clamped below at 1 but not above; a page past the end
				// gives a start index above the end index and an empty list, with the pager still
				// shown.
				CurrentPage = Math.Max(1,Convert.ToInt32(Request.Form["hidRequestedPage"]));
			}

			int totalMessage = GetMessageCount(SelectedFolder);

			// If PageSize is 20, page 3 of 45 messages gives rangeStart 41 and rangeEnd min(60,
			// 45) = 45. With 0 messages, both are 0.
			int rangeEnd = Math.Min((CurrentPage*PageSize),totalMessage);

			int rangeStart = 0;
			if (totalMessage>0) 
			{
				rangeStart = ((CurrentPage-1)*PageSize)+1;
			}

			lblStartIndex.Text = rangeStart.ToString();
			lblStartIndex2.Text = rangeStart.ToString();

			lblEndIndex.Text = rangeEnd.ToString();
			lblEndIndex2.Text =  rangeEnd.ToString();

			lblTotalMsg.Text = totalMessage.ToString();
			lblTotalMsg2.Text = totalMessage.ToString();

			// Assigning the property to itself runs its setter, which writes the value into the
			// hidden filter so the client sees the folder in effect.
			this.SelectedFolder = this.SelectedFolder;

			PPE_MonitoringCacheGroupedMessages currList = null;

			if(SelectedFolder == 0)
			{
				// The offset is zero-based: page 1 starts at 0 and page 3 at 2 × PageSize.
				currList = this.BaseMonitorObject.GetMessages((CurrentPage-1)*PageSize,PageSize,SortType,SortDirection);
			}
			else
			{
				currList = this.BaseMonitorObject.GetMessages(SelectedFolder,(CurrentPage-1)*PageSize,PageSize,SortType,SortDirection);
			}

			ArrayList arr = new ArrayList();
			ArrayList messageKeys = new ArrayList();

			if(currList != null)
			{
				foreach(PPE_MonitoringCacheGroupedMessage item in currList)
				{
					PPE_MonitoringCacheMessage m = item.GetDefaultMessage();
					arr.Add(m);

					// Duplicate IDs are recorded once, so SessionMessagesKey lists each shown
					// message ID a single time.
					if(!messageKeys.Contains(m.PPID))
					{
						messageKeys.Add(m.PPID);
					}
				}
			}

			this.SessionMessagesKey = messageKeys;

			// The "no messages" label replaces the pager only on page 1; an empty later page keeps
			// the pager visible so the user can go back.
			if (CurrentPage == 1 && arr.Count == 0)
			{
				this.tblPager.Visible = false;
				this.rpt.Visible = false;
				this.tblPager2.Visible = false;
				this.lblNoMessagesFound.Visible = true;
			}
			else
			{
				this.tblPager.Visible = true;
				this.rpt.Visible = true;
				this.tblPager2.Visible = true;
				this.lblNoMessagesFound.Visible = false;
			}

			rpt.DataSource = arr;			
			rpt.DataBind();
		}

		/// <summary>
		/// Same paging as DisplayQuarantinedItems, but over the stored search results, which
		/// SortMessages sorts and slices.
		/// </summary>
		private void DisplayCachedQuarantinedItemsEx()
		{
			if (IsInt(Request.Form["hidRequestedPage"]))
			{
				CurrentPage = Math.Max(1,Convert.ToInt32(Request.Form["hidRequestedPage"]));
			}

			// The total counts every stored result, including any already delivered or deleted.
			int totalMessage = this.SessionSearchResults.Count;

			int rangeEnd = Math.Min((CurrentPage*PageSize),totalMessage);

			int rangeStart = 0;
			if (totalMessage > 0) 
			{
				rangeStart = ((CurrentPage-1)*PageSize)+1;
			}

			lblStartIndex.Text = rangeStart.ToString();
			lblStartIndex2.Text = rangeStart.ToString();

			lblEndIndex.Text = rangeEnd.ToString();
			lblEndIndex2.Text =  rangeEnd.ToString();

			lblTotalMsg.Text = totalMessage.ToString();
			lblTotalMsg2.Text = totalMessage.ToString();

			this.SelectedFolder = this.SelectedFolder;

			PPE_MonitoringCacheGroupedMessages currList = BaseMonitorObject.SortMessages(this.SessionSearchResults,(CurrentPage-1)*PageSize,PageSize,SortType,SortDirection);

			ArrayList arr = new ArrayList();
			ArrayList messageKeys = new ArrayList();

			if(currList != null)
			{
				foreach(PPE_MonitoringCacheGroupedMessage item in currList)
				{
					PPE_MonitoringCacheMessage m = item.GetDefaultMessage();
					// Delivered, deleted or missing messages are skipped here, so a page can show
					// fewer rows than the index labels suggest.
					if(m != null && !m.DeliveredOrDeleted)
					{
						arr.Add(m);

						if(!messageKeys.Contains(m.PPID))
						{
							messageKeys.Add(m.PPID);
						}
					}
				}
			}

			this.SessionMessagesKey = messageKeys;

			if (CurrentPage == 1 && arr.Count == 0)
			{
				this.tblPager.Visible = false;
				this.rpt.Visible = false;
				this.tblPager2.Visible = false;
				this.lblNoMessagesFound.Visible = true;
			}
			else
			{
				this.tblPager.Visible = true;
				this.rpt.Visible = true;
				this.tblPager2.Visible = true;
				this.lblNoMessagesFound.Visible = false;
			}

			rpt.DataSource = arr;			
			rpt.DataBind();
		}

		#endregion
	}
}
