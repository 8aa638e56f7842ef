/*
 * Declares a settings-free rule action and the panel that stands for it in the rule editor.
 * ActRemoveReadReq sets its category, name, descriptions and constants from resources and marks
 * that it needs no data. Its RuleDialog getter creates a single ucActRemoveReadReq on demand and
 * reuses it. That panel holds hidden caption and category images, stores the folder passed to
 * SetData, and always returns empty data and a passing validation.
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
	public class ucActRemoveReadReq : ucBaseRuleDialog
	{
		/// <summary>
		/// Never shown; they serve only as image holders for the CaptionImage and CategoryImage
		/// overrides.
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
		/// InitializeComponent must come first, since UpdateFont and LoadControlSize work on the
		/// created controls. Exceptions are caught and displayed, so construction always returns a
		/// panel even if setup failed.
		/// </summary>
		public ucActRemoveReadReq(QuariTo.PolicyPatrol.Email.Administration.Components.BaseAction Action)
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
					// Persists the panel's current size before disposing the component container,
					// for LoadControlSize to reapply when a new panel is built.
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
		/// Data is not read; only the folder is remembered.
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
		/// Both outputs are empty strings because the action carries no configuration.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActRemoveReadReq));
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
			// ucActRemoveReadReq
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActRemoveReadReq";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.ResumeLayout(false);
		}
		#endregion

	}

	public class ActRemoveReadReq : BaseAction
	{
		public ActRemoveReadReq(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer)
		{
			this.Primary = false;
			this.Default = false;
			// The three rule-type flags are combined with bitwise OR, making the action available
			// to content, file and general rules.
			this.RuleType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.ContentRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.FileRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.GeneralRule;
			this.LicenseType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_MessageSplitEnum.No;

			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			this.Constant = "ACT_READ";
			this.ConstantNum = 17;
			this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEREADREQ_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEREADREQ_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEREADREQ_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEREADREQ_SELECTED_DESC");
			this.NeedData = false;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The first access builds the panel and stores it in g_rulepad; every later access
				// returns that cached panel.
				if(g_rulepad == null)
					g_rulepad = new ucActRemoveReadReq(this);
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
