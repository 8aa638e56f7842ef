using System;
using System.IO;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public partial class frmAbout
	{
		/// <summary>
		/// Version of the running program (the console, or this library when there is no entry
		/// assembly) and the date its file was built; DateTime.MinValue when the file date cannot
		/// be read.
		/// </summary>
		private void GetVersionAndBuildDate(out string Version, out DateTime BuildDate)
		{
			Assembly assembly = Assembly.GetEntryAssembly();
			if (assembly == null)
				assembly = Assembly.GetExecutingAssembly();

			Version = assembly.GetName().Version.ToString();
			BuildDate = DateTime.MinValue;
			try
			{
				BuildDate = File.GetLastWriteTime(assembly.Location);
			}
			catch
			{
			}
		}
	}
}
