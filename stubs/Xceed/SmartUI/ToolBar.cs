// Stands in for Xceed SmartUI for .NET (Xceed.SmartUI.Controls.ToolBar): SmartToolBar and its tools,
// shown through a ToolStrip (buttons, check buttons, labels, combo boxes, split buttons, separators).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;

namespace Xceed.SmartUI.Controls.ToolBar
{
	#region Tools

	/// <summary>Push button tool.</summary>
	public class Tool : SmartItem
	{
		public Tool()
		{
		}

		public Tool( string text ) : base( text )
		{
		}

		public Tool( int imageIndex )
		{
			ImageIndex = imageIndex;
		}

		public Tool( string text, int imageIndex ) : base( text )
		{
			ImageIndex = imageIndex;
		}

		internal ToolStripItem g_view;

		/// <summary>Where the tool shows in its toolbar.</summary>
		public override Rectangle Bounds
		{
			get { return g_view == null ? Rectangle.Empty : g_view.Bounds; }
		}
	}

	public class SeparatorTool : Tool
	{
	}

	/// <summary>Text shown in the toolbar; a Width set fixes its size.</summary>
	public class LabelTool : Tool
	{
		private int g_width = -1;
		private int g_textWidth = -1;

		public LabelTool()
		{
		}

		public LabelTool( string text ) : base( text )
		{
		}

		public int Width
		{
			get
			{
				if( g_width >= 0 )
					return g_width;
				return TextRenderer.MeasureText( Text, Font != null ? Font : Control.DefaultFont ).Width;
			}
			set
			{
				g_width = value;
				OnChanged();
			}
		}

		public int TextWidth
		{
			get { return g_textWidth; }
			set { g_textWidth = value; }
		}
	}

	/// <summary>Button that stays pressed while Checked.</summary>
	public class CheckTool : Tool
	{
		private bool g_checked;
		private bool g_grouped;

		public event EventHandler CheckedChanged;

		public CheckTool()
		{
		}

		public CheckTool( int imageIndex ) : base( imageIndex )
		{
		}

		public CheckTool( string text ) : base( text )
		{
		}

		public bool Checked
		{
			get { return g_checked; }
			set
			{
				if( g_checked == value )
					return;
				g_checked = value;
				OnChanged();
				if( CheckedChanged != null )
					CheckedChanged( this, EventArgs.Empty );
			}
		}

		/// <summary>A grouped check tool unchecks the other grouped check tools of its toolbar when checked.</summary>
		public bool Grouped
		{
			get { return g_grouped; }
			set { g_grouped = value; }
		}

		internal override void RaiseClick( ISmartItemControl control )
		{
			if( g_grouped && control != null )
			{
				foreach( SmartItem item in control.Items )
					if( item != this && item is CheckTool && ( (CheckTool)item ).Grouped )
						( (CheckTool)item ).Checked = false;
				Checked = true;
			}
			else
				Checked = !g_checked;
			base.RaiseClick( control );
		}
	}

	/// <summary>One entry of a ComboBoxTool.</summary>
	public class ComboBoxItem : SmartItem
	{
		public ComboBoxItem()
		{
		}

		public ComboBoxItem( string text ) : base( text )
		{
		}
	}

	/// <summary>Drop-down list tool; SelectedItem is one of its Items.</summary>
	public class ComboBoxTool : Tool
	{
		private SmartItem g_selectedItem;
		private int g_width = 121;

		public event EventHandler SelectedItemChanged;

		public SmartItem SelectedItem
		{
			get { return g_selectedItem; }
			set
			{
				if( g_selectedItem == value )
					return;
				g_selectedItem = value;
				OnChanged();
				if( SelectedItemChanged != null )
					SelectedItemChanged( this, EventArgs.Empty );
			}
		}

		public int Width
		{
			get { return g_width; }
			set
			{
				g_width = value;
				OnChanged();
			}
		}

		internal override SmartItem CreateChild( string text )
		{
			return new ComboBoxItem( text );
		}
	}

	/// <summary>Button with a drop-down arrow opening its Items as a menu.</summary>
	public class MixedTool : Tool
	{
		public void OpenDropDown()
		{
			ToolStripSplitButton view = g_view as ToolStripSplitButton;
			if( view != null )
				view.ShowDropDown();
		}
	}

	#endregion

	/// <summary>Toolbar (a ToolStrip) showing its tools; ItemsImageList gives the images of ImageIndex.</summary>
	public class SmartToolBar : ToolStrip, ISupportInitialize, ISmartItemControl, ISmartItemOwner
	{
		private SmartItemCollection g_items;
		private Xceed.SmartUI.UIStyle.UIStyle g_uiStyle = Xceed.SmartUI.UIStyle.UIStyle.System;

		public event SmartItemClickEventHandler ItemClick;

		public SmartToolBar()
		{
			g_items = new SmartItemCollection( this );
			GripStyle = ToolStripGripStyle.Hidden;
			// Xceed's toolbar wraps its tools into rows of its width; a ToolStrip keeps one row
			LayoutStyle = ToolStripLayoutStyle.Flow;
		}

		public SmartToolBar( IContainer container ) : this()
		{
			container.Add( this );
		}

		public new SmartItemCollection Items
		{
			get { return g_items; }
		}

