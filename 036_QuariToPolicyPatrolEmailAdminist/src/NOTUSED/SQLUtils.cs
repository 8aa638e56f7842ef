/*
 * Static helpers that work against a SQL Server database over ADODB, each taking a connection
 * string. They test a connection, check for a table by name in SYSOBJECTS, run a SQL script file
 * split into batches on GO lines, and pre-fill hourly rows for the next 240 hours in two tables.
 * Each returns a bool; failures are caught and either reported through an out message or simply
 * turned into false. The connection is opened and closed inside each call, so the methods share no
 * state.
 */
using System;
using ADODB;

namespace QuariTo.PolicyPatrol.Email.Administration.Components.NOTUSED
{
	public class SQLUtils
	{
		/// <summary>
		/// Succeeds only if Open does not throw; the exception text is passed back in ErrorMessage.
		/// </summary>
		public static bool CheckSQLConnection(string ConnectionString, out string ErrorMessage)
		{
			ErrorMessage = "";
			object oMissing = System.Type.Missing;

			_Connection cn = null;
			try
			{
				cn = new ADODB.ConnectionClass();		
				cn.Open(ConnectionString, "", "", 0);
				cn.Close();				
				cn = null;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return false;
			}
			finally
			{
				cn = null;
			}

			return true;
		}

		/// <summary>
		/// True only when SYSOBJECTS holds a row named TRAFFIC. Any exception, including a failed
		/// connection, also yields false, so false does not tell a missing table from an
		/// unreachable server.
		/// </summary>
		public static bool SQLDatabaseExists(string ConnectionString)
		{
			bool retval = false;

			object oMissing = System.Type.Missing;

			_Connection cn = null;
			_Recordset cu;
			try
			{
				cn = new ADODB.ConnectionClass();		
				
				cn.Open(ConnectionString, "", "", 0);	

				cu = new ADODB.RecordsetClass();

                string sQuery = "SELECT * FROM SYSOBJECTS WHERE NAME='TRAFFIC'";
				cu.Open(sQuery, cn, CursorTypeEnum.adOpenForwardOnly, LockTypeEnum.adLockOptimistic, 0);
					
				if (!cu.EOF)
				{
					retval = true;
				}

				cu.Close();
				cu = null;

				cn.Close();
				cn = null;
			}
			catch
			{
				return false;
			}	
			finally
			{
				cu = null;
				cn = null;
			}

			return retval;
		}

		/// <summary>
		/// Same check as SQLDatabaseExists, looking for SPAMCATEGORIES instead of TRAFFIC.
		/// </summary>
		public static bool SQLDatabaseExists_v5(string ConnectionString)
		{
			bool retval = false;

			object oMissing = System.Type.Missing;

			_Connection cn = null;
			_Recordset cu;
			try
			{
				cn = new ADODB.ConnectionClass();		
				
				cn.Open(ConnectionString, "", "", 0);	

				cu = new ADODB.RecordsetClass();

                string sQuery = "SELECT * FROM SYSOBJECTS WHERE NAME='SPAMCATEGORIES'";
				cu.Open(sQuery, cn, CursorTypeEnum.adOpenForwardOnly, LockTypeEnum.adLockOptimistic, 0);
					
				if (!cu.EOF)
				{
					retval = true;
				}

				cu.Close();
				cu = null;

				cn.Close();
				cn = null;
			}
			catch
			{
				return false;
			}	
			finally
			{
				cu = null;
				cn = null;
			}

			return retval;
		}
		
		public static bool CreateSQLDatabase(string ConnectionString, out string ErrorMessage)
		{
			ErrorMessage = "";

			object oMissing = System.Type.Missing;

			_Connection cn = null;
			try
			{
				// Read the SQL script into memory
				
				string sqlpath = Utils.MiscUtils.StripBackslash(Utils.RegUtils.GetPPString("ReportPath")) + @"\pp4_reportdbs.sql";

				if (System.IO.File.Exists(sqlpath))
				{
					cn = new ADODB.ConnectionClass();		
				
					cn.Open(ConnectionString, "", "", 0);					

					// Each GO on its own CRLF-delimited line becomes a '|' and the text is split
					// on it. For example "A\r\nGO\r\nB\r\nGO\r\n" gives "A", "B" and a trailing
					// empty piece.
					string sqlstring = Utils.MiscUtils.ReadFile(sqlpath).Replace("\r\nGO\r\n", "|");

					char[] insignificant = "|".ToCharArray();
					string[] sSQLScript = sqlstring.Split(insignificant);

					foreach (string sqlupdate in sSQLScript)
					{
						// Empty or whitespace-only pieces, such as the one after a final GO, are
						// not sent.
						if (sqlupdate.Trim().Length > 0)
						{							
							object o = 0;
							// A batch that throws stops the loop; batches already run stay applied
							// and the exception text is returned.
							cn.Execute(sqlupdate, out o, 0);
						}
					}
				
					cn.Close();
					cn = null;
				}
				else
				{
					ErrorMessage = "SQL script not found (" + sqlpath + ")";
					return false;
				}
				
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return false;
			}
			finally
			{
				cn = null;
			}

			return true;
		}

