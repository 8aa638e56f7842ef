/*
 * An ASP.NET page where a user enters email addresses or domains to add to a blacklist. Page_Load
 * fills the labels and buttons from the resource manager in application state and sets up the link
 * table. On first load it records the page, calls ConnectToMonitorObject and sends users without
 * the needed rights to Error.aspx. An "email" query string value can fill in the text box. On
 * submit, the text is split into entries and each one is checked against the user's rights, then
 * the list is passed to ShowConfirmation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace PolicyPatrolWebManager
{
	public class BlackList : PPE_CommonClass
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblPageTitle;
		protected System.Web.UI.WebControls.Button btnReset;
		protected System.Web.UI.WebControls.Button btnSubmit;
		protected System.Web.UI.WebControls.TextBox txtList;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblBListHeader;
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblBListFooter;
		protected System.Web.UI.WebControls.RequiredFieldValidator valEmailDomain;
		protected UserCntlLinkTable UserCntlLinkTable1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			SetCulture();

			ResourceUtils resUtil = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);

			lblPageTitle.InnerText = resUtil.GetString ("PageTitle_Blacklist");
			lblBListHeader.InnerText = resUtil.GetString("lbl_BListHeader");
			lblBListFooter.InnerText = resUtil.GetString("lbl_BListFooter");
			btnReset.Text = resUtil.GetString("Btn_Reset");
			btnSubmit.Text = resUtil.GetString("Btn_Submit");
			valEmailDomain.ErrorMessage = resUtil.GetString ("Error_ReqEmailDomainAddress"); 

			UserCntlLinkTable1.LnkWebManagerVisible = true;
			UserCntlLinkTable1.LnkAdminVisible = true;
			UserCntlLinkTable1.LnkMessageHistoryVisible = true;
			UserCntlLinkTable1.LnkEventHistoryVisible = true;
			UserCntlLinkTable1.LnkWhiteListVisible = true;
			// Every link except the one to this page is shown.
			UserCntlLinkTable1.LnkBlackListVisible = false;
			UserCntlLinkTable1.LnkHelpVisible = true;


			if (!IsPostBack)
			{
				LastVisitedPage = "BlackList.aspx";
				ConnectToMonitorObject ();
				// Access is refused only when the user is not an admin and has neither non-admin
				// right; one right is enough to open the page, and each entry is checked again on
				// submit.
				if ((!IsPolicyPatrolAdmin) && (!NonAdminCanBlacklistEmail) && (!NonAdminCanBlacklistDomain))
				{
					ErrorMessage = resUtil.GetString("NoAuthorization");
					// Passing true ends the response, so the query-string fill below does not run
					// for a refused user.
					Response.Redirect("Error.aspx",true);
				}

                try
				{
					if 	(Request.QueryString["email"] != null)
					{
						txtList.Text = Request.QueryString["email"];
					}
				}
				catch
				{
					txtList.Text = "";
				}
			}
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

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			txtList.Text="";
		}

		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			SetCulture();

			ResourceUtils resUtils = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);

			char[] separators = {(char)10, ';', ','};
			string [] mails = txtList.Text.Split(separators);
            
			ArrayList mailsEntered = new ArrayList (); 
			foreach (string mail in mails)
			{
				if (mail.Trim () != string.Empty)
				{
					if (!IsPolicyPatrolAdmin)
					{
						if (!(NonAdminCanBlacklistDomain))
						{
							// One domain or wildcard entry from a non-admin without domain rights
							// redirects away, so none of the entries is passed on.
							if ((addressIsDomain (mail))||(addressHasWildcard (mail)))
							{
								ErrorMessage = resUtils.GetString("NoRightToPerform");
								Response.Redirect("Error.aspx",true);
							}
						}
						if (!(NonAdminCanBlacklistEmail))
						{
							if (addressIsEmail (mail))
							{
								ErrorMessage = resUtils.GetString("NoRightToPerform");
								Response.Redirect("Error.aspx",true);

							}
						}
					}
					// Removes the carriage return left over from a CRLF line break, then trims
					// spaces.
					mailsEntered.Add(mail.Replace("\r","").Trim());

				}				
			}

			ShowConfirmation (new ActionEventArgs (mailsEntered, Actions.AddEmailDomainToBlack, true));

		}
	}
}
