/*
 * Describes a database table as a name, primary-key settings and an ordered list of XmlDataField
 * objects, and turns it into an SQL INSERT. InsertString and GetParameterList walk the same field
 * list. Fields flagged PassAsParameter become @Name placeholders in the statement and matching
 * SqlParameters in the list, while the rest are written into the statement as literals. GetField
 * finds a field by name without regard to case.
 */
using System;
using System.Collections;
using System.Text;
using System.ServiceProcess;
using System.Globalization;


using System.Data.SqlClient;
using System.Data;

using System.Configuration.Install;



namespace QuariTo.PolicyPatrol.Archiver
{
	public class XmlDataTable
	{	
		private string				name = "";
		private string				prikey = "";
		private SqlDbType			prikeytype = SqlDbType.Int;
		private int					prikeylen = 0;
		private ArrayList			fields = new ArrayList();
		public XmlDataTable(string name)
		{
			this.name = name;	
		}
		public string Name
		{
			get {return (name);}	
		}
		public string PrimaryKey
		{
			get {return (prikey);}	
			set {prikey = value;}	
		}
	
		public SqlDbType PrimaryKeyType
		{
			get {return(prikeytype);}
			set {prikeytype = value;}	
		}
		public int PrimaryKeyLength
		{
			get {return(prikeylen);}
			set {prikeylen = value;}	
		}
		public ArrayList Fields
		{
			get {return (fields);}	
		}
		/// <summary>
		/// The column list and VALUES list both follow the order of fields, so the nth value lines
		/// up with the nth column.
		/// </summary>
		public string InsertString
		{
			get 
			{
				StringBuilder insert = new StringBuilder();
				insert.Append("INSERT INTO ");
				insert.Append(this.name + " ");
				insert.Append("(");
				foreach(XmlDataField field in fields)
				{
					insert.Append(field.Name + ",");	
				}
				// Drops the comma after the last column name.
				insert.Remove(insert.Length-1,1);
				insert.Append(")");
				insert.Append("\r\n");
				insert.Append("VALUES (");
				foreach(XmlDataField field in fields)
				{
					if (field.PassAsParameter)
						insert.Append("@" + field.Name);
					else
					{
						switch (field.Type)
						{
							case SqlDbType.BigInt	:
							case SqlDbType.Bit		:
							case SqlDbType.Int		:
							case SqlDbType.SmallInt	:
							{
								string text = field.DecodedValue.ToString();
								long number;
								// Integer-typed values are written bare only if they parse as a
								// long, so "12" becomes 12 but "abc" becomes 'abc'.
								if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
									insert.Append(text);
								else
									insert.Append("'" + text.Replace("'","''") + "'");
							}
							break;
							default:
								// Doubling single quotes keeps the literal closed, so O'Brien
								// becomes 'O''Brien'.
								insert.Append("'" + field.DecodedValue.ToString().Replace("'","''") + "'");
							break;
						}
					}
					insert.Append(",");	
				}
				insert.Remove(insert.Length-1,1);
				insert.Append(")");
				insert.Append("\r\n");
				return(insert.ToString());
			}
		}
		public ArrayList GetParameterList(ArrayList tableList)
		{
			ArrayList parms = new ArrayList();
			foreach(XmlDataField field in fields)
			{
				SqlParameter sqlparm	= null;
				if (field.PassAsParameter)
				{
					{
						object val = field.EncodedValue;
						int len = 0;
						// A byte array passes its length as the parameter size, and any other
						// value uses size 0.
						if (val is byte [])
							len = (val as byte[]).Length;
						sqlparm = new SqlParameter("@" + field.Name,
							field.Type,
							len,
							ParameterDirection.Input,
							false,
							0,
							0,
							null,
							DataRowVersion.Current,
							val);
					}

					parms.Add(sqlparm);
				}
			}
			return(parms);
		}
		public XmlDataField GetField(string name)
		{
			foreach(XmlDataField field in fields)
			{
				// The first case-insensitive match wins, and null comes back when none matches.
				if (String.Compare(field.Name,name,true)==0)
					return field;

			}

			return null;
		}
	}
	/// <summary>
	/// Values are set explicitly, so the stored numbers stay the same if members are reordered.
	/// </summary>
	public enum XmlDataFieldCompressionTypes
	{
		None = 0,
		Zip=1
	}
	public enum 	XmlDataFieldEncodingTypes
	{
		Binary=0,
		Base64 = 1
	}
	public enum PP_LogTypeEnum
	{
		Information = 0,
		Warning = 1,
		Error = 2,
		Exception=3
	}
} // namespace 
