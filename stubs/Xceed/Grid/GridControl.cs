// Stands in for Xceed Grid for .NET (Xceed.Grid.GridControl): a grid drawn on a Windows Forms control.
// It shows fixed header rows, header rows, the data rows in sort order (grouped when a group template
// says so, with expandable detail grids) and footer rows; a click on a column header sorts, clicks and
// keys select rows, and cells are edited in place through their column's editor.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;

namespace Xceed.Grid
{
	public class GridControl : Control, ISupportInitialize
	{
		#region Fields

		private GridData g_data;
		private RowList g_fixedHeaderRows;
		private RowList g_headerRows;
		private RowList g_footerRows;
		private SelectedRowList g_selectedRows;
		private GroupList g_groupTemplates;
		private GroupList g_detailGridTemplates;
		private ColumnSplitter g_fixedColumnSplitter = new ColumnSplitter();
		private RowSelectorPane g_rowSelectorPane = new RowSelectorPane();
		private Row g_currentRow;
		private SelectionMode g_selectionMode = SelectionMode.MultiExtended;
		private bool g_singleClickEdit;
		private bool g_showFocusRectangle = true;
		private bool g_hideSelection;
		private bool g_showTreeLines = true;
		private bool g_synchronizeDetailGrids = true;
		private bool g_wordWrap = true;
		private Color g_gridLineColor = SystemColors.ControlLight;
		private Color g_gridLineBackColor = Color.Transparent;
		private DashStyle g_gridLineStyle = DashStyle.Solid;
		private Xceed.UI.UIStyle g_uiStyle = Xceed.UI.UIStyle.System;
		private BorderStyle g_borderStyle = BorderStyle.Fixed3D;

		private VScrollBar g_vScroll = new VScrollBar();
		private HScrollBar g_hScroll = new HScrollBar();
		private int g_firstRow;
		private ArrayList g_scrollRows;
		private int g_initCount;
		private int g_selectionChangeCount;
		private bool g_selectionChangePending;
		private Row g_anchorRow;
		internal bool PaintingSelected;

		private Cell g_editedCell;
		private Control g_editControl;
		private bool g_endingEdit;

		public event EventHandler SelectedRowsChanged;
		public event EventHandler Sorted;
		public event AddingDataRowEventHandler AddingDataRow;

		#endregion

		public GridControl()
		{
			SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true );
			g_data = new GridData( this, this );
			g_fixedHeaderRows = new RowList( g_data );
			g_headerRows = new RowList( g_data );
			g_footerRows = new RowList( g_data );
			g_selectedRows = new SelectedRowList( this );
			g_groupTemplates = new GroupList( this );
			g_detailGridTemplates = new GroupList( this );
			BackColor = SystemColors.Window;
			g_vScroll.Dock = DockStyle.Right;
			g_vScroll.Visible = false;
			g_vScroll.ValueChanged += new EventHandler( VScroll_ValueChanged );
			g_hScroll.Dock = DockStyle.Bottom;
			g_hScroll.Visible = false;
			g_hScroll.ValueChanged += new EventHandler( HScroll_ValueChanged );
			Controls.Add( g_vScroll );
			Controls.Add( g_hScroll );
			Size = new Size( 200, 150 );
		}

		#region Properties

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

		public RowList FixedHeaderRows
		{
			get { return g_fixedHeaderRows; }
		}

		public RowList HeaderRows
		{
			get { return g_headerRows; }
		}

		public RowList FooterRows
		{
			get { return g_footerRows; }
		}

		public SelectedRowList SelectedRows
		{
			get { return g_selectedRows; }
		}

		public SortedColumnList SortedColumns
		{
			get { return g_data.SortedColumns; }
		}

		public GroupList GroupTemplates
		{
			get { return g_groupTemplates; }
		}

		public GroupList DetailGridTemplates
		{
			get { return g_detailGridTemplates; }
		}

		public ColumnSplitter FixedColumnSplitter
		{
			get { return g_fixedColumnSplitter; }
		}

		public RowSelectorPane RowSelectorPane
		{
			get { return g_rowSelectorPane; }
		}

		public SelectionMode SelectionMode
		{
			get { return g_selectionMode; }
			set { g_selectionMode = value; }
		}

		public bool AllowCellNavigation
		{
			get { return g_data.AllowCellNavigation; }
			set { g_data.AllowCellNavigation = value; }
		}

		public bool ReadOnly
		{
			get { return g_data.ReadOnly; }
			set { g_data.ReadOnly = value; }
		}

		public bool SingleClickEdit
		{
			get { return g_singleClickEdit; }
			set { g_singleClickEdit = value; }
		}

		public bool ShowFocusRectangle
		{
			get { return g_showFocusRectangle; }
			set
			{
				g_showFocusRectangle = value;
				Invalidate();
			}
		}

