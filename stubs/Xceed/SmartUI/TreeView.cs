// Stands in for Xceed SmartUI for .NET (Xceed.SmartUI.Controls.TreeView, .OptionList, .TabStrip and
// .StatusBar): SmartTreeView on a TreeView, SmartOptionList on a check box TreeView, SmartTabStrip on a
// TabControl and SmartStatusBar on a StatusStrip, each showing its SmartItems.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI;

namespace Xceed.SmartUI.Controls.TreeView
{
	/// <summary>Tree node: a SmartItem shown by a Windows Forms TreeNode (whose Tag is the Node).</summary>
	public class Node : SmartItem
	{
		internal TreeNode g_view = new TreeNode();

		private int g_overImageIndex = -1;

		public event EventHandler ExpandedChanged;
		public event EventHandler DoubleClick;

		/// <summary>Image shown while the mouse is over the node (stored; the tree shows ImageIndex).</summary>
		public int OverImageIndex
		{
			get { return g_overImageIndex; }
			set { g_overImageIndex = value; }
		}

		public Node()
		{
			g_view.Tag = this;
		}

		public Node( string text ) : base( text )
		{
			g_view.Tag = this;
			g_view.Text = text;
		}

		public bool Expanded
		{
			get { return g_view.IsExpanded; }
			set
			{
				if( value )
					g_view.Expand();
				else
					g_view.Collapse();
			}
		}

		public override Rectangle Bounds
		{
			get { return g_view.TreeView == null ? Rectangle.Empty : g_view.Bounds; }
		}

		/// <summary>The tree view showing the node.</summary>
		public new SmartTreeView ParentSmartControl
		{
			get { return g_view.TreeView as SmartTreeView; }
		}

		internal void RaiseExpandedChanged()
		{
			if( ExpandedChanged != null )
				ExpandedChanged( this, EventArgs.Empty );
		}

		internal void RaiseDoubleClick()
		{
			if( DoubleClick != null )
				DoubleClick( this, EventArgs.Empty );
		}

		internal override void Refresh()
		{
			g_view.Text = UseMnemonic ? Text.Replace( "&&", "\u0001" ).Replace( "&", "" ).Replace( "\u0001", "&" ) : Text;
			SmartTreeView tree = g_view.TreeView as SmartTreeView;
			if( Image != null && tree != null )
				g_view.ImageKey = g_view.SelectedImageKey = tree.ImageKeyFor( Image );
			else
			{
				g_view.ImageIndex = ImageIndex < 0 ? 0 : ImageIndex;
				g_view.SelectedImageIndex = g_view.ImageIndex;
			}
			g_view.ForeColor = Enabled ? Color.Empty : SystemColors.GrayText;
			g_view.NodeFont = Font;
			g_view.ToolTipText = ToolTipText;
		}

		internal override void ChildInserted( int index, SmartItem item )
		{
			Node child = (Node)item;
			child.g_view.Remove();
			g_view.Nodes.Insert( index, child.g_view );
			child.RefreshTree();
		}

		/// <summary>Shows the node's (and its children's) images once the node is in a tree.</summary>
		internal void RefreshTree()
		{
			if( g_view.TreeView == null )
				return;
			Refresh();
			foreach( Node child in Items )
				child.RefreshTree();
		}

		internal override void ChildRemoved( SmartItem item )
		{
			if( ( (Node)item ).g_view.Parent == g_view )
				( (Node)item ).g_view.Remove();
		}
	}

	/// <summary>Tree view of Nodes; ItemsImageList gives the images of ImageIndex.</summary>
	public class SmartTreeView : System.Windows.Forms.TreeView, ISupportInitialize, ISmartItemControl, ISmartItemOwner, ISmartItemSelector
	{
		private SmartItemCollection g_items;
		private Xceed.SmartUI.UIStyle.UIStyle g_uiStyle = Xceed.SmartUI.UIStyle.UIStyle.System;
		private SmartItem g_selectedItem;

