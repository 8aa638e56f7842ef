using System;
using ADODB;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Summary description for SQLUtils.
    /// </summary>
    public class SQLUtils
    {
        /// <summary>
        /// Verifies the connection with the database
        /// </summary>
        /// <param name="ConnectionString">Connection String to be tested</param>
        /// <param name="ErrorMessage">Possible error that might have occured</param>
        /// <returns>True if connection is successful, else return false</returns>
        public static bool CheckSQLConnection(string ConnectionString, out string ErrorMessage)
        {
            
            // Callers get an empty string, never null, on success.
            ErrorMessage = "";
            object oMissing = Type.Missing;

            ADODB._Connection MyConnection = null;
                        
            try
            {
                MyConnection = new ADODB.Connection();
                // Empty user ID and password mean credentials must come from the connection string
                // itself; 0 is the connect-options argument.
                MyConnection.Open(ConnectionString, "", "", 0);
                MyConnection.Close();
                MyConnection = null;


            }
            catch (Exception Ex)
            {
               // The exception text is handed back instead of rethrown, so callers can show it
               // while validating rule settings.
               ErrorMessage = Ex.Message;
               return false;
            }
            finally
            {
                // Reached only when Open or a later step threw after the connection was created,
                // since the success path nulls it; Close errors are swallowed so the original
                // message survives.
                if (MyConnection != null)
                {
                    try
                    {
                        MyConnection.Close();
                    }
                    catch {}
                }

                MyConnection = null;
                    
            }

            return true;


        }

        /// <summary>
        /// This function is used to verify Query
        /// </summary>
        /// <param name="ConnectionString">Connection String to be tested</param>
        /// <param name="Query">Query to be tested</param>
        /// <param name="ErrorMessage">Possible error that might have occured</param>
        /// <returns>True if the query is successful, False otherwise</returns>
        public static bool SQLQueryTest(string ConnectionString, string Query, out string ErrorMessage)
        {
            ErrorMessage = "";
            bool bRetVal = false;

            object oMissing = Type.Missing;
            ADODB._Connection MyConnection =null;
            ADODB._Recordset MyRecordSet = null;

            try
            {

                MyConnection = new ADODB.Connection();
                MyConnection.Open(ConnectionString, "", "", 0);
                MyRecordSet = new ADODB.Recordset();
                // Forward-only cursor is enough because the query is only checked for running,
                // never read; any syntax or permission error from the server surfaces here as an
                // exception.
                MyRecordSet.Open(Query, MyConnection, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, 0);

                

                MyRecordSet.Close();
                MyRecordSet = null;

                MyConnection.Close();
                MyConnection = null;

                bRetVal = true;
            }
            catch (Exception Ex)
            {
               ErrorMessage = Ex.Message;
                // The return in catch still runs the finally block, so cleanup happens on failure
                // too.
                return false;
            }
            finally
            {
                // Cleanup runs in reverse order of opening: recordset first, then its connection.
                if (MyRecordSet != null)
                {
                    try
                    {
                        MyRecordSet.Close();
                    }
                    catch{}
                }

                MyRecordSet = null;

                if (MyConnection != null)
                {
                    try
                    {
                        MyConnection.Close();
                    }
                    catch{}
                }

                MyConnection = null;

            }

            return bRetVal;

        }

        
    }
}
