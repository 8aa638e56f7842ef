using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Report job step 2 of an administrator report: the users whose held messages the report
	/// lists, and the users left out; it keeps the job as the user report's step does.
	/// </summary>
	public class ucStep2_admin : ucStep2_user
	{
		public ucStep2_admin()
		{
			this.Name = "ucStep2_admin";
		}

		protected override string ReportType
		{
			get { return "ADMIN"; }
		}
	}
}
