// Tests of the admin core's (046) jobs that go through the zip component (001): the configuration
// export and import of PP_Computer, the password-protected item export and import of
// BaseComponentDescriptor, and MiscUtils.ZipDecompressBuffer on archived buffers.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using XceedZipLib;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xunit;

namespace XceedZipLib.Tests
{
	/// <summary>One registry (Mono keeps it in files) for the test process, in a temp folder.</summary>
	public class RegistryFixture : IDisposable
	{
		public readonly string Root = Path.Combine(Path.GetTempPath(), "pp-xceedziplib-" + Guid.NewGuid().ToString("N"));

		public RegistryFixture()
		{
			Directory.CreateDirectory(Root);
			// Set before anything touches Registry, so every key these tests write lands under
			// Root and Dispose removes it with the rest.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
		}

		public void Dispose()
		{
			Directory.Delete(Root, true);
		}
	}

	public class ArchiveTests : IClassFixture<RegistryFixture>
	{
		private readonly string g_root;
		private readonly string g_data;

		public ArchiveTests(RegistryFixture fixture)
		{
			// xUnit builds a new instance for each test; the GUID keeps one test's tables out of
			// another's.
			g_root = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
			g_data = Path.Combine(g_root, "db");
			Directory.CreateDirectory(g_data);
			// The fixture is shared by all tests in the class, so each test instance points
			// DataPath at its own data folder before running.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
				key.SetValue("DataPath", g_data);
		}

		#region helpers
		private static PP_Computer LocalComputer()
		{
			return new PP_Computer(null, "local", "", "127.0.0.1", 0, 8010, true, false);
		}

		private void WriteTable(string Name, string Content)
		{
			File.WriteAllText(Path.Combine(g_data, Name), Content);
		}

		/// <summary>
		/// A descriptor whose items are one element carrying a text, as a component's export writes.
		/// </summary>
		private class NoteDescriptor : BaseComponentDescriptor
		{
			public string Exported = "";
			/// <summary>
			/// Null until an import runs, so failed imports can be checked with Assert.Null.
			/// </summary>
			public string Imported = null;

			public override bool ExportItem(PP_Folder Folder, int[] ID, XmlDocument xmlDoc)
			{
				XmlElement item = xmlDoc.CreateElement("NOTE");
				item.InnerText = Exported;
				xmlDoc.DocumentElement.AppendChild(item);
				return true;
			}

			public override bool ImportItem(PP_Folder Folder, XmlDocument xmlDoc, Hashtable translatedIDList)
			{
				// SelectSingleNode returns null when no NOTE element exists, and InnerText then
				// throws.
				Imported = xmlDoc.DocumentElement.SelectSingleNode("NOTE").InnerText;
				return true;
			}
		}
		#endregion

		#region Configuration export / import
		[Fact]
		public void ExportedConfigurationImportsBackOverChangedTables()
		{
			WriteTable("PP4_RULES.dbf", "rules as exported");
			WriteTable("PPE_ANTISPAM.cdx", "index as exported");
			string archive = Path.Combine(g_root, "config.zip");
			string error;
			Assert.True(LocalComputer().ExportConfiguration(archive, out error), error);

			// Changed after the export, so the restored text proves the import overwrote the
			// table.
			WriteTable("PP4_RULES.dbf", "rules changed later");
			Assert.True(LocalComputer().ImportConfiguration(archive, out error), error);

			Assert.Equal("rules as exported", File.ReadAllText(Path.Combine(g_data, "PP4_RULES.dbf")));
			Assert.Equal("index as exported", File.ReadAllText(Path.Combine(g_data, "PPE_ANTISPAM.cdx")));
			// The tables that were replaced are kept in the import's backup folder.
			string backup = Directory.GetDirectories(Path.Combine(g_data, "Import"))[0];
			Assert.Equal("rules changed later", File.ReadAllText(Path.Combine(backup, "PP4_RULES.dbf")));
		}

