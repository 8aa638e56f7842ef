/*
 * Settings page for the read-request condition. It holds no input fields. Its two hidden picture
 * boxes only carry the caption and category images. The constructor builds the layout, applies the
 * font, restores the saved size and stores the condition. Dispose saves the size before releasing
 * the control. Because there is no data, SetData ignores its input, GetData returns empty strings
 * and every selection passes validation.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region ucBaseRuleDialog derivate. UI
	// ***********************************************************************

	/// <summary>
	/// Summary description for ucCondReadReq.
	/// </summary>
	public partial class ucCondReadReq : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays null if InitializeComponent or the size restore throws.
		/// </summary>
		BaseCondition Condition=null;

		// ****************************************************************
		public ucCondReadReq(BaseCondition condition)
		{
			// This call is required by the Windows.Forms Designer.
			try
			{
				InitializeComponent();

				Resources.ResourceUtils.UpdateFont(this);
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
				Condition = condition;
			}
			catch(Exception ex)
			{
				// Errors are shown in a dialog rather than passed to the caller.
				Utils.frmException frm = new Utils.frmException(ex);frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saved here so that the next page built with LoadControlSize opens at this
					// size.
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex);frm.ShowDialog();
			}
		}

		// ****************************************************************
		// ****************************************************************
		public override System.Drawing.Image  CaptionImage {get{return this.picCaption.Image;}}
		public override System.Drawing.Image  CategoryImage {get{return this.picCategory.Image;}}

		/// <summary>
		/// A fixed 360 by 200 floor, whatever size the designer sets.
		/// </summary>
		public override System.Drawing.Size MinimumSize {get {return new System.Drawing.Size(360,200);}}

		// ****************************************************************
		public override void SetData(Utils.PP_Folder Folder, string Data)
		{}//no data ...

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
		}
		
		public override bool ValidateSelection(bool ShowMessage)
		{
			// There is nothing to check, so validation always passes and ShowMessage is never
			// used.
			return true;
		}
	}
	#endregion
}