		public bool HideSelection
		{
			get { return g_hideSelection; }
			set
			{
				g_hideSelection = value;
				Invalidate();
			}
		}

		public bool ShowTreeLines
		{
			get { return g_showTreeLines; }
			set { g_showTreeLines = value; }
		}

		public bool WordWrap
		{
			get { return g_wordWrap; }
			set { g_wordWrap = value; }
		}

		public bool SynchronizeDetailGrids
		{
			get { return g_synchronizeDetailGrids; }
			set { g_synchronizeDetailGrids = value; }
		}

		public Color GridLineColor
		{
			get { return g_gridLineColor; }
			set
			{
				g_gridLineColor = value;
				Invalidate();
			}
		}

		public Color GridLineBackColor
		{
			get { return g_gridLineBackColor; }
			set { g_gridLineBackColor = value; }
		}

		public DashStyle GridLineStyle
		{
			get { return g_gridLineStyle; }
			set
			{
				g_gridLineStyle = value;
				Invalidate();
			}
		}

		public Xceed.UI.UIStyle UIStyle
		{
			get { return g_uiStyle; }
			set { g_uiStyle = value; }
		}

		public BorderStyle BorderStyle
		{
			get { return g_borderStyle; }
			set
			{
				g_borderStyle = value;
				UpdateStyles();
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				if( g_borderStyle == BorderStyle.Fixed3D )
					cp.ExStyle |= 0x200;
				else if( g_borderStyle == BorderStyle.FixedSingle )
					cp.Style |= 0x800000;
				return cp;
			}
		}

		/// <summary>The row with the focus (it need not be selected).</summary>
		public Row CurrentRow
		{
			get { return g_currentRow; }
			set
			{
				if( g_currentRow == value )
					return;
				if( g_editedCell != null && g_editedCell.ParentRow != value )
					EndCellEdit( true );
				// Leaving a row that is being edited ends its edit (an insertion row then adds its data row).
				CellRow previous = g_currentRow as CellRow;
				if( previous != null && previous.IsBeingEdited && previous.g_data != null )
					previous.EndEdit();
				g_currentRow = value;
				EnsureVisible( value );
				Invalidate();
			}
		}

		/// <summary>The first data row shown in the scrolled part.</summary>
		public DataRow FirstVisibleRow
		{
			get
			{
				ArrayList rows = ScrollRows;
				for( int i = g_firstRow; i < rows.Count; i++ )
					if( ( (DisplayRow)rows[ i ] ).Row is DataRow )
						return (DataRow)( (DisplayRow)rows[ i ] ).Row;
				return null;
			}
			set
			{
				int index = IndexOfScrollRow( value );
				if( index >= 0 )
					SetFirstRow( index );
			}
		}

		internal Cell EditedCell
		{
			get { return g_editedCell; }
		}

		#endregion

		#region Initialisation

		public void BeginInit()
		{
			g_initCount++;
		}

		public void EndInit()
		{
			if( g_initCount > 0 )
				g_initCount--;
			if( g_initCount == 0 )
				LayoutChanged();
		}

		void ISupportInitialize.BeginInit()
		{
			BeginInit();
		}

		void ISupportInitialize.EndInit()
		{
			EndInit();
		}

		#endregion

		#region Rows in display order

		/// <summary>A row as shown: the row, its left indent and, for a data row with detail grids, the first one.</summary>
		private class DisplayRow
		{
			public Row Row;
			public int Indent;
			public DetailGrid Detail;

			public DisplayRow( Row row, int indent, DetailGrid detail )
			{
				Row = row;
				Indent = indent;
				Detail = detail;
			}
		}

		private int BaseIndent
		{
			get { return ( g_rowSelectorPane.Visible ? g_rowSelectorPane.Width : 0 ) + ( g_detailGridTemplates.Count > 0 ? 14 : 0 ); }
		}

		private ArrayList ScrollRows
		{
			get
			{
				if( g_scrollRows == null )
					g_scrollRows = BuildScrollRows();
				return g_scrollRows;
			}
		}

