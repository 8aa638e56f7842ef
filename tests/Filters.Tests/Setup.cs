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
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace Filters.Tests
{
	public abstract class FiltersTest : ConsoleTest
	{
		protected readonly Form TreeForm = new Form();
		protected readonly PP_Computer Computer;
		protected readonly PP_Component Component;
		protected readonly PP_Folder Root;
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
			Root = new PP_Folder(Component, rootID, -1, "PARENT", descriptor.Name, descriptor.Description, node);
			Component.ParentFolder = Root;
			Root.CreateSubFolderEx("Spam words", "Words of spam mail", out Folder);
		}

		public override void Dispose()
		{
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
				Hashtable row = new Hashtable();
				foreach (string field in fields)
					row[field] = new Field4(data, field).str().TrimEnd(' ', '\0');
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
