using System;
using System.Collections;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public partial class frmSelectAdminUser
	{
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// With no selection, OK does nothing and the dialog stays open.
				if (gridItems.SelectedRows.Count == 0)
				{
					return;
				}

				// The names of the selected rows, in selection order; rows from FillSecurityList
				// (Tag = AD_USR_ID) answer "name|id|flag", flag "%ADMIN%" for an administrator.
				ArrayList users = new ArrayList();
				foreach (Xceed.Grid.CellRow row in gridItems.SelectedRows)
				{
					string user = row.Cells["USER"].Value.ToString();
					users.Add(row.Tag == null ? user : user + "|" + row.Tag + "|" + (Convert.ToInt32(row.Cells["IMAGE"].Value) == 1 ? "%ADMIN%" : ""));
				}
				SelectedUsers = (string[])users.ToArray(typeof(string));

				this.DialogResult = DialogResult.OK;
			} 
			catch (Exception ex) 
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}
	}
}
