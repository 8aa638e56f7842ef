// 014 attachment types: a file extension and the byte signatures ("maps") that recognise such a
// file by content, created with the taskpad's wizard, edited in its properties, deleted with its maps.
extern alias attachmaps;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xceed.Grid;
using Xunit;
using Att = attachmaps::QuariTo.PolicyPatrol.Email.Administration.Components;

namespace Lists.Tests
{
	[Collection("Lists")]
	public class AttachMapsTests : ListTest
	{
		public AttachMapsTests(RegistryFixture fixture) : base(fixture)
		{
			ShowTaskpad(new Att.ComponentDescriptor(Computer));
		}

		/// <summary>The taskpad's New: welcome, then extension, description and maps.</summary>
		private int CreateType(string extension, string description, params string[] maps)
		{
			// The handler is set before the click because the wizard runs modally inside Click.
			Modals.On<frmWizard>(w =>
			{
				Assert.IsType<Att.ucStep0>(w.GetCurrentStep());
				Next(w);
				Att.ucStep1 step1 = (Att.ucStep1)w.GetCurrentStep();
				((Control)Private(step1, "txtExt")).Text = extension;
				((Control)Private(step1, "txtExtDesc")).Text = description;
				AddRows((GridControl)Private(step1, "gridMaps"), "MAP", maps);
				Next(w);
				// Next on the last step finishes the wizard with OK.
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Click("btnNew_Click", null);
			// The list keys a type by its extension in lower case, so "PDF" is found as "pdf".
			return (int)Listed()[extension.ToLower()];
		}

		private string[] Maps(int type)
		{
			ArrayList maps = new ArrayList();
			// Rows gives every value as a string, so the type's key is compared as text.
			foreach (Hashtable row in Rows("PP4_ATTACH_TYPE_MAPS", "ATT_TYP_ID", "MAP"))
				if ((string)row["ATT_TYP_ID"] == type.ToString())
					maps.Add(row["MAP"]);
			return (string[])maps.ToArray(typeof(string));
		}

		[Fact]
		public void NewTypeIsListedByItsExtensionWithItsMaps()
		{
			int pdf = CreateType("PDF", "Acrobat document", "0x25,0x50,0x44,0x46", "37,80,68,70");

			Hashtable row = (Hashtable)Rows("PP4_ATTACH_TYPES", "ATT_TYP_ID", "EXT", "EXT_HASH", "DESC", "C_USER")[0];
			Assert.Equal(pdf.ToString(), row["ATT_TYP_ID"]);
			// The extension is stored in lower case whatever case was typed, and its hash is taken
			// of the lower-cased form.
			Assert.Equal("pdf", row["EXT"]);
			Assert.Equal("pdf".GetHashCode().ToString(), row["EXT_HASH"]);
			Assert.Equal("Acrobat document", row["DESC"]);
			Assert.Equal(@"DOMAIN\admin", row["C_USER"]);
			Assert.Equal(new[] { "0x25,0x50,0x44,0x46", "37,80,68,70" }, Maps(pdf));
			// Map keys are numbered from 1, in the order the maps were given.
			Assert.Equal(new[] { "1", "2" }, Column("PP4_ATTACH_TYPE_MAPS", "ATT_MAP_ID"));
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void EditingATypeReplacesItsMapsAndDescriptionOnly()
		{
			int pdf = CreateType("pdf", "Acrobat", "0x25,0x50,0x44,0x46");
			int zip = CreateType("zip", "Archive", "0x50,0x4B,3,4");

			Modals.On<frmProperties>(p =>
			{
				Att.ucStep1 step1 = Find<Att.ucStep1>(p);
				// The extension is a type's identity and cannot be changed in its properties.
				Assert.False(((Control)Private(step1, "txtExt")).Enabled);
				GridControl grid = (GridControl)Private(step1, "gridMaps");
				Assert.Equal(1, grid.DataRows.Count);
				AddRows(grid, "MAP", "0x50,0x4B,5,6");
				((Control)Private(step1, "txtExtDesc")).Text = "Zip archive";
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Click("btnProperties_Click", "zip");

			// The existing map is kept and the added one follows it, while the other type's map is
			// untouched.
			Assert.Equal(new[] { "0x50,0x4B,3,4", "0x50,0x4B,5,6" }, Maps(zip));
			Assert.Equal(new[] { "0x25,0x50,0x44,0x46" }, Maps(pdf));
			Assert.Equal(new[] { "Acrobat", "Zip archive" }, Column("PP4_ATTACH_TYPES", "DESC"));
			Assert.Equal(new[] { "pdf", "zip" }, Column("PP4_ATTACH_TYPES", "EXT"));
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void DeletingATypeTakesItsMaps()
		{
			int pdf = CreateType("pdf", "", "0x25,0x50");
			int zip = CreateType("zip", "", "0x50,0x4B");

			Modals.Answer(DialogResult.Yes);
			Click("btnDel_Click", "zip");

			Assert.Equal(new[] { "pdf" }, Column("PP4_ATTACH_TYPES", "EXT"));
			Assert.Empty(Maps(zip));
			Assert.Equal(new[] { "0x25,0x50" }, Maps(pdf));
			int exe = CreateType("exe", "", "0x4D,0x5A");
			// The deleted type's key goes to the next type, so any maps left behind would reappear
			// under it.
			Assert.Equal(zip, exe);
			Assert.Equal(new[] { "0x4D,0x5A" }, Maps(exe));
		}

		[Fact]
		public void AMapIsCommaSeparatedDecimalOrHexBytesUpTo255()
		{
			Att.ucStep1 step = new Att.ucStep1();
			step.Folder = Folder;
			step.ItemDataList = new PP_ItemDataList();
			Control ext = (Control)Private(step, "txtExt");
			GridControl grid = (GridControl)Private(step, "gridMaps");

			// an extension and at least one map are needed
			AddRows(grid, "MAP", "1");
			Assert.False(step.ValidateData(false));
			ext.Text = "doc";
			grid.DataRows.Clear();
			Assert.False(step.ValidateData(false));

			// Hex may be marked by 0x or 0X and use either letter case, and a single byte is a
			// whole map.
			foreach (string good in new[] { "0xD0,0xCF,17,224", "0X4d,90", "255", "0xff" })
			{
				grid.DataRows.Clear();
				AddRows(grid, "MAP", good);
				Assert.True(step.ValidateData(false), good);
			}
			// Refused: over 255 in decimal or hex, hex without its 0x, an empty byte between or
			// after commas, and non-hex digits.
			foreach (string bad in new[] { "256", "0x1FF", "4D", "1,,2", "1,", "0xZZ" })
			{
				grid.DataRows.Clear();
				// Each bad map comes after a good one, so one bad row refuses the whole set.
				AddRows(grid, "MAP", "0x25", bad);
				Assert.False(step.ValidateData(false), bad);
			}
		}
	}
}
