/*
 * Shows a localized error page. On load it sets the title, caption and button text from the shared
 * resource manager. On the first request it shows the pending ErrorMessage, using the "NoAction"
 * text when none is set, and then clears it. The OK button returns the user to LastVisitedPage,
 * which pages such as EventHistory set before redirecting here.
 */
namespace PolicyPatrolWebManager
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class Error : PPE_CommonClass
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblPageTitle;
		protected System.Web.UI.WebControls.Label lblErrorCaption;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Button btnOk;
		protected System.Web.UI.WebControls.Label lblErrorMessage;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Expires of zero stops the browser from reusing a cached copy, which would show an
			// older message.
			Response.Expires = 0;
			SetCulture();
			ResourceUtils resourceUtils = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);																
			lblPageTitle.InnerText = resourceUtils.GetString ("PageTitle_Error");
			lblErrorCaption.Text = resourceUtils.GetString ("lbl_Error");
			btnOk.Text	= resourceUtils.GetString	  ("btn_OK_Error");
			// A postback from the OK button does not read the message again, because it was
			// already cleared on the first request.
			if (!IsPostBack)
				ShowErrorMessage();
		}


		private void btnOk_Click(object sender, System.EventArgs e)
		{			
			// With no page recorded, the click does nothing and the user stays on this page.
			if (LastVisitedPage != null && LastVisitedPage != string.Empty)
				Response.Redirect(LastVisitedPage, true);

		}

		private void ShowErrorMessage()
		{
			SetCulture();
			ResourceUtils resourceUtils = new ResourceUtils((System.Resources.ResourceManager)Application["RM"]);																
			if (ErrorMessage == null || ErrorMessage == string.Empty)
				ErrorMessage = resourceUtils.GetString("NoAction");

			lblErrorMessage.Text = ErrorMessage;
			// Clearing the message means a later visit without a new message shows the "NoAction"
			// text.
			ErrorMessage = "";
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
			this.btnOk.Click += new EventHandler(btnOk_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
