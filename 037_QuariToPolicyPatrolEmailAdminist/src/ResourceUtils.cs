using System;
using System.Resources;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.Editors;

namespace QuariTo.PolicyPatrol.Email.Administration.Resources
{
	/// <summary>
	/// Holds one resource manager per language, shared by the whole process. The "asfrench" set is
	/// used only by GetASString; GetString picks among the other three.
	/// </summary>
	public class ResourceUtils
	{
        private static ResourceManager g_rm_eng  = new ResourceManager("QuariTo.PolicyPatrol.Email.Administration.Resources.Languages.english",System.Reflection.Assembly.GetExecutingAssembly()); 
        private static ResourceManager g_rm_fr  = new ResourceManager("QuariTo.PolicyPatrol.Email.Administration.Resources.Languages.french",System.Reflection.Assembly.GetExecutingAssembly());
        private static ResourceManager g_rm_tchn  = new ResourceManager("QuariTo.PolicyPatrol.Email.Administration.Resources.Languages.tchinese",System.Reflection.Assembly.GetExecutingAssembly());
        private static ResourceManager g_rm_asfr  = new ResourceManager("QuariTo.PolicyPatrol.Email.Administration.Resources.Languages.asfrench",System.Reflection.Assembly.GetExecutingAssembly());

        private static bool readFont  = false;
        private static string zhfont  = "";

        public static string Language 
        {
            get { 
                                // The registry is read once per process, so a language change
                                // needs a restart. If the key or value is missing, the exception
                                // is swallowed, lang stays empty and readLang is still set. That
                                // makes every lookup fall back to English.
                                if (readLang == false) {
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5");

                    try {
                        lang = key.GetValue("Lang").ToString().ToLower();
                        
                    } catch {
                    } finally {
                       if (key != null) {
                        key.Close();
                       }
                    }

                    readLang = true;                    
                } 
 
                return lang;        
            }
        }

        private static bool readLang = false;
        private static string lang  = "";

        private static string ChineseFont
        {
            get 
            {
                if (readFont == false) 
                {
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\QuariTo\\Policy Patrol\\5");

                    try 
                    {
                        // Building a Font here only tests the stored name. If reading the value or
                        // building the font throws, the name falls back to MingLiu. Either result
                        // is cached for the life of the process.
                        zhfont = key.GetValue("font.zh").ToString().ToLower();
                        Font font  = new Font(zhfont, 10);

                    } 
                    catch 
                    {
                        zhfont = "MingLiu";

                    } 
                    finally 
                    {
                        if (key != null) {
                            key.Close();
                        }
                    }

                    readFont = true;                    
                } 

                return zhfont;        
            }       
        }

        private static ResourceManager current_rm {
            get {
                string str_lang = Language;

                // The first two letters pick the language, so "zh-tw" and "zh" both map to
                // tchinese. A code shorter than two characters, including the empty string after a
                // failed registry read, maps to English.
                if (str_lang.Length > 1) {
                    switch (str_lang.Substring(0, 2)) {
                        case "zh":
                            return g_rm_tchn;

                        case "fr":
                            return g_rm_fr;

                        default:
                            return g_rm_eng;
                    }
                }

                return g_rm_eng;
        	}
        }

        /// <summary>
        /// Example: path "C:\app", prefix "help", suffix ".htm" and Language "fr-fr" try
        /// "C:\app\help.fr-fr.htm" first. If that file is absent, "C:\app\help.htm" is used. When
        /// Language is empty the probe is "help..htm", which normally fails over to the plain name.
        /// </summary>
        public static string GetFileNameLanguage(string path, string prefix, string suffix) {
            string filename;

            if (suffix.StartsWith(".")) {
                suffix = suffix.TrimStart(new char[]{'.'});
            }

            filename = System.IO.Path.Combine(path, prefix + "." + Language + "." + suffix);

            if (File.Exists(filename))
                return filename;
            else
                return System.IO.Path.Combine(path, prefix + "." + suffix);

        }


