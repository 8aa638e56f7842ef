// Stands in for Xceed Grid for .NET (Xceed.Grid): grid elements and cells. A cell holds a value for one
// column of its row, paints it (through its column's viewer or as text) and is edited in place; cells of
// the designer's template rows are cloned, event handlers included, into every row made from them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;

namespace Xceed.Grid
{
	#region GridElement / VisualGridElement

	/// <summary>Any part of a grid.</summary>
	public class GridElement
	{
		private object g_tag;

		/// <summary>The grid showing this element.</summary>
		public virtual GridControl GridControl
		{
			get { return null; }
		}

		public object Tag
		{
			get { return g_tag; }
			set { g_tag = value; }
		}
	}

	/// <summary>Look of grid elements (a colour set the designer assigns).</summary>
	public class VisualGridElementStyle
	{
		private Color g_backColor = Color.Empty;
		private Color g_foreColor = Color.Empty;
		private Font g_font;

		public Color BackColor
		{
			get { return g_backColor; }
			set { g_backColor = value; }
		}

		public Color ForeColor
		{
			get { return g_foreColor; }
			set { g_foreColor = value; }
		}

		public Font Font
		{
			get { return g_font; }
			set { g_font = value; }
		}
	}

	/// <summary>A grid element with a place on screen, colours, a font and mouse/key events.</summary>
	public class VisualGridElement : GridElement
	{
		private Color g_backColor = Color.Empty;
		private Color g_foreColor = Color.Empty;
		private Font g_font;
		internal Rectangle g_displayRectangle;

		internal EventHandler g_click;
		internal EventHandler g_doubleClick;
		internal MouseEventHandler g_mouseDown;
		internal MouseEventHandler g_mouseUp;
		internal EventHandler g_mouseEnter;
		internal EventHandler g_mouseLeave;
		internal KeyEventHandler g_keyDown;
		internal KeyEventHandler g_keyUp;
		internal KeyPressEventHandler g_keyPress;

		public event EventHandler Click { add { g_click += value; } remove { g_click -= value; } }
		public event EventHandler DoubleClick { add { g_doubleClick += value; } remove { g_doubleClick -= value; } }
		public event MouseEventHandler MouseDown { add { g_mouseDown += value; } remove { g_mouseDown -= value; } }
		public event MouseEventHandler MouseUp { add { g_mouseUp += value; } remove { g_mouseUp -= value; } }
		public event EventHandler MouseEnter { add { g_mouseEnter += value; } remove { g_mouseEnter -= value; } }
		public event EventHandler MouseLeave { add { g_mouseLeave += value; } remove { g_mouseLeave -= value; } }
		public event KeyEventHandler KeyDown { add { g_keyDown += value; } remove { g_keyDown -= value; } }
		public event KeyEventHandler KeyUp { add { g_keyUp += value; } remove { g_keyUp -= value; } }
		public event KeyPressEventHandler KeyPress { add { g_keyPress += value; } remove { g_keyPress -= value; } }

		internal void CopyFrom( VisualGridElement template )
		{
			g_backColor = template.g_backColor;
			g_foreColor = template.g_foreColor;
			g_font = template.g_font;
			Tag = template.Tag;
			g_click = template.g_click;
			g_doubleClick = template.g_doubleClick;
			g_mouseDown = template.g_mouseDown;
			g_mouseUp = template.g_mouseUp;
			g_mouseEnter = template.g_mouseEnter;
			g_mouseLeave = template.g_mouseLeave;
			g_keyDown = template.g_keyDown;
			g_keyUp = template.g_keyUp;
			g_keyPress = template.g_keyPress;
		}

		public Color BackColor
		{
			get
			{
				if( g_backColor != Color.Empty )
					return g_backColor;
				VisualGridElement parent = ParentElement;
				if( parent != null )
					return parent.BackColor;
				return GridControl != null ? GridControl.BackColor : SystemColors.Window;
			}
			set
			{
				g_backColor = value;
				Invalidate();
			}
		}

		public void ResetBackColor()
		{
			BackColor = Color.Empty;
		}

		public Color ForeColor
		{
			get
			{
				if( g_foreColor != Color.Empty )
					return g_foreColor;
				VisualGridElement parent = ParentElement;
				if( parent != null )
					return parent.ForeColor;
				return GridControl != null ? GridControl.ForeColor : SystemColors.WindowText;
			}
			set
			{
				g_foreColor = value;
				Invalidate();
			}
		}

