// The driver of the modal dialogs the code under test opens, shared by the console test projects
// (linked into each): handlers waiting by dialog type, message boxes and Mono's file dialog answered,
// any other dialog closed (Cancel) and its texts kept.
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Shared.Tests
{
	/// <summary>
	/// Answers the modal dialogs the code under test opens: each one goes to the first waiting
	/// handler of its type; any other is closed (Cancel) and its texts kept. An exception in a
	/// handler closes its dialog and is raised again by Check, so a test never waits on a dialog.
	/// </summary>
	public class Modals : IDisposable
	{
		public readonly ArrayList Shown = new ArrayList();
		private readonly ArrayList g_handlers = new ArrayList();
		private readonly ArrayList g_busy = new ArrayList();
		private Exception g_error;
		private readonly bool g_nested;
		private readonly Timer g_timer;

		public Modals() : this(true)
		{
		}

		/// <param name="nested">
		/// Whether the dialogs a handler opens are answered too; without, they are left to the test
		/// (Within, or a timer of its own) while the handler runs.
		/// </param>
		public Modals(bool nested)
		{
			g_nested = nested;
			g_timer = NewTimer();
		}

		/// <summary>
		/// A timer that looks for dialogs. A timer does not tick again while its own tick runs, so a
		/// handler runs with a timer of its own for the dialogs it opens in turn.
		/// </summary>
		private Timer NewTimer()
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate { Tick(); };
			timer.Start();
			return timer;
		}

		private void Tick()
		{
			foreach (Form form in new ArrayList(Application.OpenForms))
			{
				if (!form.Modal || g_busy.Contains(form))
					continue;
				object[] handler = null;
				foreach (object[] h in g_handlers)
					if (((Type)h[0]).IsInstanceOfType(form) || form.GetType().Name == (string)h[2])
					{
						handler = h;
						break;
					}
				if (handler == null)
				{
					Shown.Add(form.GetType().Name + ": " + Texts(form));
					form.DialogResult = DialogResult.Cancel;
					form.Close();
					continue;
				}
				g_handlers.Remove(handler);
				g_busy.Add(form);
				try
				{
					if (g_nested)
						Within(() => ((Action<Form>)handler[1])(form));
					else
						((Action<Form>)handler[1])(form);
				}
				catch (Exception ex)
				{
					if (g_error == null)
						g_error = ex is TargetInvocationException ? ex.InnerException : ex;
				}
				g_busy.Remove(form);
				if (form.Modal && form.Visible && form.DialogResult == DialogResult.None)
				{
					form.DialogResult = DialogResult.Cancel;
					form.Close();
				}
			}
		}

		/// <summary>
		/// Runs code of a handler with a timer of its own, so that the dialogs the code opens go to
		/// the waiting handlers too (as they always do unless the driver was made without).
		/// </summary>
		public void Within(Action code)
		{
			Timer nested = NewTimer();
			try
			{
				code();
			}
			finally
			{
				nested.Stop();
				nested.Dispose();
			}
		}

		/// <summary>The next dialog of type T goes to this handler.</summary>
		public void On<T>(Action<T> handler) where T : Form
		{
			g_handlers.Add(new object[] { typeof(T), (Action<Form>)(f => handler((T)f)), "" });
		}

		/// <summary>The next dialog whose class has this name (a framework-internal form) goes to this handler.</summary>
		public void On(string formType, Action<Form> handler)
		{
			g_handlers.Add(new object[] { typeof(void), handler, formType });
		}

		/// <summary>The next file dialog is answered with this file.</summary>
		public void OnFile(string file)
		{
			On("DialogForm", f =>
			{
				object dialog = Field(f, "owner");
				((ComboBox)Field(dialog, "fileNameComboBox")).Text = file;
				((Button)Field(dialog, "openSaveButton")).PerformClick();
			});
		}

		/// <summary>The next message box is answered with this button.</summary>
		public void Answer(DialogResult result)
		{
			On("MessageBoxForm", f =>
			{
				Shown.Add(f.GetType().Name + ": " + Texts(f));
				f.DialogResult = result;
				f.Close();
			});
		}

		/// <summary>Raises a handler's failure; fails when a handler was never used.</summary>
		public void Check()
		{
			Exception error = g_error;
			g_error = null;
			if (error != null)
				throw new Exception("dialog handler failed", error);
			Assert.True(g_handlers.Count == 0, "a dialog that was expected did not open; shown: " + String.Join(" | ", (string[])Shown.ToArray(typeof(string))));
		}

		public static string Texts(Control control)
		{
			// a message box draws its text itself
			FieldInfo text = control.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			string s = text != null ? (string)text.GetValue(control) + " " : "";
			foreach (Control c in control.Controls)
				s += (c is TextBoxBase || c is Label ? c.Text + " " : "") + Texts(c);
			return s;
		}

		/// <summary>A private field of the object or of a base class of it.</summary>
		public static object Field(object owner, string name)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
				if (field != null)
					return field.GetValue(owner);
			}
			throw new ArgumentException(name);
		}

		/// <summary>
		/// Clears a page's number box and runs its Validating handler, as leaving the box does;
		/// true where the handler refuses the empty box.
		/// </summary>
		public static bool ClearedBoxIsRefused(Control page, string box)
		{
			object field = Field(page, box);
			field.GetType().GetProperty("Value").SetValue(field, null);
			System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
			page.GetType().GetMethod(box + "_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { field, e });
			return e.Cancel;
		}

		public void Dispose()
		{
			g_timer.Stop();
			g_timer.Dispose();
		}
	}
}