        public static void UpdateFont(Control ctrl)
        {
            // Applies only when the language starts with "zh"; for other languages the control
            // tree is left untouched.
            if ((Language.Length > 1) && (Language.StartsWith("zh"))) 
            {
                try
                {
                    // The combo box's drop-down is updated as well, since it is reached separately
                    // from the child controls walked below.
                    if (ctrl is WinComboBox)
                        UpdateFont((ctrl as WinComboBox).DropDownControl);
                    // A failure on one control is ignored, and its children are still processed
                    // below.
                    ctrl.Font  = new System.Drawing.Font(ChineseFont, ctrl.Font.Size, ctrl.Font.Style);
                } catch {
                }                                              

                foreach (Control ctrlChild in ctrl.Controls)
                {
                    UpdateFont(ctrlChild);
                }
            }
        }


        public static void UpdateFont(SmartItem ctrl)
        {
            if ((Language.Length > 1) && (Language.StartsWith("zh"))) 
            {
                try
                {
                    ctrl.Font  = new System.Drawing.Font(ChineseFont, ctrl.Font.Size, ctrl.Font.Style);
                } catch {
                }                                              

                foreach (SmartItem itemChild in ctrl.Items)
                {
                    UpdateFont(itemChild);
                }
            }
        }
                
       /// <summary>
       /// Only widens a control, never narrows it. The text is measured in the control's current
       /// font, so run this after UpdateFont.
       /// </summary>
       public static void EnsureControlWidth(Control ctrl)
        {
            Graphics g  = null;

            try
            {
                g = ctrl.CreateGraphics();
                SizeF sizetext  = g.MeasureString(ctrl.Text, ctrl.Font);

                if (ctrl is WinCheckBox)
                {
                    // Adds room for the check box glyph beside the text.
                    sizetext  = new SizeF(sizetext.Width + 30, sizetext.Height);
                }

                if (ctrl.Width < sizetext.Width) {
                    // Example: text measuring 112.6 wide gives a width of 117, which is 112 plus a
                    // 5 pixel margin.
                    ctrl.Width  = (int)(sizetext.Width) + 5;
                }
            } catch {
            } finally
            {
                if (g != null) {
                    g.Dispose();
                }
            }
        }


		/// <summary>
		/// Get the localized string based on the ID provided (current language code retrieved from the registry)
		/// </summary>
		/// <param name="ID">The string ID</param>
		/// <returns>The required string in the current language, or the ID provided if there is an error</returns>
        public static string GetString(string ID) {
            try {
                // A null from the resource manager becomes an empty string in ConvertSpecialChars,
                // so an unknown ID yields "" rather than reaching the catch.
                return ConvertSpecialChars(current_rm.GetString(ID));
            } catch {}

            return ID;
        }

		/// <summary>
		/// Get the localized string based on the ID provided, substituting parameter1 for the first parameter in the string (current language code retrieved from the registry)
		/// </summary>
		/// <param name="ID">The string ID</param>
		/// <param name="parameter">The string to substitute</param>
		/// <returns>The required string in the current language, or the ID provided if there is an error</returns>
        public static string GetString(string ID, string parameter) {
            try {
                string [] parameters = {parameter};

                return ResolveParams(ConvertSpecialChars(current_rm.GetString(ID)), parameters);
            } catch {}

            return ID;
        }

		/// <summary>
		/// Get the localized string based on the ID provided, substituting parameter1 for the first parameter, and parameter2 for the second (current language code retrieved from the registry)
		/// </summary>
		/// <param name="ID">The string ID</param>
		/// <param name="parameter1">The first string to substitute</param>
		/// <param name="parameter2">The second string to substitute</param>
		/// <returns>The required string in the current language, or the ID provided if there is an error</returns>
        public static string GetString(string ID, string parameter1, string parameter2) {
            try {
                string [] parameters = {parameter1, parameter2};

                return ResolveParams(ConvertSpecialChars(current_rm.GetString(ID)), parameters);
            } catch {}

            return ID;
        }

