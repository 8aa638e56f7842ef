// The stationery component (041) behind the licence check: its taskpad lists the XSL stationery
// files of the server's StationeryPath (the local folder for this computer, the remote manager
// 033 over remoting for a server), previews the selected one through the XSL transform of a sample
// message, and edits it in the stationery editor, which saves it back to the server.
extern alias Stationery;

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;
using StationeryDescriptor = Stationery::QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor;
using StationeryTaskpad = Stationery::QuariTo.PolicyPatrol.Email.Administration.Components.ucDefTaskpad;
using StationeryEditor = Stationery::QuariTo.PolicyPatrol.Email.Administration.Components.frmStationeryProperties;

namespace Templates.Tests
{
	[Collection("Console")]
	public class StationeryTests : ConsoleTest
	{
		/// <summary>A stationery sheet: the message body above a rule, the disclaimer below.</summary>
		public const string Letter =
			"<?xml version=\"1.0\"?>\r\n" +
			"<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">\r\n" +
			"<xsl:output method=\"html\"/>\r\n" +
			"<xsl:template match=\"/MESSAGE\"><html><body><div class=\"letter\"><xsl:value-of select=\"BODY\"/></div><hr/>" +
			"<div class=\"disclaimer\"><xsl:value-of select=\"DISCLAIMER\"/></div></body></html></xsl:template>\r\n" +
			"</xsl:stylesheet>\r\n";

		private readonly string g_path;
		private readonly PP_Folder g_root;
		private StationeryTaskpad g_taskpad;

		public StationeryTests(RegistryFixture fixture) : base(fixture)
		{
			g_path = Path.Combine(Root, "stationery");
			Directory.CreateDirectory(g_path);
			File.WriteAllText(Path.Combine(g_path, "letter.xsl"), Letter);
			File.WriteAllText(Path.Combine(g_path, "memo.xsl"), Letter.Replace("<hr/>", ""));
			File.WriteAllText(Path.Combine(g_path, "readme.txt"), "not a stationery");
			g_root = Register(new StationeryDescriptor(Computer));
			g_taskpad = Taskpad(g_root);
		}

		private StationeryTaskpad Taskpad(PP_Folder folder)
		{
			// as the console shows a component's node: its default taskpad on the root folder
			StationeryTaskpad taskpad = (StationeryTaskpad)Host(folder.Component.ComponentDescriptor.GetDefaultTaskpad(null, folder.Component));
			taskpad.Folder = folder;
			taskpad.UpdateSecurity();
			taskpad.UpdateInformation();
			return taskpad;
		}

		private GridControl Grid(StationeryTaskpad taskpad)
		{
			return Field<GridControl>(taskpad, "gridItems");
		}

		/// <summary>The names listed, in alphabetical order (the server lists them in its own order).</summary>
		private string Names(StationeryTaskpad taskpad)
		{
			System.Collections.ArrayList names = new System.Collections.ArrayList();
			foreach (DataRow row in Grid(taskpad).DataRows)
				names.Add(row.Cells["NAME"].Value + ";");
			names.Sort();
			return String.Concat((string[])names.ToArray(typeof(string)));
		}

		private void Select(StationeryTaskpad taskpad, string name)
		{
			foreach (DataRow row in Grid(taskpad).DataRows)
				if ((string)row.Cells["NAME"].Value == name)
				{
					Grid(taskpad).SelectedRows.Clear();
					Grid(taskpad).SelectedRows.Add(row);
				}
		}

		private string Preview(StationeryTaskpad taskpad)
		{
			return Field<onlyconnect.HtmlEditor>(taskpad, "txtHtmlEditor").Document.body.innerHTML;
		}

		/// <summary>The stationery editor opened by Edit: its text replaced, then OK.</summary>
		private void EditWith(StationeryTaskpad taskpad, string xslt)
		{
			Dialogs.On("frmStationeryProperties", delegate(Form form)
			{
				Assert.Contains("<hr/>", ((StationeryEditor)form).Xslt);
				((StationeryEditor)form).Xslt = xslt;
				Click(form, "btnOK_Click");
			});
			Click(taskpad, "btnProperties_Click");
			Assert.False(Dialogs.Pending("frmStationeryProperties"));
		}

		[Fact]
		public void TaskpadListsTheStationeryFilesOfTheServer()
		{
			Assert.Equal("letter;memo;", Names(g_taskpad));
			foreach (DataRow row in Grid(g_taskpad).DataRows)
				Assert.Equal(Path.Combine(g_path, row.Cells["NAME"].Value + ".xsl"), row.Tag);

			// a folder named after the console's language takes their place
			Directory.CreateDirectory(Path.Combine(g_path, "en"));
			File.WriteAllText(Path.Combine(g_path, "en", "formal.xsl"), Letter);
			g_taskpad.UpdateInformation();
			Assert.Equal("formal;", Names(g_taskpad));
		}

