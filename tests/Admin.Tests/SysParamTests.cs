// System parameters (PP4_SYSPARAMS) and the other table helpers of DataUtils.
using System;
using System.Collections;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;

namespace Admin.Tests
{
	[Collection("Admin")]
	public class SysParamTests : AdminTest
	{
		public SysParamTests(RegistryFixture fixture) : base(fixture)
		{
			// Connects as DOMAIN\admin, as in the other admin tests.
			Connect(@"DOMAIN\admin", true);
		}

		[Fact]
		public void SystemParametersRoundTrip()
		{
			Code4 cb = Computer.Codebase;
			DataUtils.SetSystemParameter(cb, "SYS_EMAIL_FROM", "postmaster@example.com");
			// The int overload stores a value that GetSystemParameterInt reads back as 7.
			DataUtils.SetSystemParameter(cb, "SYS_UPD_INTERVAL", 7);

			Assert.Equal("postmaster@example.com", DataUtils.GetSystemParameter(cb, "SYS_EMAIL_FROM", ""));
			Assert.Equal(7, DataUtils.GetSystemParameterInt(cb, "SYS_UPD_INTERVAL", 0));
			// A name that was never set returns the caller's default.
			Assert.Equal("none", DataUtils.GetSystemParameter(cb, "SYS_NOT_SET", "none"));
		}

		[Fact]
		public void NamesAreMatchedWithoutRegardToCaseAndKeepOneRow()
		{
			Code4 cb = Computer.Codebase;
			DataUtils.SetSystemParameter(cb, "SYS_Backup_Enable", "1");
			// The second write, in a different case, overwrites the first.
			DataUtils.SetSystemParameter(cb, "SYS_BACKUP_ENABLE", "0");

			Assert.Equal("0", DataUtils.GetSystemParameter(cb, "sys_backup_enable", ""));
			ArrayList rows = Rows("PP4_SYSPARAMS", "NAME", "VALUE");
			// Names are uppercased before comparing, so the case stored does not matter. Exactly
			// one row may remain.
			Assert.Single(rows.ToArray(), r => ((Hashtable)r)["NAME"].ToString().ToUpper() == "SYS_BACKUP_ENABLE");
		}

		[Fact]
		public void DeletedAndIncreasedParameters()
		{
			Code4 cb = Computer.Codebase;
			DataUtils.SetSystemParameter(cb, "$SYS_HIDDEN", "x");
			// Deleting matches names without regard to case too.
			DataUtils.DelSystemParameter(cb, "$sys_hidden");
			Assert.Equal("gone", DataUtils.GetSystemParameter(cb, "$SYS_HIDDEN", "gone"));

			// a missing counter starts at 1
			DataUtils.SystemParameterIncrease(cb, "SYS_BAYESIAN_NOSPAMMESSAGES");
			DataUtils.SystemParameterIncrease(cb, "SYS_BAYESIAN_NOSPAMMESSAGES");
			// Two increases from nothing give 2, not 1.
			Assert.Equal(2, DataUtils.GetSystemParameterInt(cb, "SYS_BAYESIAN_NOSPAMMESSAGES", 0));
		}

		[Fact]
		public void FirstConnectionFlagIsStoredInverted()
		{
			Computer.IsFirstConnection = true;
			// True is written as "0" to SYS_V5_INIT_COMPLETE, and the getter inverts it back.
			Assert.Equal("0", DataUtils.GetSystemParameter(Computer.Codebase, "SYS_V5_INIT_COMPLETE", ""));
			Assert.True(Computer.IsFirstConnection);
			Computer.IsFirstConnection = false;
			Assert.Equal("1", DataUtils.GetSystemParameter(Computer.Codebase, "SYS_V5_INIT_COMPLETE", ""));
		}

		[Fact]
		public void KeysComeFromTheKeyTableOrTheHighestValue()
		{
			Code4 cb = Computer.Codebase;
			// Each key counts on its own from 1001 and advances by one per call.
			Assert.Equal(1001, DataUtils.GetNextPKFromKeyTable(cb, "OPT_KEY_5"));
			Assert.Equal(1002, DataUtils.GetNextPKFromKeyTable(cb, "OPT_KEY_5"));
			Assert.Equal(1001, DataUtils.GetNextPKFromKeyTable(cb, "OPT_KEY_6"));

			// the seed row of PP4_ADMIN_USERS has id 0
			Assert.Equal(1, DataUtils.GetNextPKEx(cb, "PP4_ADMIN_USERS", "AD_USR_ID"));
			int listed = AddAdminUser(@"DOMAIN\clerk", false);
			// The next id is the highest id plus one, not the row count.
			Assert.Equal(listed + 1, DataUtils.GetNextPKEx(cb, "PP4_ADMIN_USERS", "AD_USR_ID"));
		}