		private ArrayList BuildScrollRows()
		{
			ArrayList list = new ArrayList();
			int indent = BaseIndent;
			AddRows( list, g_headerRows, indent );
			ArrayList rows = g_data.GetSortedRows();
			// Only the first group template is used here, so rows are grouped on one level alone.
			// In Xceed Grid, each further group template adds a nested grouping level.
			Group group = g_groupTemplates.Count > 0 ? g_groupTemplates[ 0 ] as Group : null;
			if( group != null && group.GroupBy.Length > 0 )
			{
				// Groups in ascending order of the grouped value; the rows keep the sort order inside each group.
				SortedList groups = new SortedList( new GroupKeyComparer() );
				foreach( DataRow row in rows )
				{
					Cell cell = row.Cells[ group.GroupBy ];
					object key = cell == null || cell.Value == null ? "" : cell.Value;
					ArrayList members = (ArrayList)groups[ key ];
					if( members == null )
						groups[ key ] = members = new ArrayList();
					members.Add( row );
				}
				foreach( DictionaryEntry entry in groups )
				{
					foreach( Row header in group.HeaderRows )
						if( header.Visible )
						{
							Row copy = header.Clone();
							copy.g_data = g_data;
							if( copy is GroupManagerRow )
								( (GroupManagerRow)copy ).g_title = group.GroupByRowTitle + entry.Key;
							list.Add( new DisplayRow( copy, indent, null ) );
						}
					AddDataRows( list, (ArrayList)entry.Value, indent );
					foreach( Row footer in group.FooterRows )
						if( footer.Visible )
						{
							Row copy = footer.Clone();
							copy.g_data = g_data;
							list.Add( new DisplayRow( copy, 0, null ) );
						}
				}
			}
			else
				AddDataRows( list, rows, indent );
			AddRows( list, g_footerRows, indent );
			return list;
		}

		private class GroupKeyComparer : IComparer
		{
			public int Compare( object x, object y )
			{
				if( x.GetType() == y.GetType() && x is IComparable )
					return ( (IComparable)x ).CompareTo( y );
				return String.Compare( x.ToString(), y.ToString() );
			}
		}

		private void AddDataRows( ArrayList list, ArrayList rows, int indent )
		{
			foreach( DataRow row in rows )
			{
				if( !row.Visible )
					continue;
				DetailGrid detail = row.DetailGrids.Count > 0 && row.ShowPlusMinus != ShowPlusMinus.Never ? row.DetailGrids[ 0 ] : null;
				list.Add( new DisplayRow( row, indent, detail ) );
				if( detail == null || detail.Collapsed )
					continue;
				for( int i = 0; i < row.DetailGrids.Count; i++ )
				{
					DetailGrid grid = row.DetailGrids[ i ];
					AddRows( list, grid.HeaderRows, indent + 14 );
					foreach( DataRow child in grid.g_data.GetSortedRows() )
						if( child.Visible )
							list.Add( new DisplayRow( child, indent + 14, null ) );
					AddRows( list, grid.FooterRows, indent + 14 );
				}
			}
		}

		private static void AddRows( ArrayList list, RowList rows, int indent )
		{
			foreach( Row row in rows )
				if( row.Visible )
					list.Add( new DisplayRow( row, indent, null ) );
		}

		private int IndexOfScrollRow( Row row )
		{
			ArrayList rows = ScrollRows;
			for( int i = 0; i < rows.Count; i++ )
				if( ( (DisplayRow)rows[ i ] ).Row == row )
					return i;
			return -1;
		}

		/// <summary>Rows, columns or sorting changed: the display order is rebuilt at the next paint.</summary>
		internal void LayoutChanged()
		{
			g_scrollRows = null;
			if( g_initCount == 0 )
				Invalidate();
		}

		internal void RowRemoved( DataRow row )
		{
			if( g_editedCell != null && g_editedCell.ParentRow == row )
				CancelCellEdit();
			if( g_currentRow == row )
				g_currentRow = null;
			g_selectedRows.Remove( row );
		}

		internal void RowsCleared( GridData data )
		{
			if( g_editedCell != null && g_editedCell.ParentRow is DataRow && g_editedCell.ParentRow.g_list == null )
				CancelCellEdit();
			if( g_currentRow is DataRow && g_currentRow.g_list == null )
				g_currentRow = null;
			BeginSelectionChange();
			for( int i = g_selectedRows.Count - 1; i >= 0; i-- )
				if( g_selectedRows[ i ] is DataRow && g_selectedRows[ i ].g_list == null )
					g_selectedRows.Remove( g_selectedRows[ i ] );
			EndSelectionChange();
		}

		internal void OnAddingDataRow( AddingDataRowEventArgs e )
		{
			if( AddingDataRow != null )
				AddingDataRow( this, e );
		}

		/// <summary>The data rows in display (sorted) order, detail grids' rows after their parent when recursive.</summary>
		public ReadOnlyDataRowList GetSortedDataRows( bool recursive )
		{
			ArrayList rows = new ArrayList();
			foreach( DataRow row in g_data.GetSortedRows() )
			{
				rows.Add( row );
				if( recursive )
					foreach( DetailGrid detail in row.DetailGrids )
						rows.AddRange( detail.g_data.GetSortedRows() );
			}
			return new ReadOnlyDataRowList( rows );
		}

		#endregion

		#region Selection

		internal void BeginSelectionChange()
		{
			g_selectionChangeCount++;
		}

		internal void EndSelectionChange()
		{
			g_selectionChangeCount--;
			if( g_selectionChangeCount == 0 && g_selectionChangePending )
				SelectionChanged();
		}

