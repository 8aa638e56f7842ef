using System;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Web.Utils;

namespace PolicyPatrolWebManager
{
	public partial class PPE_MoreActions
	{
		/// <summary>
		/// The remote manager's monitoring cache on this machine (LocalMonitorPort), reached once per
		/// page instance. Null when it cannot be reached: the callers send the user to Error.aspx.
		/// </summary>
		protected PPE_BaseMonitoringCache BaseMonitorObject
		{
			get
			{
				if (this.baseMonitorObject == null)
				{
					string errorMessage;
					if (!DataUtils.GetMonitoringObject(out this.baseMonitorObject, out errorMessage))
						this.baseMonitorObject = null;
				}
				return this.baseMonitorObject;
			}
		}
	}
}
