// Stands in for Xceed Grid for .NET (Xceed.Grid.Editors, Xceed.Grid.Viewers): the cell editors (a
// template Xceed editor control whose settings the in-place editor copies) and cell viewers (how a
// value is shown), plus the older GridComboBox / GridCheckBox editor controls.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Xceed.Editors;

namespace Xceed.Grid
{
	/// <summary>A control that edits a cell in place (GridComboBox, GridCheckBox).</summary>
	public interface ICellEditor
	{
	}
}

namespace Xceed.Grid.Editors
{
	#region CellEditorManager

	/// <summary>
	/// Edits a cell in place: CreateEditControl gives the control put over the cell, GetValue reads
	/// the value typed into it. The TemplateControl holds the look and limits the designer set.
	/// </summary>
	public class CellEditorManager
	{
		private Control g_templateControl;

		public CellEditorManager( Control templateControl )
		{
			g_templateControl = templateControl;
		}

		protected Control TemplateControlBase
		{
			get { return g_templateControl; }
		}

		/// <summary>True for editors that change the value at one click and open no control.</summary>
		internal virtual bool TogglesOnClick
		{
			get { return false; }
		}

		internal virtual Control CreateEditControl( Cell cell )
		{
			TextBox box = new TextBox();
			box.BorderStyle = BorderStyle.None;
			WinTextBoxBase template = g_templateControl as WinTextBoxBase;
			if( template != null )
			{
				box.MaxLength = template.TextBoxArea.MaxLength;
				box.PasswordChar = template.TextBoxArea.PasswordChar;
				box.TextAlign = template.TextBoxArea.TextAlign;
			}
			box.Text = cell.Value == null ? "" : cell.Value.ToString();
			box.SelectAll();
			return box;
		}

		/// <summary>The edited text as the column's data type (the old value's type when there is no column).</summary>
		internal virtual object GetValue( Control control, Cell cell )
		{
			string text = control.Text;
			Type type = cell.ParentColumn != null ? cell.ParentColumn.DataType : ( cell.Value != null ? cell.Value.GetType() : typeof( string ) );
			if( type == typeof( string ) || type == typeof( object ) )
				return text;
			if( text.Length == 0 )
				return null;
			return Convert.ChangeType( text, type, CultureInfo.CurrentCulture );
		}
	}

	/// <summary>Text editor (template: a WinTextBox).</summary>
	public class TextEditor : CellEditorManager
	{
		public TextEditor() : base( new WinTextBox() )
		{
		}

		public WinTextBox TemplateControl
		{
			get { return (WinTextBox)TemplateControlBase; }
		}
	}

	/// <summary>Number editor (template: a WinNumericTextBox); the typed text must be a number.</summary>
	public class NumericEditor : CellEditorManager
	{
		public NumericEditor() : base( new WinNumericTextBox() )
		{
		}

		public WinNumericTextBox TemplateControl
		{
			get { return (WinNumericTextBox)TemplateControlBase; }
		}

		internal override Control CreateEditControl( Cell cell )
		{
			TextBox box = (TextBox)base.CreateEditControl( cell );
			box.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			box.KeyPress += new KeyPressEventHandler( Box_KeyPress );
			return box;
		}

		private void Box_KeyPress( object sender, KeyPressEventArgs e )
		{
			if( !Char.IsControl( e.KeyChar ) && !Char.IsDigit( e.KeyChar ) && e.KeyChar != '-'
				&& CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf( e.KeyChar ) < 0 )
				e.Handled = true;
		}
	}

	/// <summary>Check box editor: a click toggles the value.</summary>
	public class CheckBoxEditor : CellEditorManager
	{
		public CheckBoxEditor() : base( new WinCheckBox() )
		{
		}

		public WinCheckBox TemplateControl
		{
			get { return (WinCheckBox)TemplateControlBase; }
		}

		internal override bool TogglesOnClick
		{
			get { return true; }
		}
	}

	/// <summary>Date editor (template: a WinDatePicker), editing with a date picker.</summary>
	public class DateEditor : CellEditorManager
	{
		public DateEditor() : base( new WinDatePicker() )
		{
		}

		public WinDatePicker TemplateControl
		{
			get { return (WinDatePicker)TemplateControlBase; }
		}

		internal override Control CreateEditControl( Cell cell )
		{
			DateTimePicker picker = new DateTimePicker();
			picker.Format = DateTimePickerFormat.Short;
			if( cell.Value is DateTime )
				picker.Value = (DateTime)cell.Value;
			return picker;
		}

		internal override object GetValue( Control control, Cell cell )
		{
			return ( (DateTimePicker)control ).Value.Date;
		}
	}

	/// <summary>
	/// Combo box editor (template: a WinComboBox). Bound to a table, each row of it is an item; the
	/// cell stores the value-member field and shows the display format ("%field%" parts replaced).
	/// </summary>
	public class ComboBoxEditor : CellEditorManager
	{
		private string g_valueMember;

		public ComboBoxEditor() : base( new WinComboBox() )
		{
		}

		public ComboBoxEditor( object dataSource, string dataMember, string valueMember, string displayFormat ) : this()
		{
			g_valueMember = valueMember;
			TemplateControl.DisplayFormat = displayFormat;
			DataTable table = dataSource is DataSet ? ( (DataSet)dataSource ).Tables[ dataMember ] : dataSource as DataTable;
			if( table == null )
				return;
			foreach( DataColumn column in table.Columns )
				TemplateControl.Columns.Add( new ColumnInfo( column.ColumnName, column.DataType, 100, -1, ColumnSortDirection.None, true ) );
			foreach( System.Data.DataRow row in table.Rows )
				TemplateControl.Items.Add( new Xceed.Editors.ComboBoxItem( row.ItemArray ) );
		}