		internal void SelectionChanged()
		{
			if( g_selectionChangeCount > 0 )
			{
				g_selectionChangePending = true;
				return;
			}
			g_selectionChangePending = false;
			Invalidate();
			if( SelectedRowsChanged != null )
				SelectedRowsChanged( this, EventArgs.Empty );
		}

		/// <summary>Selects a row as a click does: alone, or added/toggled with Ctrl, or as a range with Shift.</summary>
		private void SelectByUser( Row row, Keys modifiers )
		{
			if( g_selectionMode == SelectionMode.None )
				return;
			bool multi = g_selectionMode == SelectionMode.MultiExtended || g_selectionMode == SelectionMode.MultiSimple;
			BeginSelectionChange();
			if( multi && ( modifiers & Keys.Shift ) != 0 && g_anchorRow != null )
			{
				int a = IndexOfScrollRow( g_anchorRow );
				int b = IndexOfScrollRow( row );
				if( a >= 0 && b >= 0 )
				{
					if( ( modifiers & Keys.Control ) == 0 )
						g_selectedRows.Clear();
					for( int i = Math.Min( a, b ); i <= Math.Max( a, b ); i++ )
						if( ( (DisplayRow)ScrollRows[ i ] ).Row is DataRow )
							g_selectedRows.Add( ( (DisplayRow)ScrollRows[ i ] ).Row );
				}
			}
			else if( ( multi && ( modifiers & Keys.Control ) != 0 ) || g_selectionMode == SelectionMode.MultiSimple )
			{
				if( g_selectedRows.Contains( row ) )
					g_selectedRows.Remove( row );
				else
					g_selectedRows.Add( row );
				g_anchorRow = row;
			}
			else
			{
				g_selectedRows.SetOnly( row );
				g_anchorRow = row;
			}
			EndSelectionChange();
		}

		#endregion

		#region Scrolling

		private int FixedHeaderHeight
		{
			get
			{
				int height = 0;
				foreach( Row row in g_fixedHeaderRows )
					if( row.Visible )
						height += row.Height;
				return height;
			}
		}

		private int ColumnsWidth
		{
			get
			{
				int width = BaseIndent;
				foreach( Column column in Columns.GetVisibleColumns() )
					width += column.Width;
				return width;
			}
		}

		private Rectangle ScrollArea
		{
			get
			{
				int top = FixedHeaderHeight;
				int width = ClientSize.Width - ( g_vScroll.Visible ? g_vScroll.Width : 0 );
				int bottom = ClientSize.Height - ( g_hScroll.Visible ? g_hScroll.Height : 0 );
				return new Rectangle( 0, top, Math.Max( 0, width ), Math.Max( 0, bottom - top ) );
			}
		}

		/// <summary>How many rows from index fit in the scrolled area.</summary>
		private int RowsFitting( int index )
		{
			int height = ScrollArea.Height;
			int count = 0;
			ArrayList rows = ScrollRows;
			for( int i = index; i < rows.Count; i++ )
			{
				height -= ( (DisplayRow)rows[ i ] ).Row.Height;
				if( height < 0 )
					break;
				count++;
			}
			return Math.Max( 1, count );
		}

		/// <summary>The first index from which the last rows fill the area.</summary>
		private int LastFirstRow
		{
			get
			{
				ArrayList rows = ScrollRows;
				int height = ScrollArea.Height;
				int index = rows.Count;
				while( index > 0 && height - ( (DisplayRow)rows[ index - 1 ] ).Row.Height >= 0 )
				{
					height -= ( (DisplayRow)rows[ index - 1 ] ).Row.Height;
					index--;
				}
				return Math.Min( index, Math.Max( 0, rows.Count - 1 ) );
			}
		}

		private void UpdateScrollBars()
		{
			int last = LastFirstRow;
			bool vertical = last > 0;
			if( g_vScroll.Visible != vertical )
				g_vScroll.Visible = vertical;
			if( g_firstRow > last )
				g_firstRow = last;
			if( vertical )
			{
				g_vScroll.Minimum = 0;
				g_vScroll.LargeChange = Math.Max( 1, RowsFitting( g_firstRow ) );
				g_vScroll.Maximum = last + g_vScroll.LargeChange - 1;
				if( g_vScroll.Value != g_firstRow )
					g_vScroll.Value = g_firstRow;
			}
			int overflow = ColumnsWidth - ( ClientSize.Width - ( vertical ? g_vScroll.Width : 0 ) );
			bool horizontal = overflow > 0;
			if( g_hScroll.Visible != horizontal )
				g_hScroll.Visible = horizontal;
			if( horizontal )
			{
				g_hScroll.Minimum = 0;
				g_hScroll.LargeChange = Math.Max( 1, ClientSize.Width / 2 );
				g_hScroll.Maximum = overflow + g_hScroll.LargeChange - 1;
			}
			else if( g_hScroll.Value != 0 )
				g_hScroll.Value = 0;
		}

