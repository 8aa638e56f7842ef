// Tests of the allow/deny permission grid (resPermissionControl) of the security steps: a click on
// one box of a line switches the pair and raises PermissonChanged with the line's key; values set
// from code raise nothing.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI;
using Xunit;

namespace UI.Tests
{
	public class PermissionGridTests : IDisposable
	{
		private resPermissionControl g_perm;
		private Form g_form;
		private ArrayList g_events = new ArrayList();

		public PermissionGridTests()
		{
			g_perm = new resPermissionControl();
			g_form = Gui.Host(g_perm, new Size(680, 160));
			g_perm.addLine("VIEW", "View", true);
			g_perm.addLine("EDIT", "Edit", false);
			g_perm.PermissonChanged += new PermissonsChangeHandler(this.OnChanged);
		}

		public void Dispose()
		{
			g_form.Close();
			g_form.Dispose();
		}

		private void OnChanged(object sender, PermissonsChangeEventArgs e)
		{
			g_events.Add(e.Permission + "=" + e.Value);
		}

		private CheckBox Box(string name)
		{
			return Gui.Field<CheckBox>(g_perm, name);
		}

		[Fact]
		public void ClickOnDenyRevokesTheLineAndRaisesItsKey()
		{
			Gui.Raise(Box("cbd1"), "OnClick", EventArgs.Empty);

			Assert.Equal(new string[] {"VIEW=False"}, (string[])g_events.ToArray(typeof(string)));
			Assert.False(Box("cba1").Checked);
			Assert.False(g_perm.getPermissionValue("VIEW"));

			Gui.Raise(Box("cba2"), "OnClick", EventArgs.Empty);
			Assert.Equal("EDIT=True", g_events[1]);
			Assert.False(Box("cbd2").Checked);
			Assert.True(g_perm.getPermissionValue("EDIT"));
		}

		[Fact]
		public void ClickOnTheCheckedBoxKeepsItChecked()
		{
			// One box of a pair is always checked: unchecking it is undone, and the event still
			// reports the line's value.
			Gui.Raise(Box("cba1"), "OnClick", EventArgs.Empty);

			Assert.True(Box("cba1").Checked);
			Assert.False(Box("cbd1").Checked);
			Assert.Equal("VIEW=True", g_events[0]);
		}

		[Fact]
		public void ValuesSetFromCodeRaiseNoEvent()
		{
			g_perm.setPermissionValue("EDIT", true, false);

			Assert.Empty(g_events);
			Assert.True(g_perm.getPermissionValue("EDIT"));
			Assert.False(Box("cbd2").Checked);
			Assert.False(Box("cba2").Enabled);
			// An unknown key reads as denied.
			Assert.False(g_perm.getPermissionValue("OWNER"));
		}
	}
}
