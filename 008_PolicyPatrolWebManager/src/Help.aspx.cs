/*
 * Shows the help page. It derives directly from Page and has its own SetCulture. It localizes the
 * title, shows every navigation link except Help, and puts the localized help resource path into a
 * hidden field for client-side use.
 */
namespace PolicyPatrolWebManager
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Threading;
	using System.Globalization;

	public class Help : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblPageTitle;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Label lblHelp;

		protected UserCntlLinkTable UserCntlLinkTable1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden HdnResourceKey;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Must run before the resource lookups below, because the lookups use the UI culture
			// it sets.
			SetCulture();
			ResourceUtils resourceUtils = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);
			lblPageTitle.InnerText = resourceUtils.GetString("PageTitle_Help");


			UserCntlLinkTable1.LnkWebManagerVisible = true;
			UserCntlLinkTable1.LnkAdminVisible = true;
			UserCntlLinkTable1.LnkMessageHistoryVisible = true;
			UserCntlLinkTable1.LnkEventHistoryVisible = true;
			UserCntlLinkTable1.LnkWhiteListVisible = true;
			UserCntlLinkTable1.LnkBlackListVisible = true; 
			UserCntlLinkTable1.LnkHelpVisible = false;					
					
				
			HdnResourceKey.Value = resourceUtils.GetString("Help_Resource_Path");
		}

		/// <summary>
		/// Uses the browser's first preferred language, or "en-US" when none is sent. A name that
		/// CultureInfo rejects with ArgumentException also falls back to "en-US". Only the UI
		/// culture is set, which is the culture ResourceManager uses to pick strings.
		/// </summary>
		public void SetCulture()
		{
			string sCulture = "en-US";
			if (Request.UserLanguages != null) sCulture = Request.UserLanguages[0].ToString();
			CultureInfo ci;
			try
			{
				ci = new CultureInfo(sCulture);
			}
			catch (ArgumentException)
			{
				ci = new CultureInfo("en-US");
			}
			Thread.CurrentThread.CurrentUICulture = ci;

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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

	
	}
}