		[Fact]
		public void ConfigurationExportLeavesOutMachineFilesAndOtherFiles()
		{
			WriteTable("PP4_RULES.dbf", "rules");
			WriteTable("PP4_LICENSES.dbf", "serials");
			WriteTable("PPE_MSGEVENTS.dbf", "events");
			WriteTable("PP4_MSGHISTORY2024.dbf", "history");
			WriteTable("PPE_x_pop3uidl.txt", "uidl");
			WriteTable("notes.txt", "other");
			string archive = Path.Combine(g_root, "config.zip");
			string error;
			Assert.True(LocalComputer().ExportConfiguration(archive, out error), error);
			Assert.True(LocalComputer().ImportConfiguration(archive, out error), error);

			// Only the rules table may come back; licenses, events, message history, the uidl file
			// and unrelated files must stay out of the archive.
			Assert.Equal(new string[] { "PP4_RULES.dbf" }, Array.ConvertAll(Directory.GetFiles(Path.Combine(g_data, "Import")), Path.GetFileName));
		}

		[Fact]
		public void ConfigurationArchiveIsEncrypted()
		{
			WriteTable("PP4_RULES.dbf", "rules");
			string archive = Path.Combine(g_root, "config.zip");
			string error;
			Assert.True(LocalComputer().ExportConfiguration(archive, out error), error);

			// Read with a separate zip library so the check does not depend on the component under
			// test.
			using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(archive))
				foreach (Ionic.Zip.ZipEntry entry in zip)
					Assert.True(entry.UsesEncryption, entry.FileName);
		}
		#endregion

		#region Item export / import
		[Fact]
		public void ExportedItemImportsWithItsPassword()
		{
			string file = Path.Combine(g_root, "item.ppx");
			NoteDescriptor descriptor = new NoteDescriptor();
			// Non-ASCII characters check that the text survives the export and import encoding.
			descriptor.Exported = "Disclaimer text \u00e9\u00e8";
			Assert.True(descriptor.ExportItem(null, 3, file, "s3cret"));

			bool invalidPassword;
			Assert.True(descriptor.ImportItem(null, file, "s3cret", out invalidPassword));
			Assert.False(invalidPassword);
			Assert.Equal("Disclaimer text \u00e9\u00e8", descriptor.Imported);
		}

		[Fact]
		public void ItemImportWithWrongPasswordIsRefusedAsInvalidPassword()
		{
			string file = Path.Combine(g_root, "item.ppx");
			NoteDescriptor descriptor = new NoteDescriptor();
			descriptor.ExportItem(null, 3, file, "s3cret");

			bool invalidPassword;
			Assert.False(descriptor.ImportItem(null, file, "guess", out invalidPassword));
			Assert.True(invalidPassword);
			Assert.Null(descriptor.Imported);
		}

		[Fact]
		public void DamagedItemFileIsRefusedWithoutBlamingThePassword()
		{
			string file = Path.Combine(g_root, "item.ppx");
			File.WriteAllBytes(file, new byte[] { 0x13, 0x57, 0x9b, 0xdf, 0x02, 0x46, 0x8a, 0xce });
			NoteDescriptor descriptor = new NoteDescriptor();

			bool invalidPassword;
			Assert.False(descriptor.ImportItem(null, file, "s3cret", out invalidPassword));
			// Unlike a wrong password, unreadable content must not set invalidPassword, so callers
			// can tell the two failures apart.
			Assert.False(invalidPassword);
			Assert.Null(descriptor.Imported);
		}
		#endregion

		#region Archived buffers
		[Fact]
		public void ArchivedBufferDecompresses()
		{
			byte[] original = Encoding.UTF8.GetBytes("Subject: quarterly figures\r\n\r\n" + new string('x', 4000));
			XceedCompression archiver = new XceedCompressionClass();
			object source = original;
			object compressed;
			archiver.Compress(ref source, out compressed, true);

			byte[] buffer = (byte[])compressed;
			string error;
			Assert.True(MiscUtils.ZipDecompressBuffer(ref buffer, out error));
			// Success reports an empty string, not null.
			Assert.Equal("", error);
			Assert.Equal(original, buffer);
		}

		[Fact]
		public void DamagedBufferIsLeftAsItWasWithAMessage()
		{
			byte[] damaged = new byte[] { 0x13, 0x57, 0x9b, 0xdf, 0x02, 0x46, 0x8a, 0xce };
			byte[] buffer = damaged;
			string error;
			Assert.False(MiscUtils.ZipDecompressBuffer(ref buffer, out error));
			Assert.NotEqual("", error);
			// Same rather than Equal: on failure the caller's array reference must be left
			// untouched, not just its content.
			Assert.Same(damaged, buffer);
		}
		#endregion
	}
}
