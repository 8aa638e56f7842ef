// Stands in for Xceed Grid for .NET (Xceed.Grid, Xceed.Grid.Collections): columns, the grid's row, cell,
// column and selection lists, and the data (columns, template, rows, sort order) a grid or detail grid holds.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;

namespace Xceed.Grid
{
	#region Column

	/// <summary>A column: field name, data type, title, width, order, sorting, editor and viewer.</summary>
	public class Column : ISupportInitialize
	{
		private string g_fieldName = "";
		private Type g_dataType = typeof( string );
		private string g_title;
		private int g_width = 75;
		private bool g_visible = true;
		private int g_visibleIndex = -1;
		private SortDirection g_sortDirection = SortDirection.None;
		private bool g_canBeSorted = true;
		internal object g_readOnly;
		private bool g_fixed;
		private string g_formatSpecifier = "";
		private int g_minWidth;
		private int g_maxWidth = -1;
		private Font g_font;
		private bool g_canBeGrouped = true;
		private StringTrimming g_trimming = StringTrimming.EllipsisCharacter;
		private bool g_wordWrap;
		private string g_nullText = "";
		private HorizontalAlignment g_horizontalAlignment = HorizontalAlignment.Left;
		private CellEditorManager g_cellEditorManager;
		private CellViewerManager g_cellViewerManager;
		private ICellViewer g_cellViewer;
		private ICellEditor g_cellEditor;
		private IComparer g_dataComparer;
		private object g_tag;
		internal GridData g_data;

		public Column()
		{
		}

		public Column( string fieldName, Type dataType )
		{
			Initialize( fieldName, dataType );
		}

		/// <summary>Sets field name and data type, and the editor and viewer that suit the type.</summary>
		public void Initialize( string fieldName, Type dataType )
		{
			g_fieldName = fieldName;
			g_dataType = dataType;
			if( g_cellViewerManager == null )
			{
				if( dataType == typeof( bool ) )
					g_cellViewerManager = new CheckBoxViewer();
				else if( dataType == typeof( DateTime ) )
					g_cellViewerManager = new DateViewer();
			}
			if( g_cellEditorManager == null )
			{
				if( dataType == typeof( bool ) )
					g_cellEditorManager = new CheckBoxEditor();
				else if( dataType == typeof( DateTime ) )
					g_cellEditorManager = new DateEditor();
				else if( dataType == typeof( int ) || dataType == typeof( long ) || dataType == typeof( double ) || dataType == typeof( decimal ) )
					g_cellEditorManager = new NumericEditor();
				else
					g_cellEditorManager = new TextEditor();
			}
		}

		public string FieldName
		{
			get { return g_fieldName; }
		}

		public Type DataType
		{
			get { return g_dataType; }
		}

		public string Title
		{
			get { return g_title == null ? g_fieldName : g_title; }
			set
			{
				g_title = value;
				Invalidate();
			}
		}

		public int Width
		{
			get { return g_width; }
			set
			{
				g_width = Math.Max( g_minWidth, value );
				if( g_maxWidth >= 0 && g_width > g_maxWidth )
					g_width = g_maxWidth;
				LayoutChanged();
			}
		}

		public bool Visible
		{
			get { return g_visible; }
			set
			{
				g_visible = value;
				LayoutChanged();
			}
		}

		/// <summary>Place among the visible columns, left to right.</summary>
		public int VisibleIndex
		{
			get { return g_visibleIndex >= 0 ? g_visibleIndex : Index; }
			set
			{
				g_visibleIndex = value;
				LayoutChanged();
			}
		}

		public int Index
		{
			get { return g_data == null ? -1 : g_data.Columns.IndexOf( this ); }
		}

		/// <summary>Setting a direction other than None puts the column in the grid's sort order.</summary>
		public SortDirection SortDirection
		{
			get { return g_sortDirection; }
			set
			{
				g_sortDirection = value;
				if( g_data != null )
				{
					if( value == SortDirection.None )
						g_data.SortedColumns.Remove( this );
					else if( !g_data.SortedColumns.Contains( this ) )
						g_data.SortedColumns.Add( this );
					g_data.SortChanged();
				}
			}
		}

		internal void SetSortDirection( SortDirection direction )
		{
			g_sortDirection = direction;
		}

		public bool CanBeSorted
		{
			get { return g_canBeSorted; }
			set { g_canBeSorted = value; }
		}

