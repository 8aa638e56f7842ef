/*
 * Renders the navigation link bar for the web manager pages. On each load it picks which table
 * cells show from the session's admin-page flag, then fills the link captions from the
 * application-wide ResourceManager under the browser's preferred UI culture. Each link click
 * clears the session's selected folder and redirects to that link's page. Hosting pages can enable
 * or disable and relabel links through the setters, but captions are reassigned in this control's
 * Page_Load, so a host wanting other captions must set them after that.
 */
namespace PolicyPatrolWebManager
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Globalization;

	public class UserCntlLinkTable : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.LinkButton lnkHelp;
		protected System.Web.UI.WebControls.LinkButton lnkBlackList;
		protected System.Web.UI.WebControls.LinkButton lnkWhiteList;
		protected System.Web.UI.WebControls.LinkButton lnkEventHistory;
		protected System.Web.UI.WebControls.LinkButton lnkMessageHistory;
		protected System.Web.UI.WebControls.LinkButton lnkWebManager;
		protected System.Web.UI.WebControls.LinkButton lnkAdmin;
		/// <summary>
		/// Single-row table whose first four cells UpdateLinks shows and hides as two groups: cell
		/// 0 on its own, or cells 1 to 3 together.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlTable tblLinkTable;
		
		/// <summary>
		/// Setter only, like every ...Visible property below; it sets Enabled rather than Visible,
		/// so the link stays on the page but cannot be clicked.
		/// </summary>
		public bool LnkHelpVisible
		{
			set 
			{
				lnkHelp.Enabled = value;
			}
		}

		public bool LnkBlackListVisible 
		{
			set 
			{
				lnkBlackList.Enabled = value;
			}
		}
		
		public bool LnkWhiteListVisible 
		{
			set 
			{
				lnkWhiteList.Enabled = value;
			}
		}

		public bool LnkEventHistoryVisible
		{
			set 
			{
				lnkEventHistory.Enabled = value;
			}
		}

		public bool LnkMessageHistoryVisible
		{
			set 
			{
				lnkMessageHistory.Enabled = value;
			}
		}

		public bool LnkWebManagerVisible 
		{
			set 
			{
				lnkWebManager.Enabled = value;
			}
		}
		
		public bool LnkAdminVisible 
		{
			set 
			{
				lnkAdmin.Enabled = value;
			}
		}

		/// <summary>
		/// Write-only caption setters; SetLocalizedValues assigns all of them on every Load,
		/// replacing anything set earlier in the request.
		/// </summary>
		public string lnkWebManagerText 
		{ 
			set
			{
				lnkWebManager.Text = value; 
			}
		}

		public string lnkAdminText 
		{ 
			set
			{
				lnkAdmin.Text = value; 
			}
		}

		public string lnkMessageHistoryTextt 
		{ 
			set
			{
				lnkMessageHistory.Text = value; 
			}
		}

		public string lnkEventHistoryText 
		{ 
			set
			{
				lnkEventHistory.Text = value; 
			}
		}

		public string lnkWhiteListText 
		{ 
			set
			{
				lnkWhiteList.Text = value; 
			}
		}

		public string lnkBlackListText 
		{ 
			set
			{
				lnkBlackList.Text = value; 
			}
		}

		public string lnkHelpText 
		{ 
			set
			{
				lnkHelp.Text = value; 
			}
		}

		/// <summary>
		/// Shows cell 0 alone when isForAdmin is false, or cells 1 to 3 when it is true, so the two
		/// groups never show together; the first row must have at least four cells or the indexing
		/// throws.
		/// </summary>
		public void UpdateLinks(bool isForAdmin)
		{	
			bool bIsAdmin = Session["IsPolicyPatrolAdmin"] != null && (bool)Session["IsPolicyPatrolAdmin"];
			if(!isForAdmin)
			{
				tblLinkTable.Rows[0].Cells[0].Visible = true;
				tblLinkTable.Rows[0].Cells[1].Visible = false;
				tblLinkTable.Rows[0].Cells[2].Visible = false;
				tblLinkTable.Rows[0].Cells[3].Visible = false;
			}
			else
			{
				tblLinkTable.Rows[0].Cells[0].Visible = false;
				tblLinkTable.Rows[0].Cells[1].Visible = true;
				tblLinkTable.Rows[0].Cells[2].Visible = true;
				tblLinkTable.Rows[0].Cells[3].Visible = true;
			}
		}

		/// <summary>
		/// Only the first Accept-Language entry is used, with en-US when the header is absent or the
		/// entry is one that CultureInfo does not recognise.
		/// </summary>
		private void SetCulture()
		{
			string		strCulture;

			strCulture = "en-US";
			if (Request.UserLanguages != null)
				strCulture = Request.UserLanguages[0].ToString();

			CultureInfo info;
			try
			{
				info = new CultureInfo(strCulture);
			}
			catch (ArgumentException)
			{
				info = new CultureInfo("en-US");
			}
			// Only the UI culture changes, so resource lookups follow the browser language while
			// number and date formatting keep the thread's CurrentCulture.
			System.Threading.Thread.CurrentThread.CurrentUICulture = info;
		}

		/// <summary>
		/// SetCulture must run first so the ResourceManager lookups use the culture just chosen. If
		/// Application["RM"] holds no manager, each caption falls back to its key, e.g. the help
		/// link reads HLink_Help.
		/// </summary>
		private void SetLocalizedValues()
		{
			SetCulture();
			
			ResourceUtils Resource = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);

			// The admin and web manager links both take the HLink_QuarantinedItems caption.
			this.lnkAdminText			= Resource.GetString("HLink_QuarantinedItems");
			this.lnkWebManagerText		= Resource.GetString("HLink_QuarantinedItems");
			this.lnkMessageHistoryTextt = Resource.GetString("HLink_MessageHistory");
			this.lnkEventHistoryText	= Resource.GetString("HLink_EventHistory");
			this.lnkWhiteListText		= Resource.GetString("HLink_WhiteList");
			this.lnkBlackListText		= Resource.GetString("HLink_BlackList");
			this.lnkHelpText		    = Resource.GetString("HLink_Help");
		}

		/// <summary>
		/// A missing IsForAdminPage session entry counts as a non-admin page. Localization runs on
		/// every request, postbacks included.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Session["IsForAdminPage"] != null)
			{
				bool bIsForAdmin = (bool)Session["IsForAdminPage"];
				this.UpdateLinks(bIsForAdmin);
			}
			else
			{
				this.UpdateLinks(false);
			}

			this.SetLocalizedValues();
		}

		private void lnkMessageHistory_Click(object sender, System.EventArgs e)
		{
			// Each link handler clears SelectedFolder so the next page finds none left from this
			// one; passing true to Redirect ends the response, so nothing runs after it.
			Session["SelectedFolder"] = null;
			Response.Redirect("MessageHistory.aspx",true);
		}

		private void lnkEventHistory_Click(object sender, System.EventArgs e)
		{
			Session["SelectedFolder"] = null;
			Response.Redirect("EventHistory.aspx",true);
		}

		private void lnkWhiteList_Click(object sender, System.EventArgs e)
		{	
			Session["SelectedFolder"] = null;
			Response.Redirect("WhiteList.aspx",true);
		}

		private void lnkBlackList_Click(object sender, System.EventArgs e)
		{
			Session["SelectedFolder"] = null;
			Response.Redirect("BlackList.aspx",true);
		}

		private void lnkAdmin_Click(object sender, System.EventArgs e)
		{
			Session["SelectedFolder"] = null;
			Response.Redirect("Admin.aspx",true);
		}

		private void lnkWebManager_Click(object sender, System.EventArgs e)
		{
			Session["SelectedFolder"] = null;
			Response.Redirect("WebManager.aspx",true);
		}

		private void lnkHelp_Click(object sender, System.EventArgs e)
		{
			Session["SelectedFolder"] = null;
			Response.Redirect("Help.aspx",true);
		}
		
		
		#region Web Form Designer generated code
		/// <summary>
		/// Attaches the click and Load handlers during Init; without InitializeComponent, Page_Load
		/// and the link handlers would never run.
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.lnkWebManager.Click += new System.EventHandler(this.lnkWebManager_Click);
			this.lnkMessageHistory.Click += new System.EventHandler(this.lnkMessageHistory_Click);
			this.lnkEventHistory.Click += new System.EventHandler(this.lnkEventHistory_Click);
			this.lnkWhiteList.Click += new System.EventHandler(this.lnkWhiteList_Click);
			this.lnkBlackList.Click += new System.EventHandler(this.lnkBlackList_Click);
			this.lnkHelp.Click += new System.EventHandler(this.lnkHelp_Click);
			this.lnkAdmin.Click += new System.EventHandler(this.lnkAdmin_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
