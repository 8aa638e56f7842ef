// The spam category wizard's welcome step (030's ucStep0.cs) as this component shows it: its strings and the three steps that follow it.
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucStep0
	{
		private const string g_strings = "PP4_CATEGORIES";
		private const int g_stepcount = 3;
	}
}
