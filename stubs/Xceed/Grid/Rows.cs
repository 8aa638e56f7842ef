// Stands in for Xceed Grid for .NET (Xceed.Grid): rows (data, insertion, column manager, text and group
// manager rows), groups and detail grids. Data rows are made from the grid's DataRowTemplate, whose
// cells (with their event handlers) are cloned into each new row.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
	#region Row

	/// <summary>A line of the grid.</summary>
	public class Row : VisualGridElement, ISupportInitialize
	{
		private int g_height = -1;
		private bool g_visible = true;
		internal GridData g_data;
		internal IList g_list;
		private object g_readOnly;
		private bool g_canBeCurrent = true;
		private AutoHeightMode g_autoHeightMode = AutoHeightMode.Compatible;

		public Row()
		{
		}

		protected Row( Row template )
		{
			CopyFrom( template );
			g_height = template.g_height;
			g_visible = template.g_visible;
			g_readOnly = template.g_readOnly;
			g_canBeCurrent = template.g_canBeCurrent;
		}

		protected virtual Row CreateInstance()
		{
			return new Row( this );
		}

		internal Row Clone()
		{
			return CreateInstance();
		}

		public override GridControl GridControl
		{
			get { return g_data == null ? null : g_data.GridControl; }
		}

		internal override VisualGridElement ParentElement
		{
			get { return g_data == null ? null : g_data.ParentRow; }
		}

		internal GridData ParentGrid
		{
			get { return g_data; }
		}

		/// <summary>Height in pixels; by default one line of the row's font.</summary>
		public int Height
		{
			get { return g_height >= 0 ? g_height : (int)Math.Ceiling( Font.GetHeight() ) + 5; }
			set
			{
				g_height = value;
				Invalidate();
			}
		}

		public bool Visible
		{
			get { return g_visible; }
			set
			{
				g_visible = value;
				if( GridControl != null )
					GridControl.LayoutChanged();
			}
		}

		/// <summary>Unless set on the row, the setting of its grid.</summary>
		public bool ReadOnly
		{
			get
			{
				if( g_readOnly != null )
					return (bool)g_readOnly;
				return g_data != null && g_data.ReadOnly;
			}
			set { g_readOnly = value; }
		}

		public bool IsSelected
		{
			get { return GridControl != null && GridControl.SelectedRows.Contains( this ); }
		}

		/// <summary>False keeps the row from becoming the current row.</summary>
		public bool CanBeCurrent
		{
			get { return g_canBeCurrent; }
			set { g_canBeCurrent = value; }
		}

		public AutoHeightMode AutoHeightMode
		{
			get { return g_autoHeightMode; }
			set { g_autoHeightMode = value; }
		}

		/// <summary>Scrolls the grid so the row shows.</summary>
		public void BringIntoView()
		{
			if( GridControl != null )
				GridControl.BringIntoView( this );
		}

		/// <summary>Takes the row out of the grid.</summary>
		public void Remove()
		{
			if( g_list != null )
				g_list.Remove( this );
		}

		internal virtual void PaintRow( Graphics graphics, Rectangle bounds, int indent, bool selected )
		{
			using( Brush brush = new SolidBrush( BackColor ) )
				graphics.FillRectangle( brush, bounds );
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	#endregion

	#region CellRow / ValueRow

	/// <summary>A row made of one cell per column, edited as a whole (BeginEdit / EndEdit).</summary>
	public class CellRow : Row
	{
		private CellList g_cells;
		private bool g_isBeingEdited;
		private bool g_allowCellNavigation = true;

		private EventHandler g_editBegun;
		private EventHandler g_editEnded;
		private CancelEventHandler g_endingEdit;

		public event EventHandler EditBegun { add { g_editBegun += value; } remove { g_editBegun -= value; } }
		public event EventHandler EditEnded { add { g_editEnded += value; } remove { g_editEnded -= value; } }
		public event CancelEventHandler EndingEdit { add { g_endingEdit += value; } remove { g_endingEdit -= value; } }

		public CellRow()
		{
			g_cells = new CellList( this );
		}

		protected CellRow( CellRow template ) : base( template )
		{
			g_cells = new CellList( this );
			g_editBegun = template.g_editBegun;
			g_editEnded = template.g_editEnded;
			g_endingEdit = template.g_endingEdit;
			foreach( Cell cell in template.Cells )
				g_cells.Add( cell.Clone() );
		}

		public CellList Cells
		{
			get { return g_cells; }
		}

		/// <summary>The cell for a column the row has no cell for yet.</summary>
		protected virtual Cell CreateCell( Column parentColumn )
		{
			return new DataCell( parentColumn );
		}

		internal Cell NewCell( Column column )
		{
			return CreateCell( column );
		}

		public bool IsBeingEdited
		{
			get { return g_isBeingEdited; }
		}

		/// <summary>False keeps the focus off the row's cells (the row is edited as a whole).</summary>
		public bool AllowCellNavigation
		{
			get { return g_allowCellNavigation; }
			set { g_allowCellNavigation = value; }
		}

		public void BeginEdit()
		{
			if( g_isBeingEdited )
				return;
			g_isBeingEdited = true;
			if( g_editBegun != null )
				g_editBegun( this, EventArgs.Empty );
		}

		/// <summary>Ends the row's edit (closing an open cell editor first); EndingEdit may cancel.</summary>
		public void EndEdit()
		{
			GridControl grid = GridControl;
			if( grid != null && grid.EditedCell != null && grid.EditedCell.ParentRow == this )
				grid.EndCellEdit( true );
			if( !g_isBeingEdited )
				return;
			CancelEventArgs e = new CancelEventArgs();
			if( g_endingEdit != null )
				g_endingEdit( this, e );
			if( e.Cancel )
				return;
			g_isBeingEdited = false;
			OnEditEnding();
			if( g_editEnded != null )
				g_editEnded( this, EventArgs.Empty );
		}

		internal virtual void OnEditEnding()
		{
		}

		internal virtual void OnCellValueChanged( Cell cell )
		{
			if( g_data != null )
				g_data.SortChanged();
		}

		internal override void PaintRow( Graphics graphics, Rectangle bounds, int indent, bool selected )
		{
			base.PaintRow( graphics, bounds, indent, selected );
			GridControl grid = GridControl;
			if( g_data == null || grid == null )
				return;
			int x = bounds.Left + indent;
			foreach( Column column in g_data.Columns.GetVisibleColumns() )
			{
				Rectangle rect = new Rectangle( x, bounds.Top, column.Width, bounds.Height );
				x += column.Width;
				Cell cell = g_cells[ column ];
				if( cell == null )
					continue;
				cell.g_displayRectangle = rect;
				if( rect.Right < 0 || rect.Left > grid.ClientSize.Width )
					continue;
				bool highlight = selected && !( this is ColumnManagerRow );
				Color back = highlight ? ( grid.Focused || !grid.HideSelection ? SystemColors.Highlight : SystemColors.ControlLight ) : cell.BackColor;
				using( Brush brush = new SolidBrush( back ) )
					graphics.FillRectangle( brush, rect );
				GraphicsState state = graphics.Save();
				graphics.SetClip( rect );
				grid.PaintingSelected = highlight;
				cell.Paint( new GridPaintEventArgs( graphics, rect ) );
				grid.PaintingSelected = false;
				graphics.Restore( state );
				if( !( this is ColumnManagerRow ) && grid.GridLineColor.A > 0 )
					using( Pen pen = new Pen( grid.GridLineColor ) )
					{
						graphics.DrawLine( pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1 );
						graphics.DrawLine( pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1 );
					}
			}
		}
	}

	/// <summary>A row whose cells hold data values.</summary>
	public class ValueRow : CellRow
	{
		public ValueRow()
		{
		}

		protected ValueRow( ValueRow template ) : base( template )
		{
		}

		protected override Row CreateInstance()
		{
			return new ValueRow( this );
		}
	}

	#endregion

	#region DataRow

	/// <summary>A data row of the grid, made from the DataRowTemplate; it carries its detail grids.</summary>
	public class DataRow : ValueRow
	{
		private DetailGridList g_detailGrids;
		private bool g_showTreeLine = true;
		private bool g_indented;
		private ShowPlusMinus g_showPlusMinus = ShowPlusMinus.IfExpandable;

		public DataRow()
		{
			g_detailGrids = new DetailGridList();
		}

		public DataRow( RowSelector rowSelector ) : this()
		{
		}

		protected DataRow( DataRow template ) : base( template )
		{
			g_detailGrids = new DetailGridList();
			g_showTreeLine = template.g_showTreeLine;
			g_indented = template.g_indented;
			g_showPlusMinus = template.g_showPlusMinus;
		}

		public bool ShowTreeLine
		{
			get { return g_showTreeLine; }
			set { g_showTreeLine = value; }
		}

		public bool Indented
		{
			get { return g_indented; }
			set { g_indented = value; }
		}

		/// <summary>Never hides the expand box of the row's detail grids.</summary>
		public ShowPlusMinus ShowPlusMinus
		{
			get { return g_showPlusMinus; }
			set
			{
				g_showPlusMinus = value;
				if( GridControl != null )
					GridControl.LayoutChanged();
			}
		}

		protected override Row CreateInstance()
		{
			return new DataRow( this );
		}

		protected override Cell CreateCell( Column parentColumn )
		{
			return new DataCell( parentColumn );
		}

		public DetailGridList DetailGrids
		{
			get { return g_detailGrids; }
		}


		/// <summary>Position among its grid's data rows.</summary>
		public int Index
		{
			get { return g_list == null ? -1 : g_list.IndexOf( this ); }
		}
	}

	#endregion

	#region InsertionRow

	/// <summary>Row where a new data row is typed; ending its edit adds the row to the grid and empties it.</summary>
	public class InsertionRow : ValueRow
	{
		public InsertionRow()
		{
		}

		protected InsertionRow( InsertionRow template ) : base( template )
		{
		}

		protected override Row CreateInstance()
		{
			return new InsertionRow( this );
		}

		protected override Cell CreateCell( Column parentColumn )
		{
			return new InsertionCell( parentColumn );
		}

		internal override void OnEditEnding()
		{
			if( g_data == null )
				return;
			DataRow row = g_data.NewDataRow();
			foreach( Cell cell in Cells )
			{
				if( cell.FieldName == null )
					continue;
				Cell target = row.Cells[ cell.FieldName ];
				if( target != null )
					target.Value = cell.Value;
			}
			AddingDataRowEventArgs e = new AddingDataRowEventArgs( row );
			if( GridControl != null )
				GridControl.OnAddingDataRow( e );
			if( !e.Cancel )
				g_data.DataRows.Add( row );
			foreach( Cell cell in Cells )
				cell.Value = null;
		}
	}

	#endregion

	#region Header and text rows

	/// <summary>The column headers; clicking one sorts the grid by that column.</summary>
	public class ColumnManagerRow : CellRow
	{
		private bool g_allowColumnReorder = true;

		public ColumnManagerRow()
		{
		}

		protected ColumnManagerRow( ColumnManagerRow template ) : base( template )
		{
			g_allowColumnReorder = template.g_allowColumnReorder;
		}

		protected override Row CreateInstance()
		{
			return new ColumnManagerRow( this );
		}

		protected override Cell CreateCell( Column parentColumn )
		{
			return new ColumnManagerCell( parentColumn );
		}

		public bool AllowColumnReorder
		{
			get { return g_allowColumnReorder; }
			set { g_allowColumnReorder = value; }
		}
	}

	/// <summary>A row showing one text.</summary>
	public class TextRow : Row
	{
		private string g_text = "";

		public TextRow()
		{
		}

		public TextRow( string text )
		{
			g_text = text;
		}

		protected TextRow( TextRow template ) : base( template )
		{
			g_text = template.g_text;
		}

		protected override Row CreateInstance()
		{
			return new TextRow( this );
		}

		public string Text
		{
			get { return g_text; }
			set
			{
				g_text = value;
				Invalidate();
			}
		}

		internal override void PaintRow( Graphics graphics, Rectangle bounds, int indent, bool selected )
		{
			base.PaintRow( graphics, bounds, indent, selected );
			Rectangle rect = new Rectangle( bounds.Left + indent + 2, bounds.Top, bounds.Width - indent - 2, bounds.Height );
			TextRenderer.DrawText( graphics, g_text, Font, rect, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis );
		}
	}

	/// <summary>Heading row of a group, showing the grouped value.</summary>
	public class GroupManagerRow : Row
	{
		internal string g_title = "";

		public GroupManagerRow()
		{
		}

		protected GroupManagerRow( GroupManagerRow template ) : base( template )
		{
		}

		protected override Row CreateInstance()
		{
			return new GroupManagerRow( this );
		}

		internal override void PaintRow( Graphics graphics, Rectangle bounds, int indent, bool selected )
		{
			using( Brush brush = new SolidBrush( SystemColors.Control ) )
				graphics.FillRectangle( brush, bounds );
			Rectangle rect = new Rectangle( bounds.Left + indent + 2, bounds.Top, bounds.Width - indent - 2, bounds.Height );
			TextRenderer.DrawText( graphics, g_title, new Font( Font, FontStyle.Bold ), rect, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix );
		}
	}

	#endregion

	#region GroupBase / Group / DetailGrid

	/// <summary>A block of rows with header and footer rows that can be collapsed.</summary>
	public class GroupBase : GridElement, ISupportInitialize
	{
		private bool g_collapsed;
		internal RowList g_headerRows = new RowList( null );
		internal RowList g_footerRows = new RowList( null );

		public event EventHandler CollapsedChanged;

		public RowList HeaderRows
		{
			get { return g_headerRows; }
		}

		public RowList FooterRows
		{
			get { return g_footerRows; }
		}

		public bool Collapsed
		{
			get { return g_collapsed; }
			set
			{
				if( g_collapsed == value )
					return;
				g_collapsed = value;
				if( CollapsedChanged != null )
					CollapsedChanged( this, EventArgs.Empty );
				if( GridControl != null )
					GridControl.LayoutChanged();
			}
		}

		internal void CopyGroupFrom( GroupBase template )
		{
			g_collapsed = template.g_collapsed;
			CollapsedChanged = template.CollapsedChanged;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>Margin drawn beside the rows of a group or detail grid.</summary>
	public class SideMargin
	{
		private bool g_visible = true;
		private int g_width = 14;

		public bool Visible
		{
			get { return g_visible; }
			set { g_visible = value; }
		}

		public int Width
		{
			get { return g_width; }
			set { g_width = value; }
		}
	}

	/// <summary>Margin drawn above the rows of a detail grid.</summary>
	public class TopMargin
	{
		private int g_height;

		public int Height
		{
			get { return g_height; }
			set { g_height = value; }
		}
	}

	/// <summary>Groups the grid's data rows by the value of the GroupBy field.</summary>
	public class Group : GroupBase
	{
		private string g_groupBy = "";
		private string g_groupByRowTitle = "";
		private SideMargin g_sideMargin = new SideMargin();

		public string GroupBy
		{
			get { return g_groupBy; }
			set { g_groupBy = value; }
		}

		public string GroupByRowTitle
		{
			get { return g_groupByRowTitle; }
			set { g_groupByRowTitle = value; }
		}

		public SideMargin SideMargin
		{
			get { return g_sideMargin; }
		}
	}

	/// <summary>
	/// A grid of rows belonging to one data row, shown indented under it when expanded; the grid's
	/// DetailGridTemplates are copied into each new data row.
	/// </summary>
	public class DetailGrid : GroupBase
	{
		internal GridData g_data;
		private ColumnSplitter g_fixedColumnSplitter = new ColumnSplitter();
		private SideMargin g_sideMargin = new SideMargin();
		private TopMargin g_topMargin = new TopMargin();
		private bool g_showTreeLines = true;

		public DetailGrid()
		{
			g_data = new GridData( null, this );
			g_headerRows = new RowList( g_data );
			g_footerRows = new RowList( g_data );
			Collapsed = true;
		}

		/// <summary>Copy of a template for one data row: same columns, template row and header rows; no data rows.</summary>
		internal DetailGrid CloneFor( DataRow parentRow, GridControl grid )
		{
			DetailGrid copy = new DetailGrid();
			copy.CopyGroupFrom( this );
			copy.g_data.g_grid = grid;
			copy.g_data.g_parentRow = parentRow;
			copy.g_data.g_columns = g_data.Columns;
			copy.g_data.DataRowTemplate = g_data.DataRowTemplate;
			copy.g_data.ReadOnly = g_data.ReadOnly;
			foreach( Column column in g_data.SortedColumns )
				copy.g_data.SortedColumns.Add( column );
			foreach( Row row in HeaderRows )
				copy.HeaderRows.Add( row.Clone() );
			foreach( Row row in FooterRows )
				copy.FooterRows.Add( row.Clone() );
			return copy;
		}

		public override GridControl GridControl
		{
			get { return g_data.GridControl; }
		}

		public DataRow ParentDataRow
		{
			get { return g_data.ParentRow as DataRow; }
		}

		public ColumnList Columns
		{
			get { return g_data.Columns; }
		}

		public DataRowList DataRows
		{
			get { return g_data.DataRows; }
		}

		public DataRow DataRowTemplate
		{
			get { return g_data.DataRowTemplate; }
			set { g_data.DataRowTemplate = value; }
		}

		public SortedColumnList SortedColumns
		{
			get { return g_data.SortedColumns; }
		}

		public bool ReadOnly
		{
			get { return g_data.ReadOnly; }
			set { g_data.ReadOnly = value; }
		}

		public bool AllowCellNavigation
		{
			get { return g_data.AllowCellNavigation; }
			set { g_data.AllowCellNavigation = value; }
		}

		public ColumnSplitter FixedColumnSplitter
		{
			get { return g_fixedColumnSplitter; }
		}

		public SideMargin SideMargin
		{
			get { return g_sideMargin; }
		}

		public TopMargin TopMargin
		{
			get { return g_topMargin; }
		}

		public bool ShowTreeLines
		{
			get { return g_showTreeLines; }
			set { g_showTreeLines = value; }
		}
	}

	#endregion
}
