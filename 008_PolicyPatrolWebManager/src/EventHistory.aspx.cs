/*
 * Lists monitoring events one page at a time for administrators, with a free-text search and an
 * advanced search by event text, type and date range. Paging and sort state is kept in view state
 * and hidden form fields that are posted back. Search results are held in Session["CacheEvents"].
 * DisplayEventHistory pages through those cached results when they exist; otherwise it asks
 * BaseMonitorObject for just the requested page. Page_Load restores the posted state and connects
 * to the monitor object before any list is loaded.
 */
namespace PolicyPatrolWebManager
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using QuariTo.PolicyPatrol.Email.Administration.Remoting;
	using System.Collections;
	using System.Text;


	public class EventHistory : PPE_CommonClass
	{
		protected UserCntlLinkTable UserCntlLinkTable1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblPageTitle,lblNoMessagesFound;
		protected System.Web.UI.WebControls.Repeater rpt;
		protected System.Web.UI.HtmlControls.HtmlTable tblPager;
		protected System.Web.UI.HtmlControls.HtmlInputButton cmdBLIP;
		protected System.Web.UI.WebControls.Label  lblMessages,lblStartIndex,lblNoMessagesSeparator,lblEndIndex,lblOf,lblTotalMsg;
		protected System.Web.UI.HtmlControls.HtmlTable tblPager2;
		protected System.Web.UI.HtmlControls.HtmlInputButton cmdBLIP2;
		protected System.Web.UI.WebControls.Label  lblMessages2,lblStartIndex2,lblNoMessagesSeparator2,lblEndIndex2,lblOf2,lblTotalMsg2;
		
		protected UserCntlSearch UserCntlSearch1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl advancedsearch,lblFilterByEvent;						 
		protected System.Web.UI.WebControls.Label lblEvent, lblEventType, lblDateFrom, lblDateTo;
		protected System.Web.UI.WebControls.TextBox txtSearchEvent,txtSearchDateFrom,txtSearchDateTo;
		protected System.Web.UI.HtmlControls.HtmlSelect cmbSearchEventType;                   	   
		protected System.Web.UI.WebControls.Button btnAdvFind;			
		protected System.Web.UI.HtmlControls.HtmlInputButton btnAdvFindClear,btnAdvFindClose;				

		protected System.Web.UI.WebControls.CompareValidator valToDate;
		protected System.Web.UI.WebControls.CompareValidator valFromDate;
		
		protected System.Web.UI.WebControls.ValidationSummary ValSummary;

		protected System.Web.UI.HtmlControls.HtmlInputHidden hidDateFormat;				
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidCurrentSortColumn;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidCurrentSortOrder;		

		protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchFreeTextSearch;				
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvCancel;				
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvShow;				
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvEvent;				
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvType;				
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvDateFrom;				
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidSearchAdvDateTo;			
		protected System.Web.UI.HtmlControls.HtmlInputHidden hidMessageNoMessagesSelected;				

		/// <summary>
		/// Get or set the current page number
		/// </summary>
		private int CurrentPage
		{
			// Page numbers are 1-based. A missing entry converts to 0 and an unconvertible one is
			// caught, so both cases yield page 1.
			get
			{
				int currentPage = 0;
				try
				{
					currentPage = Convert.ToInt32(ViewState["CurrentPageNo"]);
				}
				catch
				{}

				if (currentPage != 0)
					return(currentPage);
				else
					return(1);
			}

			set
			{
				ViewState["CurrentPageNo"] = value;	
			}
		}	
	
			private PPE_MonitoringCacheEventSortTypeEnum SortType
		{
				get
				{
					// With nothing stored yet, the list sorts by date.
					if (ViewState["SortType"] == null)
						return PPE_MonitoringCacheEventSortTypeEnum.Date;

					return (PPE_MonitoringCacheEventSortTypeEnum)ViewState["SortType"];
				}
				set
				{
					ViewState["SortType"] = value;
				}

	}



		private PPE_MonitoringCacheSortDirectionEnum SortDirection
		{
				get
				{
					// The default direction is descending. It pairs with the Date default used by
					// SortType.
					if (ViewState["SortDirection"] == null)
						return PPE_MonitoringCacheSortDirectionEnum.Descending;

					return (PPE_MonitoringCacheSortDirectionEnum)ViewState["SortDirection"];
				}
				set
				{
					ViewState["SortDirection"] = value;
				}
		}


	/// <summary>
		/// Get or set the sorted and filtered search results
		/// </summary>
		private PPE_MonitoringCacheEvents SessionSearchResults
		{
			get
			{
				// Reading Count checks that the session entry really is a
				// PPE_MonitoringCacheEvents. If another type is stored, "as" yields null, Count
				// throws, and the entry is reset to null so callers fall back to the full list.
				try
				{															
					if (Session["CacheEvents"] != null)
						(Session["CacheEvents"] as PPE_MonitoringCacheEvents).Count.ToString();
				}
				catch
				{												
					Session["CacheEvents"] = null;
				}
				return((PPE_MonitoringCacheEvents)Session["CacheEvents"]);
			}
			set
			{
				Session["CacheEvents"] = value;
			}
		}




		private void Page_Load(object sender, System.EventArgs e)
		{
			// Drops the session entries under these two keys every time this page loads.
			Session["CacheMessages"] = null;
			Session["CacheHistoryMessages"] = null;			
			IsForAdminPage  =true ;
	 		// Recorded so the OK button on Error.aspx brings the user back here.
	 		LastVisitedPage = "EventHistory.aspx";
			// Routes searches from the search control to DoFreeTextSearch.
			UserCntlSearch1.SearchMethod = new delegateDoSearch(DoFreeTextSearch);


			UserCntlLinkTable1.LnkWebManagerVisible = true;
			UserCntlLinkTable1.LnkAdminVisible = true;
			UserCntlLinkTable1.LnkMessageHistoryVisible = true;
			// Hides the link to this page itself.
			UserCntlLinkTable1.LnkEventHistoryVisible = false;
			UserCntlLinkTable1.LnkWhiteListVisible = true;
			UserCntlLinkTable1.LnkBlackListVisible = true; 
			UserCntlLinkTable1.LnkHelpVisible = true;

			SetCulture();
			ResourceUtils resourceUtils = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);																
			lblPageTitle.InnerText = resourceUtils.GetString("PageTitle_EventHistory");
			lblNoMessagesFound.InnerText = resourceUtils.GetString("lbl_NoEvents");
			lblNoMessagesFound.Visible	= false;

			cmdBLIP.Value			= resourceUtils.GetString("MoreActions_Item_AddIP2BList");
			lblMessages.Text		= resourceUtils.GetString("lbl_Events");
			lblOf.Text				= resourceUtils.GetString("lbl_Of");	

			cmdBLIP2.Value			= resourceUtils.GetString("MoreActions_Item_AddIP2BList");
			lblMessages2.Text		= resourceUtils.GetString("lbl_Events");
			lblOf2.Text				= resourceUtils.GetString("lbl_Of");	
			
			lblEvent.Text			= resourceUtils.GetString("lbl_Event");
			lblEventType.Text		= resourceUtils.GetString("lbl_EventType");
			lblDateFrom.Text 		= resourceUtils.GetString("lbl_DateFrom");		
			lblDateTo.Text			= resourceUtils.GetString("lbl_DateTo");		
			btnAdvFind.Text			= resourceUtils.GetString("Btn_Find");		
			btnAdvFindClear.Value	= resourceUtils.GetString("Btn_FindClear");		
			btnAdvFindClose.Value	= resourceUtils.GetString("Btn_FindClose");		

			valFromDate.ErrorMessage= resourceUtils.GetString("Error_Invalid_From");		
			valToDate.ErrorMessage	= resourceUtils.GetString("Error_Invalid_To");		
			// Passes the current date format to the page for client-side use.
			hidDateFormat.Value		= CurrentDateFormat;
			hidMessageNoMessagesSelected.Value = resourceUtils.GetString("NoIPsToAddInEvents");


			if (!IsPostBack)
			{
				// Must run before LoadEventTypes and DisplayEventHistory, which both call
				// BaseMonitorObject.
				ConnectToMonitorObject();

				if (!IsPolicyPatrolAdmin) 
				{
					ErrorMessage = resourceUtils.GetString("NoAdminRight");
					// Response.Redirect ends the request, so nothing below runs for
					// non-administrators.
					Response.Redirect("Error.aspx");
				}
				
				LoadEventTypes();
				// Each posted field is written both to its visible control and to its hidden copy,
				// so the search survives the next submit too.
				if (Request.Form["hidSearchFreeTextSearch"] != null)
					UserCntlSearch1.SearchText = hidSearchFreeTextSearch.Value = Request.Form["hidSearchFreeTextSearch"];

				// A cancel value of "true" (any case) discards the cached search, so the full
				// event list is shown again.
				if (Request.Form["hidSearchAdvCancel"] != null && Request.Form["hidSearchAdvCancel"].ToLower() == "true")							
					SessionSearchResults	= null;

				if (Request.Form["hidSearchAdvShow"] != null)
				{
					hidSearchAdvShow.Value = Request.Form["hidSearchAdvShow"];
					if (hidSearchAdvShow.Value.ToLower() == "true")
						advancedsearch.Style["display"]		= "block";
				}				
				if (Request.Form["hidSearchAdvEvent"] != null)
					txtSearchEvent.Text = hidSearchAdvEvent.Value = Request.Form["hidSearchAdvEvent"];
				if (Request.Form["hidSearchAdvType"] != null)
					cmbSearchEventType.Value = hidSearchAdvType.Value = Request.Form["hidSearchAdvType"];
				if (Request.Form["hidSearchAdvDateFrom"] != null)
					txtSearchDateFrom.Text = hidSearchAdvDateFrom.Value = Request.Form["hidSearchAdvDateFrom"];					
				if (Request.Form["hidSearchAdvDateTo"] != null)
					txtSearchDateTo.Text =  hidSearchAdvDateTo.Value = Request.Form["hidSearchAdvDateTo"];					

				// An action runs only when both the action name and the comma-separated selection
				// are non-empty. For example, "a,b" becomes two entries. Only "BLIP" is handled;
				// other action names are ignored.
				if (Request.Form["hidAction"] != null && Request.Form["hidAction"].Length > 0 && Request.Form["hidSelectedMessages"] != null && Request.Form["hidSelectedMessages"].Length > 0)
				{
					ArrayList SelectedMessages = new ArrayList();

					foreach (string s in (Request.Form["hidSelectedMessages"].Split(",".ToCharArray() )))
					{
						SelectedMessages.Add(s);
					}
					
					if (SelectedMessages != null && SelectedMessages.Count > 0)
					{
						switch (Request.Form["hidAction"])
						{
							case "BLIP":
								ShowConfirmation(new PPE_MoreActions.ActionEventArgs(SelectedMessages,	PPE_MoreActions.Actions.AddIPToBlack,true) );
								break;
						}
					}					
				}


				// Date sorts descending when the order is "default"; Message and Type sort
				// ascending by default. Any other column value, including a missing one, falls
				// back to date descending.
				switch (Request.Form["hidCurrentSortColumn"])
				{
					case "Date":
						SortType = PPE_MonitoringCacheEventSortTypeEnum.Date;
						if (Request.Form["hidCurrentSortOrder"].Equals("default"))
							SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
						else
							SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;											  
						break;
					case "Message":
						SortType = PPE_MonitoringCacheEventSortTypeEnum.Message;
						if (Request.Form["hidCurrentSortOrder"].Equals("default"))
							SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;
						else
							SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;					 
						break;
					case "Type":
						SortType = PPE_MonitoringCacheEventSortTypeEnum.Component;
						if (Request.Form["hidCurrentSortOrder"].Equals("default"))
							SortDirection = PPE_MonitoringCacheSortDirectionEnum.Ascending;
						else
							SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;					 
						break;
					default:
						SortType = PPE_MonitoringCacheEventSortTypeEnum.Date;
						SortDirection = PPE_MonitoringCacheSortDirectionEnum.Descending;
						break;
				}
				DisplayEventHistory();
			}
			
		}

		private void Page_PreRender(object sender, System.EventArgs e)
		{			
			// Echoes the sort column and order back into hidden fields, defaulting to "Date" and
			// "default", so the next submit carries them.
			if (Request.Form["hidCurrentSortColumn"] == null || Request.Form["hidCurrentSortColumn"].Length == 0)
				hidCurrentSortColumn.Value = "Date";
			else
				hidCurrentSortColumn.Value = Request.Form["hidCurrentSortColumn"];

			if (Request.Form["hidCurrentSortOrder"] == null || Request.Form["hidCurrentSortOrder"].Length == 0)
				hidCurrentSortOrder.Value = "default";
			else
				hidCurrentSortOrder.Value = Request.Form["hidCurrentSortOrder"];
		}


		private void rpt_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			// Expects the header template to begin with a literal holding the %GRIDHEADER_...%
			// tokens, which are replaced with localized column names.
			if(e.Item.ItemType == ListItemType.Header)
			{
				SetCulture();
				ResourceUtils resourceUtils = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);				
				LiteralControl l = (LiteralControl)e.Item.Controls[0];
				l.Text =  l.Text.Replace("%GRIDHEADER_MESSAGE%", resourceUtils.GetString("ColumnHeader_Event"));
				l.Text =  l.Text.Replace("%GRIDHEADER_TYPE%", resourceUtils.GetString("ColumnHeader_Type"));
				l.Text =  l.Text.Replace("%GRIDHEADER_DATE%", resourceUtils.GetString("ColumnHeader_Date"));
			}
		}

		private void btnAdvFind_Click(object sender, System.EventArgs e)
		{
			bool		blAdd		= true;
			DateTime	startDate	= DateTime.MinValue;
			DateTime	endDate		= DateTime.MaxValue;

			// Saves the criteria to hidden fields and clears the free-text search, so only one
			// kind of search is active at a time.
			hidSearchAdvCancel.Value = "false";
			hidSearchAdvShow.Value	 = "true";
			hidSearchAdvEvent.Value = txtSearchEvent.Text;
			hidSearchAdvType.Value	= cmbSearchEventType.Value;
			hidSearchAdvDateFrom.Value = txtSearchDateFrom.Text;					
			hidSearchAdvDateTo.Value =  txtSearchDateTo.Text;					
			hidSearchFreeTextSearch.Value = "";
			UserCntlSearch1.SearchText ="";
			advancedsearch.Style["display"]		= "block";


			// An empty From date leaves the range open at DateTime.MinValue.
			if (txtSearchDateFrom.Text.Trim() !=string.Empty)
				startDate	= Convert.ToDateTime(txtSearchDateFrom.Text.Trim());

			// The To date is moved forward one day so the whole of that day is included. For
			// example, To 5 March becomes 6 March 00:00. If both dates are given in the wrong
			// order they are swapped first. An empty To date stays at MaxValue, where adding a day
			// would overflow.
			if (txtSearchDateTo.Text.Trim() !=string.Empty)
			{
				endDate = Convert.ToDateTime(txtSearchDateTo.Text.Trim());
				if (startDate > endDate)
				{
					DateTime temp = startDate;
					startDate = endDate;
					endDate = temp;
				}
				endDate = endDate.AddDays(1);
			}

			// The results are cached in the session so paging postbacks reuse them. Paging
			// restarts at page 1 for each new search.
			SessionSearchResults	= BaseMonitorObject.FindEvents(-1,blAdd,startDate,endDate,cmbSearchEventType.Value,txtSearchEvent.Text,SortType,SortDirection);
			CurrentPage             = 1;			
			DisplayEventHistory();

		}


		private void DoFreeTextSearch(string freeText)
		{
			CurrentPage = 1;

			// Empty text clears any cached search and shows the full list.
			if (freeText.Length == 0)
			{
				SessionSearchResults = null;
				DisplayEventHistory();
				return;
			}
			hidSearchFreeTextSearch.Value = freeText;
			// Hides the advanced panel, because a free-text search replaces any advanced search.
			advancedsearch.Style["display"]		= "none";						
			SessionSearchResults	= BaseMonitorObject.FindEventsFreeText(freeText,SortType,SortDirection);		
			DisplayEventHistory();

		}


		/// <summary>
		/// Display the event history
		/// </summary>
		private void DisplayEventHistory()
		{

			int	 numOfMessages,startIndex,endIndex;
			

			// A cached search, from either search kind, takes priority over the unfiltered list.
			if (SessionSearchResults!=null)
			{
				DisplayCachedEventHistoryEx();
				return;
			}
		


			advancedsearch.Style["display"]		= "none";				
			// The requested page from the pager is clamped to at least 1.
			if (IsInt(Request.Form["hidRequestedPage"]))			
				CurrentPage = Math.Max(1,Convert.ToInt32(Request.Form["hidRequestedPage"]));				
			
			numOfMessages	= BaseMonitorObject.GetEventCount();

			// Bounds shown in both pagers. For example, with a PageSize of 20, page 3 and 45
			// events, the end is min(60,45)=45 and the start is 41. With no events, both are 0.
			endIndex		= Math.Min(CurrentPage * PageSize,numOfMessages);
			startIndex		= (numOfMessages > 0 ? ((CurrentPage-1) * PageSize) + 1 : 0);				
		
			lblStartIndex.Text	 =	startIndex.ToString();				
			lblStartIndex2.Text  =	startIndex.ToString();
			lblEndIndex.Text		 =	endIndex.ToString();									
			lblEndIndex2.Text	 =	endIndex.ToString();
			lblTotalMsg.Text	 =	numOfMessages.ToString();		
			lblTotalMsg2.Text   =	numOfMessages.ToString();

			// Fetches only the slice for the current page, starting at (page-1)*PageSize.
			PPE_MonitoringCacheEvents CachedEvents = BaseMonitorObject.GetEvents((CurrentPage-1) * PageSize,PageSize,SortType, SortDirection);						 			
		
			// The "no events" message appears only when page 1 is empty. An empty later page still
			// shows the table.
			if (CurrentPage == 1 && CachedEvents.Count == 0)
			{
				tblPager.Visible				= false;				
				rpt.Visible						= false;				
				tblPager2.Visible				= false;
				lblNoMessagesFound.Visible		= true;
			}
			else
			{
				tblPager.Visible				= true;				
				rpt.Visible						= true;				
				tblPager2.Visible				= true;
				lblNoMessagesFound.Visible		= false;
			}

			
			rpt.DataSource	= CachedEvents;
			rpt.DataBind();

		
		}
		
		/// <summary>
		/// Display the filtered and sorted list
		/// </summary>
		private void DisplayCachedEventHistoryEx()
		{
			int				numOfMessages,startIndex,endIndex;
			if (IsInt(Request.Form["hidRequestedPage"]))			
				CurrentPage = Math.Max(1,Convert.ToInt32(Request.Form["hidRequestedPage"]));				
			
			// The total comes from the cached results instead of the monitor object.
			numOfMessages	= SessionSearchResults.Count;			

			endIndex		= Math.Min(CurrentPage * PageSize,numOfMessages);
			startIndex		= (numOfMessages > 0 ? ((CurrentPage-1) * PageSize) + 1 : 0);				
		
			lblStartIndex.Text	 =	startIndex.ToString();				
			lblStartIndex2.Text  =	startIndex.ToString();
			lblEndIndex.Text		 =	endIndex.ToString();									
			lblEndIndex2.Text	 =	endIndex.ToString();
			lblTotalMsg.Text	 =	numOfMessages.ToString();		
			lblTotalMsg2.Text   =	numOfMessages.ToString();
		
			// Sorts the cached results with the current sort settings and takes the current page's
			// slice.
			PPE_MonitoringCacheEvents result = BaseMonitorObject.SortEvents(SessionSearchResults,(CurrentPage-1) * PageSize,PageSize,SortType, SortDirection);						 		

			if (CurrentPage == 1 && SessionSearchResults.Count == 0)
			{
				tblPager.Visible				= false;				
				rpt.Visible						= false;				
				tblPager2.Visible				= false;
				lblNoMessagesFound.Visible		= true;
			}
			else
			{
				tblPager.Visible				= true;				
				rpt.Visible						= true;				
				tblPager2.Visible				= true;
				lblNoMessagesFound.Visible		= false;
			}

			
			rpt.DataSource	= result;
			rpt.DataBind();
		}

		/// <summary>
		/// Load the event types to the event type combo box
		/// </summary>
		private void LoadEventTypes()
		{
			SetCulture();
			ResourceUtils resourceUtils = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);	
			ArrayList l = new ArrayList();
			
			// Each description serves as both key and value, matching the "Key" and "Value" fields
			// of DictionaryEntry bound below.
			foreach (string eventType in BaseMonitorObject.EventComponentDescEnum())	
				l.Add(
					new System.Collections.DictionaryEntry(eventType,eventType)
					);
			cmbSearchEventType.DataSource		= l;
			cmbSearchEventType.DataTextField	= "Value";
			cmbSearchEventType.DataValueField	= "Key";
			cmbSearchEventType.DataBind();
			// The "all types" entry at index 0 has an empty value, and btnAdvFind_Click passes
			// that value on as the type filter.
			cmbSearchEventType.Items.Insert(0,new System.Web.UI.WebControls.ListItem(resourceUtils.GetString("comboEventType_AllType"),""));
		}



		
		#region Web Form Designer generated code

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
			this.rpt.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.rpt_ItemDataBound);
			this.Load		+= new System.EventHandler(this.Page_Load);
			this.PreRender	+= new System.EventHandler(this.Page_PreRender);
		}
		#endregion

		/// <summary>
		/// Signature that DoFreeTextSearch matches when Page_Load hands it to the search control.
		/// </summary>
		private delegate void delegateDoSearch(string s);
		
	}


}
