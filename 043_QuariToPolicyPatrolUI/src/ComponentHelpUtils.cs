using System;
using System.IO;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.UI
{
	/// <summary>
	/// Context help of the UI dialogs: opens one page of the console's help file (PPE.chm in the
	/// registry's HelpPath folder), as the console's own HelpUtils does.
	/// </summary>
	public class ComponentHelpUtils
	{
		public static void ShowHelp(Control sender, string Link)
		{
			try
			{
				string sDir = "";
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5");
				if (key != null)
				{
					sDir = Convert.ToString(key.GetValue("HelpPath", ""));
					key.Close();
				}
				if (!sDir.EndsWith(@"\"))
					sDir += @"\";

				string sFile = sDir + "PPE.chm";
				if (!File.Exists(sFile))
				{
					MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", "File not found (" + sFile + ")"),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				Help.ShowHelp(sender, sFile, "PPE.chm::" + Link);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", ex.Message),
					ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
