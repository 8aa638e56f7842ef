// Stand-in for ADODB.Command (ADO's command): SQL text with '?' parameters run on the connection's
// PostgreSQL server.
using System;
using System.Collections;

namespace ADODB
{
	public class Parameter
	{
		internal object g_value;

		internal Parameter(object Value)
		{
			g_value = Value;
		}
	}

	public class Parameters
	{
		internal ArrayList g_values = new ArrayList();

		public void Append(object Object)
		{
			g_values.Add(((Parameter)Object).g_value);
		}
	}

	public interface _Command
	{
		Connection ActiveConnection { get; set; }
		CommandTypeEnum CommandType { get; set; }
		int CommandTimeout { get; set; }
		string CommandText { get; set; }
		Parameters Parameters { get; }
		Parameter CreateParameter(string Name, DataTypeEnum Type, ParameterDirectionEnum Direction, int Size, object Value);
		Recordset Execute(out object RecordsAffected, ref object Parameters, int Options);
	}

	public class Command : _Command
	{
		private Connection g_connection;
		private CommandTypeEnum g_type = CommandTypeEnum.adCmdText;
		private int g_timeout = 30;
		private string g_text = "";
		private Parameters g_parameters = new Parameters();

		public Connection ActiveConnection
		{
			get { return g_connection; }
			set { g_connection = value; }
		}

		public CommandTypeEnum CommandType
		{
			get { return g_type; }
			set { g_type = value; }
		}

		public int CommandTimeout
		{
			get { return g_timeout; }
			set { g_timeout = value; }
		}

		public string CommandText
		{
			get { return g_text; }
			set { g_text = value; }
		}

		public Parameters Parameters
		{
			get { return g_parameters; }
		}

		/// <summary>
		/// Name, type, direction and size are ignored here; ADO applies them to the parameter.
		/// </summary>
		public Parameter CreateParameter(string Name, DataTypeEnum Type, ParameterDirectionEnum Direction, int Size, object Value)
		{
			return new Parameter(Value);
		}

		public Recordset Execute(out object RecordsAffected, ref object Parameters, int Options)
		{
			Recordset rs = new RecordsetClass();
			RecordsAffected = rs.Run(g_connection, g_text, g_parameters.g_values, g_timeout);
			return rs;
		}
	}
}
