// The attachment types list as its taskpad and welcome step (030's ucDefTaskpad.cs, ucStep0.cs) show it: PP4_ATTACH_TYPES by ATT_TYP_ID, named by extension; a type's byte signatures (PP4_ATTACH_TYPE_MAPS) go with it.
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad
	{
		private const string g_strings = "PP4_ATTACHMAPS";
		private const string g_table = "PP4_ATTACH_TYPES";
		private const string g_keyfield = "ATT_TYP_ID";
		private const string g_namefield = "EXT";
		private static readonly string[] g_childtables = new string[] { "PP4_ATTACH_TYPE_MAPS" };
	}

	public partial class ucStep0
	{
		private const string g_strings = "PP4_ATTACHMAPS";
		private const int g_stepcount = 1;
	}
}
