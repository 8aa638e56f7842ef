/*
 * Search box control that, on a button click, passes the typed text to whatever delegate the host
 * put in SearchMethod, through DynamicInvoke with a single argument. The button and
 * advanced-search anchor captions are localized from the application's ResourceManager only on the
 * first request, not on postbacks.
 */
namespace PolicyPatrolWebManager
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Globalization;

	public class UserCntlSearch : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.TextBox txtSearch; 
		protected System.Web.UI.WebControls.Button btnSearch;
		
		protected System.Web.UI.HtmlControls.HtmlAnchor lnkAdvancedSearch;

		/// <summary>
		/// The delegate must take exactly one parameter that accepts a string, or DynamicInvoke
		/// throws; left null, a click does nothing.
		/// </summary>
		public System.Delegate SearchMethod = null;
		public System.Delegate ToggleSearch = null;

		
		public string SearchText
		{
			get
			{
				return txtSearch.Text;
			}
			set
			{
				txtSearch.Text = value;
			}
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				SetLocalizedValues();
			}
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			if(SearchMethod != null)
			{
				object[] objParams = new object[1];
				objParams[0] = this.txtSearch.Text;
				// The current text is passed as is, so an empty box still invokes the search with
				// an empty string.
				SearchMethod.DynamicInvoke(objParams);
			}
		}

		/// <summary>
		/// Picks the first Accept-Language entry, or en-US when the header is absent or the entry
		/// is not a recognised culture, and changes only the UI culture.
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
			System.Threading.Thread.CurrentThread.CurrentUICulture = info;
		}

		private void SetLocalizedValues()
		{
			// SetCulture must come first so both captions are looked up in the browser's language;
			// with no manager in Application["RM"], the captions show their keys.
			SetCulture();
			
			ResourceUtils Resource = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);

			this.lnkAdvancedSearch.InnerText		= Resource.GetString("HLink_AdvancedSearch");
			this.btnSearch.Text		= Resource.GetString("Btn_Search");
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
