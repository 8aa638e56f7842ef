// Stand-in for CrystalDecisions.Shared (Crystal Reports for .NET): export formats, paper sizes,
// table log-on information and parameter values.
using System.Collections;

namespace CrystalDecisions.Shared
{
	public enum ExportFormatType
	{
		NoFormat = 0,
		CrystalReport = 1,
		RichText = 2,
		WordForWindows = 3,
		Excel = 4,
		PortableDocFormat = 5
	}

	public enum PaperSize
	{
		DefaultPaperSize = 0,
		PaperLetter = 1,
		PaperA4 = 9
	}

	public class ConnectionInfo
	{
		public string ServerName { get; set; } = "";
		public string DatabaseName { get; set; } = "";
		public string UserID { get; set; } = "";
		public string Password { get; set; } = "";
	}

	public class TableLogOnInfo
	{
		public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
	}

	public abstract class ParameterValue
	{
	}

	public class ParameterDiscreteValue : ParameterValue
	{
		public object Value { get; set; }
	}

	public class ParameterValues : CollectionBase
	{
		public int Add(ParameterValue value)
		{
			return List.Add(value);
		}

		public ParameterValue this[int index]
		{
			get { return (ParameterValue)List[index]; }
		}
	}
}