		public Font Font
		{
			get
			{
				if( g_font != null )
					return g_font;
				VisualGridElement parent = ParentElement;
				if( parent != null )
					return parent.Font;
				return GridControl != null ? GridControl.Font : Control.DefaultFont;
			}
			set
			{
				g_font = value;
				Invalidate();
			}
		}

		/// <summary>The element whose colours and font this one takes when it has none of its own.</summary>
		internal virtual VisualGridElement ParentElement
		{
			get { return null; }
		}

		/// <summary>Where the element was last painted, in the grid's client coordinates.</summary>
		public Rectangle DisplayRectangle
		{
			get { return g_displayRectangle; }
		}

		/// <summary>A point relative to the element (as its mouse events give) in screen coordinates.</summary>
		public Point PointToScreen( Point point )
		{
			Point client = new Point( g_displayRectangle.X + point.X, g_displayRectangle.Y + point.Y );
			return GridControl == null ? client : GridControl.PointToScreen( client );
		}

		public Rectangle RectangleToScreen( Rectangle rectangle )
		{
			return GridControl == null ? rectangle : GridControl.RectangleToScreen( rectangle );
		}

		public void Invalidate()
		{
			if( GridControl != null )
				GridControl.Invalidate();
		}

		protected virtual Color GetForeColorToPaint()
		{
			return ForeColor;
		}

		protected virtual void OnClick( EventArgs e )
		{
			if( g_click != null )
				g_click( this, e );
		}

		protected virtual void OnDoubleClick( EventArgs e )
		{
			if( g_doubleClick != null )
				g_doubleClick( this, e );
		}

		protected virtual void OnMouseDown( MouseEventArgs e )
		{
			if( g_mouseDown != null )
				g_mouseDown( this, e );
		}

		protected virtual void OnMouseUp( MouseEventArgs e )
		{
			if( g_mouseUp != null )
				g_mouseUp( this, e );
		}

		protected virtual void OnMouseEnter( EventArgs e )
		{
			if( g_mouseEnter != null )
				g_mouseEnter( this, e );
		}

		protected virtual void OnMouseLeave( EventArgs e )
		{
			if( g_mouseLeave != null )
				g_mouseLeave( this, e );
		}

		internal void RaiseClick() { OnClick( EventArgs.Empty ); }
		internal void RaiseDoubleClick() { OnDoubleClick( EventArgs.Empty ); }
		/// <summary>Mouse events of an element carry coordinates relative to it.</summary>
		private MouseEventArgs ToElement( MouseEventArgs e )
		{
			return new MouseEventArgs( e.Button, e.Clicks, e.X - g_displayRectangle.X, e.Y - g_displayRectangle.Y, e.Delta );
		}

		internal void RaiseMouseDown( MouseEventArgs e ) { OnMouseDown( ToElement( e ) ); }
		internal void RaiseMouseUp( MouseEventArgs e ) { OnMouseUp( ToElement( e ) ); }
		internal void RaiseMouseEnter() { OnMouseEnter( EventArgs.Empty ); }
		internal void RaiseMouseLeave() { OnMouseLeave( EventArgs.Empty ); }

		internal void RaiseKeyDown( KeyEventArgs e )
		{
			if( g_keyDown != null )
				g_keyDown( this, e );
		}

		internal void RaiseKeyUp( KeyEventArgs e )
		{
			if( g_keyUp != null )
				g_keyUp( this, e );
		}

		internal void RaiseKeyPress( KeyPressEventArgs e )
		{
			if( g_keyPress != null )
				g_keyPress( this, e );
		}
	}

	#endregion

	#region Cell

	/// <summary>
	/// One value of a row in one column. Editing goes through EnterEdit / LeaveEdit: LeavingEdit may
	/// cancel, then the value is stored and EditLeft is raised.
	/// </summary>
	public class Cell : VisualGridElement
	{
		private string g_fieldName;
		private Column g_column;
		private object g_value;
		private object g_readOnly;
		private bool g_visible = true;
		private Image g_backgroundImage;
		private ContentAlignment g_backgroundImageAlignment = ContentAlignment.MiddleCenter;
		private object g_canBeCurrent;
		private string g_nullText = "";
		private CellEditorManager g_cellEditorManager;
		private CellViewerManager g_cellViewerManager;
		private ICellEditor g_cellEditor;
		private ICellViewer g_cellViewer;
		internal CellRow g_row;

		internal LeavingEditEventHandler g_leavingEdit;
		internal EditLeftEventHandler g_editLeft;
		internal EventHandler g_valueChanged;

