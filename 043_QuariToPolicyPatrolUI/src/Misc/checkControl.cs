namespace QuariTo.PolicyPatrol.UI.Misc
{
	/// <summary>
	/// The check box of one allow or deny cell in resPermissionControl.
	/// </summary>
	public class checkControl : System.Windows.Forms.CheckBox
	{
	}
}
