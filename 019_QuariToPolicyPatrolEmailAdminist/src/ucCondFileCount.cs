using System;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Settings of "number of files is": the count dialog of the recipient count condition (039),
	/// with the same data ("=3", "&gt;2", "&amp;1|5" ...) and its own caption.
	/// </summary>
	public class ucCondFileCount : ucCondRecipientCount
	{
		public ucCondFileCount(BaseCondition condition) : base(condition)
		{
			try
			{
				this.Controls.Find("lblNoRecipients", true)[0].Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILECOUNT_LBLFILECOUNT");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}
	}
}
