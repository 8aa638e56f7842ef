/*
 * Reads and writes settings stored as registry string values under "Software\QuariTo\Policy
 * Patrol\5" in HKLM or HKCU, and under any HKLM path a caller names. The readers swallow every
 * exception and fall back to "" or to a default the caller gives, so a missing key, a missing
 * value and an unreachable machine all look like an unset value. The writers report failure as
 * false. The overloads that take a computer name use the remote registry. The Ex variants take a
 * PP_Computer and either call the local overload, or open a Monitoring remoting object on the
 * machine's IP and port, call the method of the same name there and then close the channel.
 */
using Microsoft.Win32;
using System;
using System.IO;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils {
    public class RegUtils {

        /// <summary>
        /// Returns true only when the Wizards key holds the string "1" under "skipwelcome_" plus
        /// the wizard name. A missing key leaves skey null, and a missing or non-string value
        /// leaves value null. In both cases the dereference throws into the empty catch, so the
        /// answer is false.
        /// </summary>
        public static bool SkipWelcomStepInWizard(string WizardName) {
            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey skey = hklm.OpenSubKey(@"Software\QuariTo\Policy Patrol\5\Wizards");

            try {

                string value = skey.GetValue("skipwelcome_" + WizardName) as string;

                if (value.Equals("1")) {
                    return true;
                }

            }
            catch { }
            finally {
                if (skey != null)
                    skey.Close();

                if (hklm != null)
                    hklm.Close();
            }
            return false;
        }

        /// <summary>
        /// Stores the string "1", which is the exact form that SkipWelcomStepInWizard compares
        /// against.
        /// </summary>
        public static void SetSkipWelcomStepInWizard(string WizardName) {
            RegistryKey hklm = Registry.LocalMachine;
            // The key is created first because the writable OpenSubKey below returns null for a
            // missing key. SetValue would then throw into the empty catch and leave the flag unset
            // without reporting any error.
            RegistryKey skey = hklm.CreateSubKey(@"Software\QuariTo\Policy Patrol\5\Wizards");
            skey.Close();

            skey = hklm.OpenSubKey(@"Software\QuariTo\Policy Patrol\5\Wizards", true);

            try {

                skey.SetValue("skipwelcome_" + WizardName, "1");
            }
            catch { }
            finally {
                if (skey != null)
                    skey.Close();

                if (hklm != null)
                    hklm.Close();
            }

        }

        /// <summary>
        /// Reads a value from the HKLM product key as text through ToString, so a non-string value
        /// such as a DWORD 5 comes back as "5". A missing key or value makes the chained call
        /// throw, and the catch turns that into "".
        /// </summary>
        public static string GetPPString(string ValueName) {

            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey skey = hklm.OpenSubKey(@"Software\QuariTo\Policy Patrol\5");

            try {

                string s = skey.GetValue(ValueName).ToString();
                if (s != null)
                    return s;

            }
            catch { }
            finally {
                if (skey != null)
                    skey.Close();

                if (hklm != null)
                    hklm.Close();
            }
            return "";

        }

        /// <summary>
        /// Does the same lookup against another machine's HKLM through OpenRemoteBaseKey. The outer
        /// try also covers the connection, so an unreachable host or denied remote registry access
        /// returns "" instead of throwing.
        /// </summary>
        public static string GetPPString(string Computer, string ValueName) {

            try {
                RegistryKey hklm = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, Computer);
                RegistryKey skey = hklm.OpenSubKey(@"Software\QuariTo\Policy Patrol\5");

                try {

                    string s = skey.GetValue(ValueName).ToString();
                    if (s != null)
                        return s;

                }
                catch { }
                finally {
                    if (skey != null)
                        skey.Close();

                    if (hklm != null)
                        hklm.Close();
                }

            }
            catch { }
            return "";

        }

        /// <summary>
        /// Works like the two-argument remote overload, but every failure path returns Default
        /// instead of "". The caller therefore chooses the value used when the setting is absent or
        /// the machine can't be read.
        /// </summary>
        public static string GetPPString(string Computer, string ValueName, string Default) {

            try {
                RegistryKey hklm = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, Computer);
                RegistryKey skey = hklm.OpenSubKey(@"Software\QuariTo\Policy Patrol\5");

                try {

                    string s = skey.GetValue(ValueName).ToString();
                    if (s != null)
                        return s;

                }
                catch { }
                finally {
                    if (skey != null)
                        skey.Close();

                    if (hklm != null)
                        hklm.Close();
                }

            }
            catch { }
            return Default;

        }

        /// <summary>
        /// For a local PP_Computer this returns GetPPString(ValueName). Otherwise the value comes
        /// from the remote Monitoring object, with "" as its default. The result stays "" when the
        /// remoting connection fails or anything throws.
        /// </summary>
        public static string GetPPStringEx(PP_Computer Computer, string ValueName) {

            string result = "";

            try
            {
                if (Computer.IsLocal)
                {
                    result = GetPPString(ValueName);
                }
                else
                {
                    Monitoring p = null;
                    System.Runtime.Remoting.Channels.IChannel mychannel = null;

                    string remoteuri = Computer.IP;
                    int MonitorPort = Computer.RemotePort;
                    string ErrorMessage = null;
                    if (RemotingUtils.GetRemoteMonitorObject(remoteuri, MonitorPort, out p, out mychannel, out ErrorMessage))
                    {
                        result = p.GetPPString(ValueName, "");
                    }

                    // The channel is closed whenever one was created, even when
                    // GetRemoteMonitorObject reported failure.
                    if (mychannel != null)
                    {
                        RemotingUtils.CloseMonitoringObject(mychannel, out ErrorMessage);
                    }

                }

            }
            catch { }
            return result;

        }


        /// <summary>
        /// Reads the per-user (HKCU) counterpart of GetPPString, with the same ToString conversion
        /// and "" on any failure.
        /// </summary>
        public static string GetPPCurrentUserString(string ValueName) {

            RegistryKey hklm = Registry.CurrentUser;
            RegistryKey skey = hklm.OpenSubKey(@"Software\QuariTo\Policy Patrol\5");

            try {

                string s = skey.GetValue(ValueName).ToString();
                if (s != null)
                    return s;

            }
            catch { }
            finally {
                if (skey != null)
                    skey.Close();

                if (hklm != null)
                    hklm.Close();
            }
            return "";
        }

        /// <summary>
        /// Parses the per-user string as an int. An absent setting reads as "", which
        /// Convert.ToInt32 rejects, so DefaultValue is returned. For example, a stored "30" gives
        /// 30, while "abc" or a missing value gives DefaultValue.
        /// </summary>
        public static int GetPPCurrentUserInt(string ValueName, int DefaultValue) {
            int ret = DefaultValue;
            try {
                ret = Convert.ToInt32(GetPPCurrentUserString(ValueName));
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// Writes a per-user string. The key is opened, not created, so if it doesn't exist skey is
        /// null, SetValue throws and the method returns false. The finally block still runs before
        /// that false is returned.
        /// </summary>
        public static bool SetPPCurrentUserString(string ValueName, string Value) {

            RegistryKey hklm = Registry.CurrentUser;
            RegistryKey skey = hklm.OpenSubKey(@"Software\QuariTo\Policy Patrol\5", true);

            try {

                skey.SetValue(ValueName, Value);
            }
            catch { return false; }
            finally {
                if (skey != null)
                    skey.Close();

                if (hklm != null)
                    hklm.Close();
            }

            return true;
        }

        /// <summary>
        /// Does the same write against HKLM. It needs the product key to exist and the process to
        /// have write access there; otherwise it returns false.
        /// </summary>
        public static bool SetPPString(string ValueName, string Value) {

            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey skey = hklm.OpenSubKey(@"Software\QuariTo\Policy Patrol\5", true);

            try {

                skey.SetValue(ValueName, Value);
            }
            catch { return false; }
            finally {
                if (skey != null)
                    skey.Close();

                if (hklm != null)
                    hklm.Close();
            }

            return true;
        }

        /// <summary>
        /// Writes through the remote registry. The remote hive and key are opened before the try,
        /// so exceptions raised while opening them reach the caller. A missing key (null skey) or a
        /// failed SetValue is returned as false.
        /// </summary>
        public static bool SetPPString(string Computer, string ValueName, string Value) {


            RegistryKey hklm = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, Computer);
            RegistryKey skey = hklm.OpenSubKey(@"Software\QuariTo\Policy Patrol\5", true);

            try {

                skey.SetValue(ValueName, Value);
            }
            catch { return false; }
            finally {
                if (skey != null)
                    skey.Close();

                if (hklm != null)
                    hklm.Close();
            }

            return true;
        }

        /// <summary>
        /// Local machines are written directly through SetPPString. A remote write returns true
        /// only when the remoting connection succeeds and the remote SetPPString returns true. This
        /// method has no catch, so remoting exceptions reach the caller.
        /// </summary>
        public static bool SetPPStringEx(PP_Computer Computer, string ValueName, string Value) {

            if (Computer.IsLocal) {
                return SetPPString(ValueName, Value);
            }

            bool ret = false;

            Monitoring p = null;
            System.Runtime.Remoting.Channels.IChannel mychannel = null;

            string remoteuri = Computer.IP;
            int MonitorPort = Computer.RemotePort;
            string ErrorMessage = null;
            if (RemotingUtils.GetRemoteMonitorObject(remoteuri, MonitorPort, out p, out mychannel, out ErrorMessage)) {
                if (p.SetPPString(ValueName, Value)) {
                    ret = true;
                }
            }

            if (mychannel != null) {
                RemotingUtils.CloseMonitoringObject(mychannel, out ErrorMessage);
            }

            return ret;

        }

        /// <summary>
        /// Reads from any HKLM path. s starts as DefValue and is overwritten only when GetValue
        /// yields a value, because a missing key or value throws before the assignment. For
        /// example, a missing value with DefValue "25" returns "25".
        /// </summary>
        public static string GetLocalMachineCustomString(string Path, string ValueName, string DefValue) {
            string s = DefValue;

            try {

                RegistryKey hklm = Registry.LocalMachine;
                RegistryKey skey = hklm.OpenSubKey(Path);

                s = skey.GetValue(ValueName).ToString();

                if (s == null)
                    s = "";

                skey.Close();
                hklm.Close();
            }
            catch { }

            return s;
        }

        /// <summary>
        /// Reads from the remote machine: it returns the value's text, or DefValue when the host,
        /// the key or the value cannot be read.
        /// </summary>
        public static string GetLocalMachineCustomString(string Computer, string Path, string ValueName, string DefValue) {
            try {
                RegistryKey hklm = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, Computer);
                RegistryKey skey = hklm.OpenSubKey(Path);

                try {

                    string s = skey.GetValue(ValueName).ToString();
                    if (s != null)
                        return s;

                }
                catch { }
                finally {
                    if (skey != null)
                        skey.Close();

                    if (hklm != null)
                        hklm.Close();
                }

            }
            catch { }
            return DefValue;

        }

        /// <summary>
        /// Routes to the local reader or to the remote Monitoring object, and passes DefValue to
        /// both. If the remoting connection fails or an exception escapes, the result is "" rather
        /// than DefValue, because s starts empty.
        /// </summary>
        public static string GetLocalMachineCustomStringEx(PP_Computer Computer, string Path, string ValueName, string DefValue) {

            string s = "";

            try
            {
                if (Computer.IsLocal)
                {
                    s = GetLocalMachineCustomString(Path, ValueName, DefValue);
                }
                else
                {
                    Monitoring p = null;
                    System.Runtime.Remoting.Channels.IChannel mychannel = null;

                    string remoteuri = Computer.IP;
                    int MonitorPort = Computer.RemotePort;
                    string ErrorMessage = null;
                    if (RemotingUtils.GetRemoteMonitorObject(remoteuri, MonitorPort, out p, out mychannel, out ErrorMessage))
                    {
                        s = p.GetLocalMachineCustomString(Path, ValueName, DefValue);
                    }


                    if (mychannel != null)
                    {
                        RemotingUtils.CloseMonitoringObject(mychannel, out ErrorMessage);
                    }

                }
            }
            catch { }
            return s;

        }

        /// <summary>
        /// Opens the path for writing. If the path is absent, it creates it and opens it again so
        /// that SetValue has a writable handle. Any exception, including missing HKLM write rights,
        /// returns false.
        /// </summary>
        public static bool SetLocalMachineCustomString(string Path, string ValueName, string Value) {

            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey skey = hklm.OpenSubKey(Path, true);

            try {

                if (skey == null)
                    hklm.CreateSubKey(Path);

                skey = hklm.OpenSubKey(Path, true);
                skey.SetValue(ValueName, Value);
            }
            catch { return false; }
            finally {
                if (skey != null)
                    skey.Close();

                if (hklm != null)
                    hklm.Close();
            }

            return true;
        }

        /// <summary>
        /// Does the same create-if-missing write on a remote machine's HKLM. The remote hive is
        /// opened outside the try, so a failure to connect is thrown to the caller.
        /// </summary>
        public static bool SetLocalMachineCustomString(string Computer, string Path, string ValueName, string Value) {

            RegistryKey hklm = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, Computer);
            RegistryKey skey = hklm.OpenSubKey(Path, true);

            try {

                if (skey == null)
                    hklm.CreateSubKey(Path);

                skey = hklm.OpenSubKey(Path, true);
                skey.SetValue(ValueName, Value);
            }
            catch { return false; }
            finally {
                if (skey != null)
                    skey.Close();

                if (hklm != null)
                    hklm.Close();
            }

            return true;
        }

        /// <summary>
        /// Local machines go straight to SetLocalMachineCustomString, and remote ones to the
        /// Monitoring object's method of the same name. The result is true only when the connection
        /// succeeds and that call returns true.
        /// </summary>
        public static bool SetLocalMachineCustomStringEx(PP_Computer Computer, string Path, string ValueName, string Value) {

            if (Computer.IsLocal) {
                return SetLocalMachineCustomString(Path, ValueName, Value);
            }

            bool ret = false;

            Monitoring p = null;
            System.Runtime.Remoting.Channels.IChannel mychannel = null;

            string remoteuri = Computer.IP;
            int MonitorPort = Computer.RemotePort;
            string ErrorMessage = null;
            if (RemotingUtils.GetRemoteMonitorObject(remoteuri, MonitorPort, out p, out mychannel, out ErrorMessage)) {
                if (p.SetLocalMachineCustomString(Path, ValueName, Value)) {
                    ret = true;
                }
            }

            if (mychannel != null) {
                RemotingUtils.CloseMonitoringObject(mychannel, out ErrorMessage);
            }

            return ret;
        }

    }
}