		public event LeavingEditEventHandler LeavingEdit { add { g_leavingEdit += value; } remove { g_leavingEdit -= value; } }
		public event EditLeftEventHandler EditLeft { add { g_editLeft += value; } remove { g_editLeft -= value; } }
		public event EventHandler ValueChanged { add { g_valueChanged += value; } remove { g_valueChanged -= value; } }

		public Cell()
		{
		}

		public Cell( Column parentColumn )
		{
			g_column = parentColumn;
			if( parentColumn != null )
				g_fieldName = parentColumn.FieldName;
		}

		/// <summary>Copy of a template cell: field, editors, viewers, colours and event handlers (not the value).</summary>
		protected Cell( Cell template )
		{
			CopyFrom( template );
			g_fieldName = template.g_fieldName;
			g_column = template.g_column;
			g_readOnly = template.g_readOnly;
			g_canBeCurrent = template.g_canBeCurrent;
			g_visible = template.g_visible;
			g_backgroundImage = template.g_backgroundImage;
			g_backgroundImageAlignment = template.g_backgroundImageAlignment;
			g_nullText = template.g_nullText;
			g_cellEditorManager = template.g_cellEditorManager;
			g_cellViewerManager = template.g_cellViewerManager;
			g_cellEditor = template.g_cellEditor;
			g_cellViewer = template.g_cellViewer;
			g_leavingEdit = template.g_leavingEdit;
			g_editLeft = template.g_editLeft;
			g_valueChanged = template.g_valueChanged;
		}

		/// <summary>Binds the cell to the column of that field name (as the designer writes).</summary>
		public void Initialize( string fieldName )
		{
			g_fieldName = fieldName;
		}

		protected virtual Cell CreateInstance()
		{
			return new Cell( this );
		}

		internal Cell Clone()
		{
			return CreateInstance();
		}

		public string FieldName
		{
			get { return g_fieldName; }
		}

		/// <summary>A hidden cell draws nothing (its place stays empty).</summary>
		public bool Visible
		{
			get { return g_visible; }
			set
			{
				g_visible = value;
				Invalidate();
			}
		}

		public Image BackgroundImage
		{
			get { return g_backgroundImage; }
			set
			{
				g_backgroundImage = value;
				Invalidate();
			}
		}

		public ContentAlignment BackgroundImageAlignment
		{
			get { return g_backgroundImageAlignment; }
			set { g_backgroundImageAlignment = value; }
		}

		public override GridControl GridControl
		{
			get { return g_row == null ? null : g_row.GridControl; }
		}

		internal override VisualGridElement ParentElement
		{
			get { return g_row; }
		}

		public CellRow ParentRow
		{
			get { return g_row; }
		}

		internal Column ParentColumn
		{
			get
			{
				if( g_row != null && g_row.ParentGrid != null && g_fieldName != null )
				{
					Column column = g_row.ParentGrid.Columns[ g_fieldName ];
					if( column != null )
						g_column = column;
				}
				return g_column;
			}
		}

		public virtual object Value
		{
			get { return g_value; }
			set
			{
				if( Object.Equals( g_value, value ) )
					return;
				g_value = value;
				if( g_valueChanged != null )
					g_valueChanged( this, EventArgs.Empty );
				if( g_row != null )
					g_row.OnCellValueChanged( this );
				Invalidate();
			}
		}

		/// <summary>Unless set on the cell, the column's, else the row's, else the grid's setting.</summary>
		public bool ReadOnly
		{
			get
			{
				if( g_readOnly != null )
					return (bool)g_readOnly;
				Column column = ParentColumn;
				if( column != null && column.g_readOnly != null )
					return (bool)column.g_readOnly;
				if( g_row != null )
					return g_row.ReadOnly;
				return false;
			}
			set { g_readOnly = value; }
		}

		/// <summary>Text shown while the value is null.</summary>
		public string NullText
		{
			get { return g_nullText; }
			set { g_nullText = value; }
		}

		/// <summary>The editor used, the cell's own else its column's.</summary>
		public CellEditorManager CellEditorManager
		{
			get
			{
				if( g_cellEditorManager != null )
					return g_cellEditorManager;
				return ParentColumn == null ? null : ParentColumn.CellEditorManager;
			}
			set { g_cellEditorManager = value; }
		}

		/// <summary>The viewer used, the cell's own else its column's.</summary>
		public CellViewerManager CellViewerManager
		{
			get
			{
				if( g_cellViewerManager != null )
					return g_cellViewerManager;
				return ParentColumn == null ? null : ParentColumn.CellViewerManager;
			}
			set { g_cellViewerManager = value; }
		}

