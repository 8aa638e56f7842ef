// Export of the configuration (the tables of the data folder) to an encrypted zip, and its import;
// a recipient XML document named by its file only.
using System;
using System.IO;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;

namespace Admin.Tests
{
	[Collection("Admin")]
	public class ConfigurationTests : AdminTest
	{
		public ConfigurationTests(RegistryFixture fixture) : base(fixture)
		{
			Connect(@"DOMAIN\admin", true);
		}

		[Fact]
		public void ConfigurationExportsToAZipAndImportsBack()
		{
			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_EMAIL_FROM", "postmaster@example.com");
			string zip = Path.Combine(Path.GetDirectoryName(DataPath), "config.zip");
			string message;

			Assert.True(Computer.ExportConfiguration(zip, out message), message);
			Assert.True(File.Exists(zip));

			DataUtils.SetSystemParameter(Computer.Codebase, "SYS_EMAIL_FROM", "changed@example.com");
			Computer.Disconnect();

			Assert.True(Computer.ImportConfiguration(zip, out message), message);
			Connect(@"DOMAIN\admin", true);
			Assert.Equal("postmaster@example.com", DataUtils.GetSystemParameter(Computer.Codebase, "SYS_EMAIL_FROM", ""));

			// the files that were overwritten are kept in a backup folder of the import
			string[] backups = Directory.GetDirectories(Path.Combine(DataPath, "Import"), "BACKUP_*");
			Assert.Single(backups);
			Assert.True(File.Exists(Path.Combine(backups[0], "PP4_SYSPARAMS.dbf")));
			// the machine's licences are not part of an export
			Assert.False(File.Exists(Path.Combine(DataPath, "Import", "PP4_LICENSES.dbf")));
			Assert.True(File.Exists(Path.Combine(DataPath, "Import", "PP4_SYSPARAMS.dbf")));
		}

		[Fact]
		public void ARecipientXmlDocumentNamedByItsFileReadsTheFile()
		{
			string file = Path.Combine(DataPath, "recipients.xml");
			File.WriteAllText(file, "<recipients><recipient>bob@example.com</recipient></recipients>");

			RecipientXmlDocument doc = new RecipientXmlDocument(file);
			Assert.Equal("bob@example.com", doc.xmlDocument.DocumentElement.InnerText);
			Assert.Equal(file, doc.xmlFilename);
		}
	}
}
