namespace QuariTo.PolicyPatrol.Email.Web
{
    using System;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web;
    using QuariTo.PolicyPatrol.Email.Web.Utils;
    using QuariTo.PolicyPatrol.Email.Administration.Remoting;
    using PP4_RedoLib;

    /// <summary>
    /// confirm.aspx?folder=&amp;id=: the held message of that monitoring folder and id, and the
    /// CAPTCHA word that delivers it.
    /// </summary>
    public partial class WebForm1
    {
        /// <summary>
        /// Letters and digits of the CAPTCHA word, without those read alike (I and 1, O and 0).
        /// </summary>
        private const string CaptchaChars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        private const int CaptchaLength = 6;

        /// <summary>
        /// First request: shows the held message and picks a new CAPTCHA word for JpegImage and
        /// speak. An unknown, delivered or deleted message goes to notfound.aspx, a failure to reach
        /// the monitoring cache or to read the message to error.aspx.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Log anyway
            LogUtils.LogToFile("(confirm.aspx) Incomming request from {0}", Request.ServerVariables["REMOTE_HOST"]);

            ResourceUtils rm = new ResourceUtils(Application, this);

            lblPageTitle.InnerText = rm.GetString("lblPageTitle_Confirm");
            lblMessage.InnerText = rm.GetString("lblConfirm");
            lblFooter.InnerText = rm.GetString("lblFooter");
            lblInvalidCaptcha.Text = rm.GetString("lblInvalidCaptcha");

            if (IsPostBack)
                return;

            lblInvalidCaptcha.Visible = false;

            int folderID = SessionUtils.GetRequestQueryIntValue(Request.QueryString, "folder", 0);
            PPE_BaseMonitoringCache monitoringObj;
            PPE_MonitoringCacheMessage monMsg;
            IRedoMessage4 redoMsg;
            string ErrorMessage;

            string redirect = LoadHeldMessage(folderID, out monitoringObj, out monMsg, out redoMsg);
            if (redirect.Length == 0 && !ShowMessageDetails(monitoringObj, folderID, monMsg, redoMsg, out ErrorMessage))
                redirect = "error.aspx?msg=" + HttpUtility.UrlEncode(ErrorMessage);

            if (redirect.Length > 0)
            {
                Response.Redirect(redirect);
                return;
            }

            Session["CaptchaText"] = NewCaptchaText();
        }

        /// <summary>
        /// The typed word (any case) must be the session's CAPTCHA word; then the held message is
        /// delivered (its folder releases it to the pickup folder) and delivered.aspx shows. A wrong
        /// word shows lblInvalidCaptcha with a new word.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            string captcha = SessionUtils.GetSessionStringValue(Session, "CaptchaText", "");

            if (captcha.Length == 0 || !txtCaptcha.Text.Trim().ToUpper().Equals(captcha))
            {
                LogUtils.LogToFile("(confirm.aspx) Invalid CAPTCHA from {0}", Request.ServerVariables["REMOTE_HOST"]);
                lblInvalidCaptcha.Visible = true;
                txtCaptcha.Text = "";
                Session["CaptchaText"] = NewCaptchaText();
                return;
            }

            // One word delivers once.
            Session.Remove("CaptchaText");

            PPE_BaseMonitoringCache monitoringObj;
            PPE_MonitoringCacheMessage monMsg;
            IRedoMessage4 redoMsg;

            string redirect = LoadHeldMessage(SessionUtils.GetRequestQueryIntValue(Request.QueryString, "folder", 0), out monitoringObj, out monMsg, out redoMsg);
            if (redirect.Length == 0)
            {
                if (monMsg.ParentList.ParentFolder.Deliver(monMsg, Request.UserHostAddress, monMsg.MessageSenderEmail, false))
                {
                    LogUtils.LogToFile("(confirm.aspx) Delivered message {0}", monMsg.PPID);
                    redirect = "delivered.aspx";
                }
                else
                {
                    redirect = "error.aspx";
                }
            }

            Response.Redirect(redirect);
        }

        /// <summary>
        /// Finds the message of folderID and the query's id in the remote manager's monitoring cache
        /// and loads its .eml file. Returns "" when loaded, else the page to go to.
        /// </summary>
        private string LoadHeldMessage(int folderID, out PPE_BaseMonitoringCache monitoringObj, out PPE_MonitoringCacheMessage monMsg, out IRedoMessage4 redoMsg)
        {
            string msgID = SessionUtils.GetRequestQueryStringValue(Request.QueryString, "id", "");
            string ErrorMessage;

            monMsg = null;
            redoMsg = null;

            if (!DataUtils.GetMonitoringObject(out monitoringObj, out ErrorMessage))
                return "error.aspx?msg=" + HttpUtility.UrlEncode(ErrorMessage);

            if (!MsgUtils.LoadMessage(monitoringObj, folderID, msgID, out monMsg, out ErrorMessage))
            {
                LogUtils.LogToFile("(confirm.aspx) " + ErrorMessage + " '{0}'", msgID);
                return "notfound.aspx";
            }

            if (!MsgUtils.LoadRedoMessage(monMsg.EmailContentPathFilename, out redoMsg, out ErrorMessage))
                return "error.aspx?msg=" + HttpUtility.UrlEncode(ErrorMessage);

            return "";
        }

        private static string NewCaptchaText()
        {
            byte[] random = new byte[CaptchaLength];
            new RNGCryptoServiceProvider().GetBytes(random);

            StringBuilder text = new StringBuilder();
            foreach (byte b in random)
                text.Append(CaptchaChars[b % CaptchaChars.Length]);
            return text.ToString();
        }
    }
}
