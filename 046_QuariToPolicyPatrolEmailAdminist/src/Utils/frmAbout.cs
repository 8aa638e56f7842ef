using System;
using System.Data;
using System.Resources;
using System.Web;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Drawing;
using System.Text;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.ServiceProcess;
using System.Xml.Serialization;
using ADODB;
using Microsoft.Win32;
using DirectoryServices = System.DirectoryServices;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Summary description for frmAbout.
	/// </summary>
	public partial class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblBuilt;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblPolicyPatrol;
		private System.Windows.Forms.PictureBox picPP;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmAbout()
		{
			// InitializeComponent must run before any label text is assigned, because it creates
			// the labels.
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				//update the screen text based on the current culture
				ResourceUtils.UpdateFont(this);
				this.Text = ResourceUtils.GetString("FRM_MAINFORM_FRMABOUT_LBLCAPTION");
				lblCopyright.Text = ResourceUtils.GetString("FRM_MAINFORM_FRMABOUT_LBLCOPYRIGHT");
                string strVersion = "";
                DateTime dtmCompiled = DateTime.MinValue;
                GetVersionAndBuildDate(out strVersion, out dtmCompiled);
                lblVersion.Text = ResourceUtils.GetString("FRM_MAINFORM_FRMABOUT_LBLVERSION") + " " + strVersion;
                // DateTime.MinValue marks an unknown build date and shows "[Unknown]"; any other
                // value is shown as a long date in the current culture.
                lblBuilt.Text = ResourceUtils.GetString("FRM_MAINFORM_FRMABOUT_LBLBUILT") + " " + (dtmCompiled.Equals(DateTime.MinValue) ? "[Unknown]" : dtmCompiled.ToLongDateString());
			}
			catch(Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if ( disposing )
				{
					// InitializeComponent never assigns components, so it can still be null here
					// and the check guards the call.
					if (components != null) 
					{
						components.Dispose();
					}
				}
				// This runs whether or not disposing is true, so the base form always gets its own
				// cleanup.
				base.Dispose( disposing );

			}
			catch(Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblBuilt = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblPolicyPatrol = new System.Windows.Forms.Label();
			this.picPP = new System.Windows.Forms.PictureBox();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblCopyright
			// 
			this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
			this.lblCopyright.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblCopyright.Location = new System.Drawing.Point(10, 89);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(354, 24);
			this.lblCopyright.TabIndex = 2;
			this.lblCopyright.Text = "Copyright © 2001-2005, Bluefield Works Ltd. All rights reserved";
			this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblVersion
			// 
			this.lblVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblVersion.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblVersion.Location = new System.Drawing.Point(10, 60);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(354, 16);
			this.lblVersion.TabIndex = 3;
			this.lblVersion.Text = "Version 5";
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBuilt
			// 
			this.lblBuilt.BackColor = System.Drawing.Color.Transparent;
			this.lblBuilt.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBuilt.Location = new System.Drawing.Point(10, 76);
			this.lblBuilt.Name = "lblBuilt";
			this.lblBuilt.Size = new System.Drawing.Size(354, 16);
			this.lblBuilt.TabIndex = 6;
			this.lblBuilt.Text = "Built:";
			this.lblBuilt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lblPolicyPatrol);
			this.panel3.Controls.Add(this.picPP);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(10, 10);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(354, 50);
			this.panel3.TabIndex = 12;
			// 
			// lblPolicyPatrol
			// 
			this.lblPolicyPatrol.BackColor = System.Drawing.Color.Transparent;
			this.lblPolicyPatrol.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPolicyPatrol.Font = new System.Drawing.Font("Trebuchet MS", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPolicyPatrol.Location = new System.Drawing.Point(48, 0);
			this.lblPolicyPatrol.Name = "lblPolicyPatrol";
			this.lblPolicyPatrol.Size = new System.Drawing.Size(306, 50);
			this.lblPolicyPatrol.TabIndex = 1;
			this.lblPolicyPatrol.Text = "Policy Patrol Email";
			this.lblPolicyPatrol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picPP
			// 
			this.picPP.Dock = System.Windows.Forms.DockStyle.Left;
			this.picPP.Image = ((System.Drawing.Image)(resources.GetObject("picPP.Image")));
			this.picPP.Location = new System.Drawing.Point(0, 0);
			this.picPP.Name = "picPP";
			this.picPP.Size = new System.Drawing.Size(48, 50);
			this.picPP.TabIndex = 2;
			this.picPP.TabStop = false;
			// 
			// frmAbout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(374, 123);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblBuilt,
																		  this.lblCopyright,
																		  this.lblVersion,
																		  this.panel3});
			this.DockPadding.All = 10;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void txtLicense_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			try
			{
				// The clicked link text is passed unchanged as the browser's command-line
				// argument.
				System.Diagnostics.Process oProcess=new System.Diagnostics.Process();
				oProcess.StartInfo.FileName="iexplore.exe";
				oProcess.StartInfo.Arguments=e.LinkText;
				oProcess.Start();
			}
			catch(Exception ex)
			{
				frmException f = new frmException(ex);
				f.ShowDialog();
			}		}
	}
}
