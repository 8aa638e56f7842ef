using System;
using CodeBase;

using res = QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Error dialog after a failed table operation: shows the CodeBase error code of the
	/// connection and clears it, so the next operation on the same Code4 starts clean.
	/// </summary>
	public class frmDataError : frmException
	{
		public frmDataError(Code4 cb) : base(new Exception(res.ResourceUtils.GetString("FRM_DATAERROR_MESSAGE", cb.errorCode.ToString())), "")
		{
			this.Text = res.ResourceUtils.GetString("FRM_DATAERROR_CAPTION");
			cb.errorCode = 0;
		}
	}
}