		public event EventHandler SelectedItemChanged;
		public event SmartItemClickEventHandler ItemClick;
		public event SmartItemEventHandler ItemDoubleClick;

		public SmartTreeView()
		{
			g_items = new SmartItemCollection( this );
			HideSelection = false;
		}

		public SmartTreeView( IContainer container ) : this()
		{
			container.Add( this );
		}

		public SmartItemCollection Items
		{
			get { return g_items; }
		}

		public System.Windows.Forms.ImageList ItemsImageList
		{
			get { return ImageList; }
			set { ImageList = value; }
		}

		public Xceed.SmartUI.UIStyle.UIStyle UIStyle
		{
			get { return g_uiStyle; }
			set { g_uiStyle = value; }
		}

		/// <summary>
		/// The selected node; it stays what it was when the tree's window is gone (a closed dialog
		/// is read after ShowDialog), where the Windows Forms tree gives back an earlier one.
		/// </summary>
		public SmartItem SelectedItem
		{
			get
			{
				if( !IsHandleCreated )
					return g_selectedItem;
				return SelectedNode == null ? null : (SmartItem)SelectedNode.Tag;
			}
			set
			{
				g_selectedItem = value;
				SelectedNode = value == null ? null : ( (Node)value ).g_view;
			}
		}

		/// <summary>The node at a point of the tree's client area, or null.</summary>
		public SmartItem GetItemAtPoint( Point point )
		{
			TreeNode node = GetNodeAt( point );
			return node == null ? null : node.Tag as SmartItem;
		}

		/// <summary>Key of a node's own image in the tree's image list (added on first use).</summary>
		internal string ImageKeyFor( Image image )
		{
			if( ImageList == null )
			{
				ImageList = new System.Windows.Forms.ImageList();
				ImageList.ColorDepth = ColorDepth.Depth32Bit;
			}
			string key = "image" + image.GetHashCode();
			if( !ImageList.Images.ContainsKey( key ) )
				ImageList.Images.Add( key, image );
			return key;
		}

		public void SuspendUpdate()
		{
			BeginUpdate();
		}

		public void ResumeUpdate()
		{
			EndUpdate();
		}

		protected override void OnAfterSelect( TreeViewEventArgs e )
		{
			base.OnAfterSelect( e );
			g_selectedItem = e.Node == null ? null : e.Node.Tag as SmartItem;
			if( SelectedItemChanged != null )
				SelectedItemChanged( this, EventArgs.Empty );
		}

		protected override void OnNodeMouseClick( TreeNodeMouseClickEventArgs e )
		{
			base.OnNodeMouseClick( e );
			if( e.Button == MouseButtons.Left && e.Node.Tag is SmartItem )
				( (SmartItem)e.Node.Tag ).RaiseClick( this );
		}

		protected override void OnAfterExpand( TreeViewEventArgs e )
		{
			base.OnAfterExpand( e );
			if( e.Node.Tag is Node )
				( (Node)e.Node.Tag ).RaiseExpandedChanged();
		}

		protected override void OnAfterCollapse( TreeViewEventArgs e )
		{
			base.OnAfterCollapse( e );
			if( e.Node.Tag is Node )
				( (Node)e.Node.Tag ).RaiseExpandedChanged();
		}

		protected override void OnNodeMouseDoubleClick( TreeNodeMouseClickEventArgs e )
		{
			base.OnNodeMouseDoubleClick( e );
			if( e.Node.Tag is Node )
				( (Node)e.Node.Tag ).RaiseDoubleClick();
			if( ItemDoubleClick != null && e.Node.Tag is SmartItem )
				ItemDoubleClick( this, new SmartItemEventArgs( (SmartItem)e.Node.Tag ) );
		}

		void ISmartItemControl.OnItemClick( SmartItemClickEventArgs e )
		{
			if( ItemClick != null )
				ItemClick( this, e );
		}

		void ISmartItemOwner.ItemInserted( int index, SmartItem item )
		{
			Node node = (Node)item;
			node.g_view.Remove();
			Nodes.Insert( index, node.g_view );
			node.RefreshTree();
		}

