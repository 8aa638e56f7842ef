/*
 * Checks and prepares SQL Server databases over ADODB COM connections; each method opens its own
 * connection from the given connection string. The existence checks query the SYSDATABASES and
 * SYSOBJECTS catalogs by name, escape names with SqlQuote, and report any error as false. The two
 * create methods run a script file batch by batch, and the instance variant first replaces
 * %DBNAME% with the requested name. EnsureReportLog10DaysLength pre-creates one row per hour for
 * the coming ten days in the ANTISPAM and RECIPVER tables.
 */
using System;
using System.IO;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils {
    public class SQLUtils {

        /// <summary>
        /// Succeeds when the connection string can open a connection. Otherwise the exception's
        /// message is returned in ErrorMessage.
        /// </summary>
        public static bool CheckSQLConnection(string ConnectionString, out string ErrorMessage) {
            ErrorMessage = "";
            
            object m_value = System.Type.Missing;
            ADODB._Connection conn = null;
            try {

                conn = new ADODB.ConnectionClass();
                conn.Open(ConnectionString, "", "", 0);
                conn.Close();
                conn = null;

            } catch (Exception e) {
                ErrorMessage = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Doubles single quotes so that a name can sit inside a '...' SQL literal; for example,
        /// O'Neil becomes O''Neil. A null value becomes "".
        /// </summary>
        private static string SqlQuote(string Value) {
            return Value == null ? "" : Value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true when SYSDATABASES has a row named DatabaseName; the recordset is only
        /// tested for EOF, so one match is enough. Connection or query errors also give false, so
        /// false doesn't separate "absent" from "could not check".
        /// </summary>
        public static bool SQLDatabaseInstanceExists(string ConnectionString, string DatabaseName) {

            bool rv = false;
            object m_value = System.Type.Missing;
            ADODB._Connection conn = null;
            ADODB._Recordset rs = null;

            try {



                conn = new ADODB.ConnectionClass();
                conn.Open(ConnectionString, "", "", 0);

                rs = new ADODB.RecordsetClass();
                string s = "SELECT NAME FROM SYSDATABASES WHERE NAME ='" + SqlQuote(DatabaseName) + "'";
                rs.Open(s, conn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, 0);

                if (!(rs.EOF)) {
                    rv = true;
                }

                rs.Close();
                rs = null;
                conn.Close();
                conn = null;

            } catch {
                return false;
            }

            return rv;
        }

        /// <summary>
        /// Fails with a "SQL script not found" message when Filename doesn't exist, after closing
        /// the connection it already opened. Batches run in file order, each with %DBNAME% replaced
        /// by Name. The first failing batch stops the run and returns its error, and earlier
        /// batches stay applied.
        /// </summary>
        public static bool CreateSQLDatabaseInstance(string ConnectionString, string Filename, string Name, out string ErrorMessage) {

            ErrorMessage = "";
            object m_value = System.Type.Missing;
            ADODB._Connection conn = null;

            try {

                conn = new ADODB.ConnectionClass();
                conn.Open(ConnectionString, "", "", 0);

                if (System.IO.File.Exists(Filename)) {

                    // Batches are split by turning each CRLF-GO-CRLF into '|' and splitting on
                    // '|', so the script text must contain no '|' of its own. For example,
                    // "A\r\nGO\r\nB\r\nGO\r\n" becomes "A|B|", which gives "A", "B" and an empty
                    // piece that the check below skips.
                    string sSchema = MiscUtils.ReadFile(Filename).Replace("\r\nGO\r\n", "|");
                    string[] s = sSchema.Split("|".ToCharArray());

                    foreach (string sCommand in s) {
                        if (sCommand.Trim().Length > 0 && !sCommand.Trim().Equals("GO")) {
                            conn.Execute(ReplaceScriptFieldCodes(sCommand, Name), out m_value, 0);
                        }

                    }
                } else {
                    ErrorMessage = "SQL script not found (" + Filename + ")";
                    conn.Close();
                    return false;
                }

                conn.Close();
                conn = null;

            } catch (Exception e) {
                ErrorMessage = e.Message;
                return false;
            }

            return true;

        }

        /// <summary>
        /// Replaces every occurrence of %DBNAME% with Name and inserts the value as it is, without
        /// quoting.
        /// </summary>
        private static string ReplaceScriptFieldCodes(string Input, string Name) {

            string retval = Input;
            retval = retval.Replace("%DBNAME%", Name);

            return retval;
        }

        /// <summary>
        /// Uses the same EOF test as SQLDatabaseInstanceExists, but against SYSOBJECTS in the
        /// database the connection string opens, and matches any object whose name equals
        /// TableName.
        /// </summary>
        public static bool SQLDatabaseExists(string ConnectionString, string TableName) {

            bool rv = false;
            object m_value = System.Type.Missing;
            ADODB._Connection conn = null;
            ADODB._Recordset rs = null;

            try {

                conn = new ADODB.ConnectionClass();
                conn.Open(ConnectionString, "", "", 0);

                rs = new ADODB.RecordsetClass();
                string s = "SELECT * FROM SYSOBJECTS WHERE NAME='" + SqlQuote(TableName) + "'";
                rs.Open(s, conn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, 0);

                if (!(rs.EOF)) {
                    rv = true;
                }

                rs.Close();
                rs = null;
                conn.Close();
                conn = null;

            } catch {
                return false;
            }

            return rv;
        }

        /// <summary>
        /// Runs a script with the same GO splitting as CreateSQLDatabaseInstance, but without
        /// %DBNAME% substitution.
        /// </summary>
        public static bool CreateSQLDatabase(string ConnectionString, string Filename, out string ErrorMessage) {

            ErrorMessage = "";
            object m_value = System.Type.Missing;
            ADODB._Connection conn = null;

            try {

                conn = new ADODB.ConnectionClass();
                conn.Open(ConnectionString, "", "", 0);

                if (System.IO.File.Exists(Filename)) {

                    string sSchema = MiscUtils.ReadFile(Filename).Replace("\r\nGO\r\n", "|");
                    string[] s = sSchema.Split("|".ToCharArray());
                   
                    foreach (string sCommand in s) {
                        if (sCommand.Trim().Length > 0 && !sCommand.Trim().Equals("GO")) {
                            conn.Execute(sCommand, out m_value, 0);
                        }
                    }
                } else {
                    ErrorMessage = "SQL script not found (" + Filename + ")";
                    conn.Close();
                    return false;
                }

                conn.Close();
                conn = null;

            } catch (Exception e) {
                ErrorMessage = e.Message;
                return false;
            }

            return true;

        }

        /// <summary>
        /// Starting with the current local hour, it checks 240 consecutive hours. For each hour it
        /// inserts a row with that year, month, day and hour into ANTISPAM unless the SELECT finds
        /// one already, then it repeats the pass for RECIPVER. Existing rows are left alone, so
        /// repeated calls only add the hours that have newly entered the window.
        /// </summary>
        public static bool EnsureReportLog10DaysLength(string ConnectionString, out string ErrorMessage) {

            ErrorMessage = "";
            object m_value = System.Type.Missing;
            ADODB._Connection conn = null;
            ADODB._Recordset rs = null;

            try {

                DateTime Now = System.DateTime.Now;

                int ix = 0;
                conn = new ADODB.ConnectionClass();
                conn.Open(ConnectionString, "", "", 0);

                do {
                    rs = new ADODB.RecordsetClass();
                    string s = "SELECT ANTISPAMID FROM ANTISPAM WHERE DATEYEAR=" + Now.Year.ToString() + " AND DATEMONTH=" + Now.Month.ToString() + " AND DATEDAY=" + Now.Day + " AND DATEHOUR=" + Now.Hour.ToString();
                    rs.Open(s, conn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, 0);

                    if (rs.EOF) {
                        ADODB.Recordset rs2 = new ADODB.RecordsetClass();
                        rs2.Open("ANTISPAM", conn, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, 0);


                        rs2.AddNew(m_value, m_value);
                        rs2.Fields["DateYear"].Value = Now.Year;
                        rs2.Fields["DateMonth"].Value = Now.Month;
                        rs2.Fields["DateDay"].Value = Now.Day;
                        rs2.Fields["DateHour"].Value = Now.Hour;
                        rs2.Update(m_value, m_value);
                        rs2.Close();
                        rs2 = null;
                    }

                    rs.Close();
                    rs = null;

                    // AddHours carries across day, month and year boundaries. For example, a run
                    // that starts at 23:40 on a month's last day uses hour 0 of the next month's
                    // first day on its second pass. 240 one-hour steps cover ten days, and minutes
                    // play no part because only the hour fields are written.
                    Now = Now.AddHours(1);
                    ix++;
                } while (ix < 240);

                // The second loop starts again from a fresh DateTime.Now. Its window can therefore
                // begin one hour later than the first loop's if the clock crossed an hour in
                // between.
                Now = System.DateTime.Now;
                ix = 0;
                do {
                    rs = new ADODB.RecordsetClass();
                    string s = "SELECT RECIPVERID FROM RECIPVER WHERE DATEYEAR=" + Now.Year.ToString() + " AND DATEMONTH=" + Now.Month.ToString() + " AND DATEDAY=" + Now.Day + " AND DATEHOUR=" + Now.Hour.ToString();
                    rs.Open(s, conn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, 0);

                    if (rs.EOF) {
                        ADODB.Recordset rs2 = new ADODB.RecordsetClass();
                        rs2.Open("RECIPVER", conn, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, 0);


                        rs2.AddNew(m_value, m_value);
                        rs2.Fields["DateYear"].Value = Now.Year;
                        rs2.Fields["DateMonth"].Value = Now.Month;
                        rs2.Fields["DateDay"].Value = Now.Day;
                        rs2.Fields["DateHour"].Value = Now.Hour;
                        rs2.Update(m_value, m_value);
                        rs2.Close();
                        rs2 = null;
                    }

                    rs.Close();
                    rs = null;

                    Now = Now.AddHours(1);
                    ix++;
                } while (ix < 240);


                conn.Close();
                conn = null;

            } catch (Exception e) {
                ErrorMessage = e.Message;
                return false;
            }

            return true;

        }

    }
}
