// Connecting a computer: the core tables of a fresh data folder, the logon check against
// PP4_ADMIN_USERS, and the licence check that refuses every serial.
using System;
using System.Collections;
using System.IO;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;

namespace Admin.Tests
{
	[Collection("Admin")]
	public class ComputerTests : AdminTest
	{
		public ComputerTests(RegistryFixture fixture) : base(fixture)
		{
		}

		[Fact]
		public void ConnectCreatesTheCoreTablesOfAFreshDataFolder()
		{
			Connect(@"DOMAIN\admin", true);

			foreach (string table in new string[] { "PP4_KEYS", "PP4_ADMIN_USERS", "PP4_ADMIN_USER_RIGHTS", "PP4_FOLDERS", "PP4_COMPONENTS", "PP4_LICENSES", "PP4_SYSPARAMS", "PP4_EXCLUDEHELO", "PP4_EXCLUDEIP", "PP4_DMZLIST", "PP4_EXCLUDEPROCESS" })
				Assert.True(File.Exists(Path.Combine(DataPath, table + ".dbf")), table);
			// the key table starts every sequence at 1000, the user list with its seed row 0
			Assert.Equal("1000", ((Hashtable)Rows("PP4_KEYS", "FOLDER_ID")[0])["FOLDER_ID"].ToString().Trim());
			Assert.Single(Rows("PP4_ADMIN_USERS", "AD_USR_ID"));
			// nobody is listed yet: the first (Windows administrator) logon is the security administrator
			Assert.True(Computer.User.IsAdmin);
			Assert.Equal(0, Computer.User.UserID);
			Assert.Equal(@"DOMAIN\admin", Computer.User.Username);
			// the first connection is flagged done, and the whitelist seeding tried once
			Assert.False(Computer.IsFirstConnection);
			Assert.Equal("1", DataUtils.GetSystemParameter(Computer.Codebase, "SYS_AS_PREDEF_EXCLUDE", ""));
			Assert.Empty(Dialogs.Shown);
		}

		[Fact]
		public void ConnectingAgainKeepsTheExistingTables()
		{
			Connect(@"DOMAIN\admin", true);
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_UPD_INTERVAL", 12);
			Computer.Disconnect();
			Assert.Null(Computer.User);

			Connect(@"DOMAIN\admin", true);
			Assert.Equal(12, DataUtils.GetSystemParameterInt(Computer.Codebase, "SYS_UPD_INTERVAL", 0));
			Assert.Single(Rows("PP4_ADMIN_USERS", "AD_USR_ID"));
		}

		[Fact]
		public void LogonIsCheckedAgainstTheAdminUserList()
		{
			Connect(@"DOMAIN\admin", true);
			int boss = AddAdminUser(@"DOMAIN\boss", true);
			int clerk = AddAdminUser(@"DOMAIN\clerk", false);
			Computer.Disconnect();

			// a listed plain user logs on with his own id and without administrator rights
			Connect(@"domain\CLERK", false);
			Assert.Equal(clerk, Computer.User.UserID);
			Assert.False(Computer.User.IsAdmin);
			Computer.Disconnect();

			// a listed administrator gets in only as a Windows administrator
			Connect(@"DOMAIN\boss", true);
			Assert.Equal(boss, Computer.User.UserID);
			Assert.True(Computer.User.IsAdmin);
			Computer.Disconnect();
			Assert.Empty(Dialogs.Shown);

			Assert.False(Computer.Connect(@"DOMAIN\boss", false, false, true, true, PP_RunConfigEnum.Connect));
			Assert.False(Computer.IsConnected);
			Assert.Null(Computer.Codebase);
			Assert.Contains("not in Administrators group", (string)Dialogs.Shown[0]);

			// someone not on the list is refused
			Assert.False(Computer.Connect(@"DOMAIN\stranger", true, false, true, true, PP_RunConfigEnum.Connect));
			Assert.Contains("not found in allowed user list", (string)Dialogs.Shown[1]);
		}

		[Fact]
		public void ListedUsersGetAdministratorRightsWhenTheListNamesNoAdministrator()
		{
			Connect(@"DOMAIN\admin", true);
			int clerk = AddAdminUser(@"DOMAIN\clerk", false);
			Computer.Disconnect();

			Connect(@"DOMAIN\clerk", false);
			Assert.Equal(clerk, Computer.User.UserID);
			Assert.True(Computer.User.IsAdmin);
		}

		[Fact]
		public void ASerialTheValidatorRefusesLeavesTheLogonUnlicensed()
		{
			Connect(@"DOMAIN\admin", true);
			Data4 licenses = new Data4(Computer.Codebase, "PP4_LICENSES");
			Field4 serial = new Field4(licenses, "SERIAL");
			licenses.appendStart();
			licenses.blank();
			serial.assign("ABCDEFGHIJKLMNOPQRSTUVWXY\0");
			licenses.append();
			licenses.close();
			Computer.Disconnect();

			// with the licence check this time: the serial is read and refused, no serial prompt
			Assert.True(Computer.Connect(@"DOMAIN\admin", true, false, false, true, PP_RunConfigEnum.Connect));
			Assert.True(Computer.IsConnected);
			Assert.False(Computer.HasValidLicense);
			Assert.Equal(0, Computer.LicenseUserCount);
			Assert.Equal(PP_LicenseTypeEnum.Unknown, Computer.LicenseType);
			Assert.Equal("ABCDEFGHIJKLMNOPQRSTUVWXY", Computer.LicenseList[0].ToString().Trim());
			Assert.Empty(Dialogs.Shown);
		}
	}
}