		[Fact]
		public void RowChecksValuesCountsCopiesAndDeletes()
		{
			Code4 cb = Computer.Codebase;
			int a = AddAdminUser(@"DOMAIN\a", false);
			int b = AddAdminUser(@"DOMAIN\b", false);

			Assert.True(DataUtils.RowExistsInTable(cb, "PP4_ADMIN_USERS", "AD_USR_ID=" + b));
			Assert.False(DataUtils.RowExistsInTable(cb, "PP4_ADMIN_USERS", "AD_USR_ID=" + (b + 1)));
			// Three rows: the seed row plus a and b.
			Assert.Equal(3, DataUtils.GetTableRowCount(cb, "PP4_ADMIN_USERS"));

			// folder names: case-insensitive when asked, and within one parent folder only
			DataUtils.DuplicateRecord(cb, "PP4_SYSPARAMS", "UPPER(NAME)='SYS_AS_PREDEF_EXCLUDE'", "NAME", "Reports", "VALUE", "10");
			DataUtils.DuplicateRecord(cb, "PP4_SYSPARAMS", "UPPER(NAME)='SYS_AS_PREDEF_EXCLUDE'", "NAME", "Inbox", "VALUE", "20");
			Assert.True(DataUtils.RowExistsInTable(cb, "PP4_SYSPARAMS", "NAME", "REPORTS", true));
			// The row is stored as "Reports", so a case-sensitive search for REPORTS finds
			// nothing.
			Assert.False(DataUtils.RowExistsInTable(cb, "PP4_SYSPARAMS", "NAME", "REPORTS", false));
			Assert.Equal("20", DataUtils.GetTableValue(cb, "PP4_SYSPARAMS", "NAME='Inbox'", "VALUE"));
			// No matching row gives an empty string.
			Assert.Equal("", DataUtils.GetTableValue(cb, "PP4_SYSPARAMS", "NAME='Outbox'", "VALUE"));
			// With no source row, nothing is copied and false is returned.
			Assert.False(DataUtils.DuplicateRecord(cb, "PP4_SYSPARAMS", "NAME='Outbox'", "NAME", "Sent"));

			// a delete through a tag removes every row with the key
			DataUtils.DeleteFromTable(cb, "PP4_ADMIN_USERS", "PK_TAG", a);
			Assert.False(DataUtils.RowExistsInTable(cb, "PP4_ADMIN_USERS", "AD_USR_ID=" + a));
			// Two rows remain: the seed row and b.
			Assert.Equal(2, DataUtils.GetTableRowCount(cb, "PP4_ADMIN_USERS"));
		}

		[Fact]
		public void RowExistsInOneFolderOnly()
		{
			Code4 cb = Computer.Codebase;
			Data4 folders = new Data4(cb, "PP4_FOLDERS");
			Field4 id = new Field4(folders, "FOLDER_ID");
			Field4 parent = new Field4(folders, "PARENT_ID");
			Field4 name = new Field4(folders, "NAME");
			// Two folders both named Mail: id 1 under parent 10, id 2 under parent 20.
			foreach (int[] row in new int[][] { new int[] { 1, 10 }, new int[] { 2, 20 } })
			{
				folders.appendStart();
				folders.blank();
				id.assignInt(row[0]);
				parent.assignInt(row[1]);
				name.assignUnicode("Mail");
				folders.append();
			}
			folders.close();

			Assert.True(DataUtils.RowExistsInTable(cb, "PP4_FOLDERS", "NAME", "mail", true, "PARENT_ID", 20));
			// No folder lies under parent 30.
			Assert.False(DataUtils.RowExistsInTable(cb, "PP4_FOLDERS", "NAME", "mail", true, "PARENT_ID", 30));
			// renaming folder 2 itself is no clash, but folder 1 is one
			Assert.False(DataUtils.RowExistsInTableExclude(cb, "PP4_FOLDERS", "NAME", "Mail", true, "PARENT_ID", 20, "FOLDER_ID", 2));
			// Under parent 10 the exclusion of folder 2 does not hide folder 1.
			Assert.True(DataUtils.RowExistsInTableExclude(cb, "PP4_FOLDERS", "NAME", "Mail", true, "PARENT_ID", 10, "FOLDER_ID", 2));
		}
	}
}
