namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	#region PP_UserTypeEnum

	/// <summary>
	/// Defines the type of an entity that can be added to a policy rule sender/recipient list.    
	/// </summary>
	public enum PP_UserTypeEnum
	{
		/// <summary>
		/// Value 0x03 is not used; the numbers jump from Contact 0x02 to PublicFolder 0x04.
		/// </summary>
		User		= 0x00,
		Group		= 0x01,
		Contact		= 0x02,
		PublicFolder= 0x04,
		Domain		= 0x05,
		LDAPQueryGroup = 0x06,
		Postmaster	= 0x07,
		LDAPQuery	= 0x08,
		LDAPFilter	= 0x09,
		Other		= 0x0A
	}

	#endregion

	#region PP_LogTypeEnum

	/// <summary>
	/// Flags identifying a type of a message for the log database.
	/// </summary>    
	public enum PP_LogTypeEnum
	{
		/// <summary>
		/// Sequential values, not bit flags, despite the summary; they cannot be combined.
		/// </summary>
		Information		= 0x00,
		Warning			= 0x01,
		Error			= 0x02,
		LOG_ERROR		= Error,
		Exception		= 0x03
	}
	#endregion	

	#region PP_StatusBarUpdateEvents

	/// <summary>
	/// Represents the method signature for a StatusBarUpdate event.
	/// </summary>
	public delegate void PP_StatusBarUpdateEventHandler( object sender, PP_StatusBarUpdateEventArgs e );

	#endregion

	#region PP_StatusBarUpdateExEvents

	/// <summary>
	/// Represents the method signature for a StatusBarUpdateEx event.
	/// </summary>
	public delegate void PP_StatusBarUpdateExEventHandler( object sender, PP_StatusBarUpdateExEventArgs e );

	#endregion
}
