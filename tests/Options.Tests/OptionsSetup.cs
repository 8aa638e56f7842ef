// Helpers of the options tests beside the shared set-up of the Options list tests: rows that other
// components' wizards would have written, handlers called with their own event arguments, system
// parameters read back.
using System;
using System.Reflection;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Options.Tests
{
	public static class Options
	{
		/// <summary>Appends a row: numbers as numbers, W fields as Unicode, other text with its closing null.</summary>
		public static void Append(PP_Computer computer, string table, params object[] fieldsAndValues)
		{
			Data4 data = new Data4(computer.Codebase, table);
			Assert.Equal(0, computer.Codebase.errorCode);
			data.lockAll();
			data.appendStart();
			data.blank();
			for (int i = 0; i < fieldsAndValues.Length; i += 2)
			{
				Field4 field = new Field4(data, (string)fieldsAndValues[i]);
				object value = fieldsAndValues[i + 1];
				if (value is int)
					field.assignInt((int)value);
				else if (field.type() == 'W')
					field.assignUnicode((string)value);
				else
					field.assign((string)value + "\0");
			}
			data.append();
			data.unlock();
			data.close();
		}

		/// <summary>Calls a private event handler with the arguments its event gives.</summary>
		public static void Call(object owner, string handler, object sender, EventArgs args)
		{
			owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { sender, args });
		}

		/// <summary>A picker dialog's folder tree: selects the folder node of this name.</summary>
		public static void SelectFolder(Form picker, string name)
		{
			SmartTreeView tree = (SmartTreeView)Lists.Tests.ListTest.Private(picker, "treeviewItems");
			Node node = Find(tree.Items, name);
			Assert.NotNull(node);
			node.Select();
		}

		private static Node Find(Xceed.SmartUI.SmartItemCollection items, string name)
		{
			foreach (Node node in items)
			{
				if (node.Text == name)
					return node;
				Node found = Find(node.Items, name);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>A picker dialog's list: selects the row of this name and presses OK.</summary>
		public static void Pick(Form picker, string name)
		{
			Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)Lists.Tests.ListTest.Private(picker, "gridItems");
			grid.SelectedRows.Clear();
			foreach (Xceed.Grid.DataRow row in grid.DataRows)
				if (row.Cells["NAME"].Value.ToString().Trim() == name)
					grid.SelectedRows.Add(row);
			Assert.Equal(1, grid.SelectedRows.Count);
			Lists.Tests.ListTest.Invoke(picker, "btnOK_Click");
		}

		/// <summary>
		/// Runs the opener of a modal dialog from another dialog's handler, whose driver does not
		/// tick again until that handler returns, and answers the dialog of type T it opens.
		/// </summary>
		public static void Nested<T>(Action<T> handler, Action opener) where T : Form
		{
			Exception error = null;
			bool seen = false;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
				{
					if (!(form is T) || !form.Modal || seen)
						continue;
					seen = true;
					timer.Stop();
					try
					{
						handler((T)form);
					}
					catch (Exception ex)
					{
						error = ex is TargetInvocationException ? ex.InnerException : ex;
					}
					if (form.Visible)
					{
						form.DialogResult = DialogResult.Cancel;
						form.Close();
					}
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
				throw new Exception("dialog handler failed", error);
			Assert.True(seen, typeof(T).Name + " did not open");
		}

		public static string Param(PP_Computer computer, string name)
		{
			return DataUtils.GetSystemParameter(computer.Codebase, name, null);
		}
	}
}
