namespace QuariTo.PolicyPatrol.Email.Administration.Components.AgentsTrees
{
	/// <summary>
	/// How an agent reaches its folder, as ucStep1 stores it in AGENT_TYPE (the table's TYPE):
	/// a public folder or mailbox by its Exchange store path (file://./backofficestorage/...), or by
	/// the WebDAV address the folder browser gives (4, a mailbox over WebDAV, needs no rights).
	/// </summary>
	public enum AGENT_TYPE
	{
		EXFOLDER	= 1,
		MBX_TKTOURS	= 2,
		WEBDAV		= 3
	}
}
