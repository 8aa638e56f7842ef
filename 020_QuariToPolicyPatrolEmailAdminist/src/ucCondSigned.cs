/*
 * Provides the editor for the signed-message condition, which has no options. It shows no input:
 * SetData ignores its input, GetData returns empty strings, and ValidateSelection always passes.
 * This fits CondSigned, which sets NeedData to false. Only the control's size handling and its two
 * hidden image holders do any work.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondSigned : ucBaseRuleDialog
	{
        private System.Windows.Forms.PictureBox picCategory;
        private System.Windows.Forms.PictureBox picCaption;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		private BaseCondition Condition = null;
		/// <summary>
		/// InitializeComponent runs before the font update and the size load because both work on
		/// the created controls.
		/// </summary>
		public ucCondSigned(BaseCondition condition) 
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(),this);
				Condition = condition;
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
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
					// Saves the size loaded in the constructor, and only when disposing is true.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(),this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Gets the caption image for the rule.
		/// </summary>
		public override Image CaptionImage
		{
			// picCaption is hidden and serves only to carry this image resource.
			get { return picCaption.Image; }
		}

		/// <summary>
		/// Gets the category image for the rule.
		/// </summary>
		public override Image CategoryImage
		{
			get { return picCategory.Image; }
		}

		/// <summary>
		/// Gets the minimum size for the usercontrol.
		/// </summary>
		public override Size MinimumSize
		{
			// Fixed at 360x200, while the designer size is 368x80.
			get { return new Size(360,200); }
		}

		/// <summary>
		/// Ignores its arguments because there are no options to show.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
		}

		/// <summary>
		/// Both outputs are always empty strings.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
		}

		/// <summary>
		/// Always valid, whatever ShowMessage is, since there is nothing to select.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			return true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondSigned));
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
            // ucCondSigned
            // 
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);
            this.Name = "ucCondSigned";
            this.Size = new System.Drawing.Size(368, 80);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
