/*
 * Creates one ResourceManager when the application starts and stores it in application state under
 * "RM". ResourceUtils later casts Application["RM"] back to a ResourceManager for each page, so
 * every request shares this one instance. The other application and session handlers are empty.
 */
namespace QuariTo.PolicyPatrol.Email.Web
{
    using System;
    using System.ComponentModel;
    using System.Web;
    using System.Web.SessionState;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// Summary description for Global.
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Global()
        {
            InitializeComponent();
        }

        protected void Application_Start(Object sender, EventArgs e)
        {
            // build resource manager
            string strResManClass = @"QuariTo.PolicyPatrol.Email.Web.Resource";
            // The key "RM" must stay the same as the key ResourceUtils reads. The base name must
            // match the embedded resource name, or string lookups fail at run time rather than
            // here.
            Application["RM"] = new ResourceManager(strResManClass, Assembly.GetExecutingAssembly());
        }
    
        /// <summary>
        /// This and the remaining handlers have no body, so session and request events add no
        /// behaviour.
        /// </summary>
        protected void Session_Start(Object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_EndRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_Error(Object sender, EventArgs e)
        {

        }

        protected void Session_End(Object sender, EventArgs e)
        {

        }

        protected void Application_End(Object sender, EventArgs e)
        {

        }
        
        #region Web Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
