using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Editors;
using Xceed.Grid;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// PolicyPatrol rule action panel class
	/// </summary>

	public class ucActConvertToPlain : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;

		private System.ComponentModel.Container components = null;
		BaseAction Action = null;
		PP_Folder Folder = null;

		/// <summary>
		/// This action has no settings. The panel exists only to provide the caption and category
		/// images and to keep its size between uses.
		/// </summary>
		public ucActConvertToPlain(BaseAction Action)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				this.Action = Action;
			}
			catch (Exception eError)
			{
				frmException ex = new frmException(eError);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// The size is saved the same way as in the other action panels, and the call goes before
		/// base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);
			}
			catch (Exception eError)
			{
				frmException ex = new frmException(eError);
				ex.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActConvertToPlain));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 112);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(12, 112);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// ucActConvertToPlain
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucActConvertToPlain";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Gets the caption image of this action.
		/// </summary>
		public override Image CaptionImage
		{
			get
			{
				return (picCaption.Image);
			}
		}

		/// <summary>
		/// Gets the category image of this action.
		/// </summary>
		public override Image CategoryImage
		{
			get
			{
				return (picCategory.Image);
			}
		}

		public override Size MinimumSize
		{
			get
			{
				// This is larger than the 368x156 designer size, so the host never shrinks the
				// panel below it.
				return new Size(450, 200);
			}
		}

		#region SetData()
		/// <summary>
		/// Render the Rule Action data in its visual form.
		/// </summary>
		/// <param name="Folder">Folder the rule belongs to.</param>
		/// <param name="Data">Rule Action data in string form.</param>
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				// Data is ignored because there is nothing to restore. Folder is still kept,
				// matching the other panels.
				this.Folder = Folder;
			}
			catch (Exception eError)
			{
				frmException ex = new frmException(eError);
				ex.ShowDialog();
			}
		}
		#endregion

		#region GetData()
		/// <summary>
		/// Return the Rule Action data as a string.
		/// </summary>
		/// <param name="Data">Rule Action data in string form.</param>
		/// <param name="Description">Description of the entry.</param>
		public override void GetData(out string Data, out string Description)
		{
			// The action always stores empty data and an empty description.
			Data = "";
			Description = "";
		}
		#endregion

		#region ValidateSelection()
		/// <summary>
		/// Validate the selection.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			// With no settings, there is nothing that can be invalid.
			return (true);
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// The method is empty but is still wired to Resize in InitializeComponent, so it cannot be
		/// removed without also removing that subscription.
		/// </summary>
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
}
