// Stands in for Xceed Editors for .NET (Xceed.Editors): the drop-down editors WinComboBox (with its
// ComboBoxItem / ColumnInfo lists), WinNumericTextBox, WinDatePicker and WinCalendar.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Xceed.Editors
{
	#region WinComboBox

	/// <summary>One line of a WinComboBox: one value per column.</summary>
	public class ComboBoxItem
	{
		private object[] g_values;
		private object g_tag;
		internal WinComboBox g_owner;

		public ComboBoxItem( object[] values )
		{
			g_values = values;
		}

		public object[] Values
		{
			get { return g_values; }
		}

		public object this[ int index ]
		{
			get { return g_values[ index ]; }
		}

		public object this[ string columnName ]
		{
			get { return g_values[ g_owner.Columns.IndexOf( columnName ) ]; }
		}

		public object Tag
		{
			get { return g_tag; }
			set { g_tag = value; }
		}

		public bool Selected
		{
			get { return g_owner != null && g_owner.SelectedItem == this; }
			set
			{
				if( value && g_owner != null )
					g_owner.SelectedItem = this;
			}
		}

		public override string ToString()
		{
			return ( g_values == null || g_values.Length == 0 || g_values[ 0 ] == null ) ? "" : g_values[ 0 ].ToString();
		}
	}

	/// <summary>Describes one column of a WinComboBox list.</summary>
	public class ColumnInfo
	{
		private string g_name;
		private Type g_dataType;
		private int g_width;
		private bool g_visible;

		public ColumnInfo( string name, Type dataType, int width, int index, ColumnSortDirection sortDirection, bool visible )
		{
			g_name = name;
			g_dataType = dataType;
			g_width = width;
			g_visible = visible;
		}

		public string Name
		{
			get { return g_name; }
		}
	}

	public class ColumnInfoCollection : CollectionBase
	{
		public void AddRange( ColumnInfo[] columns )
		{
			foreach( ColumnInfo column in columns )
				List.Add( column );
		}

		public int Add( ColumnInfo column )
		{
			return List.Add( column );
		}

		public ColumnInfo this[ int index ]
		{
			get { return (ColumnInfo)List[ index ]; }
		}

		public int IndexOf( string name )
		{
			for( int i = 0; i < Count; i++ )
				if( String.Compare( this[ i ].Name, name, true ) == 0 )
					return i;
			throw new ArgumentException( "No column named " + name );
		}
	}

	public class ComboBoxItemCollection : CollectionBase
	{
		private WinComboBox g_owner;

		internal ComboBoxItemCollection( WinComboBox owner )
		{
			g_owner = owner;
		}

		/// <summary>Adds an item; an array holds the values of the columns, any other plain value becomes a one-column ComboBoxItem.</summary>
		public ComboBoxItem Add( object value )
		{
			ComboBoxItem item = value as ComboBoxItem;
			if( item == null )
				item = new ComboBoxItem( value as object[] ?? new object[] { value } );
			List.Add( item );
			return item;
		}

		public ComboBoxItem this[ int index ]
		{
			get { return (ComboBoxItem)List[ index ]; }
		}

		public void AddRange( ComboBoxItem[] items )
		{
			foreach( ComboBoxItem item in items )
				List.Add( item );
		}

		public int IndexOf( ComboBoxItem item )
		{
			return List.IndexOf( item );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			( (ComboBoxItem)value ).g_owner = g_owner;
			g_owner.ItemsChanged();
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			g_owner.ItemsChanged();
		}

		protected override void OnClearComplete()
		{
			g_owner.ItemsChanged();
		}
	}

	/// <summary>The list shown under a WinComboBox.</summary>
	public class ComboBoxDropDownControl : ListBox, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// Combo box: picks one ComboBoxItem from a drop-down list; its text is the item's first value
	/// (free text may be typed when AllowFreeText).
	/// </summary>
	public class WinComboBox : WinTextBoxBase
	{
		private ComboBoxItemCollection g_items;
		private ColumnInfoCollection g_columns = new ColumnInfoCollection();
		private ComboBoxDropDownControl g_dropDownControl = new ComboBoxDropDownControl();
		private int g_selectedIndex = -1;
		private bool g_allowFreeText = true;
		private bool g_dropDownResizable = true;
		private Size g_dropDownSize;
		private string g_displayFormat = "";
		private DropDownAnchor g_dropDownAnchor = DropDownAnchor.TopLeft;

		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedItemChanged;

		public WinComboBox()
		{
			g_items = new ComboBoxItemCollection( this );
			g_dropDownControl.IntegralHeight = false;
			g_dropDownControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			g_dropDownControl.MouseClick += new MouseEventHandler( DropDownControl_MouseClick );
			g_dropDownControl.KeyDown += new KeyEventHandler( DropDownControl_KeyDown );
			TextBoxArea.KeyDown += new KeyEventHandler( TextBoxArea_KeyDown );
		}

		public ComboBoxItemCollection Items
		{
			get { return g_items; }
		}

		public ColumnInfoCollection Columns
		{
			get { return g_columns; }
		}

		public ComboBoxDropDownControl DropDownControl
		{
			get { return g_dropDownControl; }
		}

		protected override Control PopupControl
		{
			get { return g_dropDownControl; }
		}

		public bool AllowFreeText
		{
			get { return g_allowFreeText; }
			set
			{
				g_allowFreeText = value;
				TextBoxArea.ReadOnly = !value;
			}
		}

		/// <summary>How an item shows: "%Column%" parts are replaced by the item's values; empty shows the first value.</summary>
		public string DisplayFormat
		{
			get { return g_displayFormat; }
			set { g_displayFormat = value == null ? "" : value; }
		}

		public DropDownAnchor DropDownAnchor
		{
			get { return g_dropDownAnchor; }
			set { g_dropDownAnchor = value; }
		}

		internal string GetItemText( ComboBoxItem item )
		{
			if( g_displayFormat.Length == 0 || item.Values == null )
				return item.ToString();
			string text = g_displayFormat;
			for( int i = 0; i < g_columns.Count && i < item.Values.Length; i++ )
				text = text.Replace( "%" + g_columns[ i ].Name + "%", item.Values[ i ] == null ? "" : item.Values[ i ].ToString() );
			return text;
		}

		public int ItemHeight
		{
			get { return g_dropDownControl.ItemHeight; }
		}

		public bool DropDownResizable
		{
			get { return g_dropDownResizable; }
			set { g_dropDownResizable = value; }
		}

		public Size DropDownSize
		{
			get { return g_dropDownSize; }
			set
			{
				g_dropDownSize = value;
				g_dropDownControl.Size = value;
			}
		}

		public int SelectedIndex
		{
			get { return g_selectedIndex; }
			set
			{
				if( value < -1 || value >= g_items.Count )
					throw new ArgumentOutOfRangeException( "SelectedIndex" );
				if( value == g_selectedIndex )
					return;
				g_selectedIndex = value;
				Text = value < 0 ? "" : GetItemText( g_items[ value ] );
				if( SelectedIndexChanged != null )
					SelectedIndexChanged( this, EventArgs.Empty );
				if( SelectedItemChanged != null )
					SelectedItemChanged( this, EventArgs.Empty );
			}
		}

		public ComboBoxItem SelectedItem
		{
			get { return g_selectedIndex < 0 ? null : g_items[ g_selectedIndex ]; }
			set { SelectedIndex = value == null ? -1 : g_items.IndexOf( value ); }
		}

		internal void ItemsChanged()
		{
			if( g_selectedIndex >= g_items.Count )
			{
				g_selectedIndex = -1;
				Text = "";
			}
		}

		protected override void OnDroppingDown()
		{
			g_dropDownControl.BeginUpdate();
			g_dropDownControl.Items.Clear();
			foreach( ComboBoxItem item in g_items )
				g_dropDownControl.Items.Add( GetItemText( item ) );
			g_dropDownControl.EndUpdate();
			g_dropDownControl.SelectedIndex = g_selectedIndex;
			int height = Math.Min( Math.Max( g_items.Count, 1 ), 12 ) * g_dropDownControl.ItemHeight + 4;
			g_dropDownControl.Size = new Size( Math.Max( Width, g_dropDownSize.Width ), height );
		}

		private void DropDownControl_MouseClick( object sender, MouseEventArgs e )
		{
			int index = g_dropDownControl.IndexFromPoint( e.Location );
			if( index >= 0 )
			{
				DroppedDown = false;
				SelectedIndex = index;
			}
		}

		private void DropDownControl_KeyDown( object sender, KeyEventArgs e )
		{
			if( e.KeyCode == Keys.Enter && g_dropDownControl.SelectedIndex >= 0 )
			{
				int index = g_dropDownControl.SelectedIndex;
				DroppedDown = false;
				SelectedIndex = index;
			}
			else if( e.KeyCode == Keys.Escape )
				DroppedDown = false;
		}

		private void TextBoxArea_KeyDown( object sender, KeyEventArgs e )
		{
			if( e.KeyCode == Keys.Down && e.Alt )
				DroppedDown = true;
			else if( e.KeyCode == Keys.Down && g_selectedIndex + 1 < g_items.Count )
				SelectedIndex = g_selectedIndex + 1;
			else if( e.KeyCode == Keys.Up && g_selectedIndex > 0 )
				SelectedIndex = g_selectedIndex - 1;
			else
				return;
			e.Handled = true;
		}
	}

	#endregion

	#region WinNumericTextBox

	/// <summary>Drop-down of the numeric text box (kept for the designer's settings; nothing opens).</summary>
	public class NumericDropDownControl : Panel, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>Text box accepting a number of DataType (int by default) between MinValue and MaxValue.</summary>
	public class WinNumericTextBox : WinTextBoxBase
	{
		private Type g_dataType = typeof( decimal );
		private object g_minValue;
		private object g_maxValue;
		private int g_decimals = -1;
		private char[] g_decimalSeparatorInputChars = new char[ 0 ];
		private NumericDropDownControl g_dropDownControl = new NumericDropDownControl();

		public event EventHandler ValueChanged;

		public WinNumericTextBox()
		{
			TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			TextBoxArea.KeyPress += new KeyPressEventHandler( TextBoxArea_KeyPress );
			TextBoxArea.Leave += new EventHandler( TextBoxArea_Leave );
		}

		public NumericDropDownControl DropDownControl
		{
			get { return g_dropDownControl; }
		}

		public Type DataType
		{
			get { return g_dataType; }
			set { g_dataType = value; }
		}

		public object MinValue
		{
			get { return g_minValue; }
			set { g_minValue = value; }
		}

		public object MaxValue
		{
			get { return g_maxValue; }
			set { g_maxValue = value; }
		}

		/// <summary>Extra keys typed as the decimal separator.</summary>
		public char[] DecimalSeparatorInputChars
		{
			get { return g_decimalSeparatorInputChars; }
			set { g_decimalSeparatorInputChars = value; }
		}

		public int Decimals
		{
			get { return g_decimals; }
			set { g_decimals = value; }
		}

		/// <summary>The number shown, of DataType; null when the box is empty or not a number.</summary>
		public object Value
		{
			get
			{
				decimal number;
				if( !Decimal.TryParse( Text, NumberStyles.Number, CultureInfo.CurrentCulture, out number ) )
					return null;
				return Convert.ChangeType( Clamp( number ), g_dataType, CultureInfo.CurrentCulture );
			}
			set
			{
				if( value == null || value == DBNull.Value )
				{
					Text = "";
					return;
				}
				decimal number = Clamp( Convert.ToDecimal( value, CultureInfo.CurrentCulture ) );
				Text = g_decimals >= 0 ? number.ToString( "F" + g_decimals, CultureInfo.CurrentCulture ) : Convert.ChangeType( number, g_dataType ).ToString();
			}
		}

		private decimal Clamp( decimal number )
		{
			if( g_minValue != null && number < Convert.ToDecimal( g_minValue ) )
				number = Convert.ToDecimal( g_minValue );
			if( g_maxValue != null && number > Convert.ToDecimal( g_maxValue ) )
				number = Convert.ToDecimal( g_maxValue );
			if( g_dataType == typeof( int ) || g_dataType == typeof( long ) || g_dataType == typeof( short ) || g_dataType == typeof( byte ) )
				number = Math.Round( number );
			return number;
		}

		private void TextBoxArea_KeyPress( object sender, KeyPressEventArgs e )
		{
			if( Char.IsControl( e.KeyChar ) || Char.IsDigit( e.KeyChar ) )
				return;
			string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			bool integral = g_dataType == typeof( int ) || g_dataType == typeof( long ) || g_dataType == typeof( short ) || g_dataType == typeof( byte );
			if( e.KeyChar == '-' || ( !integral && separator.IndexOf( e.KeyChar ) >= 0 ) )
				return;
			if( !integral && Array.IndexOf( g_decimalSeparatorInputChars, e.KeyChar ) >= 0 )
			{
				e.Handled = true;
				TextBoxArea.SelectedText = separator;
				return;
			}
			e.Handled = true;
		}

		private void TextBoxArea_Leave( object sender, EventArgs e )
		{
			if( Text.Length > 0 )
				Value = Value;
		}

		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
			if( ValueChanged != null )
				ValueChanged( this, EventArgs.Empty );
		}
	}

	#endregion

	#region WinCalendar / WinDatePicker

	public delegate void SelectedDateChangedEventHandler( object sender, SelectedDateChangedEventArgs e );

	public class SelectedDateChangedEventArgs : EventArgs
	{
		private DateTime g_oldDate;
		private DateTime g_newDate;

		public SelectedDateChangedEventArgs( DateTime oldDate, DateTime newDate )
		{
			g_oldDate = oldDate;
			g_newDate = newDate;
		}
	}

	/// <summary>Header part of a WinCalendar: its buttons are kept for the designer's settings, the month calendar draws its own.</summary>
	public class MonthHeader : Control
	{
		private WinButton g_titleButton = new WinButton();
		private WinButton g_previousButton = new WinButton();
		private WinButton g_nextButton = new WinButton();

		public WinButton TitleButton
		{
			get { return g_titleButton; }
		}

		public WinButton PreviousButton
		{
			get { return g_previousButton; }
		}

		public WinButton NextButton
		{
			get { return g_nextButton; }
		}
	}

	public class WeekDaysHeader : Control
	{
	}

	/// <summary>
	/// Month calendar selecting one date (SelectedDate); the header parts the designer sets up are
	/// kept hidden because MonthCalendar draws them itself. TodayButton, when set, selects today.
	/// </summary>
	public class WinCalendar : MonthCalendar, ISupportInitialize
	{
		private MonthHeader g_monthHeader = new MonthHeader();
		private WeekDaysHeader g_weekDaysHeader = new WeekDaysHeader();
		private WinButton g_todayButton;
		private Margins g_margins;
		private DateTime g_selectedDate = DateTime.Today;

		public event SelectedDateChangedEventHandler SelectedDateChanged;

		public WinCalendar()
		{
			MaxSelectionCount = 1;
			// Mono makes each day cell one font height tall and draws no day at the default 8.25 points
			Font = new Font( "Tahoma", 8F );
		}

		public MonthHeader MonthHeader
		{
			get { return g_monthHeader; }
		}

		public WeekDaysHeader WeekDaysHeader
		{
			get { return g_weekDaysHeader; }
		}

		public Margins Margins
		{
			get { return g_margins; }
			set { g_margins = value; }
		}

		public WinButton TodayButton
		{
			get { return g_todayButton; }
			set
			{
				if( g_todayButton != null )
					g_todayButton.Click -= new EventHandler( TodayButton_Click );
				g_todayButton = value;
				if( g_todayButton != null )
					g_todayButton.Click += new EventHandler( TodayButton_Click );
			}
		}

		public DateTime SelectedDate
		{
			get { return g_selectedDate; }
			set
			{
				SetDate( value );
				ChangeSelectedDate( value );
			}
		}

		/// <summary>The month shown.</summary>
		public DateTime CurrentDate
		{
			get { return SelectionStart; }
			set { SetDate( value ); }
		}

		private void ChangeSelectedDate( DateTime value )
		{
			if( value == g_selectedDate )
				return;
			DateTime old = g_selectedDate;
			g_selectedDate = value;
			if( SelectedDateChanged != null )
				SelectedDateChanged( this, new SelectedDateChangedEventArgs( old, value ) );
		}

		protected override void OnDateChanged( DateRangeEventArgs drevent )
		{
			base.OnDateChanged( drevent );
			ChangeSelectedDate( drevent.Start.Date );
		}

		protected override void OnControlAdded( ControlEventArgs e )
		{
			base.OnControlAdded( e );
			if( e.Control != g_todayButton )
				e.Control.Visible = false;
		}

		private void TodayButton_Click( object sender, EventArgs e )
		{
			SelectedDate = DateTime.Today;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>Date box: shows Value as a short date and drops a WinCalendar to pick another.</summary>
	public class WinDatePicker : WinTextBoxBase
	{
		private WinCalendar g_dropDownControl = new WinCalendar();
		private DateTime g_value = DateTime.Today;

		public event EventHandler ValueChanged;

		public WinDatePicker()
		{
			g_dropDownControl.DateSelected += new DateRangeEventHandler( DropDownControl_DateSelected );
			TextBoxArea.Leave += new EventHandler( TextBoxArea_Leave );
			ShowValue();
		}

		public WinCalendar DropDownControl
		{
			get { return g_dropDownControl; }
		}

		protected override Control PopupControl
		{
			get { return g_dropDownControl; }
		}

		public DateTime Value
		{
			get { return g_value; }
			set
			{
				g_value = value;
				ShowValue();
				if( ValueChanged != null )
					ValueChanged( this, EventArgs.Empty );
			}
		}

		private void ShowValue()
		{
			Text = g_value.ToShortDateString();
		}

		protected override void OnDroppingDown()
		{
			g_dropDownControl.SelectedDate = g_value;
		}

		private void DropDownControl_DateSelected( object sender, DateRangeEventArgs e )
		{
			DroppedDown = false;
			Value = e.Start.Date;
		}

		private void TextBoxArea_Leave( object sender, EventArgs e )
		{
			DateTime date;
			if( DateTime.TryParse( Text, out date ) )
				Value = date;
			else
				ShowValue();
		}
	}

	#endregion
}
