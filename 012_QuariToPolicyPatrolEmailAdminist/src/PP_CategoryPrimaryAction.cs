namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region PP_CategoryPrimaryAction

	/// <summary>
	/// Primary action of a spam category as PP4_ASCATEGORIES.PRI_ACTION stores it (the category
	/// wizard's ucStep1 writes 1 to 4).
	/// </summary>
	public enum PP_CategoryPrimaryAction
	{
		DELETE			= 1,
		REDIRECT		= 2,
		MOVETOFOLDER	= 3,
		SET				= 4
	}

	#endregion
}
