/*
 * An editor control for the delivery-request condition, which carries no data. SetData ignores its
 * input, GetData returns empty strings and ValidateSelection accepts every selection. The
 * constructor restores a saved control size, and Dispose saves it again. Errors in either one are
 * shown in an frmException dialog instead of being thrown. Two hidden picture boxes exist only to
 * hold the caption and category images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucCondDelivReq.
	/// </summary>
	public class ucCondDelivReq : ucBaseRuleDialog
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		
		/// <summary>
		/// Set from the constructor argument; none of the methods shown here read it.
		/// </summary>
		private BaseCondition	 Condition	 = null;		

		public ucCondDelivReq(BaseCondition condition)
		{
			// Any failure during setup is shown to the user, so construction still returns an
			// instance even if initialization failed partway.
			try
			{	
				InitializeComponent();
				
				ResourceUtils.UpdateFont( this );
				// Restores the size stored for this control in the executing assembly; Dispose
				// stores it again.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				Condition		= condition;				
				
			}
			catch(Exception ex) 
			{
				frmException frmError = new frmException(ex);
				frmError.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try 
			{
				if (disposing)
				{
					// The size is saved only on explicit disposal, and before the child components
					// are released.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception ex) 
			{
				frmException frmError = new frmException(ex);
				frmError.ShowDialog();
			}
		}

		public override Image CaptionImage 
		{
			get 			
			{
				// picCaption is never shown, so it serves only as storage for this image.
				return picCaption.Image;
			}
		}

		public override Image CategoryImage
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
				return new System.Drawing.Size(360, 200);
			} 
		}

		public override void SetData(PP_Folder Folder, string Data) 
		{
		}

		public override void GetData(out string Data,out string Description) 
		{
			// Both outputs are always empty, because this condition has no settings to return.
			Data		= "";
			Description = "";
		}

		public override bool ValidateSelection(bool ShowMessage)
		{	
			// Returns true whatever ShowMessage is, because there is nothing to check.
			return true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondDelivReq));
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(32, 12);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(8, 16);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucCondDelivReq
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucCondDelivReq";
            this.Size = new System.Drawing.Size(368, 80);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
