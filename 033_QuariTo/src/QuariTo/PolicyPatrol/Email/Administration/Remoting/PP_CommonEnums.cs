namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	#region PP_LogTypeEnum

	/// <summary>
	/// Type of a log file entry: LogUtils tags Warning, Error and Exception entries.
	/// </summary>
	public enum PP_LogTypeEnum
	{
		Information		= 0x00,
		Warning			= 0x01,
		Error			= 0x02,
		Exception		= 0x03
	}

	#endregion

	#region PP_ReportExportFormat

	/// <summary>
	/// File format of an auto-generated report, as stored in PP4_REPORTS_AG_OPTIONS.FORMAT.
	/// </summary>
	public enum PP_ReportExportFormat
	{
		PDF		= 0x00,
		XLS		= 0x01,
		DOC		= 0x02,
		RTF		= 0x03
	}

	#endregion
}
