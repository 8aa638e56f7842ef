// Tests of 013's statements: the fields of a mail backup file (.ppx), typed, decoded (base64, side
// file) and zip-compressed, become the INSERT statement and the parameters that the service sends.
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text;
using XceedZipLib;
using QuariTo.PolicyPatrol.Archiver;
using Xunit;
using Monitor = QuariTo.PolicyPatrol.Archiver.Monitor;

namespace Archiver.Tests
{
	[Collection("Archiver")]
	public class StatementTests : IDisposable
	{
		private readonly string g_dir;

		public StatementTests(TestRegistry Fixture)
		{
			g_dir = Fixture.NewFolder();
		}

		public void Dispose()
		{
			// Recursive delete, so the side files written into the folder go with it.
			Directory.Delete(g_dir, true);
		}

		#region Helpers
		/// <summary>One field element of a table element, as Monitor.Start adds it.</summary>
		private static void Add(XmlDataTable Table, string Name, SqlDbType Type, string Value,
			XmlDataFieldEncodingTypes Encoding = XmlDataFieldEncodingTypes.Binary,
			XmlDataFieldCompressionTypes Compression = XmlDataFieldCompressionTypes.None, string Indicator = "",
			bool FromExtFile = false, bool PassParameter = false)
		{
			// The size is -1 for every field built here.
			XmlDataField field = new XmlDataField(Table, Name, Type, -1, Encoding, Compression, Indicator, FromExtFile, PassParameter);
			field.Value = Value;
			Table.Fields.Add(field);
		}

		/// <summary>Text as the backup files carry it in base64: its UTF-16 bytes.</summary>
		private static string Base64(string Text)
		{
			// Base64 text fields carry UTF-16 bytes, so a plain ASCII base64 would decode to
			// different text.
			return Convert.ToBase64String(Encoding.Unicode.GetBytes(Text));
		}
		#endregion

		[Fact]
		public void MessageRow_BecomesInsertWithCompressedMessageParameter()
		{
			// This becomes the side file and is compared byte for byte after uncompressing, so
			// only the file's content matters, not its form.
			byte[] eml = Encoding.ASCII.GetBytes("From: alice@example.com\r\nTo: bob@example.org\r\nSubject: Quarterly figures\r\n\r\nThe figures are attached.\r\n");
			string side = Path.Combine(g_dir, "PPE0001.eml");
			File.WriteAllBytes(side, eml);
			XmlDataTable table = new XmlDataTable("PPE_MESSAGES");
			Add(table, "MSG_GUID", SqlDbType.Char, "{5B1C0E2A-6F0D-4D8E-9C1A-2E7F0B3A9D41}");
			// The decoded sender holds a single quote, which the statement must double inside its
			// literal.
			Add(table, "SENDER", SqlDbType.Char, Base64("Alice O'Neil <alice@example.com>"), XmlDataFieldEncodingTypes.Base64);
			// Fourteen digits are year, month, day, hour, minute and second. The expected value
			// uses DateTime's own string form, so it follows the current culture as the statement
			// does.
			Add(table, "DATE_SENT", SqlDbType.DateTime, "20261213144500");
			Add(table, "MSGSIZE", SqlDbType.Int, "104");
			Add(table, "COMPRESSED", SqlDbType.Bit, "1");
			// A side-file, zipped, passed field appears only as @MESSAGE in VALUES. Its bytes
			// travel in the parameter, never in the SQL text.
			Add(table, "MESSAGE", SqlDbType.Image, side, Compression: XmlDataFieldCompressionTypes.Zip, Indicator: "COMPRESSED", FromExtFile: true, PassParameter: true);

			Assert.Equal("INSERT INTO PPE_MESSAGES (MSG_GUID,SENDER,DATE_SENT,MSGSIZE,COMPRESSED,MESSAGE)\r\n"
				+ "VALUES ('{5B1C0E2A-6F0D-4D8E-9C1A-2E7F0B3A9D41}','Alice O''Neil <alice@example.com>','" + new DateTime(2026, 12, 13, 14, 45, 0) + "',104,1,@MESSAGE)\r\n",
				table.InsertString);

			// Only PassParameter fields yield parameters, so the list holds exactly one.
			SqlParameter message = Assert.IsType<SqlParameter>(Assert.Single(table.GetParameterList(new ArrayList { table })));
			Assert.Equal("@MESSAGE", message.ParameterName);
			Assert.Equal(SqlDbType.Image, message.SqlDbType);
			byte[] compressed = (byte[])message.Value;
			// Size is the compressed length, not the side file's.
			Assert.Equal(compressed.Length, message.Size);
			// The blob is the side file compressed; the console's archive viewer (046) uncompresses it with the same component.
			object source = compressed, plain;
			Assert.Equal(xcdCompressionError.xcdUncompressNoError, new XceedCompressionClass().Uncompress(ref source, out plain, true));
			Assert.Equal(eml, (byte[])plain);
			// Compressed as asked: the compression indicator keeps the file's value.
			Assert.Equal("1", table.GetField("compressed").Value);
		}

