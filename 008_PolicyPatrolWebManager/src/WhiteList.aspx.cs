namespace PolicyPatrolWebManager
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Collections;
	using System.Resources;
	using PP4_RedoLib;

	/// <summary>
	/// Summary description for WhiteList.
	/// </summary>
	public class WhiteList : PPE_CommonClass
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblPageTitle;
		protected System.Web.UI.WebControls.Button btnReset;
		protected System.Web.UI.WebControls.Button btnSubmit;
		protected System.Web.UI.WebControls.TextBox txtList;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblWListHeader;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblWListFooter;
		protected System.Web.UI.WebControls.RequiredFieldValidator valEmailDomain;
		protected UserCntlLinkTable UserCntlLinkTable1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			SetCulture();
			ResourceUtils ru = new ResourceUtils((ResourceManager) Application["RM"]);

			// set label after culture is set
			lblPageTitle.InnerText = ru.GetString("PageTitle_Whitelist");

			lblWListHeader.InnerText = ru.GetString("lbl_WListHeader");
			lblWListFooter.InnerText = ru.GetString("lbl_WListFooter");

			// set button values
			btnReset.Text = ru.GetString("Btn_Reset");
			btnSubmit.Text = ru.GetString("Btn_Submit");

			//Validators
			valEmailDomain.ErrorMessage = ru.GetString("Error_ReqEmailDomainAddress");

			// set navigation links
			UserCntlLinkTable1.LnkWebManagerVisible = true;
			UserCntlLinkTable1.LnkAdminVisible = true;
			UserCntlLinkTable1.LnkMessageHistoryVisible = true;
			UserCntlLinkTable1.LnkEventHistoryVisible = true;
			UserCntlLinkTable1.LnkWhiteListVisible = false;
			UserCntlLinkTable1.LnkBlackListVisible = true;
			UserCntlLinkTable1.LnkHelpVisible = true;

			// These steps run only on first load, so the text box keeps what the user typed across
			// postbacks.
			if (!IsPostBack)
			{
				LastVisitedPage = "WhiteList.aspx";

				// Initialize the rule manager and list selector
				ConnectToMonitorObject();

				// Without either whitelist right a non-admin cannot add anything, so the page is
				// refused up front. This check runs only on first load, and btnSubmit_Click checks
				// the rights again for each item.
				if (!IsPolicyPatrolAdmin && !NonAdminCanWhitelistEmail && !NonAdminCanWhitelistDomain)
				{
					ErrorMessage = ru.GetString("NoAuthorization");
					Response.Redirect("Error.aspx",true);
					return;
				}
			
				// deal with email passed in from monitorMessage.
				try
				{
					// Prefills the box from the query string so a sender can be whitelisted
					// straight from a message link. On any failure the box is left empty.
					if (Request.QueryString["email"] != null)
						txtList.Text = Request.QueryString["email"];
				}
				catch
				{
					txtList.Text = "";
				}
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			txtList.Text = "";
		}

		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			SetCulture();
			ResourceUtils ru = new ResourceUtils((ResourceManager) Application["RM"]);

			// get list items
			char[] delim = {'\n',';',','};
			// Splitting on '\n' leaves a trailing '\r' on each line typed with a Windows Enter
			// key, so items are cleaned before they are stored.
			String[] items = txtList.Text.Split(delim);

            ArrayList userAddList = new ArrayList();
			foreach ( String item in items )
			{
				// skip blank lines
				if ( item.Trim() == string.Empty )
					continue;
				
				// A non-admin who holds both rights passes both checks. Admins skip them entirely.
				if (!IsPolicyPatrolAdmin)
				{
					if (!NonAdminCanWhitelistDomain)
					{
						// The rights checks test the untrimmed item. Any single forbidden entry
						// redirects to the error page, and nothing from the whole submission
						// reaches confirmation.
						if (addressIsDomain(item) || addressHasWildcard(item))
						{
							ErrorMessage = ru.GetString("NoRightToPerform");
							Response.Redirect("Error.aspx",true);
							return;
						}
					}
					if (!NonAdminCanWhitelistEmail)
					{
						if (addressIsEmail(item))
						{
							ErrorMessage = ru.GetString("NoRightToPerform");
							Response.Redirect("Error.aspx",true);
							return;
						}
					}
				}

				// Remove the '\r' from end of lines, if this was a Windows enter key
				userAddList.Add(item.Replace("\r","").Trim());
			}

            // Only the confirmation step acts on the list. An input of nothing but blank lines or
            // delimiters still arrives here with an empty list.
            ShowConfirmation(new PPE_MoreActions.ActionEventArgs(userAddList, PPE_MoreActions.Actions.AddEmailDomainToWhite, true));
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
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
