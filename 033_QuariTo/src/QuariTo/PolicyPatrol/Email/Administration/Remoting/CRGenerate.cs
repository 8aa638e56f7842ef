/*
 * Loads a Crystal Reports file, points each of its tables at the database named by a connection
 * string, sets a whole-day date range plus two fixed parameters, and exports the result in the
 * chosen format. GenerateReport drives the flow: SetCRConnection runs before the parameters and
 * export, and SetCRParameter fills each named parameter. Any exception is logged and becomes a
 * false return, and a created report document is always closed and disposed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class CRGenerate
	{
		public static bool GenerateReport(string ReportName, string Filename, string ConnectionString, PP_ReportExportFormat Format, 
			DateTime startDate, DateTime endDate, out string OutputFilename)
		{
			// The out parameter needs a value on every path, so it starts empty and stays empty
			// when an exception occurs.
			OutputFilename = "";
			ReportDocument rep = null;
			try
			{
				rep = new ReportDocument();
				rep.Load(Filename);
                SetCRConnection(rep, ConnectionString);
				// Widens the range to whole days: a start at 14:30 becomes 00:00:00 and an end at
				// 09:15 becomes 23:59:59, so both boundary days are fully included.
				DateTime StartTime = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
				DateTime EndTime = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);
				SetCRParameter(rep, "Start Date", StartTime);
				SetCRParameter(rep, "End Date", EndTime);
				// User and Rule are passed as the string "0", not as numbers.
				SetCRParameter(rep, "User", "0");
				SetCRParameter(rep, "Rule", "0");
				// Each case builds a unique path in the TempPath setting's folder (default c:\),
				// using the report name made filename-safe and an extension that matches the
				// export type.
				switch(Format)
				{
					case(PP_ReportExportFormat.PDF):
						OutputFilename = MiscUtils.CreateUniquePathFilename(MiscUtils.GetPPRegValue("TempPath", "c:\\"), 
							MiscUtils.EnsureValidFilename(ReportName), "pdf");
						rep.ExportToDisk(ExportFormatType.PortableDocFormat, OutputFilename);
						break;
					case(PP_ReportExportFormat.XLS):
						OutputFilename = MiscUtils.CreateUniquePathFilename(MiscUtils.GetPPRegValue("TempPath", "c:\\"), 
							MiscUtils.EnsureValidFilename(ReportName), "xls");
						rep.ExportToDisk(ExportFormatType.Excel, OutputFilename);
						break;
					case(PP_ReportExportFormat.DOC):
						OutputFilename = MiscUtils.CreateUniquePathFilename(MiscUtils.GetPPRegValue("TempPath", "c:\\"), 
							MiscUtils.EnsureValidFilename(ReportName), "doc");
						rep.ExportToDisk(ExportFormatType.WordForWindows, OutputFilename);
						break;
					case(PP_ReportExportFormat.RTF):
						OutputFilename = MiscUtils.CreateUniquePathFilename(MiscUtils.GetPPRegValue("TempPath", "c:\\"), 
							MiscUtils.EnsureValidFilename(ReportName), "rtf");
						rep.ExportToDisk(ExportFormatType.RichText, OutputFilename);
						break;
				}
				LogUtils.LogToFile("Exported temporary report '" + OutputFilename + "'...");
				return true;
			}
			catch(Exception ex)
			{
				// The exception is logged, then control falls past finally to return false.
				LogUtils.LogToFile(ex);
			}
			finally
			{
				// rep stays null only if the constructor threw.
				if (rep != null)
				{
					rep.Close();
					rep.Dispose();
				}
			}
			return false;
		}

		private static void SetCRConnection(ReportDocument report, string ConnStr)
		{
			string[] parts;
			Database db = report.Database;
			Tables tables = db.Tables;
			TableLogOnInfo crtableLogoninfo;
			ConnectionInfo crConnectionInfo;
			TableLogOnInfo backupLogOn;
			ConnectionInfo backupConnInfo;

			// Matched case-insensitively; any other string is used whole as a DSN name.
			if (ConnStr.ToLower().IndexOf("provider=sqloledb") != -1)
			{
				// Parts are key=value pairs matched by case-insensitive prefix, and Substring
				// skips that prefix's length, so "Server=db1" yields "db1"; unrecognised keys are
				// ignored.
				parts = ConnStr.Split(";".ToCharArray());
				foreach (Table table in tables) 
				{
					crtableLogoninfo = table.LogOnInfo;
					crConnectionInfo = new ConnectionInfo();
					foreach (string part in parts)
					{
						if (part.ToLower().StartsWith("server="))
						{
							crConnectionInfo.ServerName = part.Substring(7).Trim();
						}
						else if (part.ToLower().StartsWith("database="))
						{
							crConnectionInfo.DatabaseName = part.Substring(9).Trim();
						}
						else if (part.ToLower().StartsWith("uid="))
						{
							crConnectionInfo.UserID = part.Substring(4).Trim();
						}
						else if (part.ToLower().StartsWith("pwd="))
						{
							crConnectionInfo.Password = part.Substring(4).Trim();
						}
					}
					crtableLogoninfo.ConnectionInfo = crConnectionInfo;
					table.ApplyLogOnInfo(crtableLogoninfo);
					// Keeps only the text after the last dot, so "sales.dbo.Orders" becomes
					// "Orders".
					if (table.Location.IndexOf(".") != -1)
					{
						table.Location = table.Location.Substring(table.Location.LastIndexOf(".") + 1);
					}
					else
					{
						table.Location = table.Location;
					}
				}
			}
			else
			{
				// Must be a DSN
				foreach (Table table in tables)
				{
					backupLogOn = table.LogOnInfo;
					backupConnInfo = new ConnectionInfo();
					// The DSN goes in ServerName with an empty database and credentials.
					backupConnInfo.ServerName = ConnStr;
					backupConnInfo.DatabaseName = "";
					backupConnInfo.UserID = "";
					backupConnInfo.Password = "";
					backupLogOn.ConnectionInfo = backupConnInfo;
					table.ApplyLogOnInfo(backupLogOn);
				}
			}
        }

		private static void SetCRParameter(ReportDocument report, string ParamName, object ParamValue)
		{
			ParameterValues crParameterValues;
			ParameterDiscreteValue crParameterDiscreteValue;

			// Any exception, such as a name the report does not define, is ignored, so a report
			// lacking one of these parameters still exports.
			try
			{
				ParameterFieldDefinitions crParameterDefinitions = report.DataDefinition.ParameterFields;
				ParameterFieldDefinition crParameterFieldDefinition = crParameterDefinitions[ParamName];
				crParameterValues = crParameterFieldDefinition.CurrentValues;
				// Clearing first leaves the parameter with exactly the one value added below.
				crParameterValues.Clear();
				crParameterDiscreteValue = new ParameterDiscreteValue();
				crParameterDiscreteValue.Value = ParamValue;
				crParameterValues.Add(crParameterDiscreteValue);
				report.DataDefinition.ParameterFields[ParamName].ApplyCurrentValues(crParameterValues);
			}
			catch
			{
			}
		}
	}
}
