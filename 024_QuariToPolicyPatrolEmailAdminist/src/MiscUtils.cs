/*
 * Shared helpers for registry lookup, path and string shaping, e-mail address extraction and a
 * license check. The license check reads every SERIAL in PP4_LICENSES and hands the list to the
 * Validator from PPE_LicVerLib. It accepts only an unexpired result of a listed product type.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Security.Cryptography;
using PPE_LicVerLib;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	/// <summary>
	/// Summary description for MiscUtils.
	/// </summary>
	public class MiscUtils
{
	public static string StripTrailingBackspace(string Path)
{
	// Only one trailing backslash is removed, so "c:\\" ends as "c:\".
	if (Path.EndsWith(@"\")) Path = Path.Substring(0, Path.Length - 1);
	return Path;
}

/// <summary>
/// Reads HKLM\Software\QuariTo\Policy Patrol\5. A missing key, missing value or non-string value
/// gives Default, because the exception is swallowed.
/// </summary>
public static string GetPPRegValue(string ValueName, string Default)
{
	string sValue = Default;
	try {
        RegistryKey hklm = Registry.LocalMachine; //HKLM
		RegistryKey rk1 = hklm.OpenSubKey("Software"); //HKLM\\Software
		RegistryKey rk2 = rk1.OpenSubKey("QuariTo");
		RegistryKey rk3 = rk2.OpenSubKey("Policy Patrol");
		RegistryKey rk4 = rk3.OpenSubKey("5");
		sValue = ((string)rk4.GetValue(ValueName));
		if (sValue == null) sValue = Default;
		rk4.Close(); rk3.Close(); rk2.Close(); rk1.Close(); hklm.Close();
	}
	catch {}
	return sValue;
} 

public static string CreatePathFilename(string Path, string Filename) => Path.EndsWith(@"\") ? Path + Filename : Path + "\\" + Filename;
public static string StripLineBreaks(string InputString, string ReplaceWith)
{
	string s = InputString;
	// CRLF is folded first so it counts as one break: "a\r\nb" with " " gives "a b", not "a  b".
	s = s.Replace("\r\n", "\n");
	s = s.Replace("\r", "\n");
	s = s.Replace("\n", ReplaceWith);
	return s;
}

public static string GetEmailDomain(string EmailAddress) {
	int nPos = EmailAddress.IndexOf("@");
	// Without an '@' the whole input comes back, so a bare domain passes through unchanged.
	return nPos != -1 ? EmailAddress.Substring(nPos + 1) : EmailAddress;
}

public static string GetEmailAddress(string Address)
{
	int nPos = Address.IndexOf("<");
	// Text with no '<' is returned as it stands, display name included.
	if (nPos == -1) return Address;
	var sb = new StringBuilder();
	bool bEmail = false;
	// Only characters inside angle brackets are kept, with a comma between groups. For example, "A
	// <a@x>, B <b@y>" gives "a@x,b@y".
	for (int i = 0; i < Address.Length; i++) {
		if (Address[i] == '<') {
			if (sb.Length > 0) sb.Append(",");
			bEmail = true;
		}
		else if (Address[i] == '>') bEmail = false;
		else if (bEmail) sb.Append(Address[i]);
	}
	return sb.ToString();
}

public static bool HasValidLicense(CodeBase.Code4 cb, string DataPath, out string ProductType, out bool Expired)
{
	ProductType = "";
	Expired = false;
	var Licenses = new LicenseList();
	var LicenseVerifier = new Validator();
	// If this open fails, the serial list stays empty and the validator still runs on it.
	var licTbl = new CodeBase.Data4(cb, DataPath + @"\PP4_LICENSES");
			
	if (cb.errorCode == 0) {
		var fSerial = new CodeBase.Field4(licTbl, "SERIAL");
		licTbl.top();
		while (licTbl.eof() == 0) { Licenses.Add(fSerial.str().Trim()); licTbl.skip(1); }
		licTbl.close();
	}

	bool HasCorrectProduct = false;
	short VersionCount = 0;
	int nLicenseCount = 0;
	bool IsEnterprise = false;
	bool DlpVacLicense = false;
	LicenseVerifier.AnyValidLicense(Licenses, ref HasCorrectProduct, ref ProductType, ref VersionCount, ref nLicenseCount, ref IsEnterprise, ref DlpVacLicense, ref Expired);
	if (HasCorrectProduct && !Expired) {
		// A valid, unexpired license of any other product type still returns false. ProductType
		// and Expired are left set for the caller.
		if (ProductType.Equals("PPE") || ProductType.Equals("PPS") || ProductType.Equals("PDS")) return true;
	}
	return false;
}
}
}