		/// <summary>
		/// Same as CreateSQLDatabase, but runs the pp4_reportdbs_v5.sql script.
		/// </summary>
		public static bool CreateSQLDatabase_v5(string ConnectionString, out string ErrorMessage)
		{
			ErrorMessage = "";

			object oMissing = System.Type.Missing;

			_Connection cn = null;
			try
			{
				// Read the SQL script into memory
				
				string sqlpath = Utils.MiscUtils.StripBackslash(Utils.RegUtils.GetPPString("ReportPath")) + @"\pp4_reportdbs_v5.sql";

				if (System.IO.File.Exists(sqlpath))
				{
					cn = new ADODB.ConnectionClass();		
				
					cn.Open(ConnectionString, "", "", 0);					

					string sqlstring = Utils.MiscUtils.ReadFile(sqlpath).Replace("\r\nGO\r\n", "|");

					char[] insignificant = "|".ToCharArray();
					string[] sSQLScript = sqlstring.Split(insignificant);

					foreach (string sqlupdate in sSQLScript)
					{
						if (sqlupdate.Trim().Length > 0)
						{							
							object o = 0;
							cn.Execute(sqlupdate, out o, 0);
						}
					}
				
					cn.Close();
					cn = null;
				}
				else
				{
					ErrorMessage = "SQL script not found (" + sqlpath + ")";
					return false;
				}
				
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return false;
			}
			finally
			{
				cn = null;
			}

			return true;
		}

		/// <summary>
		/// Makes sure ANTISPAM and RECIPVER each have one row per hour for 240 consecutive hours
		/// (ten days) starting at the current hour. Rows that already exist are left alone; missing
		/// ones are added with only their year, month, day and hour set.
		/// </summary>
		public static bool EnsureReportLog10DaysLength(string ConnectionString, out string ErrorMessage)
		{
			ErrorMessage = "";
            
			object oMissing = System.Type.Missing;

			_Connection cn = null;
			_Recordset cu = null;
			string sql;
			try
			{
                // Get the current hour & date
                System.DateTime dtScan = System.DateTime.Now;
                int count = 0;
               
                // Create the connection now, so that it is accessable through the loop
                cn = new ADODB.ConnectionClass();
                cn.Open(ConnectionString, "", "", 0);	

                // First generate the ANTISPAM records
                do
                {                                                           
                    // Create the cursor and find out if the date and hour exists                 
                    cu = new ADODB.RecordsetClass();
                    // Matches on the four date parts of dtScan. AddHours carries over day, month
                    // and year, so starting at hour 22, the third pass looks for hour 0 of the
                    // next day.
                    sql = "SELECT ANTISPAMID FROM ANTISPAM WHERE DATEYEAR=" + dtScan.Year.ToString() + " AND DATEMONTH=" + dtScan.Month.ToString() + " AND DATEDAY=" + dtScan.Day + " AND DATEHOUR=" + dtScan.Hour.ToString();
                    cu.Open(sql, cn, CursorTypeEnum.adOpenForwardOnly, LockTypeEnum.adLockOptimistic, 0);
                
                    // If it doesn't, add the record
                    if (cu.EOF)
                    {
                        ADODB.Recordset cv = new ADODB.RecordsetClass();

                        // A separate keyset recordset on the whole table is opened just to AddNew
                        // the missing hour.
                        cv.Open("ANTISPAM", cn, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, 0);  
                    
                        cv.AddNew(oMissing, oMissing);                       
                        cv.Fields["DateYear"].Value = dtScan.Year;
                        cv.Fields["DateMonth"].Value = dtScan.Month;
                        cv.Fields["DateDay"].Value = dtScan.Day;
                        cv.Fields["DateHour"].Value = dtScan.Hour;                  

                        cv.Update(oMissing, oMissing);

                        cv.Close();
                        cv = null;
                    }

                    // Tidy up
                    cu.Close();
                    cu = null;

                    // Increment the date by an hour
                    dtScan = dtScan.AddHours(1);
                    count++;

                } while (count < 240);
              
                // Then generate the RECIPVER records
                dtScan = System.DateTime.Now;
                count = 0;

                // Generate 240 sequential records
                do
                {                  
                    // Create the cursor and find out if the date and hour exists                   
                    cu = new ADODB.RecordsetClass();

                    sql = "SELECT RECIPVERID FROM RECIPVER WHERE DATEYEAR=" + dtScan.Year.ToString() + " AND DATEMONTH=" + dtScan.Month.ToString() + " AND DATEDAY=" + dtScan.Day + " AND DATEHOUR=" + dtScan.Hour.ToString();
                    cu.Open(sql, cn, CursorTypeEnum.adOpenForwardOnly, LockTypeEnum.adLockOptimistic, 0);
                
                    // If it doesn't, add the record
                    if (cu.EOF)
                    {
                        ADODB.Recordset cv = new ADODB.RecordsetClass();

                        cv.Open("RECIPVER", cn, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, 0);  
                    
                        cv.AddNew(oMissing, oMissing);                       
                        cv.Fields["DateYear"].Value = dtScan.Year;
                        cv.Fields["DateMonth"].Value = dtScan.Month;
                        cv.Fields["DateDay"].Value = dtScan.Day;
                        cv.Fields["DateHour"].Value = dtScan.Hour;                  

                        cv.Update(oMissing, oMissing);

                        cv.Close();
                        cv = null;
                    }

                    // Tidy up
                    cu.Close();
                    cu = null;

                    // Increment the date by an hour
                    dtScan = dtScan.AddHours(1);
                    count++;

                } while (count < 240);                                              

				// If an exception occurs partway through, rows already added in either table
				// remain.
				cn.Close();
				cn = null;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
				return false;
			}
			finally
			{
				cu = null;
				cn = null;
			}

			return true;
		}
	}
}