		void ISmartItemOwner.ItemRemoved( SmartItem item )
		{
			if( ( (Node)item ).g_view.TreeView == this && ( (Node)item ).g_view.Parent == null )
				( (Node)item ).g_view.Remove();
		}

		void ISmartItemOwner.ItemChanged( SmartItem item )
		{
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

namespace Xceed.SmartUI.Controls.OptionList
{
	/// <summary>Option list entry holding other options (a category).</summary>
	public class Node : Xceed.SmartUI.Controls.TreeView.Node
	{
		public Node()
		{
		}

		public Node( string text ) : base( text )
		{
		}
	}

	/// <summary>Option with a check box.</summary>
	public class CheckBoxNode : Node
	{
		private bool g_checked;

		public event EventHandler CheckedChanged;

		public CheckBoxNode()
		{
		}

		public CheckBoxNode( string text ) : base( text )
		{
		}

		public bool Checked
		{
			get { return g_checked; }
			set
			{
				if( g_view.Checked != value )
					g_view.Checked = value;
				if( g_checked == value )
					return;
				g_checked = value;
				if( CheckedChanged != null )
					CheckedChanged( this, EventArgs.Empty );
			}
		}

		internal override void Refresh()
		{
			base.Refresh();
			g_view.Checked = g_checked;
		}
	}

	/// <summary>List of options shown as a tree with check boxes.</summary>
	public class SmartOptionList : Xceed.SmartUI.Controls.TreeView.SmartTreeView
	{
		public SmartOptionList()
		{
			CheckBoxes = true;
			ShowLines = false;
		}

		public SmartOptionList( IContainer container ) : this()
		{
			container.Add( this );
		}

		/// <summary>Ticking a check box sets the option's Checked (a category's box keeps no state).</summary>
		protected override void OnAfterCheck( TreeViewEventArgs e )
		{
			base.OnAfterCheck( e );
			CheckBoxNode option = e.Node.Tag as CheckBoxNode;
			if( option != null )
				option.Checked = e.Node.Checked;
			else if( e.Node.Checked && e.Action != TreeViewAction.Unknown )
				e.Node.Checked = false;
		}
	}
}

namespace Xceed.SmartUI.Controls.TabStrip
{
	/// <summary>One tab: a SmartItem shown by a TabPage.</summary>
	public class Tab : SmartItem
	{
		internal TabPage g_view = new TabPage();

		public Tab()
		{
			g_view.Tag = this;
		}

		public Tab( string text ) : base( text )
		{
			g_view.Tag = this;
			g_view.Text = text;
		}

		public Tab( string text, int imageIndex ) : this( text )
		{
			ImageIndex = imageIndex;
		}

		internal override void Refresh()
		{
			g_view.Text = Text;
			g_view.ImageIndex = ImageIndex;
			g_view.ToolTipText = ToolTipText;
			g_view.Enabled = Enabled;
		}
	}

	/// <summary>Strip of tabs; the program shows the content of the selected tab itself.</summary>
	public class SmartTabStrip : System.Windows.Forms.TabControl, ISupportInitialize, ISmartItemControl, ISmartItemOwner, ISmartItemSelector
	{
		private SmartItemCollection g_items;
		private SmartItem g_reportedItem;

		public event EventHandler SelectedItemChanged;
		public event SmartItemClickEventHandler ItemClick;

		public SmartTabStrip()
		{
			g_items = new SmartItemCollection( this );
		}

		public SmartTabStrip( IContainer container ) : this()
		{
			container.Add( this );
		}

		public SmartItemCollection Items
		{
			get { return g_items; }
		}

		public System.Windows.Forms.ImageList ItemsImageList
		{
			get { return ImageList; }
			set { ImageList = value; }
		}

		public SmartItem SelectedItem
		{
			get { return SelectedTab == null ? null : (SmartItem)SelectedTab.Tag; }
			set
			{
				SelectedTab = value == null ? null : ( (Tab)value ).g_view;
				// The TabControl reports no change before its window exists, nor when a tab put in
				// at the selected index became selected without one: the strip reports it here.
				ReportSelectedItem();
			}
		}

		/// <summary>Raises SelectedItemChanged when the selected item is not the one last reported.</summary>
		private void ReportSelectedItem()
		{
			if( SelectedItem == g_reportedItem )
				return;
			g_reportedItem = SelectedItem;
			if( SelectedItemChanged != null )
				SelectedItemChanged( this, EventArgs.Empty );
		}

		public void SuspendUpdate()
		{
			SuspendLayout();
		}

		public void ResumeUpdate()
		{
			ResumeLayout();
		}

		protected override void OnSelectedIndexChanged( EventArgs e )
		{
			base.OnSelectedIndexChanged( e );
			ReportSelectedItem();
			if( SelectedTab != null )
				( (SmartItem)SelectedTab.Tag ).RaiseClick( this );
		}

		void ISmartItemControl.OnItemClick( SmartItemClickEventArgs e )
		{
			if( ItemClick != null )
				ItemClick( this, e );
		}

		void ISmartItemOwner.ItemInserted( int index, SmartItem item )
		{
			TabPages.Insert( index, ( (Tab)item ).g_view );
		}

		void ISmartItemOwner.ItemRemoved( SmartItem item )
		{
			TabPages.Remove( ( (Tab)item ).g_view );
		}

		void ISmartItemOwner.ItemChanged( SmartItem item )
		{
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

namespace Xceed.SmartUI.Controls.StatusBar
{
	/// <summary>Text panel of a status bar.</summary>
	public class Panel : SmartItem
	{
		public Panel()
		{
		}

		public Panel( string text ) : base( text )
		{
		}
	}

	/// <summary>Panel taking the room the others leave.</summary>
	public class SpringPanel : Panel
	{
	}

	/// <summary>Panel showing a progress bar.</summary>
	public class ProgressPanel : Panel
	{
		private int g_value;
		private int g_maximum = 100;

		public int Value
		{
			get { return g_value; }
			set
			{
				g_value = value;
				OnChanged();
			}
		}

		public int Maximum
		{
			get { return g_maximum; }
			set
			{
				g_maximum = value;
				OnChanged();
			}
		}
	}

	/// <summary>Status bar (a StatusStrip) showing its panels.</summary>
	public class SmartStatusBar : StatusStrip, ISupportInitialize, ISmartItemControl, ISmartItemOwner
	{
		private SmartItemCollection g_items;

		public SmartStatusBar()
		{
			g_items = new SmartItemCollection( this );
		}

		public SmartStatusBar( IContainer container ) : this()
		{
			container.Add( this );
		}

		public new SmartItemCollection Items
		{
			get { return g_items; }
		}

		private void UpdateView( ToolStripItem view, SmartItem item )
		{
			view.Visible = item.Visible;
			view.Enabled = item.Enabled;
			view.ToolTipText = item.ToolTipText;
			if( view is ToolStripProgressBar )
			{
				ToolStripProgressBar bar = (ToolStripProgressBar)view;
				bar.Maximum = ( (ProgressPanel)item ).Maximum;
				bar.Value = Math.Max( bar.Minimum, Math.Min( bar.Maximum, ( (ProgressPanel)item ).Value ) );
				return;
			}
			view.Text = item.Text;
			view.Image = item.DisplayImage( ImageList );
		}

		void ISmartItemControl.OnItemClick( SmartItemClickEventArgs e )
		{
		}

		void ISmartItemOwner.ItemInserted( int index, SmartItem item )
		{
			ToolStripItem view;
			if( item is ProgressPanel )
				view = new ToolStripProgressBar();
			else
			{
				ToolStripStatusLabel label = new ToolStripStatusLabel();
				label.Spring = item is SpringPanel;
				label.TextAlign = ContentAlignment.MiddleLeft;
				view = label;
			}
			view.Tag = item;
			UpdateView( view, item );
			base.Items.Insert( index, view );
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
				if( view.Tag == item )
					UpdateView( view, item );
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
