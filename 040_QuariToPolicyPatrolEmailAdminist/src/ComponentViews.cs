// The schedules list as its taskpad and welcome step (030's ucDefTaskpad.cs, ucStep0.cs) show it: PP4_SCHEDULES by SCH_ID.
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad
	{
		private const string g_strings = "PP4_SCHEDULES";
		private const string g_table = "PP4_SCHEDULES";
		private const string g_keyfield = "SCH_ID";
		private const string g_namefield = "NAME";
		private static readonly string[] g_childtables = new string[0];
	}

	public partial class ucStep0
	{
		private const string g_strings = "PP4_SCHEDULES";
		private const int g_stepcount = 2;
	}
}
