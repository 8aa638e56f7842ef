/*
 * Static helpers that use ADODB connections to test a connection string, look for an object named
 * PP4_MAILBACKUP in SYSOBJECTS, and run a database setup script batch by batch. Each method opens
 * its own Connection and closes it in finally, ignoring errors from Close. Failure is reported
 * through the bool result, plus an error message where there is an out parameter.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components.NOTUSED
{
	using System;
	using System.IO;
	using ADODB;

	public class SQLUtils
	{
		public static bool CheckSQLConnection(string ConnectionString, out string ErrorMessage) {
			ErrorMessage = "";

			object missing = Type.Missing;
			Connection cn = null;
			try {
				cn = new Connection();
				// Opening and then closing is the whole test; any exception's message becomes
				// ErrorMessage.
				cn.Open(ConnectionString, "", "", 0);
				cn.Close();
				// Clearing cn after a normal close stops finally from closing it a second time.
				cn = null;
			} catch (Exception ex) {
				ErrorMessage = ex.Message;
				return false;
			} finally {
				if (cn != null) {
					try {
						cn.Close();
					} catch {}
				}
				cn = null;
			}
			return true;
		}

		public static bool SQLDatabaseExists(string ConnectionString) {
			bool retVal = false;

			object missing = Type.Missing;
			Connection cn = null;
			Recordset rs = null;
			try {
				cn = new Connection();
				cn.Open(ConnectionString, "", "", 0);
				rs = new Recordset();
				string SQLQueryString = "SELECT * FROM SYSOBJECTS WHERE NAME='" + "PP4_MAILBACKUP" + "'";
				rs.Open(SQLQueryString, cn, CursorTypeEnum.adOpenForwardOnly, LockTypeEnum.adLockOptimistic, 0);
				// Any matching row means the object exists; a query or connection error also
				// returns false, same as not found.
				if (!rs.EOF) {
					retVal = true;
				}
				rs.Close();
				rs = null;
				cn.Close();
				cn = null;
			} catch {
				return false;
			} finally {
				if (rs != null) {
					try {
						rs.Close();
					} catch {}
				}
				rs = null;
				if (cn != null) {
					try {
						cn.Close();
					} catch {}
				}
				cn = null;
			}
			return retVal;
		}

		public static bool CreateSQLDatabase(string ConnectionString, bool MSDESupport, out string ErrorMessage) {
			ErrorMessage = "";

			object missing = Type.Missing;
			Connection cn = null;

			try	{
				cn = new Connection();
				cn.Open(ConnectionString, "", "", 0);
				string ScriptPath = "";
				if (MSDESupport) {
                    ScriptPath = Utils.MiscUtils.StripBackslash(QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("MailBackupPath")) + "\\pp4b_dbs_notxtsrch.sql";
				} else {
                    ScriptPath = Utils.MiscUtils.StripBackslash(QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("MailBackupPath")) + "\\pp4b_dbs.sql";
				}
				if (File.Exists(ScriptPath)) {
                    // GO lines with CRLF on both sides become "|" separators, so "A\r\nGO\r\nB"
                    // splits into "A" and "B".
                    string buf = Utils.MiscUtils.ReadFile(ScriptPath).Replace("\r\nGO\r\n", "|");
					string[] strArray = buf.Split("|".ToCharArray());
					foreach (string s in strArray) {
						// Skips blank pieces and pieces that are only GO.
						if (s.Trim().Length > 0 && !s.Trim().Equals("GO")) {
							object RecordsAffected = 0;
							// Batches run in file order; the first failing batch jumps to catch,
							// and earlier batches are not undone here.
							cn.Execute(s, out RecordsAffected, 0);
						}
					}
				} else {
					ErrorMessage = "SQL script not found (" + ScriptPath + ")";
					cn.Close();
					return false;
				}
				cn.Close();
				cn = null;
			} catch(Exception ex) {
				ErrorMessage = ex.Message;
				return false;
			} finally {
				if (cn != null) {
					try {
						cn.Close();
					} catch {}
				}
				cn = null;
			}

			return true;
		}
	}
}
