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

		/// <summary>
		/// MultiEditor moves every page out before it adds the pages of a new format. Mono's
		/// TabControl then takes focus while empty and fails reading its stale selected page, so
		/// an empty control takes focus without that step.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			if (this.TabCount > 0)
			{
				base.OnEnter(e);
			}
		}
	}
}
