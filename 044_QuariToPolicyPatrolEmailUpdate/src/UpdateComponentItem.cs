/*
 * Wraps one update module file behind a single interface, whether the file is a .NET assembly
 * holding a BaseUpdateClass subclass or a native DLL driven through the PP4_UpdateWrap.dll
 * exports. The constructor loads the module and reads its interval, event info and last update
 * time. ShouldRunUpdate then compares the current time with m_nextupdate. RunUpdate runs the
 * update and post-update steps and reports whether components should be reloaded or an application
 * run. The three schedule fields, m_timespan, m_lastupdated and m_nextupdate, are shared by all
 * three methods, and RunUpdate moves the next due time forward.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ServiceProcess;

namespace QuariTo.PolicyPatrol.Email.Update
{
    /// <summary>
    /// RunUpdate maps module code 0 to Success and 99 to Skipped; any other code, a failed
    /// post-update step or an exception gives Failure.
    /// </summary>
    public enum PP_UpdateReturnValue
    {
        Success = 0,
        Failure = 1,
        Skipped = 99
    }

    public class UpdateComponentItem
    {
        // member variables
        private string m_filename;
        /// <summary>
        /// Set when Filename loads as a managed assembly; it picks which branch RunUpdate takes.
        /// </summary>
        private bool m_netcomponent;
        /// <summary>
        /// On the Policy Patrol schedule this stays zero until ShouldRunUpdate computes it, so a
        /// RunUpdate call made first sets m_nextupdate equal to m_lastupdated.
        /// </summary>
        private TimeSpan m_timespan;
        private DateTime m_lastupdated;
        private DateTime m_nextupdate;
        private bool m_usingppschedule;
        private BaseUpdateClass m_updateClass;
        /// <summary>
        /// Read from the module at load time and exposed unchanged through EventType and EventCode.
        /// </summary>
        private int m_eventtype;
        private int m_eventcode;

        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int ReloadAfterUpdate([MarshalAs(UnmanagedType.LPStr)] string Filename, out int nReload);
        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int GetUpdateInterval([MarshalAs(UnmanagedType.LPStr)] string Filename, out int nUpdateIntervalMin);
        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int GetEventInfo([MarshalAs(UnmanagedType.LPStr)] string Filename, out int nType, out int nCode);
        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int PostUpdate([MarshalAs(UnmanagedType.LPStr)] string Filename);
        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int RunApplicationAfterUpdate([MarshalAs(UnmanagedType.LPStr)] string Filename, out IntPtr pRunAppFilename);
        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int GetLastUpdated( [MarshalAs(UnmanagedType.LPStr)] string Filename, out int nYear, out int nMonth, out int nDay, out int nHour, out int nMinute );
        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int ComponentUpdate([MarshalAs(UnmanagedType.LPStr)] string Filename, [MarshalAs(UnmanagedType.LPStr)] string Param1,
            [MarshalAs(UnmanagedType.LPStr)] string Param2, [MarshalAs(UnmanagedType.LPStr)] string Param3, [MarshalAs(UnmanagedType.LPStr)] string Param4,
            [MarshalAs(UnmanagedType.LPStr)] string Param5, int nParam1, int nParam2, int nParam3, int nParam4, int nParam5);

        /// <summary>
        /// The native export signals an application to run with a nonzero result, and the pointer
        /// is read as an ANSI string; on zero the method returns false with an empty name.
        /// </summary>
        protected static bool RunApplicationAfterUpdate(string Filename, out string RunAppFilename)
        {
            RunAppFilename = "";
            IntPtr ptr = IntPtr.Zero;
            if (RunApplicationAfterUpdate(Filename, out ptr) != 0)
            {
                RunAppFilename = Marshal.PtrToStringAnsi(ptr);
                return true;
            }

            return false;
        }

        private string m_datapath;

        /// <summary>
        /// Success stays false unless every step below completes. A missing update class, an
        /// unloadable file or invalid date parts all end with Success false and a log line.
        /// </summary>
        public UpdateComponentItem(CodeBase.Code4 cb, string DataPath, string Filename, out bool Success)
        {
            Success = false;
            m_filename = Filename;
            m_datapath = DataPath;

            try
            {
                int nInterval = 0;
                int nYear, nMonth, nDay, nHour, nMinute;

                // A .NET module carries a BaseUpdateClass subclass. Any other DLL is a native module,
                // reached through PP4_UpdateWrap.dll.
                System.Reflection.Assembly module = null;
                // LoadFrom throws BadImageFormatException for a native DLL, which is swallowed so
                // module stays null. Other load errors reach the outer catch.
                try
                {
                    module = System.Reflection.Assembly.LoadFrom(Filename);
                }
                catch (BadImageFormatException)
                {
                }

                m_netcomponent = (module != null);
                if (m_netcomponent)
                {
                    // The first type in GetTypes order that derives from BaseUpdateClass is used.
                    // Activator.CreateInstance needs it to have a public parameterless
                    // constructor.
                    foreach (Type t in module.GetTypes())
                    {
                        if (t.IsSubclassOf(typeof(BaseUpdateClass)))
                        {
                            m_updateClass = (BaseUpdateClass)Activator.CreateInstance(t);
                            break;
                        }
                    }

                    if (m_updateClass == null)
                    {
                        // Returning here leaves Success false and m_updateClass null.
                        LogUtils.LogToFile("!!!ERROR!!! component '" + m_filename + "' has no update class...");
                        return;
                    }

                    m_updateClass.GetUpdateInterval(out nInterval);
                    m_updateClass.GetEventInfo(out m_eventtype, out m_eventcode);
                    m_updateClass.GetLastUpdated(out nYear, out nMonth, out nDay, out nHour, out nMinute);
                }
                else
                {
                    GetUpdateInterval(m_filename, out nInterval);
                    GetEventInfo(m_filename, out m_eventtype, out m_eventcode);
                    GetLastUpdated(m_filename, out nYear, out nMonth, out nDay, out nHour, out nMinute);
                }

                // A negative interval puts the module on the Policy Patrol schedule, which
                // ShouldRunUpdate reads on each pass. Otherwise it runs every nInterval minutes after
                // its own last update.
                m_usingppschedule = (nInterval < 0);
                // For example, nInterval 90 with a last update at 10:00 gives a next update at
                // 11:30. Invalid date parts from the module make the DateTime constructor throw,
                // which the catch below turns into Success false.
                if (!m_usingppschedule)
                {
                    m_timespan = new TimeSpan(0, nInterval, 0);
                    m_lastupdated = new DateTime(nYear, nMonth, nDay, nHour, nMinute, 0);
                    m_nextupdate = m_lastupdated.Add(m_timespan);
                }

                Success = true;
            }
            catch (Exception ex)
            {
                LogUtils.LogToFile("!!!ERROR!!! loading component '" + m_filename + "' failed. Error:" + ex.Message);
            }
        }

        public bool ShouldRunUpdate(CodeBase.Code4 cb)
        {
            // The Policy Patrol schedule is the interval of the update settings (SYS_UPD_INTERVAL,
            // in days when SYS_UPD_UNIT is 1, else in hours) after PPLastUpdated. With no
            // PPLastUpdated the update is due at once.
            if (m_usingppschedule)
            {
                int nInterval = MiscUtils.GetSystemParameterInt(cb, m_datapath, "SYS_UPD_INTERVAL", 1);
                // With SYS_UPD_INTERVAL 2, SYS_UPD_UNIT 1 gives a 2-day span and any other unit
                // gives 2 hours. The defaults of 1 and 1 give one day.
                m_timespan = (MiscUtils.GetSystemParameterInt(cb, m_datapath, "SYS_UPD_UNIT", 1) == 1) ? new TimeSpan(nInterval, 0, 0, 0) : new TimeSpan(nInterval, 0, 0);
                string lastupdated = MiscUtils.GetPPRegValue("PPLastUpdated", "");
                m_lastupdated = (lastupdated.Length == 0) ? DateTime.MinValue : MiscUtils.StrDateToDate(lastupdated);
                m_nextupdate = m_lastupdated.Add(m_timespan);
            }

            // A current time equal to m_nextupdate already counts as due.
            return (DateTime.Now.CompareTo(m_nextupdate) >= 0);
        }

        /// <summary>
        /// The schedule is advanced before the module runs, so a skipped, failed or throwing update
        /// still waits a full m_timespan before it is due again.
        /// </summary>
        public PP_UpdateReturnValue RunUpdate(bool useproxy, string proxyhost, int proxyport, string proxyuser, string proxypassword, bool proxypassiveftp, out bool ReloadComponents, out bool RunApplication, out string ApplicationFilename)
        {
            LogUtils.LogToFile("Running component update '" + m_filename + "'...");
            ReloadComponents = false;
            RunApplication = false;
            ApplicationFilename = "";

            try
            {
                m_lastupdated = DateTime.Now;
                m_nextupdate = m_lastupdated.Add(m_timespan);

                // Set last updated reg value
                if (m_usingppschedule)
                    MiscUtils.SetPPRegValue("PPLastUpdated", m_lastupdated.ToString("yyyyMMddHHmm"));

                if (false == m_netcomponent)
                {
                    // Proxy host, user and password fill the first three string parameters, and
                    // the last two are empty. The integers are useproxy as 1 or 0, the port,
                    // passive FTP as 1 or 0, then two zeros.
                    switch (ComponentUpdate(m_filename,
                                      proxyhost, proxyuser, proxypassword, "",
                                      "", (useproxy == true) ? 1 : 0, proxyport, (proxypassiveftp == true) ? 1 : 0, 0, 0))
                    {
                        case 0: // success!
                            // post update
                            if (PostUpdate(m_filename) != 0)
                            {
                                LogUtils.LogToFile("!!!ERROR!!! component post update '" + m_filename + "' failed...");
                                return PP_UpdateReturnValue.Failure;
                            }

                            int nReload = 0;
                            // The call's return value is not checked. Any nonzero nReload requests
                            // a reload.
                            ReloadAfterUpdate(m_filename, out nReload);
                            ReloadComponents = (nReload == 0) ? false : true;
                            String szAppFilename = "";
                            // The output values are set only after the update and post-update
                            // steps both succeed; any earlier return leaves them false or empty.
                            if (RunApplicationAfterUpdate(m_filename, out szAppFilename))
                            {
                                RunApplication = true;
                                ApplicationFilename = szAppFilename;
                            }
                            break;

                        case 99:
                            LogUtils.LogToFile("component update '" + m_filename + "' skipped...");
                            return PP_UpdateReturnValue.Skipped;

                        default:
                            LogUtils.LogToFile("!!!ERROR!!! component update '" + m_filename + "' failed...");
                            return PP_UpdateReturnValue.Failure;
                    }
                }
                else
                {
                    // The argument layout matches the native call, without the file name.
                    switch (m_updateClass.ComponentUpdate(proxyhost, proxyuser, proxypassword, "",
                                      "", (useproxy == true) ? 1 : 0, proxyport, (proxypassiveftp == true) ? 1 : 0, 0, 0))
                    {
                        case 0: // success!
                            // post update
                            if (m_updateClass.PostUpdate() != 0)
                            {
                                LogUtils.LogToFile("!!!ERROR!!! component post update '" + m_filename + "' failed...");
                                return PP_UpdateReturnValue.Failure;
                            }

                            int nReload = 0;
                            m_updateClass.ReloadAfterUpdate(out nReload);
                            ReloadComponents = (nReload == 0) ? false : true;
                            String szAppFilename = "";
                            // Unlike the native wrapper, which accepts any nonzero result, the
                            // managed path requests an application only when the result is exactly
                            // 1.
                            if (1 == m_updateClass.RunApplicationAfterUpdate(out szAppFilename))
                            {
                                RunApplication = true;
                                ApplicationFilename = szAppFilename;
                            }
                            break;

                        case 99:
                            LogUtils.LogToFile("component update '" + m_filename + "' skipped...");
                            return PP_UpdateReturnValue.Skipped;

                        default:
                            LogUtils.LogToFile("!!!ERROR!!! component update '" + m_filename + "' failed...");
                            return PP_UpdateReturnValue.Failure;
                    }
                }
                 LogUtils.LogToFile("Component update completed'" + m_filename + "'...");
                return PP_UpdateReturnValue.Success;
            }
            catch (Exception ex)
            {
                // The exception is logged and Failure returned, but the advanced m_lastupdated and
                // m_nextupdate, and any registry write, are kept.
                LogUtils.LogToFile("!!!ERROR!!! component update '" + m_filename + "' failed. Error:" + ex.Message);
            }
            return PP_UpdateReturnValue.Failure;
        }

        /// <summary>
        /// Both values come from the module's GetEventInfo during construction and stay zero if
        /// loading stopped before that call.
        /// </summary>
        public int EventType
        {
            get { return m_eventtype; }
        }
        public int EventCode
        {
            get { return m_eventcode; }
        }
        public string Filename
        {
            get { return m_filename; }
        }
    }
}
