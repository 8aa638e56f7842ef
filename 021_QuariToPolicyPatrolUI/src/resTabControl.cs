using System;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI
{
	public delegate void SelectedTabPageChangeEventHandler(object sender, TabPageChangeEventArgs e);

	public class TabPageChangeEventArgs : EventArgs
	{
	}

	/// <summary>
	/// A TabControl that raises SelectedIndexChanging before another page is selected.
	/// </summary>
	public class resTabControl : TabControl
	{
		public event SelectedTabPageChangeEventHandler SelectedIndexChanging;

		protected override void OnSelecting(TabControlCancelEventArgs e)
		{
			if (SelectedIndexChanging != null)
			{
				SelectedIndexChanging(this, new TabPageChangeEventArgs());
			}
			base.OnSelecting(e);
		}
	}
}
