// Set-up of the filters tests: a computer connected to a fresh data folder, and the filters component
// registered on it as PP_Computer.LoadComponents does after a valid licence (descriptor, PP_Component,
// root folder and tree node), with one filter folder under the root.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CodeBase;
using Console.Tests;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Filters.Tests
{
	public abstract class FiltersTest : ConsoleTest
	{
		protected readonly Form TreeForm = new Form();
		protected readonly PP_Computer Computer;
		protected readonly PP_Component Component;
		protected readonly PP_Folder RootFolder;
		protected readonly PP_Folder Folder;

		protected FiltersTest(RegistryFixture fixture) : base(fixture)
		{
			SmartTreeView tree = new SmartTreeView();
			tree.ItemsImageList = new ImageList();
			tree.Dock = DockStyle.Fill;
			TreeForm.Controls.Add(tree);
			TreeForm.Show();
			Node computerNode = new Node("This computer");
			tree.Items.Add(computerNode);
			Computer = new PP_Computer(computerNode, "This computer", "", "127.0.0.1", 23165, 8010, true, false);
			computerNode.Tag = Computer;
			Assert.True(Computer.Connect(@"DOMAIN\admin", true, false, true, true, PP_RunConfigEnum.Connect));

			// as LoadComponents does once the licence is valid
			Computer.LicenseType = PP_LicenseTypeEnum.Enterprise;
			ComponentDescriptor descriptor = new ComponentDescriptor(Computer);
			Component = new PP_Component(Computer, typeof(ComponentDescriptor).Assembly, descriptor);
			Computer.Components.Add(Component);
			int rootID;
			Assert.True(Component.RegisterComponent(out rootID));
			Node node = new Node(descriptor.Name);
			node.Tag = Component;
			computerNode.Items.Add(node);
			RootFolder = new PP_Folder(Component, rootID, -1, "PARENT", descriptor.Name, descriptor.Description, node);
			Component.ParentFolder = RootFolder;
			RootFolder.CreateSubFolderEx("Spam words", "Words of spam mail", out Folder);
		}

		/// <summary>Calls an event handler with the event's arguments, as its control raises it.</summary>
		protected static void Click(object owner, string handler, EventArgs args)
		{
			owner.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(owner, new object[] { owner, args });
		}

		/// <summary>
		/// The OK button of a dialog that a dialog handler fills: pressed once the handler has returned,
		/// so the questions that saving asks are answered too.
		/// </summary>
		protected static void PressOK(Form form)
		{
			form.BeginInvoke((MethodInvoker)delegate { Click(form, "btnOK_Click"); });
		}

		#region Wizard
		protected frmWizard Wizard;

		/// <summary>The wizard as PP_Folder.NewItemWizard opens it, from the descriptor's first step.</summary>
		protected BaseUCWizard StartWizard(PP_Folder folder)
		{
			if (Wizard != null)
				Wizard.Dispose();
			Wizard = new frmWizard("New filter", "", Component.ComponentDescriptor.GetFirstWizardStep(), folder, Component.ComponentDescriptor.MinimumWizardSize, "", true);
			Wizard.Show();
			return Step;
		}

		protected BaseUCWizard Step
		{
			get { return (BaseUCWizard)((Panel)Field(Wizard, "panelUCClient")).Controls[0]; }
		}

		/// <summary>Next, as the wizard's button; null once the wizard is done.</summary>
		protected BaseUCWizard Next()
		{
			Click(Wizard, "btnNext_Click");
			return Wizard.DialogResult == DialogResult.OK ? null : Step;
		}

		/// <summary>Through the welcome step and the choice of kind (radio button of ucStep1) to the entries step.</summary>
		protected BaseUCWizard EntriesStep(PP_Folder folder, string radio)
		{
			StartWizard(folder);
			BaseUCWizard step = Next();
			((RadioButton)Field(step, radio)).Checked = true;
			return Next();
		}

		/// <summary>Names the filter on the last step and finishes; the new filter's FLT_ID.</summary>
		protected int Finish(BaseUCWizard step, string name)
		{
			Assert.IsType<ucStep3>(step);
			PP_Folder folder = step.Folder;
			((Control)Field(step, "txtFilterName")).Text = name;
			Assert.Null(Next());
			return Convert.ToInt32(Values("PP4_FILTERS", "NAME='" + name + "'.AND.FOLDER_ID=" + folder.FolderID, "FLT_ID"));
		}

		/// <summary>A word filter with these words, made with the wizard.</summary>
		protected int NewWordFilter(PP_Folder folder, string name, params string[] words)
		{
			BaseUCWizard step = EntriesStep(folder, "radioWord");
			foreach (string word in words)
				TypeEntry(step, "WORD", word);
			return Finish(Next(), name);
		}

		/// <summary>Types an entry into a page's insertion row, as a user does.</summary>
		protected static void TypeEntry(object page, params object[] cells)
		{
			InsertionRow row = (InsertionRow)Field(page, "insertionRow1");
			row.BeginEdit();
			for (int i = 0; i < cells.Length; i += 2)
				row.Cells[(string)cells[i]].Value = cells[i + 1];
			row.EndEdit();
		}
		#endregion

		public override void Dispose()
		{
			if (Wizard != null)
				Wizard.Dispose();
			if (Computer.IsConnected)
				Computer.Disconnect();
			TreeForm.Dispose();
			base.Dispose();
		}

		/// <summary>Rows of a table as "FIELD=value" lookups, deleted rows left out.</summary>
		protected ArrayList Rows(string table, string where, params string[] fields)
		{
			ArrayList rows = new ArrayList();
			Data4 data = new Data4(Computer.Codebase, table);
			Assert.Equal(0, Computer.Codebase.errorCode);
			Relate4set relation = new Relate4set(data);
			relation.querySet(where);
			for (int rc = relation.top(); rc == 0; rc = relation.skip(1))
			{
				if (data.deleted() != 0)
					continue;
				Hashtable row = new Hashtable();
				foreach (string field in fields)
					row[field] = new Field4(data, field).str().Trim(' ', '\0');
				rows.Add(row);
			}
			relation.free();
			data.close();
			return rows;
		}

		/// <summary>The values of one field of the rows that match, as text.</summary>
		protected string Values(string table, string where, string field)
		{
			ArrayList values = new ArrayList();
			foreach (Hashtable row in Rows(table, where, field))
				values.Add(row[field]);
			values.Sort(StringComparer.Ordinal);
			return string.Join("|", (string[])values.ToArray(typeof(string)));
		}
	}
}
