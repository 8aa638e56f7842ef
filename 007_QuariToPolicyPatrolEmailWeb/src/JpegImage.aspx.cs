namespace QuariTo.PolicyPatrol.Email.Web
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using QuariTo.PolicyPatrol.Email.Web.Utils;

    /// <summary>
    /// Summary description for JpegImage.
    /// </summary>
    public class JpegImage : System.Web.UI.Page
    {

        /// <summary>
        /// The word is read from the session under "CaptchaText". If the session has no value,
        /// "CAPTCHA" is drawn.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // The image is 250 by 125 pixels, drawn in Verdana with black and white colours.
            CaptchaImage ci;

            // Generate an instance of the CaptchaImage class (creates a 250x125 image)
            ci = new CaptchaImage(SessionUtils.GetSessionStringValue(Session, "CaptchaText", "CAPTCHA"), 250, 125, "Verdana", Color.Black, Color.White, Color.Black);

            // Clear the response stream and write the bytes of the image
            Response.Clear();
            // Clear drops any page output already buffered, so the response body holds only the
            // JPEG bytes.
            Response.ContentType = "image/jpg";

            // Render the image directly to the client
            ci.Image.Save(Response.OutputStream, ImageFormat.Jpeg);

            // You must dispose of the CaptchaImage instance
            ci.Dispose();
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