		[Fact]
		public void Base64Fields_DecodeByTheirType_BadBase64Throws()
		{
			XmlDataTable table = new XmlDataTable("PPE_RECIPIENTS");
			// An Int field decodes from the four bytes BitConverter gives, so 2231 comes back as
			// 2231.
			Add(table, "RCPT_ID", SqlDbType.Int, Convert.ToBase64String(BitConverter.GetBytes(2231)), XmlDataFieldEncodingTypes.Base64);
			Add(table, "RECIPIENT", SqlDbType.Char, Base64("bob@example.org"), XmlDataFieldEncodingTypes.Base64);
			// An image field decodes to raw bytes and is passed, not inlined.
			Add(table, "HEADER", SqlDbType.Image, Convert.ToBase64String(new byte[] { 1, 2, 3 }), XmlDataFieldEncodingTypes.Base64, PassParameter: true);

			Assert.Equal("INSERT INTO PPE_RECIPIENTS (RCPT_ID,RECIPIENT,HEADER)\r\nVALUES (2231,'bob@example.org',@HEADER)\r\n", table.InsertString);
			Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])((SqlParameter)table.GetParameterList(null)[0]).Value);

			table.GetField("RECIPIENT").Value = "bob@example.org";
			// Decoding happens each time InsertString is read, not when Value is set. Plain text
			// with '@' and '.' is not base64.
			Assert.Throws<FormatException>(() => table.InsertString);
		}

		[Fact]
		public void DateOfEightDigits_IsMidnight()
		{
			XmlDataTable table = new XmlDataTable("PPE_MESSAGES");
			// Only eight digits: the time part is midnight.
			Add(table, "DATE_SENT", SqlDbType.DateTime, "20261213");

			Assert.Equal("INSERT INTO PPE_MESSAGES (DATE_SENT)\r\nVALUES ('" + new DateTime(2026, 12, 13) + "')\r\n", table.InsertString);
		}

		[Fact]
		public void MissingSideFile_Throws()
		{
			XmlDataTable table = new XmlDataTable("PPE_MESSAGES");
			Add(table, "MESSAGE", SqlDbType.Image, Path.Combine(g_dir, "PPE0009.eml"), FromExtFile: true, PassParameter: true);

			// The side file is read when parameters are built, so a missing one fails there, not
			// in InsertString.
			Assert.Throws<FileNotFoundException>(() => table.GetParameterList(null));
		}

		[Fact]
		public void FieldAttributes_MapToTypesEncodingsAndCompression()
		{
			Monitor monitor = new Monitor();
			// The mapping methods are private and found by name, so renaming them fails only at
			// run time.
			Func<string, string, object> map = (Method, Name) =>
				typeof(Monitor).GetMethod(Method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(monitor, new object[] { Name });

			Assert.Equal(SqlDbType.Int, map("GetSqlDbType", "INT"));
			Assert.Equal(SqlDbType.Bit, map("GetSqlDbType", "bool"));
			Assert.Equal(SqlDbType.Image, map("GetSqlDbType", "image"));
			Assert.Equal(SqlDbType.DateTime, map("GetSqlDbType", "datetime"));
			Assert.Equal(SqlDbType.Char, map("GetSqlDbType", "varchar"));
			Assert.Equal(XmlDataFieldEncodingTypes.Base64, map("GetEncodingType", "Base64"));
			// An empty encoding name falls back to Binary.
			Assert.Equal(XmlDataFieldEncodingTypes.Binary, map("GetEncodingType", ""));
			Assert.Equal(XmlDataFieldCompressionTypes.Zip, map("GetCompressionType", "zip"));
			// An unknown compression name falls back to None rather than failing.
			Assert.Equal(XmlDataFieldCompressionTypes.None, map("GetCompressionType", "gzip"));
		}
	}
}
