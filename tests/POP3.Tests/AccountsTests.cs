// 031 POP3 accounts: an account (server, port, login, target address, interval) made with the
// taskpad's wizard, its settings tried against the test POP3 server, edited in its properties,
// deleted when confirmed.
using System.Collections;
using System.Windows.Forms;
using Lists.Tests;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Shared.Tests;
using Xunit;

namespace POP3.Tests
{
	/// <summary>The POP3 accounts component registered and its taskpad shown.</summary>
	public abstract class POP3Test : ListTest
	{
		/// <summary>
		/// Every test built on this base starts with the POP3 accounts component registered on the
		/// test computer and its taskpad on screen, so the Click, Listed and Folder calls below act
		/// on that taskpad.
		/// </summary>
		protected POP3Test(RegistryFixture fixture) : base(fixture)
		{
			ShowTaskpad(new ComponentDescriptor(Computer));
		}

		/// <summary>Fills the server page as a user types it.</summary>
		public static void Login(ucStep1 step, string host, int port, string user, string password, string destination)
		{
			((Control)Private(step, "txtServer")).Text = host;
			((Xceed.Editors.WinNumericTextBox)Private(step, "txtPort")).Value = port;
			((Control)Private(step, "txtUsername")).Text = user;
			((Control)Private(step, "txtPassword")).Text = password;
			((Control)Private(step, "txtTo")).Text = destination;
		}

		/// <summary>The taskpad's New: welcome, server page, name page.</summary>
		protected int CreateAccount(string name, string host, int port, string user, string password, string destination, bool headerRecipients, bool leaveCopy)
		{
			// The wizard's handler is registered before the click that opens it, because the
			// wizard is modal and the click does not return until the dialog closes. The handler
			// then walks the pages in order: welcome, server, name.
			Modals.On<frmWizard>(w =>
			{
				Assert.IsType<ucStep0>(w.GetCurrentStep());
				// The welcome page has no fields, so the only thing done there is moving on.
				Next(w);
				ucStep1 step1 = (ucStep1)w.GetCurrentStep();
				Login(step1, host, port, user, password, destination);
				((CheckBox)Private(step1, "chkHeadDest")).Checked = headerRecipients;
				((CheckBox)Private(step1, "chkLeave")).Checked = leaveCopy;
				// The header and leave-a-copy boxes are set on the server page before leaving it,
				// because they belong to the same step as the login.
				Next(w);
				ucStep2 step2 = (ucStep2)w.GetCurrentStep();
				((Control)Private(step2, "txtAccountName")).Text = name;
				((Control)Private(step2, "txtAccountDesc")).Text = "mail of " + user;
				((CheckBox)Private(step2, "chkEnable")).Checked = true;
				Next(w);
				// Next on the last page ends the wizard, and an OK result shows that every page
				// passed its validation.
				Assert.Equal(DialogResult.OK, w.DialogResult);
			});
			Click("btnNew_Click", null);
			// The new account is looked up by name in the refreshed list. A name that is missing
			// gives null, and unboxing null throws before any test assertion is reached.
			return (int)Listed()[name];
		}
	}

	[Collection("Lists")]
	public class AccountsTests : POP3Test
	{
		public AccountsTests(RegistryFixture fixture) : base(fixture)
		{
		}

		private Hashtable Account()
		{
			// Every column a test may check is read in a single pass over PP4_POP3.
			ArrayList rows = Rows("PP4_POP3", "POP3_ID", "NAME", "DESC", "TYPE", "ENABLE", "HOST", "PORT", "USER", "PASS", "DEST", "HEAD_DST", "SCH_INT", "LEAVE", "FOLDER_ID", "C_USER", "LM_USER");
			// Exactly one row is required, so a wizard that wrote nothing, or wrote a second row,
			// fails here.
			Assert.Single(rows);
			return (Hashtable)rows[0];
		}

