// Stand-in for CrystalDecisions.CrystalReports.Engine (Crystal Reports for .NET): a report document
// loaded from its .rpt file, whose tables take log-on information and whose parameters take
// values; exporting renders the report's title and parameter values into a PDF, RTF (also for
// Word) or tab-separated (Excel) file. The .rpt layout and its database query are not read.
using System;
using System.Collections;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class Table
	{
		private TableLogOnInfo g_logOnInfo = new TableLogOnInfo();

		public string Location { get; set; } = "";

		public TableLogOnInfo LogOnInfo
		{
			get { return g_logOnInfo; }
		}

		public void ApplyLogOnInfo(TableLogOnInfo logonInfo)
		{
			g_logOnInfo = logonInfo;
		}
	}

	public class Tables : CollectionBase
	{
	}

	public class Database
	{
		private Tables g_tables = new Tables();

		public Tables Tables
		{
			get { return g_tables; }
		}
	}

	public class ParameterFieldDefinition
	{
		private ParameterValues g_currentValues = new ParameterValues();

		internal ParameterFieldDefinition(string Name)
		{
			this.Name = Name;
		}

		public string Name { get; private set; }

		public ParameterValues CurrentValues
		{
			get { return g_currentValues; }
		}

		public void ApplyCurrentValues(ParameterValues CurrentValues)
		{
			g_currentValues = CurrentValues;
		}
	}

	/// <summary>
	/// The report's parameter fields; as the .rpt is not read, a field is defined when first named.
	/// </summary>
	public class ParameterFieldDefinitions : CollectionBase
	{
		public ParameterFieldDefinition this[string fieldName]
		{
			get
			{
				foreach (ParameterFieldDefinition field in List)
					if (string.Compare(field.Name, fieldName, true) == 0)
						return field;
				ParameterFieldDefinition added = new ParameterFieldDefinition(fieldName);
				List.Add(added);
				return added;
			}
		}
	}

	public class DataDefinition
	{
		private ParameterFieldDefinitions g_parameterFields = new ParameterFieldDefinitions();

		public ParameterFieldDefinitions ParameterFields
		{
			get { return g_parameterFields; }
		}
	}

	public class PrintOptions
	{
		public PaperSize PaperSize { get; set; } = PaperSize.DefaultPaperSize;
	}

	public class ReportDocument
	{
		private string g_fileName = "";
		private Database g_database = new Database();
		private DataDefinition g_dataDefinition = new DataDefinition();
		private PrintOptions g_printOptions = new PrintOptions();

		public PrintOptions PrintOptions
		{
			get { return g_printOptions; }
		}

		public Database Database
		{
			get { return g_database; }
		}

		public DataDefinition DataDefinition
		{
			get { return g_dataDefinition; }
		}

		public void Load(string filename)
		{
			if (!File.Exists(filename))
				throw new FileNotFoundException("Load report failed.", filename);
			g_fileName = filename;
		}

		/// <summary>Unloads the report; the stand-in holds nothing else.</summary>
		public void Close()
		{
			g_fileName = "";
		}

		public void Dispose()
		{
			Close();
		}

		/// <summary>
		/// The lines of the rendered report: its title, then one line per parameter value.
		/// </summary>
		internal string[] Lines()
		{
			ArrayList lines = new ArrayList();
			lines.Add(Path.GetFileNameWithoutExtension(g_fileName));
			foreach (ParameterFieldDefinition field in g_dataDefinition.ParameterFields)
				foreach (ParameterValue value in field.CurrentValues)
					if (value is ParameterDiscreteValue)
						lines.Add(field.Name + "\t" + Convert.ToString(((ParameterDiscreteValue)value).Value));
			return (string[])lines.ToArray(typeof(string));
		}

		public void ExportToDisk(ExportFormatType formatType, string fileName)
		{
			if (g_fileName.Length == 0)
				throw new InvalidOperationException("The report has not been loaded.");
			string[] lines = Lines();
			switch (formatType)
			{
				case ExportFormatType.PortableDocFormat:
					File.WriteAllBytes(fileName, Pdf(lines, g_printOptions.PaperSize == PaperSize.PaperLetter ? "612 792" : "595 842"));
					break;
				case ExportFormatType.RichText:
				case ExportFormatType.WordForWindows:
					StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs20 ");
					foreach (string line in lines)
						rtf.Append(line.Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}").Replace("\t", @"\tab ")).Append(@"\par ");
					File.WriteAllText(fileName, rtf.Append("}").ToString(), Encoding.ASCII);
					break;
				case ExportFormatType.Excel:
					File.WriteAllLines(fileName, lines, Encoding.UTF8);
					break;
				default:
					throw new ArgumentException("Export format not supported.", "formatType");
			}
		}

		/// <summary>
		/// A one-page PDF 1.4 document of the paper size (width and height in points) showing the
		/// lines in Helvetica.
		/// </summary>
		private static byte[] Pdf(string[] lines, string paper)
		{
			StringBuilder text = new StringBuilder("BT /F1 11 Tf 50 " + (int.Parse(paper.Split(' ')[1]) - 42) + " Td 14 TL");
			foreach (string line in lines)
				text.Append(" (").Append(line.Replace(@"\", @"\\").Replace("(", @"\(").Replace(")", @"\)").Replace("\t", "    ")).Append(") '");
			text.Append(" ET");
			string[] objects = {
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + paper + "] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
				"<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			StringBuilder xref = new StringBuilder("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
			for (int i = 0; i < objects.Length; i++)
			{
				xref.Append(pdf.Length.ToString("0000000000")).Append(" 00000 n \n");
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
			}
			int start = pdf.Length;
			pdf.Append(xref).Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + start + "\n%%EOF\n");
			return Encoding.GetEncoding("ISO-8859-1").GetBytes(pdf.ToString());
		}
	}
}
