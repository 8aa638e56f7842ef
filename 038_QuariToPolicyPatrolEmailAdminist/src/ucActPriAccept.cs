/*
 * Defines a rule action that accepts the message and carries no settings, together with the empty
 * dialog panel shown for it. ActPriAccept sets the action's fixed identity, rule types and licence
 * types. Its RuleDialog getter builds a single ucActPriAccept and reuses it on later reads. The
 * panel only supplies its hidden icons and a minimum size, and its data methods return nothing to
 * store.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActPriAccept : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;

		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;

		/// <summary>
		/// Any exception from layout or font loading is shown in an frmException dialog and the
		/// constructor still returns, so Action can stay null.
		/// </summary>
		public ucActPriAccept(BaseAction Action)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				//
				// Update the Resources
				//
				ResourceUtils.UpdateFont(this);
				//
				// Load the control sizes
				//
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					
				this.Action = Action;
			}
			catch(Exception ex)
			{
				frmException fE = new frmException(ex);
				fE.ShowDialog();
			}
		}

		/// <summary>
		/// Control sizes are saved only on an explicit dispose, and before the child components are
		/// released.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					//
					// Save the control sizes
					//
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException fE = new frmException(ex);
				fE.ShowDialog();
			}
		}
		#region Properties
		public override Image CaptionImage
		{
			get{return this.picCaption.Image;}
		}

		public override Image CategoryImage
		{
			get{return this.picCategory.Image;}
		}

		public override Size MinimumSize
		{
			get{return new Size(450, 230);}
		}
		#endregion
		#region Methods
		/// <summary>
		/// The inputs are ignored because this action keeps no data to load.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			
		}

		/// <summary>
		/// Both outputs are always empty, matching NeedData being false in ActPriAccept.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
		}

		/// <summary>
		/// Always true, since there is nothing the user must fill in.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			return true;
		}
		#endregion

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActPriAccept));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(48, 8);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(12, 8);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // ucActPriAccept
            // 
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);
            this.Name = "ucActPriAccept";
            this.Size = new System.Drawing.Size(624, 248);
            this.ResumeLayout(false);

        }
    }

	public class ActPriAccept : BaseAction
	{
		/// <summary>
		/// RuleType and LicenseType combine several enum values with bitwise OR. Constant and
		/// ConstantNum identify this action, and the display strings come from resources.
		/// </summary>
		public ActPriAccept(PP_Computer Computer)
		{
            base.Primary = true;
            base.Default = true;
            this.RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.DisclaimerRule | PP_RuleTypeExEnum.CompressionRule | PP_RuleTypeExEnum.GeneralRule;
            this.LicenseType = PP_LicenseTypeEnum.Enterprise | PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.Zip | PP_LicenseTypeEnum.DisclaimersAndArchiving | PP_LicenseTypeEnum.DisclaimersAndAntiSpam;
            base.Category = "";
            base.Constant = "PRI_ACCEPT";
            base.ConstantNum = 1;
            base.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIACCEPT_NAME");
            base.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIACCEPT_DESC");
            base.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIACCEPT_UNSELECTED_DESC");
            base.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIACCEPT_SELECTED_DESC");
            base.NeedData = false;
        }

        public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The dialog is created on the first read and the same instance is returned
				// afterwards.
				if (g_rulepad == null)
				{
					g_rulepad = new ucActPriAccept(this);
				}
				return g_rulepad;
			}
			set{base.RuleDialog = value;}		}

		public override PP_ConditionComponents ComponentsUsed
		{
			get
			{
				return PP_ConditionComponents.None;
			}
		}
	}
}
