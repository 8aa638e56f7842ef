/*
 * Tests through ADODB whether a connection string opens and whether a query opens as a
 * forward-only recordset, returning false with the exception message on failure. Finally blocks
 * close whatever is still open and ignore errors from closing.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components {
    using System;
    using ADODB;

	public class SQLUtils
	{
		public static bool CheckSQLConnection(string ConnectionString, out string ErrorMessage)
		{
			ErrorMessage="";
			object obj = System.Type.Missing;
			ADODB._Connection c = null;
			try{
				c=new ConnectionClass();
				// Empty user and password arguments mean any credentials must come from the
				// connection string.
				c.Open(ConnectionString, "", "", 0);
				c.Close();
				// Nulling after a successful close keeps the finally block from closing twice.
				c=null;
			}
			catch(Exception e){
				ErrorMessage=e.Message;
				return false;
			}
			finally {
				try {
					if(c!=null)c.Close();
				} catch { }
				c=null;
			}
			return true;
		}

		public static bool SQLQueryTest(string ConnectionString, string Query, out string ErrorMessage)
		{
			ErrorMessage="";
			bool returnValue=false;
			object obj = System.Type.Missing;
			ADODB._Connection c = null;
			ADODB._Recordset rs=null;
			try{
				c=new ConnectionClass();
				c.Open(ConnectionString, "", "", 0);
				rs=new RecordsetClass();
				// Rows are never read, so success only means the query opened.
				rs.Open(Query, c, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockOptimistic, 0);
				rs.Close();
				rs=null;
				c.Close();
				c=null;
				returnValue=true;
			}
			catch(Exception e){
				ErrorMessage=e.Message;
				// The finally block still runs after this return.
				return false;
			}
			finally {
				try {
					if(rs!=null) rs.Close();
				} catch { }
				rs=null;
				try {
					if(c!=null) c.Close();
				} catch { }
				c=null;
			}	
			return returnValue;
		}
	}
}
