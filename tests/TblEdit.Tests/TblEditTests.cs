// Tests of 009, PP4_TblEdit: the tool's Main run with each switch over tables made in a temp folder
// through the CodeBase stand-in (-s field layout, -u added fields with a backup, -r pack), and its
// exit codes for bad switches and files.
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using CodeBase;
using Microsoft.Win32;
using Xunit;

namespace TblEdit.Tests
{
	public class TblEditTests : IDisposable
	{
		private string g_dir;
		private string g_regKey;

		public TblEditTests()
		{
			g_dir = Path.Combine(Path.GetTempPath(), "tbledit" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(g_dir);
			g_regKey = @"Software\QuariTo\TblEdit.Tests." + Guid.NewGuid().ToString("N");
		}

		public void Dispose()
		{
			Registry.CurrentUser.DeleteSubKeyTree(g_regKey, false);
			Directory.Delete(g_dir, true);
		}

		#region Helpers
		/// <summary>
		/// Runs the tool's Main with the temp folder as the current directory.
		/// </summary>
		private int Run(params string[] args)
		{
			string current = Environment.CurrentDirectory;
			Environment.CurrentDirectory = g_dir;
			try
			{
				Assembly tool = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(TblEditTests).Assembly.Location), "PP4_TblEdit.exe"));
				return (int)tool.EntryPoint.Invoke(null, new object[] { args });
			}
			finally
			{
				Environment.CurrentDirectory = current;
			}
		}

		private static Code4 Open()
		{
			Code4 cb = new Code4();
			cb.errOff = 1;
			cb.autoOpen = 1;
			return cb;
		}

		/// <summary>
		/// PEOPLE (NAME C20, AGE N5, NOTES memo, tag NAME) with the given names; AGE is the row's
		/// number, NOTES "note " and the name.
		/// </summary>
		private void MakePeople(params string[] Names)
		{
			Code4 cb = Open();
			Field4info fields = new Field4info(ref cb);
			fields.add("NAME", 'C', 20, 0);
			fields.add("AGE", 'N', 5, 0);
			fields.add("NOTES", 'M', 4, 0);
			Tag4info tags = new Tag4info(cb);
			tags.add("NAME", "NAME", "", 0, 0);
			Data4 db = new Data4();
			Assert.Equal(0, db.create(ref cb, Path.Combine(g_dir, "PEOPLE.dbf"), ref fields, ref tags));
			for (int i = 0; i < Names.Length; i++)
			{
				db.appendStart();
				db.blank();
				new Field4(db, "NAME").assign(Names[i]);
				new Field4(db, "AGE").assignInt(i + 1);
				new Field4memo(db, "NOTES").assign("note " + Names[i]);
				db.append();
			}
			db.close();
			cb.closeAll();
		}

		/// <summary>Marks row Row of PEOPLE deleted.</summary>
		private void DeleteRow(int Row)
		{
			Code4 cb = Open();
			Data4 db = new Data4(cb, Path.Combine(g_dir, "PEOPLE"));
			db.go(Row);
			db.deleteRec();
			db.close();
			cb.closeAll();
		}

		private int PeopleCount()
		{
			Code4 cb = Open();
			Data4 db = new Data4(cb, Path.Combine(g_dir, "PEOPLE"));
			int count = db.recCount();
			db.close();
			cb.closeAll();
			return count;
		}

		/// <summary>
		/// An editor file for PEOPLE whose data path is read from this test's own registry key.
		/// </summary>
		private string EditorFile(string Elements)
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(g_regKey);
			key.SetValue("DataPath", g_dir);
			key.Close();
			string file = Path.Combine(g_dir, "edit.xml");
			File.WriteAllText(file, "<TABLES regDataPath=\"HKEY_CURRENT_USER\\" + g_regKey + "\" regDataValueName=\"DataPath\">"
				+ "<TABLE method=\"modify\" name=\"PEOPLE\">" + Elements + "</TABLE></TABLES>");
			return file;
		}
		#endregion

		[Fact]
		public void SaveStructureWritesEachTablesFields()
		{
			MakePeople("Ann");

			Assert.Equal(0, Run("-s" + g_dir + "\\*.*"));

			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(g_dir, "PP4_TableStruct.xml"));
			XmlElement table = (XmlElement)doc.SelectSingleNode("/TABLES/TABLE[@name='PEOPLE']");
			Assert.Equal("modify", table.GetAttribute("method"));
			Assert.Equal("r4str/20", Field(table, "NAME"));
			Assert.Equal("r4num/5", Field(table, "AGE"));
			Assert.Equal("r4memo/4", Field(table, "NOTES"));
		}

		private static string Field(XmlElement Table, string Name)
		{
			XmlElement field = (XmlElement)Table.SelectSingleNode("FIELD[@name='" + Name + "']");
			return field.GetAttribute("type") + "/" + field.GetAttribute("length");
		}

		[Fact]
		public void UpdateStructureAddsFieldsKeepsRowsAndBacksUp()
		{
			MakePeople("Ann", "Bob");
			string file = EditorFile("<FIELD method=\"addfield\" name=\"CITY\" type=\"r4str\" length=\"15\" />"
				+ "<FIELD method=\"addfield\" name=\"REMARK\" type=\"r4memo\" length=\"10\" />"
				+ "<FIELD method=\"addfield\" name=\"name\" type=\"r4str\" length=\"5\" />"
				+ "<TAG method=\"addtag\" name=\"AGE\" expression=\"AGE\" unique=\"0\" />");
			byte[] before = File.ReadAllBytes(Path.Combine(g_dir, "PEOPLE.dbf"));

			Assert.Equal(0, Run("-u" + file));

			Code4 cb = Open();
			Data4 db = new Data4(cb, Path.Combine(g_dir, "PEOPLE"));
			// The existing NAME (in any case) is not added twice; the new fields come last.
			Assert.Equal(5, db.numFields());
			Assert.Equal("CITY", new Field4(db, 4).name());
			Assert.Equal('M', new Field4(db, 5).type());
			db.top();
			Assert.Equal("Ann", new Field4(db, "NAME").str().Trim());
			Assert.Equal(1, new Field4(db, "AGE").getInt());
			Assert.Equal("note Ann", new Field4memo(db, "NOTES").str());
			Assert.Equal("", new Field4(db, "CITY").str().Trim());
			db.skip(1);
			Assert.Equal("Bob", new Field4(db, "NAME").str().Trim());
			Assert.Equal("note Bob", new Field4memo(db, "NOTES").str());
			db.select("AGE");
			Assert.Equal(0, db.seek(2.0));
			Assert.Equal("Bob", new Field4(db, "NAME").str().Trim());
			db.close();
			cb.closeAll();

			string[] backups = Directory.GetDirectories(g_dir, "PP4_TblEdit_*");
			Assert.Single(backups);
			Assert.Equal(before, File.ReadAllBytes(Path.Combine(backups[0], "PEOPLE.dbf")));
			Assert.True(File.Exists(Path.Combine(backups[0], "PEOPLE.cdx")));
			Assert.True(File.Exists(Path.Combine(backups[0], "PEOPLE.fpt")));
			// The temp table is removed once swapped in.
			Assert.Empty(Directory.GetFiles(g_dir, "PP4_TblEdit*"));

			// Applied again, the file finds every field and tag there and adds none twice.
			Assert.Equal(0, Run("-u" + file));
			cb = Open();
			db = new Data4(cb, Path.Combine(g_dir, "PEOPLE"));
			Assert.Equal(5, db.numFields());
			Tag4 tag = new Tag4();
			string tags = "";
			for (tag.initFirst(db); tag.isValid() != 0; tag.initNext())
				tags += tag.alias() + " ";
			Assert.Equal("NAME AGE ", tags);
			db.close();
			cb.closeAll();
		}

		[Fact]
		public void UpdateStructureKeepsTheDecimalsOfNumbers()
		{
			Code4 cb = Open();
			Field4info fields = new Field4info(ref cb);
			fields.add("PRICE", 'N', 10, 2);
			Data4 db = new Data4();
			Assert.Equal(0, db.create(ref cb, Path.Combine(g_dir, "PEOPLE.dbf"), ref fields));
			db.appendStart();
			db.blank();
			new Field4(db, "PRICE").assignDouble(19.99);
			db.append();
			db.close();
			cb.closeAll();

			Assert.Equal(0, Run("-u" + EditorFile("<FIELD method=\"addfield\" name=\"CITY\" type=\"r4str\" length=\"15\" />")));

			cb = Open();
			db = new Data4(cb, Path.Combine(g_dir, "PEOPLE"));
			db.top();
			Assert.Equal("19.99", new Field4(db, "PRICE").str().Trim());
			db.close();
			cb.closeAll();
		}

		[Fact]
		public void UpdateStructurePassesOverComments()
		{
			MakePeople("Ann");
			string file = EditorFile("<!-- where they live --><FIELD method=\"addfield\" name=\"CITY\" type=\"r4str\" length=\"15\" />");
			File.WriteAllText(file, File.ReadAllText(file).Replace("<TABLE ", "<!-- people --><TABLE "));

			Assert.Equal(0, Run("-u" + file));

			Code4 cb = Open();
			Data4 db = new Data4(cb, Path.Combine(g_dir, "PEOPLE"));
			Assert.Equal("CITY", new Field4(db, 4).name());
			db.close();
			cb.closeAll();
		}

		[Fact]
		public void ReindexPacksDeletedRowsAway()
		{
			MakePeople("Ann", "Bob", "Cid");
			DeleteRow(2);

			Assert.Equal(0, Run("-r" + g_dir + "\\*.*", "-nostop"));

			Code4 cb = Open();
			Data4 db = new Data4(cb, Path.Combine(g_dir, "PEOPLE"));
			Assert.Equal(2, db.recCount());
			db.select("NAME");
			Assert.Equal(0, db.seek("Cid"));
			Assert.Equal("note Cid", new Field4memo(db, "NOTES").str());
			db.close();
			cb.closeAll();
		}

		[Fact]
		public void ReindexSkipsADatFileThatIsNoTableAndPacksTheOthers()
		{
			// the folder agent service's list of handled items: item numbers, 4 bytes each
			byte[] handled = new byte[12];
			BitConverter.GetBytes(-1405829612).CopyTo(handled, 0);
			BitConverter.GetBytes(77301).CopyTo(handled, 4);
			BitConverter.GetBytes(1093216500).CopyTo(handled, 8);
			File.WriteAllBytes(Path.Combine(g_dir, "PPE_FLDHST.DAT"), handled);
			MakePeople("Ann", "Bob");
			DeleteRow(1);

			Assert.Equal(0, Run("-r" + g_dir + "\\*.*", "-nostop"));

			Assert.Equal(handled, File.ReadAllBytes(Path.Combine(g_dir, "PPE_FLDHST.DAT")));
			Assert.Equal(1, PeopleCount());
		}

		[Fact]
		public void ReindexGoesOnWhenTheServicesCannotBeStopped()
		{
			// Without -nostop the services and SMTP sinks are stopped and started through their
			// stand-ins; a service that cannot be controlled does not stop the packing.
			MakePeople("Ann", "Bob");
			DeleteRow(1);

			Assert.Equal(0, Run("-r" + g_dir + "\\*.*"));

			Assert.Equal(1, PeopleCount());
		}

		[Theory]
		[InlineData("")]
		[InlineData("-x")]
		public void UsageOrBadSwitchExitsWithMinusOne(string Arg)
		{
			Assert.Equal(-1, Run(Arg.Length == 0 ? new string[0] : new string[] { Arg }));
		}

		[Fact]
		public void EditorFileErrorsGiveTheirExitCodes()
		{
			Assert.Equal(-2, Run("-u" + Path.Combine(g_dir, "missing.xml")));

			string bad = Path.Combine(g_dir, "bad.xml");
			File.WriteAllText(bad, "<TABLES>");
			Assert.Equal(-3, Run("-u" + bad));

			// Without the registry attributes the file cannot be applied.
			File.WriteAllText(bad, "<TABLES><TABLE method=\"modify\" name=\"PEOPLE\" /></TABLES>");
			Assert.Equal(-4, Run("-u" + bad));
		}

		[Fact]
		public void SaveStructureOfAMissingFolderFails()
		{
			Assert.Equal(-4, Run("-s" + Path.Combine(g_dir, "none") + "\\*.*"));
		}
	}
}