		public WinComboBox TemplateControl
		{
			get { return (WinComboBox)TemplateControlBase; }
		}

		private object ItemValue( Xceed.Editors.ComboBoxItem item )
		{
			return g_valueMember == null ? item.ToString() : item[ g_valueMember ];
		}

		private string ItemText( Xceed.Editors.ComboBoxItem item )
		{
			return TemplateControl.GetItemText( item );
		}

		internal override Control CreateEditControl( Cell cell )
		{
			ComboBox combo = new ComboBox();
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach( Xceed.Editors.ComboBoxItem item in TemplateControl.Items )
			{
				int index = combo.Items.Add( ItemText( item ) );
				if( Object.Equals( ItemValue( item ), cell.Value ) )
					combo.SelectedIndex = index;
			}
			return combo;
		}

		internal override object GetValue( Control control, Cell cell )
		{
			int index = ( (ComboBox)control ).SelectedIndex;
			return index < 0 ? cell.Value : ItemValue( TemplateControl.Items[ index ] );
		}
	}

	#endregion

	#region GridComboBox / GridCheckBox

	/// <summary>Drop-down list editing a cell: the cell takes the selected item's text.</summary>
	public class GridComboBox : ComboBox, ICellEditor
	{
		public GridComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
	}

	/// <summary>Check box showing and editing a bool cell (a click toggles it).</summary>
	public class GridCheckBox : CheckBox, ICellEditor, ICellViewer
	{
		int ICellViewer.GetFittedHeight( Cell cell, AutoHeightMode mode )
		{
			return 16;
		}

		int ICellViewer.GetFittedWidth( Cell cell )
		{
			return 16;
		}

		bool ICellViewer.PaintCellValue( GridPaintEventArgs e, Cell cell )
		{
			Xceed.Grid.Viewers.CheckBoxViewer.PaintCheck( e, cell.Value );
			return true;
		}
	}

	#endregion
}

namespace Xceed.Grid.Viewers
{
	#region CellViewerManager

	/// <summary>Shows a cell's value; a viewer built on a control shows the value of that control's property.</summary>
	public class CellViewerManager
	{
		private Control g_control;
		private string g_propertyName;

		public CellViewerManager()
		{
		}

		public CellViewerManager( Control control, string propertyName )
		{
			g_control = control;
			g_propertyName = propertyName;
		}

		/// <summary>The value as text.</summary>
		internal virtual string GetText( object value )
		{
			if( g_control is ComboBox && value is int && g_propertyName == "SelectedItem" )
			{
				ComboBox combo = (ComboBox)g_control;
				int index = (int)value;
				if( index >= 0 && index < combo.Items.Count )
					return combo.Items[ index ].ToString();
			}
			return value == null ? "" : value.ToString();
		}

		/// <summary>Paints the value itself (true) or lets the cell draw GetText (false).</summary>
		internal virtual bool Paint( GridPaintEventArgs e, Cell cell )
		{
			return false;
		}
	}

	/// <summary>Shows numbers right-aligned, through FormatSpecifier when set (e.g. "N0").</summary>
	public class NumericViewer : CellViewerManager
	{
		private string g_formatSpecifier = "";

		public string FormatSpecifier
		{
			get { return g_formatSpecifier; }
			set { g_formatSpecifier = value; }
		}

		internal override string GetText( object value )
		{
			if( value is IFormattable && g_formatSpecifier.Length > 0 )
				return ( (IFormattable)value ).ToString( g_formatSpecifier, CultureInfo.CurrentCulture );
			return base.GetText( value );
		}
	}

	/// <summary>Shows a bool as a check box.</summary>
	public class CheckBoxViewer : CellViewerManager
	{
		internal override bool Paint( GridPaintEventArgs e, Cell cell )
		{
			PaintCheck( e, cell.Value );
			return true;
		}

		internal static void PaintCheck( GridPaintEventArgs e, object value )
		{
			Rectangle rect = e.DisplayRectangle;
			int size = Math.Min( 13, Math.Min( rect.Width, rect.Height ) - 2 );
			if( size <= 0 )
				return;
			Rectangle box = new Rectangle( rect.Left + ( rect.Width - size ) / 2, rect.Top + ( rect.Height - size ) / 2, size, size );
			bool isChecked = value is bool && (bool)value;
			ControlPaint.DrawCheckBox( e.Graphics, box, ButtonState.Flat | ( isChecked ? ButtonState.Checked : ButtonState.Normal ) );
		}
	}

	/// <summary>Shows a date through DateTimeFormat (short date by default).</summary>
	public class DateViewer : CellViewerManager
	{
		private string g_dateTimeFormat = "d";

		public string DateTimeFormat
		{
			get { return g_dateTimeFormat; }
			set { g_dateTimeFormat = value; }
		}

		internal override string GetText( object value )
		{
			if( value is DateTime )
				return ( (DateTime)value ).ToString( g_dateTimeFormat, CultureInfo.CurrentCulture );
			return base.GetText( value );
		}
	}

	/// <summary>Shows the text of the combo item whose value the cell holds.</summary>
	public class ComboBoxViewer : CellViewerManager
	{
		private WinComboBox g_template;

		public ComboBoxViewer()
		{
		}

		public ComboBoxViewer( WinComboBox template )
		{
			g_template = template;
		}

		internal override string GetText( object value )
		{
			if( g_template != null )
				foreach( Xceed.Editors.ComboBoxItem item in g_template.Items )
					if( item.Values != null && Array.IndexOf( item.Values, value ) >= 0 )
						return g_template.GetItemText( item );
			return base.GetText( value );
		}
	}

	#endregion
}
