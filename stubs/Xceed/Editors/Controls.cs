// Stands in for Xceed Editors for .NET (Xceed.Editors): WinButton, WinCheckBox, WinPanel and the
// text box family (WinTextBoxBase, WinTextBox, TextBoxArea), each built on the closest Windows Forms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.UI;

namespace Xceed.Editors
{
	#region Drop-down popup

	/// <summary>Shows a control below its owner in a popup that closes on a click elsewhere.</summary>
	internal class DropDownPopup
	{
		private ToolStripDropDown g_popup;
		private Control g_content;

		public bool Visible
		{
			get { return g_popup != null && g_popup.Visible; }
		}

		public void Show( Control owner, Control content )
		{
			if( g_popup == null || g_content != content )
			{
				g_content = content;
				g_popup = new ToolStripDropDown();
				g_popup.Padding = Padding.Empty;
				ToolStripControlHost host = new ToolStripControlHost( content );
				host.Margin = Padding.Empty;
				host.Padding = Padding.Empty;
				host.AutoSize = false;
				g_popup.Items.Add( host );
			}
			content.Visible = true;
			ToolStripControlHost item = (ToolStripControlHost)g_popup.Items[ 0 ];
			item.Size = new Size( Math.Max( owner is ButtonBase ? 0 : owner.Width, content.Width ), content.Height );
			Control anchor = owner is ButtonBase && owner.Parent != null ? owner.Parent : owner;
			g_popup.Show( anchor, new Point( 0, anchor.Height ) );
			content.Focus();
		}

		public void Close()
		{
			if( g_popup != null )
				g_popup.Close();
		}
	}

	#endregion

	#region WinButton

	/// <summary>Push button; ButtonType, Margins and UIStyle are stored looks.</summary>
	public class WinButton : Button
	{
		private UIStyle g_uiStyle = UIStyle.System;
		private ButtonType g_buttonType;
		private Margins g_margins;
		private EnhancedBorderStyle g_borderStyle = EnhancedBorderStyle.RaisedBorder;
		private bool g_canSelect = true;
		private Control g_dropDownControl;
		private bool g_dropDownResizable = true;
		private DropDownPopup g_popup = new DropDownPopup();

		public WinButton()
		{
		}

		/// <summary>Control dropped below the button when DroppedDown is set.</summary>
		public Control DropDownControl
		{
			get { return g_dropDownControl; }
			set { g_dropDownControl = value; }
		}

		public bool DropDownResizable
		{
			get { return g_dropDownResizable; }
			set { g_dropDownResizable = value; }
		}

		public bool DroppedDown
		{
			get { return g_popup.Visible; }
			set
			{
				if( value == g_popup.Visible || g_dropDownControl == null )
					return;
				if( value )
					g_popup.Show( this, g_dropDownControl );
				else
					g_popup.Close();
			}
		}

		public UIStyle UIStyle
		{
			get { return g_uiStyle; }
			set { g_uiStyle = value; }
		}

		public ButtonType ButtonType
		{
			get { return g_buttonType; }
			set
			{
				g_buttonType = value;
				Invalidate();
			}
		}

		public Margins Margins
		{
			get { return g_margins; }
			set { g_margins = value; }
		}

		public EnhancedBorderStyle BorderStyle
		{
			get { return g_borderStyle; }
			set { g_borderStyle = value; }
		}

		/// <summary>False keeps the button from taking the focus when clicked (e.g. a combo's drop-down button).</summary>
		public new bool CanSelect
		{
			get { return g_canSelect && base.CanSelect; }
			set
			{
				g_canSelect = value;
				SetStyle( ControlStyles.Selectable, value );
			}
		}

		/// <summary>
		/// Draws the text that Mono's Button leaves out when the button's room (the client height less
		/// 8) is no taller than the font, e.g. a date shown on a button inside a combo or "New..." on a
		/// pick dialog's button, right of its image (which Mono sets 5 px in from the left), and the
		/// arrow of a drop-down or scroll button that carries no text or image.
		/// </summary>
		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			if( Text.Length > 0 && ClientSize.Height - 8 <= Font.Height )
			{
				Rectangle room = ClientRectangle;
				if( Image != null && ( ImageAlign & ( ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft ) ) != 0 )
					room = Rectangle.FromLTRB( 5 + Image.Width, 0, room.Right, room.Bottom );
				TextRenderer.DrawText( e.Graphics, Text, Font, room, Enabled ? ForeColor : SystemColors.GrayText,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis );
			}
			if( g_buttonType == null || Image != null || Text.Length > 0 )
				return;

