namespace QuariTo.PolicyPatrol.Email.Web
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Resources;

    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    
    using System.Runtime.Remoting;
    using QuariTo.PolicyPatrol.Email.Web.Utils;
    using QuariTo.PolicyPatrol.Email.Administration.Remoting;
    using PP4_RedoLib;

    /// <summary>
    /// Summary description for WebForm1.
    /// </summary>
    public partial class WebForm1 : System.Web.UI.Page
    {
        /// <summary>
        /// Fills the message control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblPageTitle;
        /// <summary>
        /// Fills the message control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblMessage;
        /// <summary>
        /// Fills the message control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblDateTitle;
        /// <summary>
        /// Fills the message control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblDate;
        /// <summary>
        /// Fills the message control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblFromTitle;
        /// <summary>
        /// Fills the message control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblFrom;
        /// <summary>
        /// Fills the message control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblToTitle;
        /// <summary>
        /// Fills the message control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTo;
        /// <summary>
        /// Fills the message control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblCcTitle;
        /// <summary>
        /// Fills the message control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblCc;
        /// <summary>
        /// Fills the message control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblSubjectTitle;
        /// <summary>
        /// Fills the message control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblSubject;
        /// <summary>
        /// User clicked the OK button.
        /// </summary>
        protected System.Web.UI.WebControls.Button btnOK;
        /// <summary>
        /// Reloads the confirmation page.
        /// </summary>
        protected System.Web.UI.WebControls.LinkButton linkRefresh;
        /// <summary>
        /// User types in the verification word.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtCaptcha;
        /// <summary>
        /// Incorrect input error to user displayed.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblInvalidCaptcha;
        /// <summary>
        /// Fills the footer control with data.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblFooter;

        /// <summary>
        /// Fill the table controls.
        /// </summary>
        /// <param name="monitoringObj">Cache object.</param>
        /// <param name="folderID">Folderid to search a message.</param>
        /// <param name="monMsg">Valid monitoring message object.</param>
        /// <param name="redoMsg">Remoting object.</param>
        /// <param name="ErrorMessage">Error message will be returned in case of error.</param>
        /// <returns>True upon successful completion, false otherwise.</returns>
        private bool ShowMessageDetails(PPE_BaseMonitoringCache monitoringObj, int folderID, PPE_MonitoringCacheMessage monMsg, IRedoMessage4 redoMsg, out string ErrorMessage)
        {
            // ErrorMessage is set first because an out parameter must be assigned on every path,
            // including the catch.
            ErrorMessage = "";
            CDO.IMessage redoObj = null;
            ResourceUtils rm;

            try
            {
                // Creating ResourceUtils sets this thread's UI culture, so the col_ labels below
                // come out in the browser's language.
                rm = new ResourceUtils(Application, this);

                // If CdoMessage is not a CDO.IMessage, the cast throws, and the catch turns that
                // into a false return.
                redoObj = (CDO.IMessage)redoMsg.CdoMessage;
                
                lblDateTitle.InnerText = rm.GetString("col_Date");
                lblDate.InnerText = redoObj.SentOn.ToString();

                lblFromTitle.InnerText = rm.GetString("col_From");
                lblFrom.InnerText = redoObj.From.Replace("\"", "");

                lblToTitle.InnerText = rm.GetString("col_To");
                lblTo.InnerText = redoObj.To.Replace("\"", "");

                lblCcTitle.InnerText = rm.GetString("col_Cc");
                lblCc.InnerText = redoObj.CC.Replace("\"", "");

                lblSubjectTitle.InnerText = rm.GetString("col_Subject");
                lblSubject.InnerText = redoObj.Subject.Replace("\"", "");
            }

            catch(Exception e)
            {
                // Any failure, such as a failed resource lookup or a header that cannot be read,
                // is reported through ErrorMessage and never thrown to the caller.
                ErrorMessage = e.Message;
                return false;
            }
        
            return true;
        }

        #region Web Form Designer generated code

        private void txtCaptcha_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// A redirect makes the browser send a fresh GET for the same folder and id. A missing or
        /// non-numeric folder becomes 0.
        /// </summary>
        private void linkRefresh_Click(object sender, System.EventArgs e)
        {
            // call current URL again
            Response.Redirect("confirm.aspx" +
                              "?folder=" + SessionUtils.GetRequestQueryIntValue(Request.QueryString, "folder", 0).ToString() +
                              "&id=" + HttpUtility.UrlEncode(SessionUtils.GetRequestQueryStringValue(Request.QueryString, "id", "")));
        }

        /// <summary>
        /// Handlers must be wired during Init because Load and the button and text events are
        /// raised later in the page life cycle.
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
            this.txtCaptcha.TextChanged += new System.EventHandler(this.txtCaptcha_TextChanged);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.linkRefresh.Click += new System.EventHandler(this.linkRefresh_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion
    }
}