		private void SetFirstRow( int index )
		{
			index = Math.Max( 0, Math.Min( index, LastFirstRow ) );
			if( index == g_firstRow )
				return;
			if( g_editedCell != null )
				EndCellEdit( true );
			g_firstRow = index;
			Invalidate();
		}

		internal void BringIntoView( Row row )
		{
			EnsureVisible( row );
		}

		private void EnsureVisible( Row row )
		{
			int index = IndexOfScrollRow( row );
			if( index < 0 )
				return;
			if( index < g_firstRow )
				SetFirstRow( index );
			else if( index >= g_firstRow + RowsFitting( g_firstRow ) )
				SetFirstRow( index - RowsFitting( g_firstRow ) + 1 );
		}

		/// <summary>Scrolls to the top or bottom, or one row up or down.</summary>
		public void Scroll( ScrollDirection direction )
		{
			switch( direction )
			{
				case ScrollDirection.Top:
				case ScrollDirection.First:
				case ScrollDirection.Vertical:
					SetFirstRow( 0 );
					break;
				case ScrollDirection.Bottom:
				case ScrollDirection.DownToEnd:
				case ScrollDirection.End:
					SetFirstRow( LastFirstRow );
					break;
				case ScrollDirection.Up:
					SetFirstRow( g_firstRow - 1 );
					break;
				case ScrollDirection.Down:
					SetFirstRow( g_firstRow + 1 );
					break;
			}
		}

		private void VScroll_ValueChanged( object sender, EventArgs e )
		{
			SetFirstRow( g_vScroll.Value );
		}

		private void HScroll_ValueChanged( object sender, EventArgs e )
		{
			if( g_editedCell != null )
				EndCellEdit( true );
			Invalidate();
		}

