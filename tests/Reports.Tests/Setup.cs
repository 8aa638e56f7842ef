// Set-up of the reports tests beside the shared set-up of the Options list tests: one collection
// holding the registry and a PostgreSQL server (the SQL Server stand-in, ./postgres.sh) of its own
// in a temp folder on a free loopback port, and the answering of dialogs opened from a dialog that
// a Modals handler is driving.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Lists.Tests;
using Shared.Tests;
using Xunit;

namespace Reports.Tests
{
	[CollectionDefinition("Reports")]
	public class ReportsCollection : ICollectionFixture<RegistryFixture>, ICollectionFixture<PostgresFixture>
	{
	}

	public static class Dialogs
	{
		/// <summary>
		/// Runs a handler of a dialog that a Modals handler drives (its driver does not tick again
		/// until that handler returns) and answers the first modal form of the type name it opens;
		/// returns the form's text (a message box's message).
		/// </summary>
		public static string Nested(string typeName, Action<Form> answer, Action opener)
		{
			string text = null;
			Exception error = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (!form.Modal || form.GetType().Name != typeName || text != null)
						continue;
					FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					text = field != null ? (string)field.GetValue(form) : form.Text;
					try
					{
						answer(form);
					}
					catch (Exception ex)
					{
						error = ex;
					}
					if (form.Visible)
						form.Close();
				}
			};
			timer.Start();
			try
			{
				opener();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			if (error != null)
				throw new Exception("dialog answer failed", error);
			Assert.True(text != null, typeName + " did not open");
			return text;
		}

		/// <summary>The message box a step shows, closed (Cancel).</summary>
		public static string Message(Action opener)
		{
			return Nested("MessageBoxForm", f => { }, opener);
		}

		/// <summary>The message box a step shows, answered with this button.</summary>
		public static string Message(DialogResult result, Action opener)
		{
			return Nested("MessageBoxForm", f => { f.DialogResult = result; f.Close(); }, opener);
		}

		/// <summary>A save file dialog (Mono's) given a file name and file type, then saved.</summary>
		public static void Save(Form form, string fileName, int filterIndex)
		{
			object dialog = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
			Type t = typeof(FileDialog);
			((ComboBox)t.GetField("fileTypeComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).SelectedIndex = filterIndex - 1;
			((ComboBox)t.GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = fileName;
			t.GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
		}
	}
}
