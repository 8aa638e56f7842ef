namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Xceed.SmartUI;
	using Xceed.SmartUI.Controls;
	using Xceed.SmartUI.Controls.OptionList;
	using QuariTo.PolicyPatrol.UI;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	/// <summary>
	/// Third page of the archive conditions: the exceptions, messages that are not archived. The
	/// conditions page (ucStep_Cond1) loads and saves the exceptions with the conditions.
	/// </summary>
	public class ucStep_Cond2 : BaseUCWizard
	{
		#region Standard

		private System.ComponentModel.IContainer components=null;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.RadioButton radioNoConditions;
		private System.Windows.Forms.RadioButton radioConditions;
		private System.Windows.Forms.Panel panelProtocolDetailsLeft;
		private System.Windows.Forms.Panel panelOptionsDetail;
		private System.Windows.Forms.RadioButton radioConditionAnd;
		private System.Windows.Forms.RadioButton radioConditionOr;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.SmartUI.Controls.OptionList.SmartOptionList optionlistConditions;

		/// <summary>
		/// Ctor
		/// </summary>
		public ucStep_Cond2()
		{
			try
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

				// Replaces the designer placeholder texts ("NO EXCEPTIONS", "OR", ...) with the
				// localized strings.
				radioNoConditions.Text=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP2_RADIONOEXCEPTIONS");
				radioConditions.Text=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP2_RADIOUSEEXCEPTIONS");
				radioConditionOr.Text=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP1_RADIOOR");
				radioConditionAnd.Text=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP1_RADIOAND");
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex); ie.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// The layout is saved per executing assembly here and read back by
					// LoadControlSize in the constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

					if (components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex=2;
			StepCount=2;
			Title=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP2_TITLE");
			TitleDesc=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP2_TITLEDESC");
			InformationText="";
			WizardImage=this.picCaption.Image;
			PropertiesImage=this.picCaption.Image;

			EnableBack=true;
			EnableNext=true;

			try
			{
				bool HasExceptions=false;
				InitExceptionList(out HasExceptions);

				// When nothing is selected, checking radioNoConditions disables the list. Its
				// handler unchecks boxes only when base.Loading is false, and here no box is
				// checked anyway.
				radioConditions.Checked=HasExceptions;
				radioNoConditions.Checked=!HasExceptions;

				// A missing EXCEPTIONS_OR value defaults to OR.
				if (base.ItemDataList.GetItemValueBool("EXCEPTIONS_OR",true)==true)
					radioConditionOr.Checked=true;
				else
					radioConditionAnd.Checked=true;

				UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule,false);
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				base.ItemDataList.UpdateItem("EXCEPTIONS_OR",this.radioConditionOr.Checked);
				base.ItemDataList.UpdateItem("CONDITIONS",Folder.Component.Computer.Conditions);

				// CONDITIONS is refreshed from Computer.Conditions just above, so this check sees
				// the check-box state that ExceptionChecked_Changed wrote. The first selected
				// exception that needs data and has none blocks the page, and no further
				// conditions are checked.
				foreach(BaseCondition c in (ArrayList)base.ItemDataList.GetItemValue("CONDITIONS"))
				{
					if (c.ArchivingCondition==true && c.ExceptSelected==true && c.NeedData==true && c.ExceptHasData==false)
					{
						if (ShowMessages==true)
							MessageBox.Show(FindForm(),ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP2_VALIDATION_EXCEPTIONNOTCONFIGURED",c.Name),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			return null;
		}

		public override BaseUCWizard GetPrevStep()
		{
			return null;
		}

		#endregion

		#region Data

		/// <summary>
		/// The exceptions are loaded by the conditions page, which comes first.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			return true;
		}

		/// <summary>
		/// The exceptions are saved by the conditions page with the conditions.
		/// </summary>
		public override bool SavePropertyData()
		{
			return true;
		}

		private void InitExceptionList(out bool HasSelectedExceptions)
		{
			HasSelectedExceptions=false;

			try
			{
				this.optionlistConditions.SuspendUpdate();
				// The list is rebuilt from scratch on every Init, so the nodes and handlers from
				// an earlier visit are dropped.
				this.optionlistConditions.Items.Clear();

				foreach(BaseCondition c in Folder.Component.Computer.Conditions)
				{
					if (c.ArchivingCondition==true)
					{
						Node n=null;
						// Keeps one category node per distinct Category text. Conditions of the
						// same category share it, whatever their order in Conditions.
						foreach(Node cat in this.optionlistConditions.Items)
						{
							if (cat.Text.Equals(c.Category))
								n=cat;
						}
						if (n==null)
						{
							n=new Node();
							n.Text=c.Category;
							n.Image=c.RuleDialog.CategoryImage;
							n.Expanded=false;
							n.UseMnemonic=false;
							this.optionlistConditions.Items.Add(n);
						}

						CheckBoxNode th=new CheckBoxNode();
						th.Text=c.Name;
						th.ToolTipText=c.Desc;
						th.Checked=c.ExceptSelected;
						// The handler is attached after Checked is set, so restoring the saved
						// state does not clear exception data or open the data dialog.
						th.CheckedChanged+=new EventHandler(ExceptionChecked_Changed);
						th.Tag=c;
						th.UseMnemonic=false;
						n.Items.Add(th);

						// A category opens expanded only if one of its exceptions is selected. Any
						// selected exception makes Init choose "use exceptions".
						if (th.Checked==true)
						{
							n.Expanded=true;
							HasSelectedExceptions=true;
						}
					}
				}

				this.optionlistConditions.ResumeUpdate();
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		#endregion

		#region Events

		private void radioNoConditions_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radioNoConditions.Checked==true)
				{
					this.panelOptionsDetail.Enabled=false;
					this.optionlistConditions.Enabled=false;

					// Unchecking each box clears its exception data through ExceptionChecked_Changed.
					if (base.Loading==false)
					{
						foreach(Node n in this.optionlistConditions.Items)
						{
							foreach(CheckBoxNode th in n.Items)
							{
								if (th.Checked==true)
									th.Checked=false;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		private void radioConditions_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only re-enables the list. Boxes cleared by choosing "no exceptions" stay cleared.
			if (radioConditions.Checked==true)
			{
				this.panelOptionsDetail.Enabled=true;
				this.optionlistConditions.Enabled=true;
			}
		}

		private void optionlistConditions_ItemClick(object sender, SmartItemClickEventArgs e)
		{
			// Clicking a category row toggles it open or closed. Check-box rows are left to their
			// own CheckedChanged handling.
			if (e.Item is Node)
				(e.Item as Node).Expanded=!(e.Item as Node).Expanded;
		}

		private void ExceptionChecked_Changed(object sender, System.EventArgs e)
		{
			try
			{
				bool b=(sender as CheckBoxNode).Checked;
				BaseCondition c=(sender as CheckBoxNode).Tag as BaseCondition;
				if (c!=null)
				{
					c.ExceptSelected=b;
					// Clearing ExceptHasData means a re-checked exception that needs data must be
					// filled in again before ValidateData passes.
					if (b==false)
					{
						c.ExceptData="";
						c.ExceptDataDesc="";
						c.ExceptHasData=false;
					}

					this.UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule,false);

					// The description is rebuilt first so it already lists the new exception. The
					// dialog then opens at this exception's constant so its data can be entered at
					// once.
					if (b==true && c.NeedData==true)
						ComponentArchiveRuleDescriptionUtils.ShowArchiveRuleDescriptionDialog(this,new RangeClickEventArgs(0,c.ExceptConstant));
				}
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		private void AnyLogicalButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both OR and AND raise this, so one switch can run it twice. It reads
			// radioConditionOr.Checked rather than the sender, so each run stores the same value.
			if (base.Loading==false)
			{
				base.ItemDataList.UpdateItem("EXCEPTIONS_OR",this.radioConditionOr.Checked);
				this.UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule,false);
			}
		}

		#endregion

        #region Designer - Component Initialization

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Cond2));
            this.panelClient = new System.Windows.Forms.Panel();
            this.optionlistConditions = new Xceed.SmartUI.Controls.OptionList.SmartOptionList(this.components);
            this.panelOptions = new System.Windows.Forms.Panel();
            this.panelOptionsDetail = new System.Windows.Forms.Panel();
            this.radioConditionAnd = new System.Windows.Forms.RadioButton();
            this.radioConditionOr = new System.Windows.Forms.RadioButton();
            this.panelProtocolDetailsLeft = new System.Windows.Forms.Panel();
            this.radioConditions = new System.Windows.Forms.RadioButton();
            this.radioNoConditions = new System.Windows.Forms.RadioButton();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionlistConditions)).BeginInit();
            this.panelOptions.SuspendLayout();
            this.panelOptionsDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.optionlistConditions);
            this.panelClient.Controls.Add(this.panelOptions);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.Location = new System.Drawing.Point(0, 0);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(612, 300);
            this.panelClient.TabIndex = 0;
            // 
            // optionlistConditions
            // 
            this.optionlistConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionlistConditions.Enabled = false;
            this.optionlistConditions.Location = new System.Drawing.Point(0, 84);
            this.optionlistConditions.Name = "optionlistConditions";
            this.optionlistConditions.Size = new System.Drawing.Size(612, 216);
            this.optionlistConditions.TabIndex = 14;
            this.optionlistConditions.ItemClick += new Xceed.SmartUI.SmartItemClickEventHandler(this.optionlistConditions_ItemClick);
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.panelOptionsDetail);
            this.panelOptions.Controls.Add(this.panelProtocolDetailsLeft);
            this.panelOptions.Controls.Add(this.radioConditions);
            this.panelOptions.Controls.Add(this.radioNoConditions);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptions.Location = new System.Drawing.Point(0, 0);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(612, 84);
            this.panelOptions.TabIndex = 0;
            // 
            // panelOptionsDetail
            // 
            this.panelOptionsDetail.Controls.Add(this.radioConditionAnd);
            this.panelOptionsDetail.Controls.Add(this.radioConditionOr);
            this.panelOptionsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOptionsDetail.Location = new System.Drawing.Point(16, 40);
            this.panelOptionsDetail.Name = "panelOptionsDetail";
            this.panelOptionsDetail.Size = new System.Drawing.Size(596, 44);
            this.panelOptionsDetail.TabIndex = 3;
            // 
            // radioConditionAnd
            // 
            this.radioConditionAnd.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioConditionAnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioConditionAnd.Location = new System.Drawing.Point(0, 20);
            this.radioConditionAnd.Name = "radioConditionAnd";
            this.radioConditionAnd.Size = new System.Drawing.Size(596, 20);
            this.radioConditionAnd.TabIndex = 2;
            this.radioConditionAnd.Text = "AND";
            this.radioConditionAnd.CheckedChanged += new System.EventHandler(this.AnyLogicalButton_CheckedChanged);
            // 
            // radioConditionOr
            // 
            this.radioConditionOr.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioConditionOr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioConditionOr.Location = new System.Drawing.Point(0, 0);
            this.radioConditionOr.Name = "radioConditionOr";
            this.radioConditionOr.Size = new System.Drawing.Size(596, 20);
            this.radioConditionOr.TabIndex = 1;
            this.radioConditionOr.Text = "OR";
            this.radioConditionOr.CheckedChanged += new System.EventHandler(this.AnyLogicalButton_CheckedChanged);
            // 
            // panelProtocolDetailsLeft
            // 
            this.panelProtocolDetailsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelProtocolDetailsLeft.Location = new System.Drawing.Point(0, 40);
            this.panelProtocolDetailsLeft.Name = "panelProtocolDetailsLeft";
            this.panelProtocolDetailsLeft.Size = new System.Drawing.Size(16, 44);
            this.panelProtocolDetailsLeft.TabIndex = 2;
            // 
            // radioConditions
            // 
            this.radioConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioConditions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioConditions.Location = new System.Drawing.Point(0, 20);
            this.radioConditions.Name = "radioConditions";
            this.radioConditions.Size = new System.Drawing.Size(612, 20);
            this.radioConditions.TabIndex = 1;
            this.radioConditions.Text = "USE EXCEPTIONS";
            this.radioConditions.CheckedChanged += new System.EventHandler(this.radioConditions_CheckedChanged);
            // 
            // radioNoConditions
            // 
            this.radioNoConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioNoConditions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioNoConditions.Location = new System.Drawing.Point(0, 0);
            this.radioNoConditions.Name = "radioNoConditions";
            this.radioNoConditions.Size = new System.Drawing.Size(612, 20);
            this.radioNoConditions.TabIndex = 0;
            this.radioNoConditions.Text = "NO EXCEPTIONS";
            this.radioNoConditions.CheckedChanged += new System.EventHandler(this.radioNoConditions_CheckedChanged);
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(294, 132);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 36);
            this.picCaption.TabIndex = 7;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucStep_Cond2
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelClient);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep_Cond2";
            this.Size = new System.Drawing.Size(612, 300);
            this.panelClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionlistConditions)).EndInit();
            this.panelOptions.ResumeLayout(false);
            this.panelOptionsDetail.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
