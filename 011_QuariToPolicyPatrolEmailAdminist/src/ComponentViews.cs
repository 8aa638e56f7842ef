// The agents list as its taskpad (ucDefTaskpad.cs) and welcome step (ucStep0.cs) show it: PP4_AGENTS by AGENT_ID.
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad
	{
		private const string g_strings = "PP4_AGENTS";
		private const string g_table = "PP4_AGENTS";
		private const string g_keyfield = "AGENT_ID";
		private const string g_namefield = "NAME";
		private static readonly string[] g_childtables = new string[0];
	}

	public partial class ucStep0
	{
		private const string g_strings = "PP4_AGENTS";
		private const int g_stepcount = 3;
	}
}