		protected override void OnMouseWheel( MouseEventArgs e )
		{
			base.OnMouseWheel( e );
			SetFirstRow( g_firstRow - Math.Sign( e.Delta ) * SystemInformation.MouseWheelScrollLines );
		}

		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			if( g_editedCell != null )
				EndCellEdit( true );
			Invalidate();
		}

		#endregion

		#region Painting

		/// <summary>The rows on screen with their bounds, fixed rows included.</summary>
		private ArrayList VisibleRows()
		{
			ArrayList shown = new ArrayList();
			int left = -g_hScroll.Value;
			int width = Math.Max( ColumnsWidth, ClientSize.Width );
			int y = 0;
			foreach( Row row in g_fixedHeaderRows )
				if( row.Visible )
				{
					shown.Add( new object[] { new DisplayRow( row, BaseIndent, null ), new Rectangle( left, y, width, row.Height ) } );
					y += row.Height;
				}
			Rectangle area = ScrollArea;
			ArrayList rows = ScrollRows;
			y = area.Top;
			for( int i = g_firstRow; i < rows.Count && y < area.Bottom; i++ )
			{
				DisplayRow display = (DisplayRow)rows[ i ];
				shown.Add( new object[] { display, new Rectangle( left, y, width, display.Row.Height ) } );
				y += display.Row.Height;
			}
			return shown;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			if( g_initCount > 0 )
				return;
			UpdateScrollBars();
			Graphics graphics = e.Graphics;
			graphics.Clear( BackColor );
			Rectangle area = ScrollArea;
			foreach( object[] entry in VisibleRows() )
			{
				DisplayRow display = (DisplayRow)entry[ 0 ];
				Rectangle bounds = (Rectangle)entry[ 1 ];
				Row row = display.Row;
				GraphicsState state = graphics.Save();
				if( g_scrollRows.Contains( display ) )
					graphics.SetClip( Rectangle.Intersect( area, bounds ) );
				row.g_displayRectangle = bounds;
				bool selected = g_selectedRows.Contains( row ) && !( g_hideSelection && !Focused );
				row.PaintRow( graphics, bounds, display.Indent, selected );
				if( g_rowSelectorPane.Visible )
				{
					Rectangle selector = new Rectangle( bounds.Left, bounds.Top, g_rowSelectorPane.Width, bounds.Height );
					ControlPaint.DrawButton( graphics, selector, ButtonState.Normal );
					if( row == g_currentRow )
					{
						int cy = selector.Top + selector.Height / 2;
						graphics.FillPolygon( SystemBrushes.ControlText, new Point[] { new Point( selector.Left + 3, cy - 4 ), new Point( selector.Left + 3, cy + 4 ), new Point( selector.Left + 7, cy ) } );
					}
				}
				if( display.Detail != null )
				{
					Rectangle box = new Rectangle( bounds.Left + display.Indent - 12, bounds.Top + ( bounds.Height - 9 ) / 2, 8, 8 );
					graphics.FillRectangle( SystemBrushes.Window, box );
					graphics.DrawRectangle( SystemPens.ControlDark, box );
					graphics.DrawLine( SystemPens.ControlText, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4 );
					if( display.Detail.Collapsed )
						graphics.DrawLine( SystemPens.ControlText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2 );
				}
				if( row == g_currentRow && g_showFocusRectangle && Focused && g_editedCell == null )
					ControlPaint.DrawFocusRectangle( graphics, new Rectangle( bounds.Left + display.Indent, bounds.Top, ColumnsWidth - BaseIndent, bounds.Height ) );
				graphics.Restore( state );
			}
		}

		protected override void OnGotFocus( EventArgs e )
		{
			base.OnGotFocus( e );
			Invalidate();
		}

		protected override void OnLostFocus( EventArgs e )
		{
			base.OnLostFocus( e );
			Invalidate();
		}

		#endregion

		#region Mouse and keys

		/// <summary>The row and cell under a point (cell null outside the columns).</summary>
		private DisplayRow HitTest( Point point, out Cell cell, out Rectangle bounds )
		{
			cell = null;
			bounds = Rectangle.Empty;
			foreach( object[] entry in VisibleRows() )
			{
				bounds = (Rectangle)entry[ 1 ];
				if( !bounds.Contains( point ) )
					continue;
				DisplayRow display = (DisplayRow)entry[ 0 ];
				CellRow cellRow = display.Row as CellRow;
				if( cellRow != null && cellRow.g_data != null )
				{
					int x = bounds.Left + display.Indent;
					foreach( Column column in cellRow.g_data.Columns.GetVisibleColumns() )
					{
						if( point.X >= x && point.X < x + column.Width )
						{
							cell = cellRow.Cells[ column ];
							break;
						}
						x += column.Width;
					}
				}
				return display;
			}
			return null;
		}

		private Cell g_mouseCell;

		protected override void OnMouseDown( MouseEventArgs e )
		{
			if( !Focused )
				Focus();
			Cell cell;
			Rectangle bounds;
			DisplayRow display = HitTest( e.Location, out cell, out bounds );
			if( g_editedCell != null && ( cell != g_editedCell ) && !EndCellEdit( true ) )
				return;
			g_mouseCell = cell;
			if( display != null )
			{
				Row row = display.Row;
				if( display.Detail != null && e.Button == MouseButtons.Left && e.X < bounds.Left + display.Indent && e.X >= bounds.Left + display.Indent - 14 )
				{
					( (DataRow)row ).DetailGrids[ 0 ].Collapsed = !display.Detail.Collapsed;
					foreach( DetailGrid detail in ( (DataRow)row ).DetailGrids )
						detail.Collapsed = display.Detail.Collapsed;
					LayoutChanged();
				}
				else if( row is ColumnManagerRow )
				{
					if( e.Button == MouseButtons.Left && cell != null )
						SortBy( cell.ParentColumn, ( (ColumnManagerRow)row ).g_data );
				}
				else if( row is DataRow )
				{
					bool wasCurrent = g_currentRow == row;
					if( e.Button == MouseButtons.Left || !g_selectedRows.Contains( row ) )
						SelectByUser( row, e.Button == MouseButtons.Left ? Control.ModifierKeys : Keys.None );
					if( row.CanBeCurrent )
						CurrentRow = row;
					if( e.Button == MouseButtons.Left && cell != null && ( wasCurrent || g_singleClickEdit ) && Control.ModifierKeys == Keys.None )
						BeginCellEdit( cell );
				}
				else if( row is CellRow && cell != null && e.Button == MouseButtons.Left && row.CanBeCurrent )
				{
					CurrentRow = row;
					BeginCellEdit( cell );
				}
			}
			// A cell under the mouse gets the event (in its own coordinates) instead of the grid.
			if( cell != null )
				cell.RaiseMouseDown( e );
			else
				base.OnMouseDown( e );
		}

		private Cell g_hoverCell;

		/// <summary>Raises MouseLeave / MouseEnter on the cells the mouse moves out of and into.</summary>
		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			Cell cell;
			Rectangle bounds;
			HitTest( e.Location, out cell, out bounds );
			SetHoverCell( cell );
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			SetHoverCell( null );
		}

		private void SetHoverCell( Cell cell )
		{
			if( cell == g_hoverCell )
				return;
			if( g_hoverCell != null )
				g_hoverCell.RaiseMouseLeave();
			g_hoverCell = cell;
			if( cell != null )
				cell.RaiseMouseEnter();
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			Cell cell;
			Rectangle bounds;
			HitTest( e.Location, out cell, out bounds );
			if( cell != null )
				cell.RaiseMouseUp( e );
			else
				base.OnMouseUp( e );
		}

		protected override void OnMouseClick( MouseEventArgs e )
		{
			if( g_mouseCell != null )
				g_mouseCell.RaiseClick();
			base.OnMouseClick( e );
		}

		protected override void OnMouseDoubleClick( MouseEventArgs e )
		{
			Cell cell;
			Rectangle bounds;
			HitTest( e.Location, out cell, out bounds );
			if( cell != null && e.Button == MouseButtons.Left )
				cell.RaiseDoubleClick();
			base.OnMouseDoubleClick( e );
		}

		/// <summary>Sorts by the column: a click on the only sort column reverses it, else it becomes the only one.</summary>
		private void SortBy( Column column, GridData data )
		{
			if( column == null || !column.CanBeSorted )
				return;
			SortDirection direction = SortDirection.Ascending;
			if( data.SortedColumns.Count == 1 && data.SortedColumns[ 0 ] == column && column.SortDirection == SortDirection.Ascending )
				direction = SortDirection.Descending;
			data.SortedColumns.Clear();
			data.SortedColumns.Add( column );
			column.SetSortDirection( direction );
			data.SortChanged();
			if( Sorted != null )
				Sorted( this, EventArgs.Empty );
		}

		/// <summary>With cell navigation, the first cell of the current row that can take the focus; it gets the key events.</summary>
		private Cell CurrentCell
		{
			get
			{
				CellRow row = g_currentRow as CellRow;
				if( row == null || row.g_data == null || !g_data.AllowCellNavigation || !row.AllowCellNavigation )
					return null;
				foreach( Column column in row.g_data.Columns.GetVisibleColumns() )
				{
					Cell cell = row.Cells[ column ];
					if( cell.CanBeCurrent )
						return cell;
				}
				return null;
			}
		}

		protected override bool IsInputKey( Keys keyData )
		{
			switch( keyData & Keys.KeyCode )
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Home:
				case Keys.End:
					return true;
			}
			return base.IsInputKey( keyData );
		}

		protected override void OnKeyDown( KeyEventArgs e )
		{
			Cell current = CurrentCell;
			if( current != null )
				current.RaiseKeyDown( e );
			else
				base.OnKeyDown( e );
			if( e.Handled )
				return;
			int index = IndexOfScrollRow( g_currentRow );
			int target = -1;
			switch( e.KeyCode )
			{
				case Keys.Up:
					target = index - 1;
					break;
				case Keys.Down:
					target = index + 1;
					break;
				case Keys.PageUp:
					target = index - RowsFitting( g_firstRow );
					break;
				case Keys.PageDown:
					target = index + RowsFitting( g_firstRow );
					break;
				case Keys.Home:
					target = 0;
					break;
				case Keys.End:
					target = ScrollRows.Count - 1;
					break;
				case Keys.F2:
					if( current != null )
						BeginCellEdit( current );
					return;
				default:
					return;
			}
			ArrayList rows = ScrollRows;
			target = Math.Max( 0, Math.Min( target, rows.Count - 1 ) );
			int step = target >= index ? 1 : -1;
			while( target >= 0 && target < rows.Count && !( ( (DisplayRow)rows[ target ] ).Row is DataRow ) )
				target += step;
			if( target < 0 || target >= rows.Count )
				return;
			Row row = ( (DisplayRow)rows[ target ] ).Row;
			SelectByUser( row, e.Modifiers & Keys.Shift );
			CurrentRow = row;
			e.Handled = true;
		}

		protected override void OnKeyUp( KeyEventArgs e )
		{
			Cell current = CurrentCell;
			if( current != null )
				current.RaiseKeyUp( e );
			else
				base.OnKeyUp( e );
		}

		protected override void OnKeyPress( KeyPressEventArgs e )
		{
			Cell current = CurrentCell;
			if( current != null )
				current.RaiseKeyPress( e );
			else
				base.OnKeyPress( e );
		}

		#endregion

		#region Editing

		private bool IsReadOnly( Cell cell )
		{
			if( cell.ParentRow == null || cell.ParentRow.g_data == null || cell.ReadOnly )
				return true;
			return !cell.CanBeCurrent || cell is ColumnManagerCell;
		}

		/// <summary>Opens the editor of the cell over it; a check box cell toggles instead.</summary>
		internal void BeginCellEdit( Cell cell )
		{
			if( g_editedCell == cell || IsReadOnly( cell ) )
				return;
			if( g_editedCell != null && !EndCellEdit( true ) )
				return;
			CellRow row = cell.ParentRow;
			object editor = cell.CellEditor != null ? cell.CellEditor : (object)cell.CellEditorManager;
			if( editor == null )
				return;
			if( row != g_currentRow )
				CurrentRow = row;
			row.BeginEdit();
			if( editor is GridCheckBox || ( editor is CellEditorManager && ( (CellEditorManager)editor ).TogglesOnClick ) )
			{
				cell.FinishEdit( !( cell.Value is bool && (bool)cell.Value ), true );
				return;
			}
			Control control;
			if( editor is GridComboBox )
			{
				GridComboBox combo = (GridComboBox)editor;
				int index = cell.Value == null ? -1 : combo.Items.IndexOf( cell.Value );
				combo.SelectedIndex = index >= 0 ? index : ( cell.Value is int && (int)cell.Value < combo.Items.Count ? (int)cell.Value : -1 );
				control = combo;
			}
			else
				control = ( (CellEditorManager)editor ).CreateEditControl( cell );
			Rectangle rect = cell.DisplayRectangle;
			control.Font = cell.Font;
			control.Bounds = new Rectangle( rect.Left, rect.Top, rect.Width - 1, Math.Max( rect.Height - 1, control.Height ) );
			g_editedCell = cell;
			g_editControl = control;
			control.KeyDown += new KeyEventHandler( EditControl_KeyDown );
			control.Leave += new EventHandler( EditControl_Leave );
			Controls.Add( control );
			control.BringToFront();
			control.Focus();
			Invalidate();
		}

		/// <summary>Closes the editor; false when LeavingEdit cancelled (the editor stays open).</summary>
		internal bool EndCellEdit( bool commit )
		{
			if( g_editedCell == null || g_endingEdit )
				return true;
			g_endingEdit = true;
			try
			{
				Cell cell = g_editedCell;
				object value = null;
				if( commit )
				{
					try
					{
						value = g_editControl is GridComboBox ? ( (GridComboBox)g_editControl ).SelectedItem
							: cell.CellEditorManager.GetValue( g_editControl, cell );
					}
					catch( FormatException )
					{
						value = cell.Value;
					}
					if( !cell.FinishEdit( value, true ) )
					{
						g_editControl.Focus();
						return false;
					}
				}
				else
					cell.FinishEdit( null, false );
				CloseEditControl();
				return true;
			}
			finally
			{
				g_endingEdit = false;
			}
		}

		private void CancelCellEdit()
		{
			g_endingEdit = true;
			try
			{
				CloseEditControl();
			}
			finally
			{
				g_endingEdit = false;
			}
		}

		private void CloseEditControl()
		{
			Control control = g_editControl;
			g_editedCell = null;
			g_editControl = null;
			if( control == null )
				return;
			control.KeyDown -= new KeyEventHandler( EditControl_KeyDown );
			control.Leave -= new EventHandler( EditControl_Leave );
			bool hadFocus = control.ContainsFocus;
			Controls.Remove( control );
			if( !( control is ICellEditor ) )
				control.Dispose();
			if( hadFocus )
				Focus();
			Invalidate();
		}

		private void EditControl_KeyDown( object sender, KeyEventArgs e )
		{
			if( e.KeyCode == Keys.Enter )
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				CellRow row = g_editedCell.ParentRow;
				// Enter in the insertion row also ends the row's edit, which adds the new data row.
				if( EndCellEdit( true ) && row is InsertionRow )
					row.EndEdit();
			}
			else if( e.KeyCode == Keys.Escape )
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				EndCellEdit( false );
			}
		}

		private void EditControl_Leave( object sender, EventArgs e )
		{
			EndCellEdit( true );
		}

		/// <summary>
		/// Keys of an open cell editor, taken before the form's AcceptButton, CancelButton and tab
		/// order: Enter and Escape as in the editor, Tab / Shift+Tab end the edit and open the next /
		/// previous cell of the row that can be edited; past the row's last one the focus moves on.
		/// </summary>
		protected override bool ProcessDialogKey( Keys keyData )
		{
			if( g_editedCell != null && ( keyData == Keys.Enter || keyData == Keys.Escape ) )
			{
				EditControl_KeyDown( g_editControl, new KeyEventArgs( keyData ) );
				return true;
			}
			if( g_editedCell != null && ( keyData == Keys.Tab || keyData == ( Keys.Tab | Keys.Shift ) ) )
			{
				Cell next = NextEditableCell( g_editedCell, keyData == Keys.Tab ? 1 : -1 );
				if( !EndCellEdit( true ) )
					return true;
				if( next != null )
				{
					BeginCellEdit( next );
					return true;
				}
			}
			return base.ProcessDialogKey( keyData );
		}

		/// <summary>The cell after (step 1) or before (step -1) the cell, in its row's shown columns, that an editor can open; null when none.</summary>
		private Cell NextEditableCell( Cell cell, int step )
		{
			Column[] columns = cell.ParentRow.g_data.Columns.GetVisibleColumns();
			for( int i = Array.IndexOf( columns, cell.ParentColumn ) + step; i >= 0 && i < columns.Length; i += step )
			{
				Cell next = cell.ParentRow.Cells[ columns[ i ] ];
				if( !IsReadOnly( next ) && ( next.CellEditor != null || next.CellEditorManager != null ) )
					return next;
			}
			return null;
		}

		#endregion
	}
}
