// The paged property dialog (frmProperties) that computers, components and folders open, and the
// anti-spam action page whose SCL level it stores.
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Admin.Tests
{
	[Collection("Admin")]
	public class PropertiesTests : AdminTest
	{
		/// <summary>
		/// Folder that every dialog and page in these tests opens in. It is built once per test by
		/// the constructor.
		/// </summary>
		private readonly PP_Folder g_root;

		public PropertiesTests(RegistryFixture fixture) : base(fixture)
		{
			// Each test connects as DOMAIN\admin. The save test below expects that name as the
			// last-modifying user.
			Connect(@"DOMAIN\admin", true);
			PP_Component component = new PP_Component(Computer, Assembly.GetExecutingAssembly(), new TestDescriptor());
			int rootID;
			component.RegisterComponent(out rootID);
			Node node = new Node("Test items");
			Computer.ComputerNode.Items.Add(node);
			// The folder wraps the registered component's root id and a fresh tree node under the
			// computer node, with -1 as its parent id.
			g_root = new PP_Folder(component, rootID, -1, "PARENT", "Test items", "", node);
			// This is set only after the folder exists, because the folder itself takes the
			// component.
			component.ParentFolder = g_root;
		}

		/// <summary>
		/// Calls a non-public instance event handler with the owner as sender and EventArgs.Empty.
		/// A public handler or a wrong name gives GetMethod null, and the call then throws
		/// NullReferenceException.
		/// </summary>
		private static void Invoke(object owner, string method)
		{
			owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });
		}

		[Fact]
		public void SystemParameterPagesLoadAndSaveThroughThePropertiesDialog()
		{
			// Seeded first so that the grid has an SYS_UPD_UNIT row to change.
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_UPD_UNIT", "1");
			ucStepSysParams page = new ucStepSysParams();
			bool isValid;
			// as PP_Computer.SysParamProperties opens it
			frmProperties form = new frmProperties(new Control[] { page, new ucStepModified() }, g_root, new System.Drawing.Size(500, 400), false, "", "caption", "title", "description", "", "SYSPARAMS", null, out isValid);
			Assert.True(isValid);
			Assert.Same(g_root, page.Folder);
			Assert.Equal("SYSPARAMS", page.ItemDataList.GetItemValueStr("ADDITIONALINFO", ""));

			// the user changes the value in the grid and clicks OK
			Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Modals.Field(page, "gridItems");
			foreach (Xceed.Grid.DataRow row in grid.DataRows)
				if (row.Cells["NAME"].Value.ToString().Trim() == "SYS_UPD_UNIT")
				{
					// The value and the changed flag are set on the cells directly, as the user's
					// edit leaves them.
					row.Cells["VALUE"].Value = "2";
					row.Cells["CHANGED_ROW"].Value = true;
				}
			Invoke(form, "btnOK_Click");
			Assert.Equal(DialogResult.OK, form.DialogResult);
			Assert.Equal("2", DataUtils.GetSystemParameter(Computer.Codebase, "SYS_UPD_UNIT", ""));
			// A save also records the connected user under the hidden $SYS_SYSPAR_LMUSER name.
			Assert.Equal(@"DOMAIN\admin", DataUtils.GetSystemParameter(Computer.Codebase, "$SYS_SYSPAR_LMUSER", ""));
			form.Dispose();
			// No dialog may appear while loading or saving. The message lists any that were
			// recorded.
			Assert.True(Dialogs.Shown.Count == 0, string.Join("|", (string[])Dialogs.Shown.ToArray(typeof(string))));
		}

		[Fact]
		public void ANewParameterTypedIntoTheGridIsSavedOnOK()
		{
			ucStepSysParams page = new ucStepSysParams();
			bool isValid;
			frmProperties form = new frmProperties(new Control[] { page, new ucStepModified() }, g_root, new System.Drawing.Size(500, 400), false, "", "caption", "title", "description", "", "SYSPARAMS", null, out isValid);

			// the new row: the name, Tab to the value, the value and Enter, which adds the row
			// (the dialog's OK is the next click)
			Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Modals.Field(page, "gridItems");
			((Xceed.Grid.InsertionRow)Modals.Field(page, "insertionRow1")).Cells["NAME"].EnterEdit();
			CellTyping.Type(grid, "SYS_NEW_PARAMETER", Keys.Tab);
			CellTyping.Type(grid, "5", Keys.Enter);
			// Enter only commits the row and leaves the dialog open.
			Assert.NotEqual(DialogResult.OK, form.DialogResult);
			Invoke(form, "btnOK_Click");
			Assert.Equal("5", DataUtils.GetSystemParameter(Computer.Codebase, "SYS_NEW_PARAMETER", ""));
			form.Dispose();
		}

		/// <summary>A page whose save throws, or fails after showing its error as the pages do.</summary>
		private class FailingPage : ucStepModified
		{
			/// <summary>
			/// True by default, so the first OK throws. Once false, the save returns false and
			/// shows nothing itself.
			/// </summary>
			public bool Throw = true;
			public override bool SavePropertyData()
			{
				if (Throw)
					throw new System.IO.IOException("The disk is full.");
				return false;
			}
		}

		[Fact]
		public void AFailedSaveLeavesTheDialogOpenForAnotherTryOrCancel()
		{
			FailingPage page = new FailingPage();
			bool isValid;
			frmProperties form = new frmProperties(new Control[] { new ucStepModified(), page }, g_root, new System.Drawing.Size(500, 400), false, "", "caption", "title", "description", "", "", null, out isValid);
			Assert.True(isValid);
			form.Show();
			Invoke(form, "btnOK_Click");
			// The thrown exception is the first recorded dialog, shown in frmException.
			Assert.StartsWith("frmException", (string)Dialogs.Shown[0]);
			// After a failed save the dialog stays visible with its pages enabled.
			Assert.True(((Control)Modals.Field(form, "panelClient")).Enabled);
			Assert.True(form.Visible);
			page.Throw = false;
			Invoke(form, "btnOK_Click");
			Assert.True(((Control)Modals.Field(form, "panelClient")).Enabled);
			Assert.True(form.Visible);
			// The failing page is second in the page array, so index 1 is selected for the user to
			// correct.
			Assert.Equal(1, ((ListBox)Modals.Field(form, "listboxPages")).SelectedIndex);
			// A false return shows no dialog of its own, so only the exception dialog was
			// recorded.
			Assert.Single(Dialogs.Shown);
			form.Dispose();
		}

		[Fact]
		public void TheSclLevelKeepsItsValueThroughTheActionPage()
		{
			PP_ItemDataList items = new PP_ItemDataList();
			ucStep_ActionEx page = new ucStep_ActionEx();
			page.Folder = g_root;
			page.ItemDataList = items;
			// Init's outputs are not checked here.
			string t, d, i; System.Drawing.Image w, p; int si, sc; bool b, n;
			page.Init(out t, out d, out i, out w, out p, out si, out sc, out b, out n);

			// level 5 of the list that starts at -1
			((RadioButton)Modals.Field(page, "radioIdentify")).Checked = true;
			((CheckBox)Modals.Field(page, "chkSCL")).Checked = true;
			((Xceed.Editors.WinComboBox)Modals.Field(page, "comboSCL")).SelectedIndex = 6;
			// Index 6 counts -1, 0, 1, … 5, so the stored level is 5.
			page.ValidateData(false);
			PP4_AntiSpamActionInformationEx action = (PP4_AntiSpamActionInformationEx)items.GetItemValue("ACTION", null);
			Assert.Equal(5, action.SCLValue);

			// shown again, the page selects the same level
			ucStep_ActionEx again = new ucStep_ActionEx();
			again.Folder = g_root;
			again.ItemDataList = items;
			again.Init(out t, out d, out i, out w, out p, out si, out sc, out b, out n);
			// The stored 5 maps back to index 6.
			Assert.Equal(6, ((Xceed.Editors.WinComboBox)Modals.Field(again, "comboSCL")).SelectedIndex);
		}
	}
}
