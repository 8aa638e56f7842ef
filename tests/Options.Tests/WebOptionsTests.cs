// 047 web manager options: the link to the quarantine web manager and what users who are not
// administrators may add to their white and black lists there, saved as system parameters that
// the web site (008) reads through its own reader (048).
extern alias weboptions;
using System.Windows.Forms;
using Lists.Tests;
using Shared.Tests;
using Xunit;
using Web = weboptions::QuariTo.PolicyPatrol.Email.Administration.Components;
using WebData = QuariTo.PolicyPatrol.Email.Web.Utils.DataUtils;

namespace Options.Tests
{
	[Collection("Lists")]
	public class WebOptionsTests : ListTest
	{
		private readonly Web.ComponentDescriptor g_descriptor;

		public WebOptionsTests(RegistryFixture fixture) : base(fixture)
		{
			g_descriptor = new Web.ComponentDescriptor(Computer);
			ShowTaskpad(g_descriptor);
		}

		private CheckBox Box(string name)
		{
			return (CheckBox)Private(Taskpad, name);
		}

		[Fact]
		public void OptionsAreSavedWhereTheWebSiteReadsThem()
		{
			// nothing stored: users may whitelist and blacklist addresses, not domains, on both sides
			Assert.True(Box("chkUserWhitelistEmail").Checked);
			Assert.False(Box("chkUserWhitelistDomain").Checked);
			Assert.True(Box("chkUserBlacklistEmail").Checked);
			Assert.False(Box("chkUserBlacklistDomain").Checked);
			Assert.False(WebData.GetSystemParameterBool("WEB_NONADMIN_BLOCK_WHITELIST_EMAIL", false));
			Assert.True(WebData.GetSystemParameterBool("WEB_NONADMIN_BLOCK_WHITELIST_DOMAIN", true));
			Assert.False(WebData.GetSystemParameterBool("WEB_NONADMIN_BLOCK_BLACKLIST_EMAIL", false));
			Assert.True(WebData.GetSystemParameterBool("WEB_NONADMIN_BLOCK_BLACKLIST_DOMAIN", true));

			Box("chkUserWhitelistDomain").Checked = true;
			Box("chkUserBlacklistEmail").Checked = false;
			((Control)Private(Taskpad, "txtLink")).Text = "http://127.0.0.1:8090/PolicyPatrolEmail/";
			// the link is kept when the console leaves the taskpad
			Taskpad.Leaving();

			// read with the web site's own defaults
			Assert.False(WebData.GetSystemParameterBool("WEB_NONADMIN_BLOCK_WHITELIST_EMAIL", false));
			Assert.False(WebData.GetSystemParameterBool("WEB_NONADMIN_BLOCK_WHITELIST_DOMAIN", true));
			Assert.True(WebData.GetSystemParameterBool("WEB_NONADMIN_BLOCK_BLACKLIST_EMAIL", false));
			Assert.True(WebData.GetSystemParameterBool("WEB_NONADMIN_BLOCK_BLACKLIST_DOMAIN", true));
			Assert.Equal("http://127.0.0.1:8090/PolicyPatrolEmail/", WebData.GetSystemParameterString("SYS_WEBMAN_PATH", ""));

			// shown again, the taskpad reads what was saved
			g_descriptor.DisposeEx();
			Taskpad = g_descriptor.GetDefaultTaskpad(null, Folder.Component);
			Taskpad.Folder = Folder;
			Taskpad.UpdateSecurity();
			Taskpad.UpdateInformation();
			Assert.True(Box("chkUserWhitelistDomain").Checked);
			Assert.False(Box("chkUserBlacklistEmail").Checked);
			Assert.Equal("http://127.0.0.1:8090/PolicyPatrolEmail/", ((Control)Private(Taskpad, "txtLink")).Text);
		}
	}
}