		/// <summary>An editor control (GridComboBox, GridCheckBox) used instead of the CellEditorManager, the cell's own else its column's.</summary>
		public ICellEditor CellEditor
		{
			get
			{
				if( g_cellEditor != null )
					return g_cellEditor;
				return ParentColumn == null ? null : ParentColumn.CellEditor;
			}
			set { g_cellEditor = value; }
		}

		/// <summary>A viewer painting the value, the cell's own else its column's.</summary>
		public ICellViewer CellViewer
		{
			get
			{
				if( g_cellViewer != null )
					return g_cellViewer;
				return ParentColumn == null ? null : ParentColumn.CellViewer;
			}
			set
			{
				g_cellViewer = value;
				Invalidate();
			}
		}

		public virtual Borders Borders
		{
			get { return new Borders( 0, 0, 1, 1 ); }
		}

		protected virtual bool DefaultCanBeCurrent
		{
			get { return true; }
		}

		public bool CanBeCurrent
		{
			get { return g_canBeCurrent != null ? (bool)g_canBeCurrent : DefaultCanBeCurrent; }
			set { g_canBeCurrent = value; }
		}

		/// <summary>True while the cell's editor is open.</summary>
		public bool IsBeingEdited
		{
			get { return GridControl != null && GridControl.EditedCell == this; }
		}

		/// <summary>Opens the cell's editor (nothing happens for a read-only cell or column).</summary>
		public void EnterEdit()
		{
			GridControl grid = GridControl;
			if( grid == null )
				throw new InvalidOperationException( "The cell is not in a grid." );
			grid.BeginCellEdit( this );
		}

		/// <summary>Closes the editor, keeping (commit) or dropping what was typed.</summary>
		public void LeaveEdit( bool commit )
		{
			if( IsBeingEdited )
				GridControl.EndCellEdit( commit );
		}

		/// <summary>Raises LeavingEdit and, unless cancelled, stores the value and raises EditLeft; false when cancelled.</summary>
		internal bool FinishEdit( object newValue, bool commit )
		{
			if( commit )
			{
				LeavingEditEventArgs e = new LeavingEditEventArgs( newValue, commit );
				if( g_leavingEdit != null )
					g_leavingEdit( this, e );
				if( e.Cancel )
					return false;
				Value = e.NewValue;
			}
			if( g_editLeft != null )
				g_editLeft( this, new EditLeftEventArgs( commit ) );
			return true;
		}

		/// <summary>The value as text, through the column's format.</summary>
		internal string GetDisplayText()
		{
			if( g_value == null || g_value == DBNull.Value )
				return g_nullText.Length == 0 && ParentColumn != null ? ParentColumn.NullText : g_nullText;
			CellViewerManager viewer = CellViewerManager;
			if( viewer != null )
				return viewer.GetText( g_value );
			Column column = ParentColumn;
			if( column != null && column.FormatSpecifier.Length > 0 && g_value is IFormattable )
				return ( (IFormattable)g_value ).ToString( column.FormatSpecifier, System.Globalization.CultureInfo.CurrentCulture );
			if( g_value is DateTime )
				return ( (DateTime)g_value ).ToShortDateString();
			return g_value.ToString();
		}

		/// <summary>Paints the value: the column's ICellViewer first, else the viewer manager, else text.</summary>
		protected virtual void PaintForeground( GridPaintEventArgs e )
		{
			ICellViewer viewer = CellViewer;
			if( viewer != null && viewer.PaintCellValue( e, this ) )
				return;
			CellViewerManager manager = CellViewerManager;
			if( manager != null && manager.Paint( e, this ) )
				return;
			Rectangle rect = e.DisplayRectangle;
			rect.Inflate( -2, 0 );
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix;
			Column column = ParentColumn;
			if( column == null || column.Trimming != StringTrimming.None )
				flags |= TextFormatFlags.EndEllipsis;
			flags |= column != null && column.WordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
			if( ParentColumn != null && ParentColumn.HorizontalAlignment == HorizontalAlignment.Center )
				flags |= TextFormatFlags.HorizontalCenter;
			else if( ParentColumn != null && ( ParentColumn.HorizontalAlignment == HorizontalAlignment.Right || ( manager is NumericViewer ) ) )
				flags |= TextFormatFlags.Right;
			TextRenderer.DrawText( e.Graphics, GetDisplayText(), Font, rect, GetForeColorToPaint(), flags );
		}

