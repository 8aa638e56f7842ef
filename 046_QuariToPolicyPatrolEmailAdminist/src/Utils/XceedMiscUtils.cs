/*
 * IComparer implementations for grid sorting: each turns both values into a key string and
 * compares those keys. The three string-based comparers return 0 (equal) when either value is not
 * a string, so such values get no defined order.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Summary description for XceedRightToLeftComparer.
	/// </summary>
	public class XceedRightToLeftComparer : System.Collections.IComparer
	{
		public XceedRightToLeftComparer()
		{

		}

		#region IComparer Members

		/// <summary>
		/// Orders by the strings MiscUtils.ReverseString returns for each value rather than by the
		/// values themselves.
		/// </summary>
		int System.Collections.IComparer.Compare(object x, object y)
		{
			if((x is string) && (y is string))
			{
				string xReverse = MiscUtils.ReverseString(x as string);
				string yReverse = MiscUtils.ReverseString(y as string);

				return xReverse.CompareTo(yReverse);
			}
			return 0;
		}
		#endregion
	}

	/// <summary>
	/// Summary description for XceedDummyComparer.
	/// </summary>
	public class XceedDummyComparer : System.Collections.IComparer
	{
		public XceedDummyComparer()
		{

		}

		#region IComparer Members

		/// <summary>
		/// Treats every pair as equal, so it imposes no ordering.
		/// </summary>
		int System.Collections.IComparer.Compare(object x, object y)
		{
			return 0;
		}
		#endregion
	}


	/// <summary>
	/// Summary description for XceedEMailAddressComparer.
	/// </summary>
	public class XceedEMailAddressComparer : System.Collections.IComparer
	{
		public XceedEMailAddressComparer()
		{

		}

		#region IComparer Members

		int System.Collections.IComparer.Compare(object x, object y)
		{
			if((x is string) && (y is string))
			{
				string xReverse = "";
				string[] arrSplitX = (x as string).Replace("@",".").Split(".".ToCharArray());
				string yReverse = "";
				string[] arrSplitY = (y as string).Replace("@",".").Split(".@".ToCharArray());
				
				for(int i = arrSplitX.Length ; i > 0 ; i--)
				{
					xReverse += arrSplitX[i - 1] + ".";
				}

				for(int i = arrSplitY.Length; i > 0 ; i--)
				{
					yReverse += arrSplitY[i - 1] + ".";
				}

				return xReverse.CompareTo(yReverse);
			}
			return 0;
		}
		#endregion
	}

	/// <summary>
	/// Summary description for IPComparer.
	/// </summary>
	public class IPComparer : System.Collections.IComparer
	{
		public IPComparer()
		{

		}

		#region IComparer Members

		int System.Collections.IComparer.Compare(object x, object y)
		{			
			// Both values go through MiscUtils.FormatDBIP, and the results are compared as
			// strings.
			string strX = MiscUtils.FormatDBIP(x.ToString());
			string strY = MiscUtils.FormatDBIP(y.ToString());

			return strX.CompareTo(strY);
		}

		#endregion
	}
}
