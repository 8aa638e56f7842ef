/*
 * Static helpers read typed values from an ASP.NET session or from a name-value collection such as
 * a query string. When the key is missing or the value does not convert, they return the caller's
 * default instead of throwing. One helper writes a session value.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Web.Utils {
	public class SessionUtils {
		public static bool GetSessionBoolValue(System.Web.SessionState.HttpSessionState session, string ValueName, bool Default) {
			bool retval = Default;
			try {
				// A missing key gives null, so the cast throws and the default is kept. Only a
				// boxed bool passes; a stored string "true" also falls back to the default.
				retval = (bool)session[ValueName];
			} catch	{}
			return retval;
		}

		public static string GetSessionStringValue(System.Web.SessionState.HttpSessionState session, string ValueName, string Default) {
			string retval = Default;
			try {
				retval = session[ValueName].ToString();
			} catch	{}
			return retval;
		}

		public static int GetSessionIntValue(System.Web.SessionState.HttpSessionState session, string ValueName, int Default) {
			int retval = Default;
			try {
				// The value is converted through its text, so a stored "42" or a boxed 42 both
				// give 42. Text like "4.2" or an out-of-range number leaves the default.
				retval = Convert.ToInt32(session[ValueName].ToString());
			} catch	{}
			return retval;
		}

		public static void SetSessionValue(System.Web.SessionState.HttpSessionState session, string ValueName, object Value) {
			session[ValueName] = Value;
		}

		public static int GetRequestQueryIntValue(System.Collections.Specialized.NameValueCollection list, string ValueName, int Default) {
			int retval = Default;
			try {
				retval = Convert.ToInt32(list[ValueName].ToString());
			} catch	{}
			return retval;
		}

		public static string GetRequestQueryStringValue(System.Collections.Specialized.NameValueCollection list, string ValueName, string Default) {
			string retval = Default;
			try {
				retval = list[ValueName].ToString();
			} catch	{}
			return retval;
		}

	}
}