		[Fact]
		public void SelectedStationeryIsPreviewedThroughTheTransform()
		{
			Select(g_taskpad, "letter");
			string html = Preview(g_taskpad);
			Assert.Contains("<div class=\"letter\">" + ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_PREVIEW_MESSAGE_TEXT"), html);
			Assert.Contains("<div class=\"disclaimer\">" + ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_PREVIEW_DISCLAIMER_TEXT"), html);

			// a sheet that does not parse has no preview
			File.WriteAllText(Path.Combine(g_path, "memo.xsl"), "<xsl:stylesheet");
			Select(g_taskpad, "memo");
			Assert.Contains(ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_LBLNOPREVIEWAVAILABLE"), Preview(g_taskpad));
			Assert.Empty(Dialogs.Shown);
		}

		[Fact]
		public void EditSavesTheStationeryBackToTheServer()
		{
			Select(g_taskpad, "letter");
			string edited = Letter.Replace("<hr/>", "<hr/><p>Kind regards</p>");
			EditWith(g_taskpad, edited);

			Assert.Equal(edited, File.ReadAllText(Path.Combine(g_path, "letter.xsl")));
			Assert.Equal("1", DataUtils.GetSystemParameter(Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", ""));
			Select(g_taskpad, "letter");
			Assert.Contains("<p>Kind regards</p>", Preview(g_taskpad));
			Assert.Empty(Dialogs.Shown);
		}

		[Fact]
		public void EditorRefusesAStationeryThatDoesNotTransform()
		{
			StationeryEditor editor = new StationeryEditor(g_root, "letter");
			editor.Show();
			Field<Xceed.SmartUI.Controls.ToolBar.CheckTool>(editor, "toolWrap").Checked = false;
			editor.Xslt = Letter.Replace("<xsl:value-of select=\"BODY\"/>", "<xsl:value-of/>");
			Click(editor, "btnOK_Click");

			Assert.Equal(DialogResult.None, editor.DialogResult);
			Assert.Contains(ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), (string)Assert.Single(Dialogs.Shown));
			// the word wrap choice is kept only with a valid sheet
			Assert.Equal("", DataUtils.GetSystemParameter(Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", ""));

			editor.Xslt = Letter;
			Click(editor, "btnOK_Click");
			Assert.Equal(DialogResult.OK, editor.DialogResult);
			Assert.Equal("0", DataUtils.GetSystemParameter(Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", ""));
			editor.Dispose();
		}

		[Fact]
		public void ServerStationeryIsListedAndSavedThroughTheRemoteManager()
		{
			// the remote manager (033) serves this machine on a free port, as on a server
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
				key.SetValue("LocalMonitorPort", port.ToString());
			// the server's monitored folders (none), which the manager reads first
			CodeBase.Code4 cb = Computer.Codebase;
			CodeBase.Field4info fields = new CodeBase.Field4info(ref cb);
			fields.add("MONITOR_ID", 'N', 10, 0);
			fields.add("FOLDER_ID", 'N', 10, 0);
			CodeBase.Tag4info tags = new CodeBase.Tag4info(cb);
			tags.add("TAG_PK", "MONITOR_ID", "", 0, 0);
			CodeBase.Data4 monitored = new CodeBase.Data4();
			monitored.create(ref cb, "PP4_MONITOR_FOLDERS", ref fields, ref tags);
			monitored.close();
			RemoteManager service = new RemoteManager();
			service.Start();
			try
			{
				Node node = new Node("Server");
				Tree.Items.Add(node);
				PP_Computer server = new PP_Computer(node, "Server", "", "127.0.0.1", 23165, port, false, false);
				node.Tag = server;
				Assert.True(server.Connect(@"DOMAIN\admin", true, false, true, true, PP_RunConfigEnum.Connect));
				PP_Component component = new PP_Component(server, typeof(StationeryDescriptor).Assembly, new StationeryDescriptor(server));
				int rootID;
				Assert.True(component.RegisterComponent(out rootID));
				component.ParentFolder = new PP_Folder(component, rootID, -1, "PARENT", "Stationery", "", null);

				StationeryTaskpad taskpad = Taskpad(component.ParentFolder);
				Assert.Equal("letter;memo;", Names(taskpad));
				int channels = ChannelServices.RegisteredChannels.Length;
				Select(taskpad, "memo");
				Assert.Contains(ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_PREVIEW_MESSAGE_TEXT"), Preview(taskpad));
				// the connection the preview opened is closed again
				Assert.Equal(channels, ChannelServices.RegisteredChannels.Length);

				Select(taskpad, "letter");
				EditWith(taskpad, Letter.Replace("<hr/>", "<hr/><hr/>"));
				Assert.Equal(Letter.Replace("<hr/>", "<hr/><hr/>"), File.ReadAllText(Path.Combine(g_path, "letter.xsl")));
				Assert.Empty(Dialogs.Shown);
				server.Disconnect();
			}
			finally
			{
				service.Stop();
			}
		}
	}

	/// <summary>The remote manager service's start and stop, as the service control manager calls them.</summary>
	public class RemoteManager : PPE_RemoteManager
	{
		public void Start()
		{
			OnStart(new string[0]);
		}

		public void Stop()
		{
			OnStop();
		}
	}
}
