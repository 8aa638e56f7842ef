namespace QuariTo.PolicyPatrol.UI {
    using System.Drawing;
    using System.Windows.Forms;
    using Xceed.SmartUI;
    using Xceed.SmartUI.Controls.MenuBar;
	using Xceed.SmartUI.UIStyle;

    public class resContextMenu {

        SmartMenuBar menu = null;
        PopupMenuItem popUpItem = null;

        public resContextMenu(UIStyle uistyle) {

            this.menu = new SmartMenuBar();
            this.menu.UIStyle = uistyle;
            this.popUpItem = new PopupMenuItem();
            this.menu.Items.Add(this.popUpItem);

            // The bar is given zero size so it stays invisible and serves only as an anchor for
            // where the drop-down opens; it is not docked, so it stays at the point given.
            this.menu.Dock = DockStyle.None;
            this.menu.Top = 0;
            this.menu.Left = 0;
            this.menu.Height = 0;
            this.menu.Width = 0;

            this.popUpItem.FitHeightToLayout = true;
            this.popUpItem.FitWidthToLayout = true;
            this.popUpItem.Visible = true;
        }

        public void AddItem(Xceed.SmartUI.SmartItem newItem) {
            this.popUpItem.Items.Add(newItem);
            // Each added item is forced visible.
            newItem.Visible = true;
        }

        public void ClearItems() {
            this.popUpItem.Items.Clear();
        }

        public void PopUp(Control Parent, Point pt) {
            // Parent is reassigned on every call, so one instance can open over different
            // controls; pt is taken in that parent's client coordinates.
            this.menu.Parent = Parent;
            this.menu.Top = pt.Y;
            this.menu.Left = pt.X;

            this.popUpItem.OpenDropDown();
        }
    }
}
