/*
 * Looks up localized UI strings and, for Chinese, swaps control fonts. The language code is read
 * once from the registry and cached, and its first two letters pick one of three embedded resource
 * managers. GetString overloads fetch a string, turn escaped newline and tab sequences into real
 * characters, then fill %1 to %5 placeholders. UpdateFont walks a control or SmartUI item tree
 * recursively.
 */
using System;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI.Resources
{
	public class ResourceUtils
	{
		static System.Resources.ResourceManager g_rm_eng = new System.Resources.ResourceManager("QuariTo.PolicyPatrol.UI.Languages.english", System.Reflection.Assembly.GetExecutingAssembly());
		static System.Resources.ResourceManager g_rm_tchn = new System.Resources.ResourceManager("QuariTo.PolicyPatrol.UI.Languages.tchinese", System.Reflection.Assembly.GetExecutingAssembly());
		static System.Resources.ResourceManager g_rm_fr = new System.Resources.ResourceManager("QuariTo.PolicyPatrol.UI.Languages.french", System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary>
		/// Set true even when the registry read fails, so the key is opened at most once per
		/// process and a failure leaves lang empty, which selects English.
		/// </summary>
		static bool readLang = false;
		static string lang = "";
		private static string Language
		{	
			get
			{
				if (readLang == false )
				{
					Microsoft.Win32.RegistryKey masterreg=Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5");
					try
					{
						// If the key is missing, masterreg is null and this throws; the empty
						// catch keeps lang as "". Lowercasing lets "ZH-TW" match the "zh" checks.
						lang = (((masterreg.GetValue("Lang")).ToString()).ToLower());
					}
					catch
					{
					}
					finally
					{
						if (masterreg!=null)
						{
							masterreg.Close();
						}
					}
					readLang = true;
				}
				return lang;
			}
		}

		private static System.Resources.ResourceManager current_rm
		{	
			get
			{
				// Codes shorter than two characters fall back to English. For example "fr-fr"
				// gives French, while "de" gives English.
				if ( Language.Length > 1 )
				{
					switch( Language.Substring(0, 2) )
					{	
						case "zh":
							return g_rm_tchn;
						case "fr":
							return g_rm_fr;
						default:
							return g_rm_eng;
					}
				}else
				{
					return g_rm_eng;
				}
			}
		}


		/// <summary>
		/// Acts only for languages starting with "zh". It keeps each control's size and style, and
		/// errors while setting the font are swallowed so the recursion into children still runs.
		/// </summary>
		public static void UpdateFont(Control ctrl)
		{	
			if ( Language.Length > 1 )
			{
				if ( Language.StartsWith("zh") )
				{
					try
					{
						//WinComboBox 的下拉子项控件不在它的子控件集合中，所以这里需要特殊处理一下。
						if ( ctrl is Xceed.Editors.WinComboBox )
							UpdateFont((Control)((Xceed.Editors.WinComboBox)ctrl).DropDownControl);
						ctrl.Font = new System.Drawing.Font("MingLiu", ctrl.Font.Size, ctrl.Font.Style );
					}
					catch{}

					foreach (Control childCtrl in ctrl.Controls)
					{
						UpdateFont(childCtrl);
					}
				}
			}
		}


		public static void UpdateFont(Xceed.SmartUI.SmartItem ctrl)
		{	
			if ( Language.Length > 1 )
			{
				if ( Language.StartsWith("zh") )
				{
					try
					{
						ctrl.Font = new System.Drawing.Font("MingLiu", ctrl.Font.Size, ctrl.Font.Style );
					}
					catch{}

					foreach (Xceed.SmartUI.SmartItem childCtrl in ctrl.Items)
					{
						UpdateFont(childCtrl);
					}
				}
			}
		}

		public static string GetString(string ID)
		{
			try
			{
				// Both branches make the same lookup; the actual language choice happens in
				// current_rm.
				switch(Language)
				{	case "tchinese":
						return ConvertSpecialChars(current_rm.GetString( ID ));
					default:
						return ConvertSpecialChars(current_rm.GetString( ID ));
				}
			}
			catch
			{	
				// Reached only if the lookup itself throws. A missing key yields null from
				// GetString, and ConvertSpecialChars then returns that null rather than ID.
				return ID;
			}
		}

		public static string GetString(string ID, string parameter)
		{
			try
			{	
				// The single argument is wrapped so all overloads share ResolveParams.
				string[] paramlist = new string[1];
				paramlist[0] = parameter;
				return ResolveParams(ConvertSpecialChars(current_rm.GetString( ID )), paramlist );
			}
			catch
			{
			}
			return ID;
		}

		public static string GetString(string ID, string parameter1, string parameter2)
		{
			try
			{	
				string[] paramlist = new string[2];
				paramlist[0] = parameter1;
				paramlist[1] = parameter2;
				return ResolveParams(ConvertSpecialChars(current_rm.GetString( ID )), paramlist );
			}
			catch
			{
			}
			return ID;
		}

		public static string GetString(string ID, string parameter1, string parameter2, string parameter3)
		{
			try
			{	
				string[] paramlist = new string[3];
				paramlist[0] = parameter1;
				paramlist[1] = parameter2;
				paramlist[2] = parameter3;
				return ResolveParams(ConvertSpecialChars(current_rm.GetString( ID )), paramlist );
			}
			catch
			{
			}
			return ID;
		}

		public static string GetString(string ID, string[] paramlist)
		{
			try
			{	
				return ResolveParams(ConvertSpecialChars(current_rm.GetString( ID )), paramlist );
			}
			catch
			{
			}
			return ID;
		}

		private static string ConvertSpecialChars(string str)
		{
			try
			{
				string resStr = str;
				// Resource text stores a backslash followed by n or t, and these become real
				// newline and tab characters.
				resStr = resStr.Replace("\\n", "\n");
				resStr = resStr.Replace("\\t", "\t");
				return resStr;
			}
			catch
			{
				return str;
			}			
		}

		/// <summary>
		/// Only the first five elements are used. Placeholders are replaced in order, so "Copy %1
		/// to %2" with ["a","b"] gives "Copy a to b". A null list throws, and the original string
		/// is then returned.
		/// </summary>
		private static string ResolveParams(string str, string[] paramlist)
		{
			try
			{
				string resStr = str;
				if (paramlist.Length > 0)
					resStr = resStr.Replace("%1", paramlist[0]);
				if (paramlist.Length > 1)
					resStr = resStr.Replace("%2", paramlist[1]);
				if (paramlist.Length > 2)
					resStr = resStr.Replace("%3", paramlist[2]);
				if (paramlist.Length > 3)
					resStr = resStr.Replace("%4", paramlist[3]);
				if (paramlist.Length > 4)
					resStr = resStr.Replace("%5", paramlist[4]);
				return resStr;
			}
			catch
			{
				return str;
			}			
		}
	}
}