		internal void Paint( GridPaintEventArgs e )
		{
			if( !g_visible )
				return;
			if( g_backgroundImage != null )
			{
				Rectangle rect = e.DisplayRectangle;
				Size size = g_backgroundImage.Size;
				int x = rect.Left + ( rect.Width - size.Width ) / 2;
				int y = rect.Top + ( rect.Height - size.Height ) / 2;
				string align = g_backgroundImageAlignment.ToString();
				if( align.EndsWith( "Left" ) )
					x = rect.Left;
				else if( align.EndsWith( "Right" ) )
					x = rect.Right - size.Width;
				if( align.StartsWith( "Top" ) )
					y = rect.Top;
				else if( align.StartsWith( "Bottom" ) )
					y = rect.Bottom - size.Height;
				e.Graphics.DrawImage( g_backgroundImage, x, y, size.Width, size.Height );
			}
			PaintForeground( e );
		}

		protected virtual int GetFittedDisplayHeight( AutoHeightMode mode, int cellDisplayWidth, Graphics graphics, bool printing )
		{
			return (int)Math.Ceiling( Font.GetHeight( graphics ) ) + 4;
		}

		protected virtual int GetFittedDisplayWidth( AutoWidthMode mode, Graphics graphics, bool printing )
		{
			return TextRenderer.MeasureText( graphics, GetDisplayText(), Font ).Width + 4;
		}

		internal int FittedHeight( Graphics graphics )
		{
			return GetFittedDisplayHeight( AutoHeightMode.Compatible, g_displayRectangle.Width, graphics, false );
		}
	}

	/// <summary>A cell whose value is data.</summary>
	public class ValueCell : Cell
	{
		public ValueCell()
		{
		}

		public ValueCell( Column parentColumn ) : base( parentColumn )
		{
		}

		protected ValueCell( ValueCell template ) : base( template )
		{
		}

		protected override Cell CreateInstance()
		{
			return new ValueCell( this );
		}
	}

	/// <summary>Cell of a data row.</summary>
	public class DataCell : ValueCell
	{
		public DataCell()
		{
		}

		public DataCell( Column parentColumn ) : base( parentColumn )
		{
		}

		protected DataCell( DataCell template ) : base( template )
		{
		}

		protected override Cell CreateInstance()
		{
			return new DataCell( this );
		}
	}

	/// <summary>Cell of the insertion row, where a new row is typed.</summary>
	public class InsertionCell : ValueCell
	{
		public InsertionCell()
		{
		}

		public InsertionCell( Column parentColumn ) : base( parentColumn )
		{
		}

		protected InsertionCell( InsertionCell template ) : base( template )
		{
		}

		protected override Cell CreateInstance()
		{
			return new InsertionCell( this );
		}
	}

	/// <summary>Column header cell showing the column's title and sort arrow; a click sorts by the column.</summary>
	public class ColumnManagerCell : Cell
	{
		public ColumnManagerCell()
		{
		}

		public ColumnManagerCell( Column parentColumn ) : base( parentColumn )
		{
		}

		protected ColumnManagerCell( ColumnManagerCell template ) : base( template )
		{
		}

		protected override Cell CreateInstance()
		{
			return new ColumnManagerCell( this );
		}

		public override object Value
		{
			get { return ParentColumn == null ? "" : ParentColumn.Title; }
			set { }
		}

		protected override void PaintForeground( GridPaintEventArgs e )
		{
			Rectangle rect = e.DisplayRectangle;
			ControlPaint.DrawButton( e.Graphics, rect, ButtonState.Normal );
			Column column = ParentColumn;
			if( column == null )
				return;
			rect.Inflate( -3, 0 );
			if( column.SortDirection != SortDirection.None && rect.Width > 12 )
			{
				int x = rect.Right - 8;
				int y = rect.Top + rect.Height / 2;
				Point[] arrow = column.SortDirection == SortDirection.Ascending
					? new Point[] { new Point( x - 4, y + 2 ), new Point( x + 4, y + 2 ), new Point( x, y - 2 ) }
					: new Point[] { new Point( x - 4, y - 2 ), new Point( x + 4, y - 2 ), new Point( x, y + 2 ) };
				e.Graphics.FillPolygon( SystemBrushes.ControlDarkDark, arrow );
				rect.Width -= 14;
			}
			TextRenderer.DrawText( e.Graphics, column.Title, Font, rect, SystemColors.ControlText,
				TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine );
		}
	}

	#endregion
}
