/*
 * Defines a rule action that takes no settings, paired with the panel the rule editor shows for
 * it. ActRemoveDeliveryReq fills in the action's metadata from resource strings. Its RuleDialog
 * property builds one ucActRemoveDeliveryReq on first request and returns that instance
 * afterwards. The panel only carries two hidden images for the editor's caption and category and
 * remembers the folder given to SetData. It reports empty data and accepts every selection, so the
 * action is stored without data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActRemoveDeliveryReq : ucBaseRuleDialog
	{
		/// <summary>
		/// Hidden in the designer; they exist only to hold the images returned by CaptionImage and
		/// CategoryImage.
		/// </summary>
		PictureBox picCaption;
		PictureBox picCategory;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private QuariTo.PolicyPatrol.Email.Administration.Components.BaseAction Action = null;
		private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;

		/// <summary>
		/// The font update and saved-size load run after InitializeComponent so they act on the
		/// built controls. A failure is shown in an exception dialog instead of reaching the
		/// caller, which can leave the panel partly set up.
		/// </summary>
		public ucActRemoveDeliveryReq(QuariTo.PolicyPatrol.Email.Administration.Components.BaseAction Action)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				this.Action = Action;
			}
			catch(Exception ex)
			{
				frmException frmTemp = new frmException(ex);
				frmTemp.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing)
				{
					// The size is saved before child components are disposed, so LoadControlSize
					// has a stored size to apply to the next panel of this type.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				frmException frmTemp = new frmException(ex);
				frmTemp.ShowDialog();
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
			get {return new Size(450, 200);}
		}

		/// <summary>
		/// Only the folder is kept; Data is ignored because this action has no settings to restore.
		/// </summary>
		public override void SetData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;
			}
			catch(Exception ex)
			{
				frmException frmTemp = new frmException(ex);
				frmTemp.ShowDialog();
			}
		}

		/// <summary>
		/// Always empty, in line with NeedData being false on the action.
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

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{

		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActRemoveDeliveryReq));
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
			// ucActRemoveDeliveryReq
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActRemoveDeliveryReq";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.ResumeLayout(false);
		}
		#endregion

	}

	public class ActRemoveDeliveryReq : BaseAction
	{

		public ActRemoveDeliveryReq(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{
			this.Primary = false;
			this.Default = false;
			// Bitwise OR of three flags, so the action is offered for content, file and general
			// rules.
			this.RuleType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.ContentRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.FileRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.GeneralRule;
			this.LicenseType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_MessageSplitEnum.No;

			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			this.Constant = "ACT_DELIV";
			this.ConstantNum = 18;
			this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEDELIVERYREQ_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEDELIVERYREQ_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEDELIVERYREQ_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEDELIVERYREQ_SELECTED_DESC");
			this.NeedData = false;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// Created lazily and cached in g_rulepad, so later reads get the same panel with
				// whatever folder SetData last stored.
				if(g_rulepad == null)
					g_rulepad = new ucActRemoveDeliveryReq(this);
				return g_rulepad;
			}
			set {base.RuleDialog = value;}
		}

		public override QuariTo.PolicyPatrol.Email.Administration.Utils.PP_ConditionComponents ComponentsUsed
		{
			get {return PP_ConditionComponents.None;}
		}

	}
}
