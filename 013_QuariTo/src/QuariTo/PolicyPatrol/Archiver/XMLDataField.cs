/*
 * Holds one field parsed from a pending XML file and turns its raw text into the value bound as a
 * SQL parameter. Value returns either the stored text or, for external-file fields, the bytes of
 * the file the text names. DecodedValue converts that according to the source encoding and the SQL
 * type. EncodedValue can then Zip-compress the result through Xceed. If compression fails and an
 * indicator field is configured, the indicator field in the owning table is set to 0 and the
 * uncompressed value is used. Nothing is cached, so every read repeats the file read and the
 * conversions.
 */
namespace QuariTo.PolicyPatrol.Archiver
{
	using System;
	using System.Data.SqlClient;
	using System.Data;
	using System.Text;
	using System.IO;
	using XceedZipLib;

	public class XmlDataField
	{
		private XmlDataTable table = null;
		private string name = "";
		private string sourcetable = "";
		private string sourcefield = "";
		private SqlDbType type = SqlDbType.Int;
		/// <summary>
		/// Column size as given in the XML. The Monitor passes -1 when fieldSize is absent.
		/// </summary>
		private int len = 0;
		private XmlDataFieldEncodingTypes sourceenc = XmlDataFieldEncodingTypes.Binary;
		private XmlDataFieldCompressionTypes targetcomp = XmlDataFieldCompressionTypes.None;
		private string compressionIndField = "";
		private object val = null;
		private bool fromExtFile = false;
		private bool passAsParameter = false;

		

		public XmlDataField(XmlDataTable table, 
			string name, 
			SqlDbType type, 
			int len, 
			XmlDataFieldEncodingTypes sourceEncoding, 
			XmlDataFieldCompressionTypes targetCompression, 
			string compressionIndField, bool fromExtFile,
			bool passAsParameter)
		{
			this.table = table;
			this.name = name;
			this.type = type;
			this.len = len;
			this.sourceenc = sourceEncoding;
			this.targetcomp = targetCompression;
			this.compressionIndField = compressionIndField;
			this.fromExtFile = fromExtFile;
			this.passAsParameter = passAsParameter;
		}


		public string Name
		{
			get
			{
				return this.name;
			}
		}

		public SqlDbType Type
		{
			get
			{
				return this.type;
			}
		}

		public int Length
		{
			get
			{
				return this.len;
			}
		}

		public string SourceTable
		{
			get
			{
				return this.sourcetable;
			}
		}

		public string SourceField
		{
			get
			{
				return this.sourcefield;
			}
		}

		public bool PassAsParameter
		{
			get
			{
				return this.passAsParameter;
			}
		}


		public object Value
		{
			get
			{
				// Here the stored value is a file path, and the whole file is read again on every
				// get.
				if (fromExtFile)
				{
					// file is marked as 'outside' file.
					// sourcetable and sourcefield can be used to retrieve more info.
					// at the moment we only read the file in.
					FileStream fs = File.OpenRead(this.val.ToString());
					byte[] buf = new byte[fs.Length];
					// A single Read call fills the buffer sized to the file length.
					fs.Read(buf, 0, buf.Length);
					fs.Close();
					return buf;
				}
				return this.val;
			}
			set
			{
				this.val = value;
			}
		}

		public object DecodedValue
		{
			get
			{
				switch (this.sourceenc)
				{
					// With Binary encoding the text is converted directly, e.g. Int from "42"
					// gives 42. Bit becomes an Int32 0 or 1, not a bool.
					case XmlDataFieldEncodingTypes.Binary :
						switch (this.type)
						{
							case SqlDbType.BigInt:
								return Convert.ToInt64(this.Value);

							case SqlDbType.Binary:
								return (byte[]) this.Value;
								
							case SqlDbType.Bit:
								return Convert.ToInt32(this.Value);
								
							case SqlDbType.Char:
							case SqlDbType.NChar:
							case SqlDbType.NVarChar:
							case SqlDbType.VarChar:
								return this.Value.ToString();

							case SqlDbType.DateTime:
								return this.ConvertToDateTime(this.Value.ToString());
								
							case SqlDbType.Decimal:
							case SqlDbType.Float:
								return Convert.ToDouble(this.Value.ToString());
								
							case SqlDbType.Image:
							case SqlDbType.NText:
							case SqlDbType.Text:
								return (byte[]) this.Value;
								
							case SqlDbType.Int:
								return  Convert.ToInt32(this.Value);

							case SqlDbType.SmallInt:
								return Convert.ToInt16(this.Value);

							default:
								return this.Value.ToString();
						}
						break;

					// With Base64 encoding the decoded bytes are reinterpreted. Numbers are read
					// in BitConverter's machine byte order, and text is read as UTF-16
					// (Encoding.Unicode).
					case XmlDataFieldEncodingTypes.Base64 :
						switch (this.type)
						{
							case SqlDbType.BigInt:
								return BitConverter.ToInt64(Convert.FromBase64String(this.Value.ToString()), 0);

							case SqlDbType.Binary:
								return Convert.FromBase64String(this.Value.ToString());
								
							case SqlDbType.Bit:
								return BitConverter.ToInt32(Convert.FromBase64String(this.Value.ToString()), 0);
								
							case SqlDbType.Char:
							case SqlDbType.NChar:
							case SqlDbType.NVarChar:
							case SqlDbType.VarChar:
								return Encoding.Unicode.GetString(Convert.FromBase64String(this.Value.ToString()));

							case SqlDbType.DateTime:
								return this.ConvertToDateTime(Encoding.Unicode.GetString(Convert.FromBase64String(this.Value.ToString())));
								
							case SqlDbType.Decimal:
							case SqlDbType.Float:
								return BitConverter.ToDouble(Convert.FromBase64String(this.Value.ToString()), 0);
								
							case SqlDbType.Image:
							case SqlDbType.NText:
							case SqlDbType.Text:
								return Convert.FromBase64String(this.Value.ToString());
								
							case SqlDbType.Int:
								return BitConverter.ToInt32(Convert.FromBase64String(this.Value.ToString()), 0);

							case SqlDbType.SmallInt:
								return BitConverter.ToInt16(Convert.FromBase64String(this.Value.ToString()), 0);

							default:
								return Encoding.Unicode.GetString(Convert.FromBase64String(this.Value.ToString()));
						}

					default:
						return null;
				}
			}
		}

