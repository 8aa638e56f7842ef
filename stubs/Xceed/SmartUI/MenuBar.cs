// Stands in for Xceed SmartUI for .NET (Xceed.SmartUI.Controls.MenuBar): SmartMenuBar and its menu items,
// shown through a MenuStrip; popup items open as context menus at the bar's place.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI;

namespace Xceed.SmartUI.Controls.MenuBar
{
	#region Items

	public class MenuItem : SmartItem
	{
		private bool g_checked;

		public MenuItem()
		{
		}

		public MenuItem( string text ) : base( text )
		{
		}

		public bool Checked
		{
			get { return g_checked; }
			set
			{
				g_checked = value;
				OnChanged();
			}
		}
	}

	/// <summary>Menu item holding sub-items; OpenDropDown shows them as a context menu.</summary>
	public class PopupMenuItem : MenuItem
	{
		public PopupMenuItem()
		{
		}

		public PopupMenuItem( string text ) : base( text )
		{
		}

		/// <summary>Opens the sub-items at the place of the menu bar holding this item (or at the mouse).</summary>
		public void OpenDropDown()
		{
			SmartMenuBar bar = Parent as SmartMenuBar;
			ContextMenuStrip menu = new ContextMenuStrip();
			MenuViews.AddViews( menu.Items, Items, bar );
			menu.Closed += new ToolStripDropDownClosedEventHandler( Menu_Closed );
			if( bar != null && bar.Parent != null )
				menu.Show( bar.Parent, bar.Location );
			else
				menu.Show( Cursor.Position );
		}

		private void Menu_Closed( object sender, ToolStripDropDownClosedEventArgs e )
		{
			ContextMenuStrip menu = (ContextMenuStrip)sender;
			// Disposing inside Closed would break the click being dispatched; the menu goes once the message loop is idle.
			menu.BeginInvoke( new MethodInvoker( menu.Dispose ) );
		}
	}

	/// <summary>Top-level item of a menu bar.</summary>
	public class MainMenuItem : PopupMenuItem
	{
		public MainMenuItem()
		{
		}

		public MainMenuItem( string text ) : base( text )
		{
		}
	}

	public class SeparatorMenuItem : MenuItem
	{
	}

	#endregion

	#region Views

	/// <summary>Builds the Windows Forms menu items showing SmartItems; sub-menus are built each time they open.</summary>
	internal class MenuViews
	{
		public static void AddViews( ToolStripItemCollection views, SmartItemCollection items, ISmartItemControl control )
		{
			foreach( SmartItem item in items )
				views.Add( CreateView( item, control ) );
		}

		public static ToolStripItem CreateView( SmartItem item, ISmartItemControl control )
		{
			if( item is SeparatorMenuItem || item is Xceed.SmartUI.Controls.ToolBar.SeparatorTool )
			{
				ToolStripSeparator separator = new ToolStripSeparator();
				separator.Tag = item;
				separator.Visible = item.Visible;
				return separator;
			}
			ToolStripMenuItem view = new ToolStripMenuItem();
			view.Tag = item;
			Update( view, item, control );
			view.Click += new EventHandler( new ViewClick( item, control ).OnClick );
			if( item.HasPaintHandler )
				view.Paint += new PaintEventHandler( new ViewClick( item, control ).OnPaint );
			if( item.Items.Count > 0 || item is PopupMenuItem )
			{
				view.DropDownItems.Add( new ToolStripSeparator() );
				view.DropDownOpening += new EventHandler( new ViewClick( item, control ).OnOpening );
			}
			return view;
		}

		public static void Update( ToolStripItem view, SmartItem item, ISmartItemControl control )
		{
			view.Text = item.UseMnemonic ? item.Text : item.Text.Replace( "&", "&&" );
			view.Image = item.DisplayImage( control is ToolStrip ? ( (ToolStrip)control ).ImageList : null );
			view.Enabled = item.Enabled;
			view.Visible = item.Visible;
			view.ToolTipText = item.ToolTipText;
			if( item.Font != null )
				view.Font = item.Font;
			if( view is ToolStripMenuItem && item is MenuItem )
				( (ToolStripMenuItem)view ).Checked = ( (MenuItem)item ).Checked;
		}

		/// <summary>Brings every built view of the item (top level and opened sub-menus) up to date.</summary>
		public static void UpdateViews( ToolStripItemCollection views, SmartItem item, ISmartItemControl control )
		{
			foreach( ToolStripItem view in views )
			{
				if( view.Tag == item )
				{
					if( view is ToolStripSeparator )
						view.Visible = item.Visible;
					else
						Update( view, item, control );
				}
				if( view is ToolStripDropDownItem && ( (ToolStripDropDownItem)view ).HasDropDownItems )
					UpdateViews( ( (ToolStripDropDownItem)view ).DropDownItems, item, control );
			}
		}

		private class ViewClick
		{
			private SmartItem g_item;
			private ISmartItemControl g_control;

			public ViewClick( SmartItem item, ISmartItemControl control )
			{
				g_item = item;
				g_control = control;
			}

			public void OnClick( object sender, EventArgs e )
			{
				if( g_item.Enabled )
					g_item.RaiseClick( g_control );
			}

			public void OnPaint( object sender, PaintEventArgs e )
			{
				ToolStripItem view = (ToolStripItem)sender;
				g_item.RaisePaint( e.Graphics, new Rectangle( Point.Empty, view.Size ) );
			}

			public void OnOpening( object sender, EventArgs e )
			{
				ToolStripDropDownItem view = (ToolStripDropDownItem)sender;
				view.DropDownItems.Clear();
				AddViews( view.DropDownItems, g_item.Items, g_control );
				if( view.DropDownItems.Count == 0 )
					view.DropDownItems.Add( new ToolStripSeparator() );
			}
		}
	}

	#endregion

	/// <summary>Menu bar (a MenuStrip) showing its SmartItems; often kept hidden to hold context menus.</summary>
	public class SmartMenuBar : MenuStrip, ISupportInitialize, ISmartItemControl, ISmartItemOwner
	{
		private SmartItemCollection g_items;
		private Xceed.SmartUI.UIStyle.UIStyle g_uiStyle = Xceed.SmartUI.UIStyle.UIStyle.System;

		public event SmartItemClickEventHandler ItemClick;

		public SmartMenuBar()
		{
			g_items = new SmartItemCollection( this );
			AutoSize = false;
		}

		public SmartMenuBar( IContainer container ) : this()
		{
			container.Add( this );
		}

		public new SmartItemCollection Items
		{
			get { return g_items; }
		}

		public Xceed.SmartUI.UIStyle.UIStyle UIStyle
		{
			get { return g_uiStyle; }
			set { g_uiStyle = value; }
		}

		void ISmartItemControl.OnItemClick( SmartItemClickEventArgs e )
		{
			if( ItemClick != null )
				ItemClick( this, e );
		}

		void ISmartItemOwner.ItemInserted( int index, SmartItem item )
		{
			base.Items.Insert( index, MenuViews.CreateView( item, this ) );
		}

		void ISmartItemOwner.ItemRemoved( SmartItem item )
		{
			for( int i = base.Items.Count - 1; i >= 0; i-- )
				if( base.Items[ i ].Tag == item )
					base.Items[ i ].Dispose();
		}

		void ISmartItemOwner.ItemChanged( SmartItem item )
		{
			MenuViews.UpdateViews( base.Items, item, this );
		}

		public void BeginInit()
		{
			SuspendLayout();
		}

		public void EndInit()
		{
			ResumeLayout();
		}
	}
}
