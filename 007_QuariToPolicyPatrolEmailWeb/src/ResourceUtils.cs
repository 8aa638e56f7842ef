namespace QuariTo.PolicyPatrol.Email.Web
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Resources;
    using System.ComponentModel.Design;
    using System.Globalization;
    using System.Threading;

    /// <summary>
    /// Each page builds its own ResourceUtils. Building one switches the current thread's UI
    /// culture for the rest of the request.
    /// </summary>
    public class ResourceUtils
    {
        private ResourceManager rm = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="app"></param>
        public ResourceUtils(HttpApplicationState app, Page page)
        {
           string strCulture = "en-US";
           // With no Accept-Language header, the culture stays en-US.
           if (page.Request.UserLanguages != null && page.Request.UserLanguages.Length > 0)
           {
               // The first entry is used without its quality weight; a name CultureInfo does not
               // accept leaves the culture at en-US.
               strCulture = page.Request.UserLanguages[0].Split(';')[0].Trim();
           }
                        
           CultureInfo culture;
           try
           {
               culture = new CultureInfo(strCulture);
           }
           catch (ArgumentException)
           {
               culture = new CultureInfo("en-US");
           }
           Thread.CurrentThread.CurrentUICulture = culture;     
                        
            // The manager is the one stored by Application_Start. If it was never stored, rm is
            // null and GetString throws.
            rm = (ResourceManager)app["RM"];
        }

        /// <summary>
        /// Get a string
        /// </summary>
        /// <param name="Const"></param>
        public string GetString(string Const)
        {
            // Resource text stores line breaks as the two characters backslash and n. For example,
            // "Line1\nLine2" becomes two lines. A missing key returns null here and Replace
            // throws.
            return rm.GetString(Const).Replace(@"\n", "\n");
        }
    }
}
