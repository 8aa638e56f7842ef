namespace QuariTo.PolicyPatrol.Email.Web
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using QuariTo.PolicyPatrol.Email.Web.Utils;

    /// <summary>
    /// Summary description for delivered.
    /// </summary>
    public class delivered : System.Web.UI.Page
    {
        /// <summary>
        /// Page title.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblPageTitle;
        /// <summary>
        /// Displays a message box.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblMessage;
        /// <summary>
        /// Outer table control.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTable tableMain;
        /// <summary>
        /// Displays a footer message.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblFooter;

        /// <summary>
        /// The visit is logged before any resource lookup, so it is recorded even if building the
        /// page text fails.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Log anyway
            LogUtils.LogToFile("(delivered.aspx) Incomming request from {0}", Request.ServerVariables["REMOTE_HOST"]);

            // Put user code to initialize the page here
            ResourceUtils rm;
            
            // The constructor sets the thread's UI culture from the browser's first language, so
            // it must run before the GetString calls.
            rm = new ResourceUtils(Application, this);

            // Each key must exist in the resources. GetString calls Replace on the result, so a
            // missing key throws.
            lblPageTitle.InnerText = rm.GetString("lblPageTitle_Delivered");
            lblMessage.InnerText = rm.GetString("lblDelivered");
            lblFooter.InnerText = rm.GetString("lblFooter");
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Page_Load is attached in InitializeComponent, so it has to run before the Load event is
        /// raised.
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
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
    }
}
