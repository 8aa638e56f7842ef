/*
 * Provides the editor panel for the encrypted-message condition, which has nothing for the user to
 * enter. The constructor builds the designer controls, applies the shared font and restores a
 * saved size, and Dispose saves the size back, so the two LayoutUtils calls bracket the control's
 * lifetime. SetData ignores its input, GetData yields empty data and description, and
 * ValidateSelection accepts every state. The two hidden picture boxes serve only as holders for
 * the caption and category images read by the host.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ucCondEncrypted : ucBaseRuleDialog
    {
        private System.Windows.Forms.PictureBox picCategory;
        private System.Windows.Forms.PictureBox picCaption;

		private System.ComponentModel.Container components = null;

		private BaseCondition Condition = null;
		
		public ucCondEncrypted(BaseCondition condition)
		{
			// Any failure during construction is shown in an exception dialog instead of
			// propagating, so the control can still be created in a partly built state.
			try
            {
			    //
			    // Required for Windows Form Designer support
			    //
			    InitializeComponent();

                ResourceUtils.UpdateFont(this);

                // Runs after InitializeComponent, so a restored size overrides the designer size
                // of 368 by 80.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                Condition = condition;
            }
            catch (Exception ex)
            {
                new frmException(ex).ShowDialog();
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

			        if (components != null) 
				        components.Dispose();
                }

                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                new frmException(ex).ShowDialog();
            }
        }

        public override Image CaptionImage
        {
            get
            {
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

		public override Size MinimumSize 
		{
			get { return new Size(360, 200); }
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
            // not used
		}

        public override void GetData(out string Data, out string Description)
        {
            // nothing more than the main parameters
            Data = "";
            Description = "";
        }

	    public override bool ValidateSelection(bool ShowMessage)
	    {
            return true;
	    }


		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support. Do not change 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondEncrypted));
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
            // ucCondEncrypted
            // 
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);
            this.Name = "ucCondEncrypted";
            this.Size = new System.Drawing.Size(368, 80);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
