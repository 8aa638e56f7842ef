using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CodeBase
{
	/// <summary>
	/// A container class for an Expression.
	/// </summary>
	/// <remarks>Used for such functions as Data4.pack(), Index4.seek() and related functions.</remarks>
	/// <example>
	/// The following example uses an Expr4 object in a Data4.pack() operation.
	/// Expr4 expr = new Expr4( dataFile, "FIELD2 == 'Reject'" );
	/// dataFile.pack( expr, 0, -1 );
	/// expr.free();
	/// </example>
	public class Expr4
	{
		/// <summary>
		/// Native EXPR4 pointer held as a 32-bit int, so this only works in a 32-bit process. 0
		/// means nothing is parsed.
		/// </summary>
		private int expr; //EXPR4 *

		[DllImport ("c4dll.dll")]
		private static extern int expr4parseLow([MarshalAs(UnmanagedType.I4)]int data4,[MarshalAs(UnmanagedType.LPStr)]string expression, [MarshalAs(UnmanagedType.I4)]int tagFile);

		[DllImport ("c4dll.dll")]
		private static extern Double expr4double([MarshalAs(UnmanagedType.I4)]int expr);

		[DllImport ("c4dll.dll")]
		private static extern int expr4dataCB([MarshalAs(UnmanagedType.I4)]int expr);

		[DllImport ("c4dll.dll")]
		private static extern void expr4freeCB([MarshalAs(UnmanagedType.I4)]int expr);

		[DllImport ("c4dll.dll")]
		private static extern int expr4lenCB([MarshalAs(UnmanagedType.I4)]int expr);
      
		[DllImport ("c4dll.dll")]
		private static extern short expr4nullLow([MarshalAs(UnmanagedType.I4)]int expr, [MarshalAs(UnmanagedType.I2)]short forAdd);

		[DllImport ("c4dll.dll")]
		private static extern void expr4sourceW([MarshalAs(UnmanagedType.I4)]int expr, StringBuilder buff);

		[DllImport ("c4dll.dll")]
		private static extern void expr4strW([MarshalAs(UnmanagedType.I4)]int expr, StringBuilder buff);

		[DllImport ("c4dll.dll")]
		private static extern short expr4typeCB([MarshalAs(UnmanagedType.I4)]int expr);

		[DllImport ("c4dll.dll")]
		private static extern int expr4true([MarshalAs(UnmanagedType.I4)]int expr);

		/// <summary>
		/// Default constructor for an Expr4 object. 
		/// </summary>
		public Expr4()
		{
			this.expr = 0;  
		}

		public Expr4(int ex)
		{
			// The handle is taken as is, so free() on any wrapper of it releases the same native
			// expression.
			this.expr = ex;  
		}

		public int EXPR4
		{
			get
			{
				return this.expr;
			}
		}
    
		/// <summary>
		/// Constructor that parses a text expression. 
		/// </summary>
		/// <param name="d">The database against which names in the expression are verified.</param>
		/// <param name="expression">The string to parse.</param>
		/// <remarks>The database against which names in the expression are parsed must be a Data4 object.</remarks>
		public Expr4(Data4 d, string expression)
		{
			// Unlike parse(), this does no checks and returns no error code. Read the Data4 error
			// code afterwards if needed.
			this.expr = Expr4.expr4parseLow (d.dat(), expression, 0);
		}
     
		/// <summary>
		/// Returns the double representation of the expression
		/// </summary>
		/// <example>
		/// Expr4 expr = new Expr4(data, "PRODUCT == 'Widget'");
		/// 
		/// double val = (double) expr;
		/// 
		/// expr.free();
		/// </example>
		public static explicit operator double( Expr4 a )
		{
			return Expr4.expr4double(a.expr);
		}
    
		/// <summary>
		/// Returns a Data4 object for the first data file an Expr4 object references. 
		/// </summary>
		/// <returns>Returns a Data4 object</returns>
		public Data4 data()
		{
			Data4 obj = new Data4(Expr4.expr4dataCB (this.expr));
			return obj;
		}

		/// <summary>
		/// Frees a parsed expression and sets it to 0.
		/// </summary>
		public void free()
		{
			Expr4.expr4freeCB (this.expr);
			// Zeroed so isValid reports 0 and parse() will accept a new expression.
			this.expr = 0;
		}

		/// <summary>
		/// Returns the length of the expression result.
		/// </summary>
		/// <returns>Expression length.</returns>
		public int len()
		{
			return Expr4.expr4lenCB (this.expr);
		}

		/// <summary>
		/// Parses an expression against a data file.
		/// </summary>
		/// <param name="db">The database object.</param>
		/// <param name="expression">The string to parse.</param>
		/// <returns>Error code of the operation.</returns>
		public int parse(Data4 db, string expression)
		{
			int rc;
        
			// A data file with no handle gives -970. An expression that is already parsed gives
			// -910, so a live handle is never overwritten; call free() first.
			if (db.dat() == 0)
			{
				Error4 e = new Error4();
				rc = e.throwError (-970, 60027);
			}
			else if (this.expr != 0)
			{
				Error4 e = new Error4();
				rc = e.throwError (-910, 60025);
			}
			else
			{
				this.expr = expr4parseLow (db.dat(), expression, 0);
				// The native parse returns only the handle, so success is read from the data
				// file's error code.
				rc = db.getErrorCode();
			}
			return rc;
		}

		/// <summary>
		/// Determines if an Expr4 is valid.
		/// </summary>
		/// <returns>0 indicates that the expression is NULL; 1 indicates that expression is valid.</returns>
		public int isValid()
		{
			if (this.expr == 0)
			{
				return 0;
			}
			return 1;
		}
     
		/// <summary>
		/// Determines if an expression contains NULL data.
		/// </summary>
		/// <returns>1 if the expression contains NULL, 0 if the expression contains valid data.</returns>
		public short isNull()
		{
			return Expr4.expr4nullLow (this.expr, 1);
		}

		/// <summary>
		/// Returns the full text of an expression source.
		/// </summary>
		/// <returns>Corresponding expression.</returns>
		public string source()
		{
			StringBuilder buf = new StringBuilder (512);
			Expr4.expr4sourceW (this.expr, buf);
			return buf.ToString();
		}

		/// <summary>
		/// Returns the resulting value of an expression.
		/// </summary>
		/// <returns>String value of the expression.</returns>
		public string str()
		{
			StringBuilder buf = new StringBuilder (this.len());
			Expr4.expr4strW (this.expr, buf);
			// Cut to exactly len() characters rather than relying on a terminator: a result of
			// length 10 returns 10 characters.
			return buf.ToString(0,this.len());
		}

		/// <summary>
		/// Returns the type of data that is stored in the expression.
		/// </summary>
		/// <returns>Type code of the expression result.</returns>
		public char type()
		{
			// The native result is a short type code, returned here as a char.
			return (char)Expr4.expr4typeCB (this.expr);
		}

		/// <summary>
		/// Evaluates if an expression resolves to true.
		/// </summary>
		/// <returns>Result of the evaluation.</returns>
		public int isTrue()
		{
			return Expr4.expr4true (this.expr);            
		}
	}
}
