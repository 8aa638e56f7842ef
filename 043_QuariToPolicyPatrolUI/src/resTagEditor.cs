using System;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI
{
	/// <summary>
	/// One-line text box for a tag, subject or query whose context menu inserts merge fields.
	/// InitFieldMenuEx takes the five field lists that DataUtils.GetFieldLists returns; each
	/// non-empty list becomes one group of the menu, and a field is inserted at the caret as
	/// "%[]Name[]%", the field form that MultiEditor writes.
	/// </summary>
	public class resTagEditor : System.Windows.Forms.TextBox
	{
		private ContextMenu g_menuFields = new ContextMenu();

		public resTagEditor()
		{
			this.ContextMenu = g_menuFields;
		}

		public string TagText
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		public void InitFieldMenuEx(string[] Fields1, string[] Fields2, string[] Fields3, string[] Fields4, string[] Fields5)
		{
			g_menuFields.MenuItems.Clear();
			foreach (string[] fields in new string[][] {Fields1, Fields2, Fields3, Fields4, Fields5})
			{
				if (fields == null || fields.Length == 0)
					continue;

				if (g_menuFields.MenuItems.Count > 0)
					g_menuFields.MenuItems.Add("-");

				foreach (string field in fields)
				{
					g_menuFields.MenuItems.Add(field, new EventHandler(this.MenuField_Click));
				}
			}
		}

		private void MenuField_Click(object sender, EventArgs e)
		{
			this.SelectedText = "%[]" + ((MenuItem)sender).Text + "[]%";
			this.Focus();
		}
	}
}
