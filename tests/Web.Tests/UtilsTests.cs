// The web utilities (048) the web sites rest on: the encrypted descriptors of the admin list, RTF
// text made plain, system parameters and admins in the data folder.
using System;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Web.Utils;
using Shared.Tests;
using Xunit;

namespace Web.Tests
{
	[Collection("Web")]
	public class UtilsTests : WebTest
	{
		public UtilsTests(RegistryFixture fixture) : base(fixture)
		{
		}

		[Fact]
		public void Security_DecryptsWhatItEncrypts_AndGivesNothingForWhatItCannot()
		{
			string descriptor = "DOMAIN\\bob".PadRight(100) + "%ADMIN%";
			string encrypted = Security.EncryptString(descriptor);

			Assert.NotEqual(descriptor, encrypted);
			Assert.Equal(descriptor, Security.DecryptString(encrypted));
			Assert.Equal("", Security.DecryptString("not base 64 !"));
		}

		[Fact]
		public void ConvertRtfToPlain_KeepsTheTextOnly()
		{
			string plain = StringUtils.ConvertRtfToPlain(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0 Hello {\b bold} world\par second line}");

			Assert.Equal("Hello bold world\nsecond line", plain.Replace("\r\n", "\n").TrimEnd('\n'));
		}

		[Fact]
		public void GetSystemParameter_ReadsByNameWhateverTheCase_ElseTheDefault()
		{
			CreateTable("PP4_SYSPARAMS", new string[] { "NAME:C:50", "VALUE:C:250" },
				new object[] { "SYS_CR_LINK", "http://127.0.0.1:8081/confirm.aspx" },
				new object[] { "WEB_PAGESIZE", "40" });

			Assert.Equal("http://127.0.0.1:8081/confirm.aspx", DataUtils.GetSystemParameterString("sys_cr_link", "").Trim());
			Assert.Equal(40, DataUtils.GetSystemParameterInt("WEB_PAGESIZE", 25));
			Assert.Equal("none", DataUtils.GetSystemParameterString("SYS_MISSING", "none"));
			Assert.False(DataUtils.GetSystemParameterBool("SYS_MISSING", false));
		}

		[Fact]
		public void UserIsPolicyPatrolAdministrator_ByTheAdminFlagOfTheUsersDescriptor()
		{
			// As the console's security dialog stores them: name padded to 100, "%ADMIN%" for an
			// administrator, 120 characters, encrypted. Row id 0 is the seed row and is skipped.
			CreateTable("PP4_ADMIN_USERS", new string[] { "AD_USR_ID:N:10", "DESCRIPTOR:C:254" },
				new object[] { 0, Security.EncryptString("DOMAIN\\seed".PadRight(100) + "%ADMIN%") },
				new object[] { 1, Security.EncryptString(("DOMAIN\\Bob".PadRight(100) + "%ADMIN%").PadRight(120)) },
				new object[] { 2, Security.EncryptString("DOMAIN\\carol".PadRight(120)) });

			Assert.True(DataUtils.UserIsPolicyPatrolAdministrator("domain\\bob"));
			Assert.False(DataUtils.UserIsPolicyPatrolAdministrator("DOMAIN\\carol"));
			Assert.False(DataUtils.UserIsPolicyPatrolAdministrator("DOMAIN\\seed"));
			Assert.False(DataUtils.UserIsPolicyPatrolAdministrator("DOMAIN\\dave"));
		}
	}
}
