// Stands in for Xceed SmartUI for .NET (Xceed.SmartUI): the item model shared by its menus, toolbars,
// tree views, tab strips, option lists and status bars (SmartItem, its collection and click events),
// the SmartUI UIStyle enumeration and the licence key.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI
{
	#region Events

	public delegate void SmartItemClickEventHandler( object sender, SmartItemClickEventArgs e );
	public delegate void SmartItemEventHandler( object sender, SmartItemEventArgs e );
	public delegate void SmartItemPaintEventHandler( object sender, SmartItemPaintEventArgs e );

	public class SmartItemEventArgs : EventArgs
	{
		private SmartItem g_item;

		public SmartItemEventArgs( SmartItem item )
		{
			g_item = item;
		}

		public SmartItem Item
		{
			get { return g_item; }
		}
	}

	public class SmartItemClickEventArgs : SmartItemEventArgs
	{
		public SmartItemClickEventArgs( SmartItem item ) : base( item )
		{
		}
	}

	/// <summary>Raised after an item is drawn, so the program can draw over it.</summary>
	public class SmartItemPaintEventArgs : SmartItemEventArgs
	{
		private System.Drawing.Graphics g_graphics;
		private Rectangle g_bounds;
		private SmartPaint g_smartPaint;

		public SmartItemPaintEventArgs( SmartItem item, System.Drawing.Graphics graphics, Rectangle bounds ) : base( item )
		{
			g_graphics = graphics;
			g_bounds = bounds;
			g_smartPaint = new SmartPaint( graphics );
		}

		public System.Drawing.Graphics Graphics
		{
			get { return g_graphics; }
		}

		public Rectangle Bounds
		{
			get { return g_bounds; }
		}

		public SmartPaint SmartPaint
		{
			get { return g_smartPaint; }
		}
	}

	/// <summary>Drawing helper handed to item painting.</summary>
	public class SmartPaint
	{
		private System.Drawing.Graphics g_graphics;

		public SmartPaint( System.Drawing.Graphics graphics )
		{
			g_graphics = graphics;
		}

		public void DrawRectangle( Color color, Rectangle rectangle )
		{
			using( Pen pen = new Pen( color ) )
				g_graphics.DrawRectangle( pen, rectangle );
		}
	}

	#endregion

	#region Licenser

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

	#endregion

	/// <summary>What holds a SmartItemCollection: a SmartUI control or a parent item.</summary>
	internal interface ISmartItemOwner
	{
		void ItemInserted( int index, SmartItem item );
		void ItemRemoved( SmartItem item );
		void ItemChanged( SmartItem item );
	}

	#region SmartItem

	/// <summary>
	/// One item of a SmartUI control: text, image, enabled/visible state, a tag and child items.
	/// The controls show it through Windows Forms parts (menu items, tool strip buttons, tree nodes)
	/// that follow every change of these properties.
	/// </summary>
	public class SmartItem : Component, ISmartItemOwner
	{
		private string g_text = "";
		private string g_name = "";
		private Image g_image;
		private int g_imageIndex = -1;
		private object g_tag;
		private bool g_enabled = true;
		private bool g_visible = true;
		private Font g_font;
		private string g_toolTipText = "";
		private bool g_useMnemonic = true;
		private bool g_fitHeightToLayout = true;
		private bool g_fitWidthToLayout = true;
		private Cursor g_cursor;
		private SmartItemCollection g_items;
		internal ArrayList g_owners = new ArrayList();

		public event SmartItemClickEventHandler Click;
		public event SmartItemPaintEventHandler Paint;

		public SmartItem()
		{
			g_items = new SmartItemCollection( this );
		}

		public SmartItem( string text ) : this()
		{
			g_text = text;
		}

		public SmartItemCollection Items
		{
			get { return g_items; }
		}

		public string Name
		{
			get { return g_name; }
			set { g_name = value; }
		}

		public virtual string Text
		{
			get { return g_text; }
			set
			{
				g_text = value;
				OnChanged();
			}
		}

		public Image Image
		{
			get { return g_image; }
			set
			{
				g_image = value;
				OnChanged();
			}
		}

		public int ImageIndex
		{
			get { return g_imageIndex; }
			set
			{
				g_imageIndex = value;
				OnChanged();
			}
		}

		public object Tag
		{
			get { return g_tag; }
			set { g_tag = value; }
		}

		public bool Enabled
		{
			get { return g_enabled; }
			set
			{
				g_enabled = value;
				OnChanged();
			}
		}

		public bool Visible
		{
			get { return g_visible; }
			set
			{
				g_visible = value;
				OnChanged();
			}
		}

		/// <summary>The item's own font, else the font of the item or control it stands in (ambient).</summary>
		public Font Font
		{
			get
			{
				if( g_font != null )
					return g_font;
				object parent = Parent;
				if( parent is SmartItem )
					return ( ( SmartItem )parent ).Font;
				return parent is Control ? ( ( Control )parent ).Font : Control.DefaultFont;
			}
			set
			{
				g_font = value;
				OnChanged();
			}
		}

		public string ToolTipText
		{
			get { return g_toolTipText; }
			set
			{
				g_toolTipText = value;
				OnChanged();
			}
		}

		/// <summary>The item or control whose Items last took this item (an item may stand in several menus).</summary>
		public object Parent
		{
			get { return g_owners.Count == 0 ? null : g_owners[ g_owners.Count - 1 ]; }
		}

		/// <summary>The item whose Items hold this item (null at the top level).</summary>
		public SmartItem ParentItem
		{
			get { return Parent as SmartItem; }
		}

		/// <summary>The SmartUI control showing this item, through its parent items.</summary>
		public Control ParentSmartControl
		{
			get
			{
				object owner = Parent;
				while( owner is SmartItem )
					owner = ( (SmartItem)owner ).Parent;
				return owner as Control;
			}
		}

		public bool FitHeightToLayout
		{
			get { return g_fitHeightToLayout; }
			set { g_fitHeightToLayout = value; }
		}

		public bool FitWidthToLayout
		{
			get { return g_fitWidthToLayout; }
			set { g_fitWidthToLayout = value; }
		}

		public Cursor Cursor
		{
			get { return g_cursor; }
			set { g_cursor = value; }
		}

		/// <summary>Where the item shows in its control (empty while it is not shown).</summary>
		public virtual Rectangle Bounds
		{
			get { return Rectangle.Empty; }
		}

		/// <summary>False shows '&amp;' in the text as it is.</summary>
		public bool UseMnemonic
		{
			get { return g_useMnemonic; }
			set
			{
				g_useMnemonic = value;
				OnChanged();
			}
		}

		/// <summary>True while the item is the selected one of its control; setting true selects it.</summary>
		public bool Selected
		{
			get
			{
				ISmartItemSelector selector = ParentSmartControl as ISmartItemSelector;
				return selector != null && selector.SelectedItem == this;
			}
			set
			{
				if( value )
					Select();
			}
		}

		/// <summary>Makes the item the selected one of its control (a tree node, a tab).</summary>
		public void Select()
		{
			ISmartItemSelector selector = ParentSmartControl as ISmartItemSelector;
			if( selector != null )
				selector.SelectedItem = this;
		}

		/// <summary>Position of the item in its parent's Items.</summary>
		public int Index
		{
			get
			{
				object parent = Parent;
				if( parent is SmartItem )
					return ( (SmartItem)parent ).Items.IndexOf( this );
				if( parent is ISmartItemControl )
					return ( (ISmartItemControl)parent ).Items.IndexOf( this );
				return -1;
			}
		}

		/// <summary>The image to show: Image, else ImageIndex in the owning control's image list.</summary>
		internal Image DisplayImage( System.Windows.Forms.ImageList images )
		{
			if( g_image != null )
				return g_image;
			if( images != null && g_imageIndex >= 0 && g_imageIndex < images.Images.Count )
				return images.Images[ g_imageIndex ];
			return null;
		}

		protected void OnChanged()
		{
			Refresh();
			foreach( ISmartItemOwner owner in g_owners.ToArray() )
				owner.ItemChanged( this );
		}

		/// <summary>Raises Click as a user click on the item does, then the ItemClick of the control clicked in.</summary>
		internal virtual void RaiseClick( ISmartItemControl control )
		{
			SmartItemClickEventArgs e = new SmartItemClickEventArgs( this );
			if( Click != null )
				Click( this, e );
			if( control != null )
				control.OnItemClick( e );
		}

		/// <summary>Lets Paint handlers draw over the item's Windows Forms part.</summary>
		internal void RaisePaint( System.Drawing.Graphics graphics, Rectangle bounds )
		{
			if( Paint != null )
				Paint( this, new SmartItemPaintEventArgs( this, graphics, bounds ) );
		}

		internal bool HasPaintHandler
		{
			get { return Paint != null; }
		}

		/// <summary>The item a text added to Items becomes.</summary>
		internal virtual SmartItem CreateChild( string text )
		{
			return new SmartItem( text );
		}

		/// <summary>Brings the Windows Forms part that shows this item up to date.</summary>
		internal virtual void Refresh()
		{
		}

		internal virtual void ChildInserted( int index, SmartItem item )
		{
			OnChanged();
		}

		internal virtual void ChildRemoved( SmartItem item )
		{
			OnChanged();
		}

		void ISmartItemOwner.ItemInserted( int index, SmartItem item )
		{
			ChildInserted( index, item );
		}

		void ISmartItemOwner.ItemRemoved( SmartItem item )
		{
			ChildRemoved( item );
		}

		void ISmartItemOwner.ItemChanged( SmartItem item )
		{
			foreach( ISmartItemOwner owner in g_owners.ToArray() )
				owner.ItemChanged( item );
		}

		public override string ToString()
		{
			return g_text;
		}
	}

	#endregion

	/// <summary>Implemented by the SmartUI controls that hold items.</summary>
	internal interface ISmartItemControl
	{
		SmartItemCollection Items { get; }
		void OnItemClick( SmartItemClickEventArgs e );
	}

	/// <summary>Implemented by the SmartUI controls that have one selected item.</summary>
	internal interface ISmartItemSelector
	{
		SmartItem SelectedItem { get; set; }
	}

	#region SmartItemCollection

	/// <summary>The child items of a SmartUI control or item; one item may stand in several collections (a menu shared by two bars).</summary>
	public class SmartItemCollection : CollectionBase
	{
		private ISmartItemOwner g_owner;

		internal SmartItemCollection( ISmartItemOwner owner )
		{
			g_owner = owner;
		}

		public SmartItem this[ int index ]
		{
			get { return (SmartItem)List[ index ]; }
		}

		public int Add( SmartItem item )
		{
			return List.Add( item );
		}

		/// <summary>Adds an item showing the text (a combo box entry in a combo box tool).</summary>
		public int Add( string text )
		{
			SmartItem parent = g_owner as SmartItem;
			return List.Add( parent != null ? parent.CreateChild( text ) : new SmartItem( text ) );
		}

		public void AddRange( object[] items )
		{
			foreach( SmartItem item in items )
				List.Add( item );
		}

		public void Insert( int index, SmartItem item )
		{
			List.Insert( index, item );
		}

		public void Remove( SmartItem item )
		{
			List.Remove( item );
		}

		/// <summary>Makes the first item the selected one of the control holding this collection.</summary>
		public void SelectFirstItem()
		{
			ISmartItemSelector selector = g_owner as ISmartItemSelector;
			if( selector != null && Count > 0 )
				selector.SelectedItem = this[ 0 ];
		}

		public bool Contains( SmartItem item )
		{
			return List.Contains( item );
		}

		public int IndexOf( SmartItem item )
		{
			return List.IndexOf( item );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			SmartItem item = (SmartItem)value;
			item.g_owners.Remove( g_owner );
			item.g_owners.Add( g_owner );
			g_owner.ItemInserted( index, item );
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			SmartItem item = (SmartItem)value;
			if( !List.Contains( item ) )
				item.g_owners.Remove( g_owner );
			g_owner.ItemRemoved( item );
		}

		protected override void OnClear()
		{
			for( int i = Count - 1; i >= 0; i-- )
				RemoveAt( i );
		}
	}

	#endregion
}

namespace Xceed.SmartUI.UIStyle
{
	public enum UIStyle
	{
		System, Custom2, Flat, Office11, Office2000, Office2003, Office2007, Office2007Black, OfficeXP, ResourceDefault, Smart,
		Standard, UltraFlat, VS2003, VisualStudio, Whidbey, WindowsClassic, WindowsXP
	}
}