		/// <summary>
		/// Get the localized string based on the ID provided, substituting parameter1 for the first parameter, parameter2 for the second and parameter3 for the third (current language code retrieved from the registry)
		/// </summary>
		/// <param name="ID">The string ID</param>
		/// <param name="parameter1">The first string to substitute</param>
		/// <param name="parameter2">The second string to substitute</param>
		/// <param name="parameter3">The third string to substitute</param>
		/// <returns>The required string in the current language, or the ID provided if there is an error</returns>
        public static string GetString(string ID, string parameter1, string parameter2, string parameter3) {
            try {
                string [] parameters = {parameter1, parameter2, parameter3};

                return ResolveParams(ConvertSpecialChars(current_rm.GetString(ID)), parameters);
            } catch {}

            return ID;
        }

		/// <summary>
		/// Get the localized string based on the ID provided, substituting the provided parameters for the parameters in the string (current language code retrieved from the registry)
		/// </summary>
		/// <param name="ID">The string ID</param>
		/// <param name="paramlist">List of string to substitute</param>
		/// <returns>The required string in the current language, or the ID provided if there is an error</returns>
        public static string GetString(string ID, string [] paramlist) {
            try {
                return ResolveParams(ConvertSpecialChars(current_rm.GetString(ID)), paramlist);
            } catch {}

            return ID;
        }

        /// <summary>
        /// Resource texts hold the literal two-character sequences \n and \t. This turns them into
        /// a real newline and tab. On null input it returns "".
        /// </summary>
        private static string ConvertSpecialChars(string str) {
            try {
                string strTarget = str;

                strTarget = strTarget.Replace("\\n", "\n");
                strTarget = strTarget.Replace("\\t", "\t");

                return strTarget;
            } catch {}

            return "";
        }

        /// <summary>
        /// Up to seven placeholders, %1 to %7, are replaced in order, and extra entries in
        /// paramlist are ignored. A value substituted early that itself contains a later token such
        /// as "%2" is replaced again in a later step. A null paramlist or null string yields "".
        /// </summary>
        private static string ResolveParams(string str, string [] paramlist) {
            try {
                string strTarget = str;

                if (paramlist.Length > 0) {strTarget = strTarget.Replace("%1", paramlist[0]);}
                if (paramlist.Length > 1) {strTarget = strTarget.Replace("%2", paramlist[1]);}
                if (paramlist.Length > 2) {strTarget = strTarget.Replace("%3", paramlist[2]);}
                if (paramlist.Length > 3) {strTarget = strTarget.Replace("%4", paramlist[3]);}
                if (paramlist.Length > 4) {strTarget = strTarget.Replace("%5", paramlist[4]);}
                if (paramlist.Length > 5) {strTarget = strTarget.Replace("%6", paramlist[5]);}
                if (paramlist.Length > 6) {strTarget = strTarget.Replace("%7", paramlist[6]);}

                return strTarget;
            } catch {}

            return "";
        }

        public static string GetASString(string componentId, bool getDesc, string orgString)
        {
            // Embedded NUL characters are stripped so the ID can match resource names.
            componentId = componentId.Replace("\0","");

            try
            {
                // Only French has component strings; every other language returns orgString. A
                // one-character code makes Substring throw, which is caught and also returns
                // orgString.
                if (Language.Length > 0)
                {
                    switch (Language.Substring(0, 2)) 
                    {
                        case "fr":
                            if (getDesc)
                            {
                                // Descriptions are stored under the component ID with "_DESC"
                                // appended.
                                return ConvertSpecialChars(g_rm_asfr.GetString(componentId+"_DESC"));                            
                            }
                            else
                            {
                                return ConvertSpecialChars(g_rm_asfr.GetString(componentId));
                            }
                    }
                }
            } catch {}

            return orgString;
        }

        public static string GetASString(string componentId, int paramNo, string orgString)
        {
            componentId = componentId.Replace("\0","");

            try
            {
                if (Language.Length > 0)
                {
                    switch (Language.Substring(0, 2)) 
                    {
                        case "fr":
                            // Example: componentId "Spam" with paramNo 2 looks up "Spam_PARAM_2".
                            return ConvertSpecialChars(g_rm_asfr.GetString(componentId + "_PARAM_" + paramNo));                            
                    }
                }
            } catch {}

            return orgString;
        }


	}
}