		public int DecodedValueLength
		{
			get
			{
				// Each check re-evaluates DecodedValue, and with it any file read. A Bit field
				// gives an int and so reports 4. A DateTime falls through to the length of its
				// string form.
				if (this.DecodedValue is bool)
				{
					return 1;
				}
				if (this.DecodedValue is short)
				{
					return 2;
				}
				if (this.DecodedValue is int)
				{
					return 4;
				}
				if (this.DecodedValue is long)
				{
					return 8;
				}
				if (this.DecodedValue is byte[])
				{
					return ((byte[]) this.DecodedValue).Length;
				}
				if (this.DecodedValue is string)
				{
					return ((string) this.DecodedValue).Length;
				}
				return this.DecodedValue.ToString().Length;
			}
		}

		public object EncodedValue
		{
			get
			{
				switch (this.targetcomp)
				{
					case XmlDataFieldCompressionTypes.None :
						return this.DecodedValue;

					case XmlDataFieldCompressionTypes.Zip :
						byte[] bufZip = null;
						// The decoded value must be a byte array, which holds for Image, Text,
						// NText and Binary. Other types throw InvalidCastException here.
						if (ZipCompress((byte[]) this.DecodedValue, out bufZip))
						{
							return bufZip;
						}
						if (this.compressionIndField.Length > 0)
						{
							// set compress indicator field to  0
							this.table.GetField(this.compressionIndField).Value = 0;
							return this.DecodedValue;
						}

						// failed
						throw new Exception("Zip compression failed");

					default:
						return this.DecodedValue;
				}
			}
		}

		/// <summary>
		/// Eight characters are read as yyyyMMdd, giving midnight of that day. Fourteen are read as
		/// yyyyMMddHHmmss. Any other length yields the current time.
		/// </summary>
		private DateTime ConvertToDateTime(string strDate)
		{
			  if (strDate.Length == 8)
			  {
					return new DateTime(
						Convert.ToInt32(strDate.Substring(0, 4)),
						Convert.ToInt32(strDate.Substring(4, 2)),
						Convert.ToInt32(strDate.Substring(6, 2)));
			  }
			  if (strDate.Length == 14)
			  {
					return new DateTime(
						Convert.ToInt32(strDate.Substring(0, 4)),
						Convert.ToInt32(strDate.Substring(4, 2)),
						Convert.ToInt32(strDate.Substring(6, 2)),
						Convert.ToInt32(strDate.Substring(8, 2)),
						Convert.ToInt32(strDate.Substring(10, 2)),
						Convert.ToInt32(strDate.Substring(12, 2)));
			  }
			  return DateTime.Now;
		}

		private bool ZipCompress(byte[] buf, out byte[] bufCompressed)
		{
			// Set to an empty array first so the out parameter has a value even when compression
			// fails.
			bufCompressed = new byte[]{};
			try
			{
				XceedCompression Comp = new XceedCompressionClass();
				Comp.License("YOUR-XCEED-LICENSE-KEY");
				object sourceBytes = buf;
				object bufCompressedOutput = null;

				Comp.Compress(
					ref sourceBytes // input
					, out bufCompressedOutput // output
					, true // add header structure
					);

				bufCompressed = (byte[]) bufCompressedOutput;

				if (System.Runtime.InteropServices.Marshal.IsComObject(Comp)) // the component's managed body holds no COM object
					System.Runtime.InteropServices.Marshal.ReleaseComObject(Comp);
				Comp = null;

				return true;
			}
			catch (Exception exc)
			{
				// Any compression error is logged and reported as false, so EncodedValue can fall
				// back or throw.
				LogUtils.LogToFile(exc);
			}
			return false;
		}
	}
}