		[Fact]
		public void NewAccountIsListedWithItsLoginEncrypted()
		{
			// leaveCopy is true and headerRecipients is false, which is why LEAVE is expected as 1
			// below.
			int id = CreateAccount("Sales", "127.0.0.1", 9110, "sales", "s3cret", "sales@corp.example", false, true);

			Hashtable row = Account();
			Assert.Equal(id.ToString(), row["POP3_ID"]);
			Assert.Equal("mail of sales", row["DESC"]);
			Assert.Equal("1", row["ENABLE"]);
			Assert.Equal("127.0.0.1", row["HOST"]);
			Assert.Equal("9110", row["PORT"]);
			Assert.Equal("sales@corp.example", row["DEST"]);
			// CreateAccount never touches the interval, so 60 is the interval stored when the
			// wizard's default is left as it is.
			Assert.Equal("60", row["SCH_INT"]);
			Assert.Equal("1", row["LEAVE"]);
			Assert.Equal(Folder.FolderID.ToString(), row["FOLDER_ID"]);
			Assert.Equal(@"DOMAIN\admin", row["C_USER"]);
			// the login is kept encrypted (type 1)
			Assert.Equal("1", row["TYPE"]);
			// The stored user name must differ from the typed one, and still decrypt back to it.
			Assert.NotEqual("sales", row["USER"]);
			Assert.Equal("sales", Security.DecryptString((string)row["USER"]));
			Assert.Equal("s3cret", Security.DecryptString((string)row["PASS"]));
			// Creating an account with a complete login shows no message box.
			Assert.Empty(Modals.Shown);
		}

		[Fact]
		public void TestingTheSettingsLogsOnToTheServer()
		{
			// The test server accepts only this login and records every command it receives. The
			// using block stops it even when an assertion fails.
			using (POP3Server server = new POP3Server("sales", "s3cret"))
			{
				// The page is built on its own, outside a wizard, so the folder and item list that
				// a wizard would hand it are assigned by hand.
				ucStep1 step = new ucStep1();
				step.Folder = Folder;
				step.ItemDataList = new PP_ItemDataList();

				Login(step, "127.0.0.1", server.Port, "sales", "s3cret", "sales@corp.example");
				// The OK answer is queued before the click, because the test button reports its
				// result in a message box. Check then confirms that the box was answered.
				Modals.Answer(DialogResult.OK);
				Invoke(step, "btnTest_Click");
				Modals.Check();
				Assert.Contains("Test successful", (string)Modals.Shown[0]);
				// A successful test logs on and then quits, with no other commands in between.
				Assert.Equal(new[] { "USER sales", "PASS s3cret", "QUIT" }, server.Commands.ToArray());

				Login(step, "127.0.0.1", server.Port, "sales", "wrong", "sales@corp.example");
				Modals.Answer(DialogResult.OK);
				Invoke(step, "btnTest_Click");
				Modals.Check();
				// Shown keeps every box from the test, so the failure message is the second entry.
				// It carries the server's own -ERR reply.
				Assert.Contains("Test failed: Invalid password (-ERR invalid login)", (string)Modals.Shown[1]);
			}
		}

		[Fact]
		public void EditingAnAccountChangesItsServerAndKeepsItsName()
		{
			CreateAccount("Sales", "127.0.0.1", 9110, "sales", "s3cret", "sales@corp.example", false, false);

			Modals.On<frmProperties>(p =>
			{
				ucStep1 step1 = Find<ucStep1>(p);
				// The properties dialog shows the login decrypted, as it was typed into the
				// wizard.
				Assert.Equal("sales", ((Control)Private(step1, "txtUsername")).Text);
				Assert.Equal("s3cret", ((Control)Private(step1, "txtPassword")).Text);
				Login(step1, "127.0.0.1", 9995, "sales2", "n3w", "orders@corp.example");
				((CheckBox)Private(step1, "chkHeadDest")).Checked = true;
				Invoke(p, "btnOK_Click");
				Assert.Equal(DialogResult.OK, p.DialogResult);
			});
			Click("btnProperties_Click", "Sales");

			Hashtable row = Account();
			Assert.Equal("Sales", row["NAME"]);
			Assert.Equal("9995", row["PORT"]);
			Assert.Equal("orders@corp.example", row["DEST"]);
			Assert.Equal("1", row["HEAD_DST"]);
			Assert.Equal("sales2", Security.DecryptString((string)row["USER"]));
			Assert.Equal("n3w", Security.DecryptString((string)row["PASS"]));
			// LM_USER records who last changed the row, next to C_USER, which records who created
			// it.
			Assert.Equal(@"DOMAIN\admin", row["LM_USER"]);
		}

