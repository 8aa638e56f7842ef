namespace QuariTo.PolicyPatrol.Email.Web
{
using System;
using System.ComponentModel;
using System.Resources;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using QuariTo.PolicyPatrol.Email.Web.Utils;

    /// <summary>
    /// Summary description for speak.
    /// </summary>
    public class speak : System.Web.UI.Page
    {
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Put user code to initialize the page here
            string           strMediaPath = "";
            string           strSpeakText;
            MemoryStream     pStreamData = null;
            string           strError = null;

            // The text to spell comes from the "speak" query value. When it is empty, nothing
            // audio-related is written.
            strSpeakText = SessionUtils.GetRequestQueryStringValue(Request.QueryString, "speak", "");
            if (strSpeakText.Length > 0)
            {
                // We generate it via TTS - so write it directly to response stream
                Response.Clear();
                // The content type is set before synthesis, so a failed SpellSpeak still answers
                // as audio/wav but with an empty body.
                Response.ContentType = "audio/wav";

                // strMediaPath is passed as an empty string. On success, pStreamData holds the WAV
                // data.
                if (SpeechUtils.SpellSpeak(strMediaPath, strSpeakText, out pStreamData, out strError) == true)
                {
                    // The buffer is sized to the full stream length and written to the response in
                    // one piece.
                    byte[] pData = new byte[pStreamData.Length];
                    pStreamData.Read(pData, 0, pData.Length);

                    Response.OutputStream.Write(pData, 0, pData.Length);
                }
            }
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
