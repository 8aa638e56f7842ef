using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Order in which the server checks the SURBL servers (PP4_SURBL.ORDER_ID): the DNSBL order
	/// dialog on the SURBL table and with its own texts.
	/// </summary>
	public class frmSURBLOrder : frmDNSBLOrder
	{
		public frmSURBLOrder(PP_Folder Folder) : base(Folder, "PP4_SURBL", "SURBL_ID", "PP4_ANTISPAM_FRMSURBLORDER")
		{
		}
	}
}