		[Fact]
		public void DeletingAnAccountTakesItOnlyWhenConfirmed()
		{
			CreateAccount("Sales", "127.0.0.1", 9110, "sales", "s3cret", "sales@corp.example", false, false);

			// A No answer to the confirmation leaves the account both in the list and in the
			// table.
			Modals.Answer(DialogResult.No);
			Click("btnDel_Click", "Sales");
			Assert.Single(Listed());

			Modals.Answer(DialogResult.Yes);
			Click("btnDel_Click", "Sales");
			Assert.Empty(Listed());
			// After Yes, the row is also gone from PP4_POP3, not only from the taskpad list.
			Assert.Empty(Column("PP4_POP3", "NAME"));
		}

		[Fact]
		public void AnAccountNeedsItsServerLoginAndAUniqueName()
		{
			CreateAccount("Sales", "127.0.0.1", 9110, "sales", "s3cret", "sales@corp.example", false, false);

			ucStep1 step1 = new ucStep1();
			step1.Folder = Folder;
			step1.ItemDataList = new PP_ItemDataList();
			Login(step1, "", 110, "sales", "s3cret", "sales@corp.example");
			Assert.False(step1.ValidateData(true));
			Login(step1, "pop.corp.example", 110, "sales", "", "sales@corp.example");
			Assert.False(step1.ValidateData(true));
			// Each refused page adds one message, in the order the checks ran. Messages strips
			// their prefixes.
			Assert.Equal(new[] { "Please specify host.", "Please specify password." }, Messages());

			ucStep2 step2 = new ucStep2();
			step2.Folder = Folder;
			step2.ItemDataList = new PP_ItemDataList();
			((Control)Private(step2, "txtAccountName")).Text = "Sales";
			// Sales already exists from CreateAccount above, so the same name is refused and a new
			// one is accepted.
			Assert.False(step2.ValidateData(false));
			((Control)Private(step2, "txtAccountName")).Text = "Support";
			Assert.True(step2.ValidateData(false));
		}

		[Fact]
		public void AnAccountRefusesAClearedPort()
		{
			Assert.True(Modals.ClearedBoxIsRefused(new ucStep1(), "txtPort"));
		}

		[Fact]
		public void AnAccountThatAddsATagNeedsItsTemplate()
		{
			ucStep1 step1 = new ucStep1();
			step1.Folder = Folder;
			step1.ItemDataList = new PP_ItemDataList();
			// With ADD_TAG switched on before Init, a login that would pass otherwise is refused.
			// The out values from Init are not used.
			step1.ItemDataList.UpdateItem("ADD_TAG", true);
			string t, d, i; System.Drawing.Image w, p; int si, sc; bool b, n;
			step1.Init(out t, out d, out i, out w, out p, out si, out sc, out b, out n);
			Login(step1, "pop.corp.example", 110, "sales", "s3cret", "sales@corp.example");
			Assert.False(step1.ValidateData(true));
		}

		private string[] Messages()
		{
			ArrayList texts = new ArrayList();
			foreach (string s in Modals.Shown)
				texts.Add(s.Substring(s.IndexOf(':') + 1).Trim());
			return (string[])texts.ToArray(typeof(string));
		}
	}
}
