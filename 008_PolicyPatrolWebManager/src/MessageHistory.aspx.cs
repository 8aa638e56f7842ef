/*
 * Drives an admin page that lists processed message history in a paged repeater, with free-text
 * search, an advanced-find panel and bulk whitelist/blacklist actions on selected rows. On a
 * request that is not a postback, Page_Load restores search, sort and action state from hidden
 * fields posted by the client and then calls DisplayMessageHistory; the Find button and the search
 * control's delegate instead store fresh results and redisplay. Page number and sort live in
 * ViewState, while search results live in Session under "CacheHistoryMessages". When that entry is
 * set, paging runs over the cached results; otherwise it runs over the monitor object's full
 * history. PreRender echoes the sort column and order back into hidden fields so the client can
 * post them again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace PolicyPatrolWebManager {
    /// <summary>
    /// Summary description for MessageHistory.
    /// </summary>
    public class MessageHistory : PPE_CommonClass {
        protected UserCntlLinkTable UserCntlLinkTable1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblPageTitle;
        protected System.Web.UI.WebControls.Repeater rpt;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblNoMessagesFound;
        protected System.Web.UI.HtmlControls.HtmlTable tblPager;
        protected System.Web.UI.HtmlControls.HtmlSelect cmbMoreAction;
        protected System.Web.UI.WebControls.Label lblMessages;
        protected System.Web.UI.WebControls.Label lblStartIndex;
        protected System.Web.UI.WebControls.Label lblNoMessagesSeparator;
        protected System.Web.UI.WebControls.Label lblEndIndex;
        protected System.Web.UI.WebControls.Label lblOf;
        protected System.Web.UI.WebControls.Label lblTotalMsg;
        protected System.Web.UI.HtmlControls.HtmlTable tblPager2;
        protected System.Web.UI.HtmlControls.HtmlSelect cmbMoreAction2;
        protected System.Web.UI.WebControls.Label lblMessages2;
        protected System.Web.UI.WebControls.Label lblStartIndex2;
        protected System.Web.UI.WebControls.Label lblNoMessagesSeparator2;
        protected System.Web.UI.WebControls.Label lblEndIndex2;
        protected System.Web.UI.WebControls.Label lblOf2;
        protected System.Web.UI.WebControls.Label lblTotalMsg2;
        protected UserCntlSearch UserCntlSearch1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl advancedsearch;
        protected System.Web.UI.WebControls.Label lblSender;
        protected System.Web.UI.WebControls.TextBox txtSearchSender;
        protected System.Web.UI.WebControls.Label lblRecipient;
        protected System.Web.UI.WebControls.TextBox txtSearchRecipient;
        protected System.Web.UI.WebControls.Label lblSubject;
        protected System.Web.UI.WebControls.TextBox txtSearchSubject;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblFilterByDate;
        protected System.Web.UI.WebControls.Label lblDateFrom;
        protected System.Web.UI.WebControls.TextBox txtSearchDateFrom;
        protected System.Web.UI.WebControls.Label lblDateTo;
        protected System.Web.UI.WebControls.TextBox txtSearchDateTo;
        protected System.Web.UI.WebControls.Label lblAction;
        protected System.Web.UI.HtmlControls.HtmlSelect cmbsearchAction;
        protected System.Web.UI.WebControls.Button btnAdvFind;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnAdvFindClear;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnAdvFindClose;
        protected System.Web.UI.WebControls.CompareValidator valToDate;
        protected System.Web.UI.WebControls.CompareValidator valFromDate;
        protected System.Web.UI.WebControls.ValidationSummary ValSummary;
        /// <summary>
        /// Date format for client-side script; Page_Load fills it from CurrentDateFormat on every
        /// request.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidDateFormat;
        /// <summary>
        /// Page_PreRender writes this from the posted value, or "Date" when none was posted, so the
        /// next post carries the sort column back.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidCurrentSortColumn;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidCurrentSortOrder;
        /// <summary>
        /// The hidSearch* fields carry free-text and advanced-find inputs from one request to the
        /// next; Page_Load copies posted values into both these fields and the visible controls.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchFreeTextSearch;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvCancel;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvShow;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvSender;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvRecipient;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvSubject;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvDateFrom;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvDateTo;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvAction;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidMessageNoMessagesSelected;

        #region Private Attributes
        /// <summary>
        /// 1-based page number kept in ViewState. A missing entry converts to 0, and a failed
        /// conversion leaves 0, so both read back as page 1.
        /// </summary>
        private int CurrentPage {
            get {
                int currentPage = 0;
                try {
                    currentPage = Convert.ToInt32(ViewState["CurrentPageNo"]);
                } catch {}
                if (0 != currentPage)
                    return currentPage;
                else
                    return 1;
            } set {
                // Callers clamp requested pages to at least 1 before storing, but nothing caps the
                // value at the last page.
                ViewState["CurrentPageNo"] = value;
            }
        }

        /// <summary>
        /// Falls back to DateProcessed when ViewState has no entry, matching the default branch of
        /// the sort switch in Page_Load.
        /// </summary>
        private PPE_MonitoringCacheSortTypeEnum SortType {
            get {
                if (ViewState["SortType"] == null)
                    return PPE_MonitoringCacheSortTypeEnum.DateProcessed;
                else
                    return (PPE_MonitoringCacheSortTypeEnum)ViewState["SortType"];
            }
            set {
                ViewState["SortType"] = value;
            }
        }
        /// <summary>
        /// Falls back to Descending, so newest messages come first by default.
        /// </summary>
        private PPE_MonitoringCacheSortDirectionEnum SortDirection {
            get {
                if (ViewState["SortDirection"] == null)
                    return PPE_MonitoringCacheSortDirectionEnum.Descending;
                else
                    return (PPE_MonitoringCacheSortDirectionEnum)ViewState["SortDirection"];
            }
            set {
                ViewState["SortDirection"] = value;
            }
        }
        /// <summary>
        /// Cached search results shared across requests in Session; null means no active search,
        /// and DisplayMessageHistory then pages over the full history instead.
        /// </summary>
        private PPE_MonitoringCacheHistoryMessages SessionSearchResults {
            get {
                // The Count probe checks that the entry is usable; if it holds another type the
                // as-cast yields null, Count throws, and the entry is reset to null.
                try {
                    if (null != Session["CacheHistoryMessages"])
                        if ((Session["CacheHistoryMessages"] as PPE_MonitoringCacheHistoryMessages).Count >= 0)
                            ; // session's alive
                } catch {
                    Session["CacheHistoryMessages"] = null;
                }
                return (PPE_MonitoringCacheHistoryMessages)Session["CacheHistoryMessages"];
            }
            set {
                Session["CacheHistoryMessages"] = value;
            }
        }
        #endregion

        #region Event Handlers
        #region Delegates
        /// <summary>
        /// Signature matches DoFreeTextSearch so it can be handed to the search user control.
        /// </summary>
        delegate void delegateDoSearch(string s);
        #endregion
        private void Page_Load(object sender, System.EventArgs e) {
            // Clears two other session cache entries on every load; the history cache under
            // "CacheHistoryMessages" is left in place.
            Session["CacheMessages"] = null;
            Session["CacheEvents"] = null;
            IsForAdminPage = true;
            LastVisitedPage = "MessageHistory.aspx";
            // Assigned on every request, since Load runs before postback events, so the search
            // control can call DoFreeTextSearch when it fires.
            UserCntlSearch1.SearchMethod = new delegateDoSearch(DoFreeTextSearch);
            UserCntlLinkTable1.LnkWebManagerVisible = true;
            UserCntlLinkTable1.LnkAdminVisible = true;
            UserCntlLinkTable1.LnkMessageHistoryVisible = false;
            UserCntlLinkTable1.LnkEventHistoryVisible = true;
            UserCntlLinkTable1.LnkWhiteListVisible = true;
            UserCntlLinkTable1.LnkBlackListVisible = true;
            UserCntlLinkTable1.LnkHelpVisible = true;

            // Must run before the resource lookups below so the strings come back in the user's
            // culture.
            SetCulture();
            
            ResourceUtils ru = new ResourceUtils((ResourceManager)Application["RM"]);
            lblPageTitle.InnerText = ru.GetString("PageTitle_MessageHistory");
            lblNoMessagesFound.InnerText = ru.GetString("lbl_NoMessages");
            lblNoMessagesFound.Visible = false;
            lblMessages.Text = ru.GetString("lbl_Messages");
            lblOf.Text = ru.GetString("lbl_Of");
            // Both action combos are rebuilt on every load; LoadMsgHistoryActionsList keeps the
            // previously selected index.
            LoadMsgHistoryActionsList(cmbMoreAction);
            lblMessages2.Text = ru.GetString("lbl_Messages");
            lblOf2.Text = ru.GetString("lbl_Of");
            LoadMsgHistoryActionsList(cmbMoreAction2);
            lblSender.Text = ru.GetString("lbl_Sender");
            lblRecipient.Text = ru.GetString("lbl_Recipient");
            lblSubject.Text = ru.GetString("lbl_Subject");
            lblFilterByDate.InnerHtml = ru.GetString("grp_FilterByDate");
            lblDateFrom.Text = ru.GetString("lbl_DateFrom");
            lblDateTo.Text = ru.GetString("lbl_DateTo");
            lblAction.Text = ru.GetString("grp_FilterByAction");
            btnAdvFind.Text = ru.GetString("Btn_Find");
            btnAdvFindClear.Value = ru.GetString("Btn_FindClear");
            btnAdvFindClose.Value = ru.GetString("Btn_FindClose");
            valFromDate.ErrorMessage = ru.GetString("Error_Invalid_From");
            valToDate.ErrorMessage = ru.GetString("Error_Invalid_To");
            hidDateFormat.Value = CurrentDateFormat;
            hidMessageNoMessagesSelected.Value = ru.GetString("NoSelectedMessage");

            // All restoration below reads Request.Form only on requests that are not postbacks; on
            // a postback, btnAdvFind_Click or DoFreeTextSearch redisplays the grid instead.
            if (!this.IsPostBack) {
                // Connect to the monitor object
                ConnectToMonitorObject();

                // Check if user has admin right, if else redirect to Error.aspx
                if (!this.IsPolicyPatrolAdmin) {
                    this.ErrorMessage = ru.GetString("NoAdminRight");
                    // Passing true ends the response here, so nothing below runs for a user who is
                    // not an admin.
                    Response.Redirect("Error.aspx", true);
                }

                // Load admin combo with actions list
                LoadActionDescList(cmbsearchAction);

                #region Restore Free Text Search bar's last text
                // The chained assignment puts the posted text into both the visible search bar and
                // the hidden field, so the next post carries it again.
                if (null != Request.Form["hidSearchFreeTextSearch"])
                    UserCntlSearch1.SearchText = hidSearchFreeTextSearch.Value = Request.Form["hidSearchFreeTextSearch"];
                #endregion

                #region Display Advanced Find panel if user if cancelling advanced find
                // A case-insensitive "true" drops the cached results, so the grid falls back to
                // the full history.
                if (null != Request.Form["hidSearchAdvCancel"] && Request.Form["hidSearchAdvCancel"].ToLower() == "true") {
                    SessionSearchResults = null;
                }
                if (null != Request.Form["hidSearchAdvShow"]) {
                    hidSearchAdvShow.Value = Request.Form["hidSearchAdvShow"];
                    if (hidSearchAdvShow.Value.ToLower() == "true") {
                        // DisplayMessageHistory hides the panel again when no cached results
                        // exist, so it stays visible only while a search result is cached.
                        advancedsearch.Style["display"]="block";
                    }
                }
                #endregion

                #region Restore search options in Advanced Find panel After User Clicks Advanced Search Button
                // Each posted advanced-find value is copied back into both its input and its
                // hidden field, keeping the panel's inputs filled across requests.
                if (null != Request.Form["hidSearchAdvSender"])
                    txtSearchSender.Text = hidSearchAdvSender.Value = Request.Form["hidSearchAdvSender"];
                if (null != Request.Form["hidSearchAdvRecipient"])
                    txtSearchRecipient.Text = hidSearchAdvRecipient.Value = Request.Form["hidSearchAdvRecipient"];
                if (null != Request.Form["hidSearchAdvSubject"])
                    txtSearchSubject.Text = hidSearchAdvSubject.Value = Request.Form["hidSearchAdvSubject"];
                if (null != Request.Form["hidSearchAdvDateFrom"])
                    txtSearchDateFrom.Text = hidSearchAdvDateFrom.Value = Request.Form["hidSearchAdvDateFrom"];
                if (null != Request.Form["hidSearchAdvDateTo"])
                    txtSearchDateTo.Text = hidSearchAdvDateTo.Value = Request.Form["hidSearchAdvDateTo"];
                if (null != Request.Form["hidSearchAdvAction"])
                    cmbsearchAction.Value = hidSearchAdvAction.Value = Request.Form["hidSearchAdvAction"];
                #endregion

                #region Process more action selected
                // Runs only when both an action code and a selection list were posted non-empty.
                if (null != Request.Form["hidAction"] && Request.Form["hidAction"].Length > 0 &&
                    null != Request.Form["hidSelectedMessages"] && Request.Form["hidSelectedMessages"].Length > 0) {
                    ArrayList aListIDs = new ArrayList();
                    // Comma-split keeps empty pieces: "12,,15" gives "12", "" and "15", and each
                    // piece is passed on as an ID.
                    string[] aIds = Request.Form["hidSelectedMessages"].Split((",").ToCharArray());
                    // break down the list of selected UniqueIDs and store each in the array
                    foreach (string sID in aIds) {
                        aListIDs.Add(sID);
                    }
                    if (aListIDs.Count > 0) {
                        // Codes match the item values set in LoadMsgHistoryActionsList; the
                        // separator and default items post "" and, like any unknown code, fall
                        // through without action.
                        switch (Request.Form["hidAction"]) {
                            case "WLIP":
                                ShowConfirmation(new PPE_MoreActions.ActionEventArgs(aListIDs, PPE_MoreActions.Actions.AddIPToWhite, true));
                                break;
                            case "WLEM":
                                ShowConfirmation(new PPE_MoreActions.ActionEventArgs(aListIDs, PPE_MoreActions.Actions.AddEmailToWhite, true));
                                break;
                            case "WLDN":
                                ShowConfirmation(new PPE_MoreActions.ActionEventArgs(aListIDs, PPE_MoreActions.Actions.AddDomainToWhite, true));
                                break;
                            case "BLIP":
                                ShowConfirmation(new PPE_MoreActions.ActionEventArgs(aListIDs, PPE_MoreActions.Actions.AddIPToBlack, true));
                                break;
                            case "BLEM":
                                ShowConfirmation(new PPE_MoreActions.ActionEventArgs(aListIDs, PPE_MoreActions.Actions.AddEmailToBlack, true));
                                break;
                            case "BLDN":
                                ShowConfirmation(new PPE_MoreActions.ActionEventArgs(aListIDs, PPE_MoreActions.Actions.AddDomainToBlack, true));
                                break;
                        }
                    }
                }
                #endregion
            
                #region Process sorting request
                // Date and IPAddress treat a "default" order as Descending, while the text columns
                // treat it as Ascending; any other order value picks the opposite direction. For
                // example, "Sender" with "default" sorts Sender ascending.
                if (null != Request.Form["hidCurrentSortColumn"]) {
                    switch (Request.Form["hidCurrentSortColumn"]) {
                        case "IPAddress":
                            SortType = PPE_MonitoringCacheSortTypeEnum.IPAddress;
                            if (Request.Form["hidCurrentSortOrder"].Equals("default"))
                                SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
                            else
                                SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;
                            break;                        
                        case "Date":
                            SortType = PPE_MonitoringCacheSortTypeEnum.DateProcessed;
                            if (Request.Form["hidCurrentSortOrder"].Equals("default"))
                                SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
                            else
                                SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;
                            break;
                        case "Sender":
                            SortType = PPE_MonitoringCacheSortTypeEnum.Sender;
                            if (Request.Form["hidCurrentSortOrder"].Equals("default"))
                                SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;
                            else
                                SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
                            break;
                        case "Recipient":
                        // Both spellings map to the Recipient sort.
                        case "Recipients":
                            SortType = PPE_MonitoringCacheSortTypeEnum.Recipient;
                            if (Request.Form["hidCurrentSortOrder"].Equals("default"))
                                SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;
                            else
                                SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
                            break;
                        case "Subject":
                            SortType = PPE_MonitoringCacheSortTypeEnum.Subject;
                            if (Request.Form["hidCurrentSortOrder"].Equals("default"))
                                SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;
                            else
                                SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
                            break;
                        case "Action":
                            SortType = PPE_MonitoringCacheSortTypeEnum.Action;
                            if (Request.Form["hidCurrentSortOrder"].Equals("default"))
                                SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;
                            else
                                SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
                            break;
                        // An unrecognised column name resets to newest-first by date.
                        default:
                            SortType = PPE_MonitoringCacheSortTypeEnum.DateProcessed;
                            SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
                            break;
                    }
                } else {
                    // With no sort column posted, the sort is Date descending, the same default
                    // that Page_PreRender writes back as "Date"/"default".
                    SortType = PPE_MonitoringCacheSortTypeEnum.DateProcessed;
                    SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
                }
                #endregion

                // Display the History messages
                DisplayMessageHistory();
            }
        }

        /// <summary>
        /// Runs on every request, postbacks included, so the hidden sort fields always leave with a
        /// value; empty or missing input becomes "Date" and "default".
        /// </summary>
        private void Page_PreRender(object sender, EventArgs e) {
            #region Preprocessing before rendering
            if (null == Request.Form["hidCurrentSortColumn"] || Request.Form["hidCurrentSortColumn"].Length == 0)
                hidCurrentSortColumn.Value = "Date";
            else
                hidCurrentSortColumn.Value = Request.Form["hidCurrentSortColumn"];

            if (null == Request.Form["hidCurrentSortOrder"] || Request.Form["hidCurrentSortOrder"].Length == 0)
                hidCurrentSortOrder.Value = "default";
            else
                hidCurrentSortOrder.Value = Request.Form["hidCurrentSortOrder"];
            #endregion
        }

        /// <summary>
        /// Localises the header only: its first child control must be a LiteralControl holding
        /// %GRIDHEADER_*% placeholders, and the cast throws otherwise.
        /// </summary>
        private void rpt_ItemDataBound(object sender, RepeaterItemEventArgs e) {
            if (e.Item.ItemType == ListItemType.Header) {
                // SetCulture runs here too, so the header strings use the same culture as
                // Page_Load.
                SetCulture();
                ResourceUtils ru = new ResourceUtils((ResourceManager)Application["RM"]);
                LiteralControl lit = (LiteralControl)e.Item.Controls[0];
                lit.Text = lit.Text.Replace("%GRIDHEADER_IPADDRESS%",ru.GetString("ColumnHeader_IPAddress"));
                lit.Text = lit.Text.Replace("%GRIDHEADER_DATE%",ru.GetString("ColumnHeader_Date"));
                lit.Text = lit.Text.Replace("%GRIDHEADER_SENDER%",ru.GetString("ColumnHeader_Sender"));
                lit.Text = lit.Text.Replace("%GRIDHEADER_RECIPIENT%",ru.GetString("ColumnHeader_Recipient"));
                lit.Text = lit.Text.Replace("%GRIDHEADER_SUBJECT%",ru.GetString("ColumnHeader_Subject"));
                lit.Text = lit.Text.Replace("%GRIDHEADER_ACTION%",ru.GetString("ColumnHeader_Action"));
            }
        }

        private void btnAdvFind_Click(object sender, EventArgs e) {
            // Free text is not involved here; every advanced search is sent as case-sensitive.
            bool bCaseSensitive = true;
            // Unfilled date bounds stay at DateTime.MinValue and DateTime.MaxValue, leaving that
            // side of the range open.
            DateTime serverFromDate = DateTime.MinValue;
            DateTime serverToDate = DateTime.MaxValue;

            #region Preserve all the advanced search options
            // Marks the panel as shown and not cancelled, so a later non-postback request reopens
            // it with these inputs.
            hidSearchAdvCancel.Value = "false"; 
            hidSearchAdvShow.Value = "true"; 
            hidSearchAdvSender.Value = txtSearchSender.Text;
            hidSearchAdvRecipient.Value = txtSearchRecipient.Text;
            hidSearchAdvSubject.Value = txtSearchSubject.Text;
            hidSearchAdvDateFrom.Value = txtSearchDateFrom.Text;
            hidSearchAdvDateTo.Value = txtSearchDateTo.Text; 
            hidSearchAdvAction.Value = cmbsearchAction.Value;
            // Clears the free-text search, since this advanced search replaces it.
            hidSearchFreeTextSearch.Value = "";
            // Clear the freetext search bar
            UserCntlSearch1.SearchText = "";
            // display the whole advanced search panel
            advancedsearch.Style["display"] = "block";
            #endregion
            
            // convert date string into real date time for serverside consumption
            if (!txtSearchDateFrom.Text.Trim().Equals(String.Empty))
                serverFromDate = Convert.ToDateTime(txtSearchDateFrom.Text.Trim());
            // Convert.ToDateTime parses with the current culture set by SetCulture; text that does
            // not parse throws.
            if (!txtSearchDateTo.Text.Trim().Equals(String.Empty)) {
                serverToDate = Convert.ToDateTime(txtSearchDateTo.Text.Trim());
                // The swap only happens when a To date is given. For example, from day 10 and to
                // day 5 become from day 5 and to day 5, before the shift below.
                if (serverFromDate > serverToDate) {
                    // swap from/to date if the sorting is incorrect 
                    DateTime dt = serverFromDate;
                    serverFromDate = serverToDate;
                    serverToDate = dt;
                }
                // adjust the selected To Date is actually 23:59:59
                serverToDate = serverToDate.AddDays(1);
            }

            // Results are cached in Session with the current sort; the page resets to 1 because
            // the result set has changed.
            SessionSearchResults = BaseMonitorObject.FindHistoryMessages(-1, bCaseSensitive, serverFromDate, serverToDate, txtSearchSender.Text, txtSearchRecipient.Text, txtSearchSubject.Text, cmbsearchAction.Value, SortType, SortDirection);
            CurrentPage = 1;
            DisplayMessageHistory();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Called by the search control through the delegate set in Page_Load.
        /// </summary>
        private void DoFreeTextSearch(string freeText) {
            CurrentPage = 1;
            // Empty text ends the search by clearing the cache, so the grid shows the full history
            // from page 1.
            if (freeText.Length == 0) {
                SessionSearchResults = null;
                DisplayMessageHistory();
                return;
            }
            // Stores the text for the next post and hides the advanced panel, since only one
            // search kind is active at a time.
            hidSearchFreeTextSearch.Value = freeText;
            advancedsearch.Style["display"]="none";
            SessionSearchResults = BaseMonitorObject.FindHistoryMessagesFreeText(freeText, SortType, SortDirection);
            DisplayMessageHistory();
        }
        /// <summary>
        /// Fills the advanced-find action filter from the monitor object's action descriptions.
        /// </summary>
        private void LoadActionDescList(HtmlSelect comboActionList) {
            SetCulture();
            ResourceUtils ru = new ResourceUtils((ResourceManager)Application["RM"]);
            ArrayList eventsListValues = new ArrayList();

            string[] actionEvents = BaseMonitorObject.ActionDescEnum();
            // Each description serves as both key and display text, so the posted filter value is
            // the description itself.
            foreach (string enumVal in actionEvents)
                eventsListValues.Add(new DictionaryEntry(enumVal, enumVal));

            comboActionList.DataSource = eventsListValues;
            comboActionList.DataTextField = "Value";
            comboActionList.DataValueField = "Key";
            comboActionList.DataBind();
            // The default item posts an empty value, which is sent to FindHistoryMessages as the
            // action filter.
            comboActionList.Items.Insert(0,new ListItem(ru.GetString("MoreActions_Item_Default"),""));
        }

        /// <summary>
        /// Rebuilds the bulk-action menu on every load; the item values are the codes that
        /// Page_Load's action switch handles.
        /// </summary>
        protected void LoadMsgHistoryActionsList(HtmlSelect comboActionList) {
            SetCulture();
            ResourceUtils ru = new ResourceUtils((ResourceManager)Application["RM"]);

            // Reads the selection before clearing the items so it can be restored after the
            // rebuild.
            int index = comboActionList.SelectedIndex;
            comboActionList.Items.Clear();
            comboActionList.Items.Add(new ListItem(ru.GetString("MoreActions_Item_Default"),""));
            comboActionList.Items.Add(new ListItem(ru.GetString("MoreActions_Item_AddIP2WList"),"WLIP"));
            comboActionList.Items.Add(new ListItem(ru.GetString("MoreActions_Item_AddEmail2WList"),"WLEM"));
            comboActionList.Items.Add(new ListItem(ru.GetString("MoreActions_Item_AddDomain2WList"),"WLDN"));
            // Separator row; its empty value is ignored by the action switch.
            comboActionList.Items.Add(new ListItem(ru.GetString("MoreActions_Item_EmptyLine"),""));
            comboActionList.Items.Add(new ListItem(ru.GetString("MoreActions_Item_AddIP2BList"),"BLIP"));
            comboActionList.Items.Add(new ListItem(ru.GetString("MoreActions_Item_AddEmail2BList"),"BLEM"));
            comboActionList.Items.Add(new ListItem(ru.GetString("MoreActions_Item_AddDomain2BList"),"BLDN"));
            // A selected index of -1 (nothing selected) falls back to the default item at 0.
            comboActionList.SelectedIndex = (index > 0) ? index : 0;
        }

        /// <summary>
        /// Picks the data source: cached search results if present, otherwise live paging over the
        /// full history.
        /// </summary>
        private void DisplayMessageHistory() {
            if (null != SessionSearchResults) {
                DisplayCachedMessageHistoryEx();
                return;
            }

            // remove advanced find if any
            advancedsearch.Style["display"]="none";

            // store record results in different variables
            int requestedPageNo;

            // A numeric hidRequestedPage overrides the stored page and is clamped to at least 1;
            // otherwise the page from ViewState is kept.
            if (IsInt(Request.Form["hidRequestedPage"])) {
                requestedPageNo = Convert.ToInt32(Request.Form["hidRequestedPage"]);
                CurrentPage = Math.Max(1, requestedPageNo);
            }
            
            int resultCount = BaseMonitorObject.GetHistoryMessageCount();

            // This is the end index of the page, capped at the total count. With a PageSize of 20,
            // page 3 of 45 results shows 41 to 45 of 45.
            int totalPageShown = (CurrentPage) * PageSize;
            if (totalPageShown > resultCount)
                totalPageShown = resultCount;

            // Zero results give a start of 0, so the labels read 0 to 0 of 0.
            int startIndex = (resultCount > 0) ? ((CurrentPage-1) * PageSize + 1) : 0;

            lblStartIndex.Text = startIndex.ToString();
            lblStartIndex2.Text = startIndex.ToString();
            lblEndIndex.Text = totalPageShown.ToString();
            lblEndIndex2.Text = totalPageShown.ToString();
            lblTotalMsg.Text = resultCount.ToString();
            lblTotalMsg2.Text = resultCount.ToString();
            
            // Fetches a single page starting at offset (CurrentPage-1)*PageSize, in the current
            // sort.
            PPE_MonitoringCacheHistoryMessages historyMessages = BaseMonitorObject.GetHistoryMessages((CurrentPage-1) * PageSize, PageSize, SortType, SortDirection);

            // determine whether any history is found, if position is 1 and no items, message don't exist
            if (CurrentPage == 1 && historyMessages.Count == 0) {
                tblPager.Visible = false;
                rpt.Visible = false;
                tblPager2.Visible = false;
                lblNoMessagesFound.Visible = true;
            } else {
                tblPager.Visible = true;
                rpt.Visible = true;
                tblPager2.Visible = true;
                lblNoMessagesFound.Visible=false;
            }

            // Bind to repeater object
            rpt.DataSource = historyMessages;
            rpt.DataBind();
        }

        /// <summary>
        /// Same paging as DisplayMessageHistory, but over the cached set. The whole cached set is
        /// passed with offset, page size and current sort, so a change of sort applies without
        /// searching again.
        /// </summary>
        private void DisplayCachedMessageHistoryEx() {
            // store record results in different variables
            int requestedPageNo;
            if (IsInt(Request.Form["hidRequestedPage"])) {
                requestedPageNo = Convert.ToInt32(Request.Form["hidRequestedPage"]);
                CurrentPage = Math.Max(1, requestedPageNo);
            }

            // The total comes from the cached set, not from the server's history count.
            int resultCount = SessionSearchResults.Count;

            int totalPageShown = (CurrentPage) * PageSize;
            if (totalPageShown > resultCount)
                totalPageShown = resultCount;

            int startIndex = (resultCount > 0) ? ((CurrentPage-1) * PageSize + 1) : 0;

            lblStartIndex.Text = startIndex.ToString();
            lblStartIndex2.Text = startIndex.ToString();
            lblEndIndex.Text = totalPageShown.ToString();
            lblEndIndex2.Text = totalPageShown.ToString();
            lblTotalMsg.Text = resultCount.ToString();
            lblTotalMsg2.Text = resultCount.ToString();
            
            // Receives the full cached collection plus offset and count, and binds only the
            // returned page.
            PPE_MonitoringCacheHistoryMessages historyMessages = BaseMonitorObject.SortHistoryMessages(SessionSearchResults, (CurrentPage-1) * PageSize, PageSize, SortType, SortDirection);

            // determine whether any history is found, if position is 1 and no items, message don't exist
            if (CurrentPage == 1 && SessionSearchResults.Count == 0) {
                tblPager.Visible = false;
                rpt.Visible = false;
                tblPager2.Visible = false;
                lblNoMessagesFound.Visible = true;
            } else {
                tblPager.Visible = true;
                rpt.Visible = true;
                tblPager2.Visible = true;
                lblNoMessagesFound.Visible=false;
            }

            // Bind to repeater object
            rpt.DataSource = historyMessages;
            rpt.DataBind();
        }
        #endregion

        #region Generated code
        /// <summary>
        /// InitializeComponent wires Load, PreRender, the Find click and the repeater's
        /// ItemDataBound before base.OnInit runs.
        /// </summary>
        override protected void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btnAdvFind.Click += new System.EventHandler(this.btnAdvFind_Click);
            this.rpt.ItemDataBound+=new RepeaterItemEventHandler(rpt_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);
            this.PreRender += new System.EventHandler(this.Page_PreRender);
        }
        #endregion
    }
}
