/*
 * Edits the data string of the change-recipient-domain action as the text of one text box. SetData
 * loads a stored string into the box, ValidateSelection checks it, and GetData returns it. The
 * constructor applies the global font and a saved control size, and Dispose saves the size again.
 * Most members catch exceptions and show them in frmException instead of letting them propagate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Text;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// change the domain of a primary/blind carbon recipient
	/// </summary>
	public class ucActChangeRcptDomain : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Label lblDomain;
		private Xceed.Editors.WinTextBox txtDomain;
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Action is stored by the constructor, and Folder is stored by SetData.
		/// </summary>
		private BaseAction Action = null;
		private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;

		public ucActChangeRcptDomain(BaseAction Action)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// update for global font
				ResourceUtils.UpdateFont(this);
				// Restores a size saved for this assembly's control; Dispose writes it back with
				// SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(),this);

				// assign localized strings
				// Options Tab
				lblDomain.Text = ResourceUtils.GetString("PP4_RULES_FRMCHANGERCPTDOMAIN_LBLDOMAIN");

				this.Action = Action;
			}
			catch ( Exception e)
			{
				new frmException(e).ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The size is saved while the control still exists, before the base class
					// disposes it.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch ( Exception e)
			{
				new frmException(e).ShowDialog();
			}
		}

		public override System.Drawing.Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}
		public override System.Drawing.Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}
		public override System.Drawing.Size MinimumSize
		{
			get
			{
				return new Size(450,200);
			}
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;

				// Options
				txtDomain.Text = Data;

			}
			catch ( Exception e)
			{
				new frmException(e).ShowDialog();
			}

		}
		public override void GetData(out string Data, out string Description)
		{
			// Out parameters must be set on every path, so they are cleared before the try block;
			// if the catch block runs, the caller gets empty strings.
			Data = "";
			Description = "";
			try
			{
				// Options
				Data = txtDomain.Text;

				// The description is the raw domain text, so "example.org" is returned both as the
				// data and as the description.
				Description = txtDomain.Text;

			}
			catch ( Exception e)
			{
				new frmException(e).ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// An empty domain is always rejected, whether or not a message is shown.
				if (txtDomain.Text.Length == 0)
				{
					if (ShowMessage)
						MessageBox.Show(FindForm(),ResourceUtils.GetString("PP4_RULES_FRMCHANGERCPTDOMAIN_VALIDATION_CHANGERCPTDOMAIN"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				if (txtDomain.Text.IndexOf(".") == -1 || txtDomain.Text.IndexOf("@") != -1)
					if (ShowMessage && MessageBox.Show(FindForm(),ResourceUtils.GetString("PP4_RULES_FRMCHANGERCPTDOMAIN_VALIDATION_INVALIDDOMAIN", txtDomain.Text),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
						return false;

			}
			catch ( Exception e)
			{
				new frmException(e).ShowDialog();
			}
			// This line is also reached after an exception is caught, so a failed check counts as
			// valid.
			return true;
		}

		#region Events

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// The top-docked panel works as a spacer above the label and text box. At a height
				// of 200 it becomes 50 pixels tall, which moves both controls down.
				panelOptionsTop.Height = this.Height/2 - 50;

			}
			catch ( Exception ex)
			{
				new frmException(ex).ShowDialog();
			}

		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActChangeRcptDomain));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.lblDomain = new System.Windows.Forms.Label();
			this.txtDomain = new Xceed.Editors.WinTextBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.txtDomain)).BeginInit();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(12, 68);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// lblDomain
			// 
			this.lblDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDomain.Location = new System.Drawing.Point(0, 16);
			this.lblDomain.Name = "lblDomain";
			this.lblDomain.Size = new System.Drawing.Size(368, 15);
			this.lblDomain.TabIndex = 30;
			this.lblDomain.Text = "specify new domain:";
			// 
			// txtDomain
			// 
			this.txtDomain.Controls.Add(this.txtDomain.TextBoxArea);
			this.txtDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDomain.DropDownButton = null;
			this.txtDomain.Enabled = true;
			this.txtDomain.Location = new System.Drawing.Point(0, 31);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new System.Drawing.Size(368, 20);
			this.txtDomain.TabIndex = 31;
			this.txtDomain.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.txtDomain.TextBoxArea.Name = "";
			this.txtDomain.TextBoxArea.SelectOnFocus = true;
			this.txtDomain.TextBoxArea.TabIndex = 0;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(44, 72);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 32;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucActChangeRcptDomain
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.txtDomain);
			this.Controls.Add(this.lblDomain);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActChangeRcptDomain";
			this.Size = new System.Drawing.Size(368, 108);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			((System.ComponentModel.ISupportInitialize)(this.txtDomain)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	} //class ucActChangeRcptDomain

} //namespace QuariTo.PolicyPatrol.Email.Administration.Components
