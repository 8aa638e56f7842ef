// The POP3 accounts as the Options lists' taskpad and welcome step (030's ucDefTaskpad.cs, ucStep0.cs) show them: PP4_POP3 by POP3_ID.
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad
	{
		private const string g_strings = "PP4_POP3";
		private const string g_table = "PP4_POP3";
		private const string g_keyfield = "POP3_ID";
		private const string g_namefield = "NAME";
		private static readonly string[] g_childtables = new string[0];
	}

	public partial class ucStep0
	{
		private const string g_strings = "PP4_POP3";
		private const int g_stepcount = 2;
	}
}
