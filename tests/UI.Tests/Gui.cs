// Shared helpers of the UI tests: a shown form to host a control, and the user's clicks on it.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace UI.Tests
{
	internal static class Gui
	{
		/// <summary>Shows control on a form away from the screen's corner and lets it lay out.</summary>
		public static Form Host(Control control, Size size)
		{
			Form form = new Form();
			form.StartPosition = FormStartPosition.Manual;
			form.Location = new Point(40, 40);
			form.ClientSize = size;
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			form.Show();
			Pump();
			return form;
		}

		public static void Pump()
		{
			for (int i = 0; i < 5; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>Runs a control's protected On... method, as a click of the user does.</summary>
		public static void Raise(Control control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] {e.GetType()}, null).Invoke(control, new object[] {e});
			Pump();
		}

		public static void LeftClick(Control control, Point pt)
		{
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0);
			Raise(control, "OnMouseDown", e);
			Raise(control, "OnMouseUp", e);
		}

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		public static Control Find(Control parent, string name)
		{
			Control[] found = parent.Controls.Find(name, true);
			return found.Length > 0 ? found[0] : null;
		}
	}
}
