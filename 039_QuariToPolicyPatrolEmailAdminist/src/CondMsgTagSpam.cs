/*
 * Defines the spam-tag condition and the settings page it opens. The constructor fills in the
 * base-class fields: rule types, license, the localized texts and the paired condition and
 * exception constants. ArchivingCondition is worked out from the license of the given computer.
 * RuleDialog builds one ucCondMsgTagSpam page and caches it. That page restores its saved size
 * when it is built and saves it when it is disposed. It takes no input, so it always hands back
 * empty data and always passes validation.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{

	#region BaseCondition base class
	// ***********************************************************************

	/// <summary>
	/// Summary description for CondMsgTagSpam.
	/// </summary>
	public class CondMsgTagSpam : BaseCondition
	{
		/// <summary>
		/// Reports CUST_TAG as the component this condition relies on, while CondMsgTagSpamOld
		/// reports None for the same COND_MSGSPAM constants.
		/// </summary>
		public override Utils.PP_ConditionComponents ComponentsUsed{get{return Utils.PP_ConditionComponents.CUST_TAG;}}

		public CondMsgTagSpam(Utils.PP_Computer Computer):base()
		{
			// Always call the base class constr or else ...
			RuleType = Utils.PP_RuleTypeExEnum.ContentRule | Utils.PP_RuleTypeExEnum.FileRule | Utils.PP_RuleTypeExEnum.GeneralRule;
			LicenseType = Utils.PP_LicenseTypeEnum.Enterprise;
			// True unless the computer's license is Archiving or DisclaimersAndArchiving; for
			// example, an Enterprise computer gives true.
			ArchivingCondition = Computer.LicenseType != Utils.PP_LicenseTypeEnum.Archiving && Computer.LicenseType != Utils.PP_LicenseTypeEnum.DisclaimersAndArchiving;
			Category = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			CondConstant = "COND_MSGSPAM";
			ExceptConstant = "EX_MSGSPAM";
			CondConstantNum = 63;
			// The exception number is the condition number plus 100 (63 and 163).
			ExceptConstantNum = 163;
			Name = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGTAGSPAM_NAME");
			Desc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGTAGSPAM_DESC");
			UnselectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGTAGSPAM_UNSELECTED_DESC");
			SelectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGTAGSPAM_SELECTED_DESC");
			NeedData = true;
		}

		// ****************************************************************
		public override ucBaseRuleDialog RuleDialog 
		{	
			// The page is built only on the first get and kept in g_rulepad, so later gets return
			// the same instance.
			get {return (g_rulepad != null) ? g_rulepad : g_rulepad = new ucCondMsgTagSpam(this);} 
			set {base.RuleDialog=value; }
		}
	}
	#endregion

	#region ucBaseRuleDialog derivate. UI
	// ***********************************************************************

	/// <summary>
	/// Summary description for ucCondMsgTagSpam.
	/// </summary>
	public partial class ucCondMsgTagSpam : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Kept null if the constructor throws before the assignment below.
		/// </summary>
		BaseCondition Condition=null;

		// ****************************************************************
		public ucCondMsgTagSpam(BaseCondition condition)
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
				// Any failure in setup is shown in a dialog instead of being thrown, so the page
				// can still be created with part of its setup missing.
				Utils.frmException frm = new Utils.frmException(ex);frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The size is saved while the control still exists, before base.Dispose
					// releases it.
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
		public override System.Drawing.Image  CaptionImage {get{return this.picCaption.Image;}}
		/// <summary>
		/// The picture boxes are hidden in the designer layout, so they only carry these images.
		/// </summary>
		public override System.Drawing.Image  CategoryImage {get{return this.picCategory.Image;}}

		public override System.Drawing.Size MinimumSize {get {return new System.Drawing.Size(360,200);}}

		// ****************************************************************
		public override void SetData(Utils.PP_Folder Folder, string Data)
		{}//no data ...

		/// <summary>
		/// Both outputs are empty strings because the page collects no data.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
		}
		
		public override bool ValidateSelection(bool ShowMessage)
		{
			return true;
		}
	}
	#endregion
}
