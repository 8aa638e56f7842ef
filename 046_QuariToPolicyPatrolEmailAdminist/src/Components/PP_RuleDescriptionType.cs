namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Specifies the type of rule for the rule description.
	/// </summary>
	public enum PP_RuleDescriptionType
	{
		/// <summary>
		/// Values 0 to 2 are in use; adding a type means picking a new value.
		/// </summary>
		PolicyRule = 0x0,
		ArchivingRule = 0x1,
		ReportingRule = 0x2
	}
}