		/// <summary>Unless set on the column, the setting of its grid.</summary>
		public bool ReadOnly
		{
			get { return g_readOnly != null ? (bool)g_readOnly : ( g_data != null && g_data.ReadOnly ); }
			set { g_readOnly = value; }
		}

		/// <summary>Format of the values shown (e.g. "N0"); empty shows them as they are.</summary>
		public string FormatSpecifier
		{
			get { return g_formatSpecifier; }
			set
			{
				g_formatSpecifier = value == null ? "" : value;
				Invalidate();
			}
		}

		public int MinWidth
		{
			get { return g_minWidth; }
			set
			{
				g_minWidth = value;
				Width = g_width;
			}
		}

		public int MaxWidth
		{
			get { return g_maxWidth; }
			set
			{
				g_maxWidth = value;
				Width = g_width;
			}
		}

		public Font Font
		{
			get
			{
				if( g_font != null )
					return g_font;
				return GridControl != null ? GridControl.Font : Control.DefaultFont;
			}
			set { g_font = value; }
		}

		public StringTrimming Trimming
		{
			get { return g_trimming; }
			set { g_trimming = value; }
		}

		public bool WordWrap
		{
			get { return g_wordWrap; }
			set { g_wordWrap = value; }
		}

		/// <summary>Text shown in the column's cells while their value is null.</summary>
		public string NullText
		{
			get { return g_nullText; }
			set
			{
				g_nullText = value == null ? "" : value;
				Invalidate();
			}
		}

		public bool CanBeGrouped
		{
			get { return g_canBeGrouped; }
			set { g_canBeGrouped = value; }
		}

		/// <summary>The grid or detail grid holding the column.</summary>
		public GridData ParentGrid
		{
			get { return g_data; }
		}

		public bool Fixed
		{
			get { return g_fixed; }
			set { g_fixed = value; }
		}

		public HorizontalAlignment HorizontalAlignment
		{
			get { return g_horizontalAlignment; }
			set { g_horizontalAlignment = value; }
		}

		public CellEditorManager CellEditorManager
		{
			get { return g_cellEditorManager; }
			set { g_cellEditorManager = value; }
		}

		public CellViewerManager CellViewerManager
		{
			get { return g_cellViewerManager; }
			set
			{
				g_cellViewerManager = value;
				Invalidate();
			}
		}

		/// <summary>An editor control used instead of the CellEditorManager.</summary>
		public ICellEditor CellEditor
		{
			get { return g_cellEditor; }
			set { g_cellEditor = value; }
		}

		/// <summary>A custom viewer painting the column's values (e.g. an image per value).</summary>
		public ICellViewer CellViewer
		{
			get { return g_cellViewer; }
			set
			{
				g_cellViewer = value;
				Invalidate();
			}
		}

		/// <summary>Compares two values when sorting by this column (default: the values' own order).</summary>
		public IComparer DataComparer
		{
			get { return g_dataComparer; }
			set { g_dataComparer = value; }
		}

		public object Tag
		{
			get { return g_tag; }
			set { g_tag = value; }
		}

		internal GridControl GridControl
		{
			get { return g_data == null ? null : g_data.GridControl; }
		}

		private void Invalidate()
		{
			if( GridControl != null )
				GridControl.Invalidate();
		}

