// Tests of 044, the update manager, from behind its licence check: the modules that ComponentUpdate
// loads from ComponentUpdatePath (.NET modules, other DLLs, native modules without their wrapper,
// the skipped wrapper libraries) and a module's pass on the Policy Patrol schedule through
// UpdateComponentItem.ShouldRunUpdate and RunUpdate.
using System;
using System.IO;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Update;
using Shared.Tests;
using Xunit;

namespace Update.Tests
{
	[Collection("Update")]
	public class UpdateManagerTests : UpdateTest
	{
		private readonly string g_bin = Path.GetDirectoryName(typeof(UpdateManagerTests).Assembly.Location);
		private readonly string g_updates;

		public UpdateManagerTests(RegistryFixture fixture) : base(fixture)
		{
			g_updates = Path.Combine(Root, "updates");
		}

		/// <summary>The built update module (016), deployed to ComponentUpdatePath.</summary>
		private string DeployModule()
		{
			string module = Path.Combine(g_updates, "PPE_UpdateComponent.dll");
			File.Copy(Path.Combine(g_bin, "PPE_UpdateComponent.dll"), module);
			return module;
		}

		/// <summary>The update manager's own log of today.</summary>
		private string ManagerLog()
		{
			return File.ReadAllText(Path.Combine(Root, "logs/PPE_UPD" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
		}

		[Fact]
		public void UpdateModulesOfComponentUpdatePathAreLoaded()
		{
			string module = DeployModule();
			// a .NET DLL with no update class, a native one, and the wrapper library
			File.Copy(Path.Combine(g_bin, "PPE_LicVerLib.dll"), Path.Combine(g_updates, "PPE_LicVerLib.dll"));
			File.WriteAllBytes(Path.Combine(g_updates, "PPE_Native.dll"), new byte[] { (byte)'M', (byte)'Z', 0x90, 0 });
			File.Copy(Path.Combine(g_bin, "QuariTo.PolicyPatrol.Email.Update.dll"), Path.Combine(g_updates, "PPE_UpdateWrapNET.dll"));
			SetPPRegValue("ReloadUpdComponents", "1");

			new ComponentUpdate();

			string log = ManagerLog();
			Assert.Contains("Update component '" + module + "' loaded.", log);
			Assert.Contains("!!!ERROR!!! Update component '" + Path.Combine(g_updates, "PPE_LicVerLib.dll") + "' failed to load.", log);
			Assert.Contains("!!!ERROR!!! Update component '" + Path.Combine(g_updates, "PPE_Native.dll") + "' failed to load.", log);
			Assert.DoesNotContain("PPE_UpdateWrapNET", log);
			Assert.Equal("0", GetPPRegValue("ReloadUpdComponents"));
		}

		[Fact]
		public void DisabledUpdatesLoadNoModule()
		{
			DeployModule();
			SetSystemParameter("SYS_UPD_ENABLE", "0");

			new ComponentUpdate();

			string log = ManagerLog();
			Assert.Contains("Automatic updates are disabled.", log);
			Assert.DoesNotContain("PPE_UpdateComponent", log);
		}

		[Fact]
		public void ModuleRunsWhenThePolicyPatrolScheduleIsDue()
		{
			Serve("ppe_update.xml", "<UPDATES lastUpdated=\"202401010000\"><UPDATE date=\"202401010000\" sendEmail=\"false\" subject=\"\"/></UPDATES>");
			SetPPRegValue("PPLastNotification", "202401010000");
			SetSystemParameter("SYS_UPD_INTERVAL", "2");
			SetSystemParameter("SYS_UPD_UNIT", "0");
			Code4 cb = Open();
			bool ok;
			UpdateComponentItem item = new UpdateComponentItem(cb, DataPath, DeployModule(), out ok);
			Assert.True(ok);

			// never updated: due at once
			Assert.True(item.ShouldRunUpdate(cb));
			bool reload, run;
			string app;
			Assert.Equal(PP_UpdateReturnValue.Success, item.RunUpdate(false, "", 0, "", "", false, out reload, out run, out app));
			Assert.False(reload);
			Assert.False(run);
			Assert.Equal(new object[] { "16|No new Policy Patrol updates|" }, Events().ToArray());

			Assert.Equal(DateTime.Now.ToString("yyyyMMddHH"), GetPPRegValue("PPLastUpdated").Substring(0, 10));
			Assert.False(item.ShouldRunUpdate(cb));
			cb.initUndo();
		}

		[Fact]
		public void PolicyPatrolScheduleFollowsTheUpdateSettings()
		{
			Code4 cb = Open();
			bool ok;
			UpdateComponentItem item = new UpdateComponentItem(cb, DataPath, DeployModule(), out ok);
			Assert.True(ok);

			// default: every day
			SetPPRegValue("PPLastUpdated", DateTime.Now.AddHours(-23).ToString("yyyyMMddHHmm"));
			Assert.False(item.ShouldRunUpdate(cb));
			SetPPRegValue("PPLastUpdated", DateTime.Now.AddHours(-25).ToString("yyyyMMddHHmm"));
			Assert.True(item.ShouldRunUpdate(cb));

			// every 2 hours
			SetSystemParameter("SYS_UPD_INTERVAL", "2");
			SetSystemParameter("SYS_UPD_UNIT", "0");
			SetPPRegValue("PPLastUpdated", DateTime.Now.AddHours(-1).ToString("yyyyMMddHHmm"));
			Assert.False(item.ShouldRunUpdate(cb));
			SetPPRegValue("PPLastUpdated", DateTime.Now.AddHours(-3).ToString("yyyyMMddHHmm"));
			Assert.True(item.ShouldRunUpdate(cb));

			// a failed update (no list on the site) still moves the schedule on
			bool reload, run;
			string app;
			Assert.Equal(PP_UpdateReturnValue.Failure, item.RunUpdate(false, "", 0, "", "", false, out reload, out run, out app));
			Assert.False(item.ShouldRunUpdate(cb));
			cb.initUndo();
		}
	}
}
