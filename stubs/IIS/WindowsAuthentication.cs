// Stand-in for IIS integrated Windows authentication: Mono's ASP.NET host has none (its
// WindowsAuthenticationModule does nothing), so a site whose Web.config asks for Windows
// authentication sees every request as anonymous. This module gives each request the Windows-style
// account of this machine's logged-on user (DOMAIN\user from the machine's domain and user name),
// as IIS does for a user browsing from his own Windows session.
using System;
using System.Security.Principal;
using System.Web;
using System.Web.Configuration;

namespace IIS
{
	public class WindowsAuthentication : IHttpModule
	{
		public void Init(HttpApplication app)
		{
			app.AuthenticateRequest += new EventHandler(OnAuthenticateRequest);
		}

		public void Dispose()
		{
		}

		private void OnAuthenticateRequest(object sender, EventArgs e)
		{
			AuthenticationSection config = (AuthenticationSection)WebConfigurationManager.GetSection("system.web/authentication");
			HttpContext context = ((HttpApplication)sender).Context;
			if (config.Mode != AuthenticationMode.Windows || (context.User != null && context.User.Identity.IsAuthenticated))
				return;

			string account = Environment.UserDomainName + @"\" + Environment.UserName;
			context.User = new GenericPrincipal(new GenericIdentity(account, "NTLM"), new string[0]);
		}
	}
}