		public System.Windows.Forms.ImageList ItemsImageList
		{
			get { return ImageList; }
			set { ImageList = value; }
		}

		/// <summary>
		/// UIStyle is only stored in this stub and never changes how the toolbar is drawn, unlike
		/// Xceed, where it sets the toolbar's look.
		/// </summary>
		public Xceed.SmartUI.UIStyle.UIStyle UIStyle
		{
			get { return g_uiStyle; }
			set { g_uiStyle = value; }
		}

		public void SuspendUpdate()
		{
			SuspendLayout();
		}

		public void ResumeUpdate()
		{
			ResumeLayout();
		}

		#region Views

		private ToolStripItem CreateView( SmartItem item )
		{
			ToolStripItem view;
			if( item is SeparatorTool )
				view = new ToolStripSeparator();
			else if( item is LabelTool )
			{
				view = new ToolStripLabel();
			}
			else if( item is ComboBoxTool )
			{
				ToolStripComboBox combo = new ToolStripComboBox();
				combo.DropDownStyle = ComboBoxStyle.DropDownList;
				combo.SelectedIndexChanged += new EventHandler( Combo_SelectedIndexChanged );
				view = combo;
			}
			else if( item is MixedTool )
			{
				ToolStripSplitButton split = new ToolStripSplitButton();
				split.ButtonClick += new EventHandler( View_Click );
				split.DropDownOpening += new EventHandler( Split_DropDownOpening );
				split.DropDownItems.Add( new ToolStripSeparator() );
				view = split;
			}
			else
			{
				view = new ToolStripButton();
				view.Click += new EventHandler( View_Click );
			}
			view.Tag = item;
			if( item is Tool )
				( (Tool)item ).g_view = view;
			UpdateView( view, item );
			return view;
		}

		private void UpdateView( ToolStripItem view, SmartItem item )
		{
			view.Visible = item.Visible;
			if( view is ToolStripSeparator )
				return;
			view.Enabled = item.Enabled;
			view.ToolTipText = item.ToolTipText;
			if( item.Font != null )
				view.Font = item.Font;
			if( view is ToolStripComboBox )
			{
				ToolStripComboBox combo = (ToolStripComboBox)view;
				ComboBoxTool tool = (ComboBoxTool)item;
				combo.Tag = null;
				combo.Items.Clear();
				foreach( SmartItem entry in tool.Items )
					combo.Items.Add( entry );
				combo.SelectedIndex = tool.SelectedItem == null ? -1 : tool.Items.IndexOf( tool.SelectedItem );
				combo.Width = tool.Width;
				combo.Tag = item;
				return;
			}
			view.Text = item.UseMnemonic ? item.Text : item.Text.Replace( "&", "&&" );
			view.Image = item.DisplayImage( ImageList );
			view.DisplayStyle = view.Image != null && item.Text.Length > 0 && !( item is LabelTool ) ? ToolStripItemDisplayStyle.ImageAndText
				: view.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
			if( item is LabelTool && ( (LabelTool)item ).Width >= 0 )
			{
				view.AutoSize = false;
				view.Width = ( (LabelTool)item ).Width;
				view.TextAlign = ContentAlignment.MiddleLeft;
			}
			if( item is CheckTool )
				( (ToolStripButton)view ).Checked = ( (CheckTool)item ).Checked;
		}

		private void View_Click( object sender, EventArgs e )
		{
			SmartItem item = (SmartItem)( (ToolStripItem)sender ).Tag;
			if( item.Enabled )
				item.RaiseClick( this );
		}

		private void Combo_SelectedIndexChanged( object sender, EventArgs e )
		{
			ToolStripComboBox combo = (ToolStripComboBox)sender;
			ComboBoxTool tool = combo.Tag as ComboBoxTool;
			if( tool != null )
				tool.SelectedItem = combo.SelectedIndex < 0 ? null : tool.Items[ combo.SelectedIndex ];
		}

		private void Split_DropDownOpening( object sender, EventArgs e )
		{
			ToolStripSplitButton split = (ToolStripSplitButton)sender;
			split.DropDownItems.Clear();
			MenuViews.AddViews( split.DropDownItems, ( (SmartItem)split.Tag ).Items, this );
			if( split.DropDownItems.Count == 0 )
				split.DropDownItems.Add( new ToolStripSeparator() );
		}

		#endregion

		void ISmartItemControl.OnItemClick( SmartItemClickEventArgs e )
		{
			if( ItemClick != null )
				ItemClick( this, e );
		}

		void ISmartItemOwner.ItemInserted( int index, SmartItem item )
		{
			base.Items.Insert( index, CreateView( item ) );
		}

		void ISmartItemOwner.ItemRemoved( SmartItem item )
		{
			for( int i = base.Items.Count - 1; i >= 0; i-- )
				if( base.Items[ i ].Tag == item )
					base.Items[ i ].Dispose();
		}

		void ISmartItemOwner.ItemChanged( SmartItem item )
		{
			foreach( ToolStripItem view in base.Items )
			{
				if( view.Tag == item )
					UpdateView( view, item );
				else if( view.Tag is ComboBoxTool && ( (SmartItem)view.Tag ).Items.Contains( item ) )
					UpdateView( view, (SmartItem)view.Tag );
			}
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
