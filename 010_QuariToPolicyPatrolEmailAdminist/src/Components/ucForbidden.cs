using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Task pad shown in place of a folder's own view when the user has no right to view the
	/// folder: the folder's name and the no-access notice, with no toolbar or context items.
	/// </summary>
	public class ucForbidden : ucBaseTaskpad
	{
		private Panel panelTop;
		internal Label lblCaption;
		private Label lblDesc;

		/// <summary>
		/// Errors while building the pad are shown in frmException and not rethrown. The pad can
		/// then still be placed with its labels partly set.
		/// </summary>
		public ucForbidden()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				lblDesc.Text = ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_NOACCESSRIGHTS");
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Without a Folder the caption is left empty instead of throwing.
		/// </summary>
		public override void UpdateInformation()
		{
			lblCaption.Text = (Folder != null) ? Folder.Name : "";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.DockPadding.Left = 40;
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(600, 40);
			this.panelTop.TabIndex = 0;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.TabIndex = 1;
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCaption.UseMnemonic = false;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Padding = new System.Windows.Forms.Padding(8);
			this.lblDesc.Size = new System.Drawing.Size(600, 40);
			this.lblDesc.TabIndex = 2;
			// 
			// ucForbidden
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lblDesc);
			this.Controls.Add(this.panelTop);
			this.Name = "ucForbidden";
			this.Size = new System.Drawing.Size(600, 400);
			this.panelTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