		private void LayoutChanged()
		{
			if( GridControl != null )
				GridControl.LayoutChanged();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>The splitter after the fixed columns.</summary>
	public class ColumnSplitter
	{
		private bool g_visible = true;

		public bool Visible
		{
			get { return g_visible; }
			set { g_visible = value; }
		}
	}

	/// <summary>The pane of row selectors at the left of the grid.</summary>
	public class RowSelectorPane
	{
		private bool g_visible = true;
		private int g_width = 12;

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

	#endregion

	#region GridData

	/// <summary>What a grid or a detail grid holds: columns, template row, header/footer rows, data rows and sort order.</summary>
	public class GridData
	{
		internal GridControl g_grid;
		internal Row g_parentRow;
		internal ColumnList g_columns;
		private DataRowList g_dataRows;
		private SortedColumnList g_sortedColumns;
		private DataRow g_dataRowTemplate;
		private ArrayList g_sorted;
		internal object g_owner;
		internal bool ReadOnly;
		internal bool AllowCellNavigation = true;

		internal GridData( GridControl grid, object owner )
		{
			g_grid = grid;
			g_owner = owner;
			g_columns = new ColumnList( this );
			g_dataRows = new DataRowList( this );
			g_sortedColumns = new SortedColumnList( this );
		}

		public GridControl GridControl
		{
			get { return g_grid; }
		}

		internal Row ParentRow
		{
			get { return g_parentRow; }
		}

		internal ColumnList Columns
		{
			get { return g_columns; }
		}

		public DataRowList DataRows
		{
			get { return g_dataRows; }
		}

		internal SortedColumnList SortedColumns
		{
			get { return g_sortedColumns; }
		}

		internal DataRow DataRowTemplate
		{
			get
			{
				if( g_dataRowTemplate == null )
					g_dataRowTemplate = new DataRow();
				return g_dataRowTemplate;
			}
			set { g_dataRowTemplate = value; }
		}

		/// <summary>A new data row from the template, with a cell for every column and the detail grids.</summary>
		internal DataRow NewDataRow()
		{
			DataRow row = (DataRow)DataRowTemplate.Clone();
			row.g_data = this;
			foreach( Column column in g_columns )
				row.Cells.GetOrCreate( column );
			if( g_grid != null && g_owner == g_grid )
				foreach( DetailGrid template in g_grid.DetailGridTemplates )
					row.DetailGrids.Add( template.CloneFor( row, g_grid ) );
			return row;
		}

		internal void SortChanged()
		{
			g_sorted = null;
			if( g_grid != null )
				g_grid.LayoutChanged();
		}

		/// <summary>The data rows in the order of the sorted columns (stable: equal rows keep their order).</summary>
		internal ArrayList GetSortedRows()
		{
			if( g_sorted != null )
				return g_sorted;
			ArrayList rows = new ArrayList( g_dataRows );
			if( g_sortedColumns.Count > 0 )
			{
				DataRow[] array = (DataRow[])rows.ToArray( typeof( DataRow ) );
				int[] order = new int[ array.Length ];
				for( int i = 0; i < order.Length; i++ )
					order[ i ] = i;
				Array.Sort( order, new RowComparer( this, array ) );
				rows = new ArrayList();
				foreach( int i in order )
					rows.Add( array[ i ] );
			}
			g_sorted = rows;
			return rows;
		}

		private class RowComparer : IComparer
		{
			private GridData g_data;
			private DataRow[] g_rows;

			public RowComparer( GridData data, DataRow[] rows )
			{
				g_data = data;
				g_rows = rows;
			}

			public int Compare( object x, object y )
			{
				int a = (int)x;
				int b = (int)y;
				foreach( Column column in g_data.SortedColumns )
				{
					if( column.SortDirection == SortDirection.None )
						continue;
					Cell ca = g_rows[ a ].Cells[ column ];
					Cell cb = g_rows[ b ].Cells[ column ];
					int result = CompareValues( column, ca == null ? null : ca.Value, cb == null ? null : cb.Value );
					if( result != 0 )
						return column.SortDirection == SortDirection.Descending ? -result : result;
				}
				return a.CompareTo( b );
			}

			private static int CompareValues( Column column, object x, object y )
			{
				if( column.DataComparer != null )
					return column.DataComparer.Compare( x, y );
				bool xNull = x == null || x == DBNull.Value;
				bool yNull = y == null || y == DBNull.Value;
				if( xNull || yNull )
					return xNull == yNull ? 0 : ( xNull ? -1 : 1 );
				if( x is string && y is string )
					return String.Compare( (string)x, (string)y, StringComparison.CurrentCultureIgnoreCase );
				if( x is IComparable && x.GetType() == y.GetType() )
					return ( (IComparable)x ).CompareTo( y );
				return String.Compare( x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase );
			}
		}
	}

	#endregion
}

namespace Xceed.Grid.Collections
{
	#region Columns

	public class ColumnList : CollectionBase
	{
		private GridData g_data;

		internal ColumnList( GridData data )
		{
			g_data = data;
		}

		public Column this[ int index ]
		{
			get { return (Column)List[ index ]; }
		}

		/// <summary>The column of that field name, or null.</summary>
		public Column this[ string fieldName ]
		{
			get
			{
				foreach( Column column in List )
					if( String.Compare( column.FieldName, fieldName, true ) == 0 )
						return column;
				return null;
			}
		}

		public int Add( Column column )
		{
			return List.Add( column );
		}

		public void AddRange( Column[] columns )
		{
			foreach( Column column in columns )
				List.Add( column );
		}

		public void Remove( Column column )
		{
			List.Remove( column );
		}

		public int IndexOf( Column column )
		{
			return List.IndexOf( column );
		}

		/// <summary>The visible columns in VisibleIndex order.</summary>
		internal Column[] GetVisibleColumns()
		{
			ArrayList visible = new ArrayList();
			foreach( Column column in List )
				if( column.Visible )
					visible.Add( column );
			Column[] columns = (Column[])visible.ToArray( typeof( Column ) );
			int[] keys = new int[ columns.Length ];
			for( int i = 0; i < keys.Length; i++ )
				keys[ i ] = columns[ i ].VisibleIndex * 10000 + columns[ i ].Index;
			Array.Sort( keys, columns );
			return columns;
		}

		protected override void OnInsertComplete( int index, object value )
		{
			Column column = (Column)value;
			column.g_data = g_data;
			if( column.SortDirection != SortDirection.None && !g_data.SortedColumns.Contains( column ) )
				g_data.SortedColumns.Add( column );
			if( g_data.GridControl != null )
				g_data.GridControl.LayoutChanged();
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			g_data.SortedColumns.Remove( (Column)value );
			if( g_data.GridControl != null )
				g_data.GridControl.LayoutChanged();
		}
	}

	/// <summary>The columns the grid is sorted by, first key first.</summary>
	public class SortedColumnList : CollectionBase
	{
		private GridData g_data;

		internal SortedColumnList( GridData data )
		{
			g_data = data;
		}

		public Column this[ int index ]
		{
			get { return (Column)List[ index ]; }
		}

		public int Add( Column column )
		{
			if( List.Contains( column ) )
				return List.IndexOf( column );
			return List.Add( column );
		}

		public void AddRange( Column[] columns )
		{
			foreach( Column column in columns )
				Add( column );
		}

		/// <summary>Adds a sort key in the given direction.</summary>
		public int Add( Column column, bool ascending )
		{
			int index = Add( column );
			column.SetSortDirection( ascending ? SortDirection.Ascending : SortDirection.Descending );
			g_data.SortChanged();
			return index;
		}

		public void Remove( Column column )
		{
			if( List.Contains( column ) )
				List.Remove( column );
		}

		public bool Contains( Column column )
		{
			return List.Contains( column );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			Column column = (Column)value;
			if( column.SortDirection == SortDirection.None )
				column.SetSortDirection( SortDirection.Ascending );
			g_data.SortChanged();
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			( (Column)value ).SetSortDirection( SortDirection.None );
			g_data.SortChanged();
		}

		protected override void OnClear()
		{
			foreach( Column column in List )
				column.SetSortDirection( SortDirection.None );
		}

		protected override void OnClearComplete()
		{
			g_data.SortChanged();
		}
	}

	#endregion

	#region Rows

	/// <summary>Header or footer rows of a grid, group or detail grid.</summary>
	public class RowList : CollectionBase
	{
		private GridData g_data;

		internal RowList( GridData data )
		{
			g_data = data;
		}

		public Row this[ int index ]
		{
			get { return (Row)List[ index ]; }
		}

		internal virtual bool IsUnique
		{
			get { return false; }
		}

		public int Add( Row row )
		{
			if( IsUnique && List.Contains( row ) )
				return List.IndexOf( row );
			return List.Add( row );
		}

		public void AddRange( Row[] rows )
		{
			foreach( Row row in rows )
				Add( row );
		}

		public void Remove( Row row )
		{
			if( List.Contains( row ) )
				List.Remove( row );
		}

		public bool Contains( Row row )
		{
			return List.Contains( row );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			Row row = (Row)value;
			if( g_data != null )
				row.g_data = g_data;
			row.g_list = this;
			if( g_data != null && g_data.GridControl != null )
				g_data.GridControl.LayoutChanged();
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			( (Row)value ).g_list = null;
			if( g_data != null && g_data.GridControl != null )
				g_data.GridControl.LayoutChanged();
		}
	}

	/// <summary>The data rows of a grid in the order they were added; AddNew makes one from the template.</summary>
	public class DataRowList : CollectionBase
	{
		private GridData g_data;

		internal DataRowList( GridData data )
		{
			g_data = data;
		}

		public DataRow this[ int index ]
		{
			get { return (DataRow)List[ index ]; }
		}

		/// <summary>Adds a new row made from the DataRowTemplate and returns it (its edit begun).</summary>
		public DataRow AddNew()
		{
			DataRow row = g_data.NewDataRow();
			List.Add( row );
			row.BeginEdit();
			return row;
		}

		public int Add( DataRow row )
		{
			return List.Add( row );
		}

		public void Remove( DataRow row )
		{
			List.Remove( row );
		}

		public bool Contains( DataRow row )
		{
			return List.Contains( row );
		}

		public int IndexOf( DataRow row )
		{
			return List.IndexOf( row );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			DataRow row = (DataRow)value;
			row.g_data = g_data;
			row.g_list = this;
			g_data.SortChanged();
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			DataRow row = (DataRow)value;
			row.g_list = null;
			if( g_data.GridControl != null )
				g_data.GridControl.RowRemoved( row );
			g_data.SortChanged();
		}

		protected override void OnClear()
		{
			foreach( DataRow row in List )
				row.g_list = null;
		}

		protected override void OnClearComplete()
		{
			if( g_data.GridControl != null )
				g_data.GridControl.RowsCleared( g_data );
			g_data.SortChanged();
		}
	}

	/// <summary>Rows in display order (as GetSortedDataRows returns them).</summary>
	public class ReadOnlyDataRowList : ReadOnlyCollectionBase
	{
		internal ReadOnlyDataRowList( ICollection rows )
		{
			InnerList.AddRange( rows );
		}

		public DataRow this[ int index ]
		{
			get { return (DataRow)InnerList[ index ]; }
		}
	}

	/// <summary>The detail grids of a data row.</summary>
	public class DetailGridList : CollectionBase
	{
		public DetailGrid this[ int index ]
		{
			get { return (DetailGrid)List[ index ]; }
		}

		public int Add( DetailGrid detailGrid )
		{
			return List.Add( detailGrid );
		}
	}

	/// <summary>Group or detail grid templates of a grid.</summary>
	public class GroupList : CollectionBase
	{
		private GridControl g_grid;

		internal GroupList( GridControl grid )
		{
			g_grid = grid;
		}

		public GroupBase this[ int index ]
		{
			get { return (GroupBase)List[ index ]; }
		}

		public int Add( GroupBase group )
		{
			return List.Add( group );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			DetailGrid detail = value as DetailGrid;
			if( detail != null )
				detail.g_data.g_grid = g_grid;
			g_grid.LayoutChanged();
		}
	}

	/// <summary>The selected rows (each once); every change raises the grid's SelectedRowsChanged.</summary>
	public class SelectedRowList : RowList
	{
		private GridControl g_grid;

		internal SelectedRowList( GridControl grid ) : base( null )
		{
			g_grid = grid;
		}

		internal override bool IsUnique
		{
			get { return true; }
		}

		public new DataRow this[ int index ]
		{
			get { return List[ index ] as DataRow; }
		}

		internal void SetOnly( Row row )
		{
			if( Count == 1 && List[ 0 ] == row )
				return;
			g_grid.BeginSelectionChange();
			Clear();
			if( row != null )
				Add( row );
			g_grid.EndSelectionChange();
		}

		protected override void OnInsertComplete( int index, object value )
		{
			g_grid.SelectionChanged();
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			g_grid.SelectionChanged();
		}

		protected override void OnClearComplete()
		{
			g_grid.SelectionChanged();
		}
	}

	#endregion

	#region Cells

	/// <summary>The cells of a row, found by index, field name or column.</summary>
	public class CellList : CollectionBase
	{
		private CellRow g_row;

		internal CellList( CellRow row )
		{
			g_row = row;
		}

		public Cell this[ int index ]
		{
			get { return (Cell)List[ index ]; }
		}

		/// <summary>The cell of that field name; a column of the grid the row has no cell for gets one.</summary>
		public Cell this[ string fieldName ]
		{
			get
			{
				foreach( Cell cell in List )
					if( cell.FieldName != null && String.Compare( cell.FieldName, fieldName, true ) == 0 )
						return cell;
				if( g_row.ParentGrid != null )
				{
					Column column = g_row.ParentGrid.Columns[ fieldName ];
					if( column != null )
						return GetOrCreate( column );
				}
				return null;
			}
		}

		public Cell this[ Column column ]
		{
			get { return GetOrCreate( column ); }
		}

		internal Cell GetOrCreate( Column column )
		{
			foreach( Cell cell in List )
				if( cell.FieldName != null && String.Compare( cell.FieldName, column.FieldName, true ) == 0 )
					return cell;
			Cell created = g_row.NewCell( column );
			created.Initialize( column.FieldName );
			List.Add( created );
			return created;
		}

		public int Add( Cell cell )
		{
			return List.Add( cell );
		}

		public void AddRange( Cell[] cells )
		{
			foreach( Cell cell in cells )
				List.Add( cell );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			( (Cell)value ).g_row = g_row;
		}
	}

	#endregion
}
