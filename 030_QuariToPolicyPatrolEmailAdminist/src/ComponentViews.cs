// The languages list as its taskpad (ucDefTaskpad.cs) and welcome step (ucStep0.cs) show it: PP4_LANGUAGES by LANG_ID; a language's character sets (PP4_LANGUAGE_ELEMS) go with it.
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad
	{
		private const string g_strings = "PP4_LANGUAGES";
		private const string g_table = "PP4_LANGUAGES";
		private const string g_keyfield = "LANG_ID";
		private const string g_namefield = "NAME";
		private static readonly string[] g_childtables = new string[] { "PP4_LANGUAGE_ELEMS" };
	}

	public partial class ucStep0
	{
		private const string g_strings = "PP4_LANGUAGES";
		private const int g_stepcount = 2;
	}
}