			string name = g_buttonType.ImageType.ToString();
			if( name.IndexOf( "Down" ) < 0 && name.IndexOf( "Combo" ) < 0 && name.IndexOf( "Left" ) < 0 && name.IndexOf( "Right" ) < 0
				&& name.IndexOf( "Next" ) < 0 && name.IndexOf( "Previous" ) < 0 )
				return;

			int cx = ClientSize.Width / 2;
			int cy = ClientSize.Height / 2;
			Point[] arrow;
			if( name.IndexOf( "Left" ) >= 0 || name.IndexOf( "Previous" ) >= 0 )
				arrow = new Point[] { new Point( cx + 2, cy - 4 ), new Point( cx + 2, cy + 4 ), new Point( cx - 2, cy ) };
			else if( name.IndexOf( "Right" ) >= 0 || name.IndexOf( "Next" ) >= 0 )
				arrow = new Point[] { new Point( cx - 2, cy - 4 ), new Point( cx - 2, cy + 4 ), new Point( cx + 2, cy ) };
			else
				arrow = new Point[] { new Point( cx - 4, cy - 2 ), new Point( cx + 4, cy - 2 ), new Point( cx, cy + 2 ) };

			using( Brush brush = new SolidBrush( Enabled ? ForeColor : SystemColors.GrayText ) )
				e.Graphics.FillPolygon( brush, arrow );
		}
	}

	#endregion

	#region WinCheckBox

	/// <summary>Check box with a stored UIStyle.</summary>
	public class WinCheckBox : CheckBox
	{
		private UIStyle g_uiStyle = UIStyle.System;

		public UIStyle UIStyle
		{
			get { return g_uiStyle; }
			set { g_uiStyle = value; }
		}
	}

	#endregion

	#region WinPanel

	/// <summary>Panel whose enhanced border styles map onto the Windows Forms ones.</summary>
	public class WinPanel : ThemedScrollableControl
	{
		private EnhancedBorderStyle g_borderStyle = EnhancedBorderStyle.None;

		public new EnhancedBorderStyle BorderStyle
		{
			get { return g_borderStyle; }
			set
			{
				g_borderStyle = value;
				base.BorderStyle = EnhancedBorderStyleMap.ToBorderStyle( value );
			}
		}
	}

	internal class EnhancedBorderStyleMap
	{
		public static BorderStyle ToBorderStyle( EnhancedBorderStyle style )
		{
			switch( style )
			{
				case EnhancedBorderStyle.None:
				case EnhancedBorderStyle.NoBevel:
					return System.Windows.Forms.BorderStyle.None;
				case EnhancedBorderStyle.FixedSingle:
				case EnhancedBorderStyle.Single:
				case EnhancedBorderStyle.Solid:
				case EnhancedBorderStyle.Flat:
				case EnhancedBorderStyle.FlatSingle:
				case EnhancedBorderStyle.Thin:
				case EnhancedBorderStyle.FixedThin:
					return System.Windows.Forms.BorderStyle.FixedSingle;
				default:
					return System.Windows.Forms.BorderStyle.Fixed3D;
			}
		}
	}

	#endregion

	#region TextBoxArea

	/// <summary>
	/// The editing part of the Xceed text boxes: a TextBox with select-on-focus and an input mask
	/// ('0' '9' '#' digit, 'L' '?' letter, 'A' 'a' letter or digit, '&amp;' 'C' any character, '&gt;' / '&lt;'
	/// upper / lower case what follows, '\' takes the next character literally; anything else is shown as is).
	/// </summary>
	public class TextBoxArea : TextBox
	{
		private bool g_selectOnFocus;
		private bool g_hideCaret;
		private bool g_canSelect = true;
		private string g_mask = "";
		// One entry per shown position: the placeholder character, or '\0' for a literal; and the case to force.
		private char[] g_slots = new char[ 0 ];
		private char[] g_literals = new char[ 0 ];
		private char[] g_case = new char[ 0 ];

		public bool SelectOnFocus
		{
			get { return g_selectOnFocus; }
			set { g_selectOnFocus = value; }
		}

		public bool HideCaret
		{
			get { return g_hideCaret; }
			set { g_hideCaret = value; }
		}

		/// <summary>False keeps the text area from taking the focus (a read-only combo's text).</summary>
		public new bool CanSelect
		{
			get { return g_canSelect && base.CanSelect; }
			set
			{
				g_canSelect = value;
				SetStyle( ControlStyles.Selectable, value );
			}
		}

		public string Mask
		{
			get { return g_mask; }
			set
			{
				string raw = RawText;
				g_mask = value == null ? "" : value;
				System.Collections.ArrayList slots = new System.Collections.ArrayList();
				System.Collections.ArrayList literals = new System.Collections.ArrayList();
				System.Collections.ArrayList cases = new System.Collections.ArrayList();
				char shift = '|';
				for( int i = 0; i < g_mask.Length; i++ )
				{
					char c = g_mask[ i ];
					if( c == '>' || c == '<' || c == '|' )
					{
						shift = c;
						continue;
					}
					bool placeholder = "09#L?Aa&C".IndexOf( c ) >= 0;
					if( c == '\\' && i + 1 < g_mask.Length )
						c = g_mask[ ++i ];
					slots.Add( placeholder ? c : '\0' );
					literals.Add( placeholder ? ' ' : c );
					cases.Add( shift );
				}
				g_slots = (char[])slots.ToArray( typeof( char ) );
				g_literals = (char[])literals.ToArray( typeof( char ) );
				g_case = (char[])cases.ToArray( typeof( char ) );
				MaxLength = g_slots.Length == 0 ? 32767 : g_slots.Length;
				RawText = raw;
			}
		}

		/// <summary>The characters typed into the mask's places, without its literals.</summary>
		public string RawText
		{
			get
			{
				if( g_slots.Length == 0 )
					return Text;
				System.Text.StringBuilder raw = new System.Text.StringBuilder();
				string text = Text;
				for( int i = 0; i < text.Length && i < g_slots.Length; i++ )
					if( g_slots[ i ] != '\0' && text[ i ] != ' ' )
						raw.Append( text[ i ] );
				return raw.ToString();
			}
			set
			{
				if( value == null )
					value = "";
				if( g_slots.Length == 0 )
				{
					Text = value;
					return;
				}
				char[] text = (char[])g_literals.Clone();
				int next = 0;
				for( int i = 0; i < g_slots.Length && next < value.Length; i++ )
					if( g_slots[ i ] != '\0' )
					{
						while( next < value.Length && !Accepts( i, value[ next ] ) )
							next++;
						if( next < value.Length )
							text[ i ] = Shifted( i, value[ next++ ] );
					}
				Text = new string( text );
			}
		}

		private bool Accepts( int slot, char c )
		{
			switch( g_slots[ slot ] )
			{
				case '0':
				case '9':
				case '#':
					return Char.IsDigit( c );
				case 'L':
				case '?':
					return Char.IsLetter( c );
				case 'A':
				case 'a':
					return Char.IsLetterOrDigit( c );
				default:
					return !Char.IsControl( c );
			}
		}

		private char Shifted( int slot, char c )
		{
			return g_case[ slot ] == '>' ? Char.ToUpper( c ) : g_case[ slot ] == '<' ? Char.ToLower( c ) : c;
		}

		protected override void OnKeyPress( KeyPressEventArgs e )
		{
			base.OnKeyPress( e );
			if( e.Handled || g_slots.Length == 0 || Char.IsControl( e.KeyChar ) )
				return;

			// Typing into a masked area overwrites the next place that takes the character, skipping the literals.
			e.Handled = true;
			int pos = SelectionStart;
			while( pos < g_slots.Length && g_slots[ pos ] == '\0' )
				pos++;
			if( pos >= g_slots.Length || !Accepts( pos, e.KeyChar ) )
				return;
			string text = Text.PadRight( g_slots.Length );
			Text = text.Substring( 0, pos ) + Shifted( pos, e.KeyChar ) + text.Substring( pos + 1 );
			SelectionStart = pos + 1;
		}

		protected override void OnEnter( EventArgs e )
		{
			base.OnEnter( e );
			if( g_selectOnFocus )
				SelectAll();
		}
	}

	#endregion

	#region WinTextBoxBase / WinTextBox

	/// <summary>
	/// Container holding a TextBoxArea (filling it) and optional side buttons added to its Controls;
	/// Text reads and writes the area's text. The drop-down button (a WinButton the designer adds)
	/// opens the drop-down control, if the box has one, below the box.
	/// </summary>
	public class WinTextBoxBase : ThemedScrollableControl
	{
		private TextBoxArea g_textBoxArea;
		private EnhancedBorderStyle g_borderStyle = EnhancedBorderStyle.Inset;
		private Margins g_textPadding;
		private bool g_canSelect = true;

		public WinTextBoxBase()
		{
			g_textBoxArea = CreateTextBoxArea();
			g_textBoxArea.BorderStyle = System.Windows.Forms.BorderStyle.None;
			g_textBoxArea.Dock = DockStyle.Fill;
			g_textBoxArea.TextChanged += new EventHandler( TextBoxArea_TextChanged );
			Controls.Add( g_textBoxArea );
			base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			BackColor = SystemColors.Window;
			Size = new Size( 100, 20 );
		}

		protected virtual TextBoxArea CreateTextBoxArea()
		{
			return new TextBoxArea();
		}

		public TextBoxArea TextBoxArea
		{
			get { return g_textBoxArea; }
		}

		public override string Text
		{
			get { return g_textBoxArea.Text; }
			set { g_textBoxArea.Text = value; }
		}

		public new EnhancedBorderStyle BorderStyle
		{
			get { return g_borderStyle; }
			set
			{
				g_borderStyle = value;
				base.BorderStyle = EnhancedBorderStyleMap.ToBorderStyle( value );
			}
		}

		public Margins TextPadding
		{
			get { return g_textPadding; }
			set
			{
				g_textPadding = value;
				DockPadding.Left = value.Left;
				DockPadding.Top = value.Top;
				DockPadding.Right = value.Right;
				DockPadding.Bottom = value.Bottom;
			}
		}

		/// <summary>False keeps the box and its text area from taking the focus.</summary>
		public new bool CanSelect
		{
			get { return g_canSelect && base.CanSelect; }
			set
			{
				g_canSelect = value;
				g_textBoxArea.TabStop = value;
				SetStyle( ControlStyles.Selectable, value );
			}
		}

		public bool ReadOnly
		{
			get { return g_textBoxArea.ReadOnly; }
			set { g_textBoxArea.ReadOnly = value; }
		}

		public int MaxLength
		{
			get { return g_textBoxArea.MaxLength; }
			set { g_textBoxArea.MaxLength = value; }
		}

		private void TextBoxArea_TextChanged( object sender, EventArgs e )
		{
			OnTextChanged( e );
		}

		protected override void OnEnabledChanged( EventArgs e )
		{
			base.OnEnabledChanged( e );
			BackColor = Enabled ? SystemColors.Window : SystemColors.Control;
		}

		protected override void OnGotFocus( EventArgs e )
		{
			base.OnGotFocus( e );
			g_textBoxArea.Focus();
		}

		/// <summary>
		/// Docks the side controls the designer added (with its layout suspended) and the text area in
		/// the room they leave, once the box is made: until then the text area keeps the whole box and
		/// covers them.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			PerformLayout();
		}

		#region Drop-down

		private WinButton g_dropDownButton;
		private DropDownPopup g_popup = new DropDownPopup();
		private bool g_allowDropDown = true;

		public WinButton DropDownButton
		{
			get { return g_dropDownButton; }
			set
			{
				if( g_dropDownButton != null )
					g_dropDownButton.Click -= new EventHandler( DropDownButton_Click );
				g_dropDownButton = value;
				if( g_dropDownButton != null )
					g_dropDownButton.Click += new EventHandler( DropDownButton_Click );
			}
		}

		public bool AllowDropDown
		{
			get { return g_allowDropDown; }
			set
			{
				g_allowDropDown = value;
				if( g_dropDownButton != null )
					g_dropDownButton.Visible = value;
			}
		}

		protected virtual Control PopupControl
		{
			get { return null; }
		}

		public bool DroppedDown
		{
			get { return g_popup.Visible; }
			set
			{
				if( value == DroppedDown )
					return;
				if( !value )
				{
					g_popup.Close();
					return;
				}
				Control content = PopupControl;
				if( content == null || !g_allowDropDown )
					return;
				OnDroppingDown();
				g_popup.Show( this, content );
			}
		}

		protected virtual void OnDroppingDown()
		{
		}

		private void DropDownButton_Click( object sender, EventArgs e )
		{
			DroppedDown = !DroppedDown;
		}

		#endregion
	}

	/// <summary>Single or multi-line text box.</summary>
	public class WinTextBox : WinTextBoxBase
	{
		public bool Multiline
		{
			get { return TextBoxArea.Multiline; }
			set { TextBoxArea.Multiline = value; }
		}

		public bool AcceptsReturn
		{
			get { return TextBoxArea.AcceptsReturn; }
			set { TextBoxArea.AcceptsReturn = value; }
		}
	}

	#endregion
}
