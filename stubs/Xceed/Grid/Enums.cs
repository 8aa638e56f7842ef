// Stands in for Xceed Grid for .NET (Xceed.Grid): its enumerations, event arguments and delegates, the
// paint arguments and cell viewer interface, borders, row selector and licence key.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Xceed.Grid
{
	#region Enumerations

	public enum SortDirection
	{
		None, Ascending, Descending
	}

	public enum ScrollDirection
	{
		Top, Bottom, Up, Down, First, DownToEnd, End, Vertical
	}

	public enum AutoHeightMode
	{
		None, Compatible, ExtendOnly
	}

	public enum AutoWidthMode
	{
		None, Compatible
	}

	public enum ShowPlusMinus
	{
		Always, IfExpandable, Never, WhenRequired
	}

	public enum HorizontalAlignment
	{
		Left, Center, Right
	}

	#endregion

	#region Events

	public delegate void LeavingEditEventHandler( object sender, LeavingEditEventArgs e );
	public delegate void EditLeftEventHandler( object sender, EditLeftEventArgs e );
	public delegate void AddingDataRowEventHandler( object sender, AddingDataRowEventArgs e );

	/// <summary>Raised before an edited cell takes its new value; Cancel keeps the editor open.</summary>
	public class LeavingEditEventArgs : CancelEventArgs
	{
		private object g_newValue;
		private bool g_commit;

		public LeavingEditEventArgs( object newValue, bool commit )
		{
			g_newValue = newValue;
			g_commit = commit;
		}

		public object NewValue
		{
			get { return g_newValue; }
			set { g_newValue = value; }
		}

		public bool Commit
		{
			get { return g_commit; }
		}
	}

	/// <summary>Raised once a cell's edit is over.</summary>
	public class EditLeftEventArgs : EventArgs
	{
		private bool g_commit;

		public EditLeftEventArgs( bool commit )
		{
			g_commit = commit;
		}

		public bool Commit
		{
			get { return g_commit; }
		}
	}

	/// <summary>Raised when the insertion row is about to add its data row to the grid.</summary>
	public class AddingDataRowEventArgs : CancelEventArgs
	{
		private DataRow g_dataRow;

		public AddingDataRowEventArgs( DataRow dataRow )
		{
			g_dataRow = dataRow;
		}

		public DataRow DataRow
		{
			get { return g_dataRow; }
		}
	}

	/// <summary>What a grid element paints with and where.</summary>
	public class GridPaintEventArgs : EventArgs
	{
		private Graphics g_graphics;
		private Rectangle g_displayRectangle;

		public GridPaintEventArgs( Graphics graphics, Rectangle displayRectangle )
		{
			g_graphics = graphics;
			g_displayRectangle = displayRectangle;
		}

		public Graphics Graphics
		{
			get { return g_graphics; }
		}

		public Rectangle DisplayRectangle
		{
			get { return g_displayRectangle; }
		}
	}

	#endregion

	/// <summary>Paints a cell's value; PaintCellValue returns false to let the grid draw the value as text.</summary>
	public interface ICellViewer
	{
		int GetFittedHeight( Cell cell, AutoHeightMode mode );
		int GetFittedWidth( Cell cell );
		bool PaintCellValue( GridPaintEventArgs e, Cell cell );
	}

	/// <summary>Lines drawn round a cell.</summary>
	public struct Borders
	{
		public static readonly Borders Empty = new Borders( 0, 0, 0, 0 );

		private int g_left;
		private int g_top;
		private int g_right;
		private int g_bottom;

		public Borders( int left, int top, int right, int bottom )
		{
			g_left = left;
			g_top = top;
			g_right = right;
			g_bottom = bottom;
		}

		public int Right
		{
			get { return g_right; }
		}

		public int Bottom
		{
			get { return g_bottom; }
		}
	}

	/// <summary>The selector shown left of a row.</summary>
	public class RowSelector
	{
	}

	/// <summary>Holds the licence key the program sets; the stand-in checks nothing with it.</summary>
	public sealed class Licenser
	{
		private static string g_licenseKey;

		public static string LicenseKey
		{
			get { return g_licenseKey; }
			set { g_licenseKey = value; }
		}
	}
}
