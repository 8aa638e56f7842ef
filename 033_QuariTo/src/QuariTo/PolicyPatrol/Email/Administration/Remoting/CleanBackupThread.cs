/*
 * Holds a connection string and a retention span, and runs one backup-message cleanup pass with
 * them through DataUtils.CleanBackupMessages each time Cleanup is called.
 */
using System;
using QuariTo.PolicyPatrol.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class CleanBackupThread
	{
		private TimeSpan BackupMaintenanceSpan;

		private string ConnectionString = "";

		public CleanBackupThread(string ConnectionString, TimeSpan BackupMaintenanceSpan)
		{
			this.ConnectionString = ConnectionString;
			this.BackupMaintenanceSpan = BackupMaintenanceSpan;
		}

		public void Cleanup()
		{
			DataUtils.CleanBackupMessages(ConnectionString, BackupMaintenanceSpan);
		}
	}
}
