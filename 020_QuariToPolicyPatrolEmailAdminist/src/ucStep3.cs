/*
 * Builds the third of seven wizard steps, in which the user chooses whether a rule uses conditions
 * and picks them from a list. Init fills a category tree from the computer's condition collection,
 * filtered by licence and by the rule type stored in ItemDataList, and sets the radio buttons from
 * what it finds. Ticking or clearing a checkbox writes the selection straight into that shared
 * collection and refreshes the rule description. ValidateData copies the AND/OR choice and the
 * collection back into ItemDataList. Init attaches a RangeClick handler to the wizard's
 * description control, and GetNextStep or GetPrevStep detach it when the user leaves the step.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    using QuariTo.PolicyPatrol.Email.Administration.Resources;
    using QuariTo.PolicyPatrol.Email.Administration.Utils;
    using QuariTo.PolicyPatrol.UI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using Xceed.SmartUI.Controls.OptionList;

    public class ucStep3 : BaseUCWizard
    {
        /// <summary>
        /// Owns the option list, which receives it in its constructor, and is disposed together
        /// with it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.RadioButton radioNoConditions;
        private System.Windows.Forms.RadioButton radioConditions;
        private System.Windows.Forms.Panel panelProtocolDetailsLeft;
        private System.Windows.Forms.Panel panelOptionsDetail;
        private System.Windows.Forms.RadioButton radioConditionAnd;
        private System.Windows.Forms.RadioButton radioConditionOr;
        private System.Windows.Forms.PictureBox picCaption;
        /// <summary>
        /// Holds one top-level Node per condition category, each with CheckBoxNode children whose
        /// Tag is the BaseCondition they stand for.
        /// </summary>
        private Xceed.SmartUI.Controls.OptionList.SmartOptionList optionlistConditions;

        /// <summary>
        /// Any exception is shown in a dialog rather than rethrown, so the control is still created
        /// even when a later setup step fails.
        /// </summary>
        public ucStep3()
        {
            try
            {
                this.InitializeComponent();

                //misc
                ResourceUtils.UpdateFont(this);
                // Restores the size that Dispose saved with SaveControlSize, so both calls must
                // use the same assembly and control.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                //language
                this.radioNoConditions.Text       = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP3_RADIONOCONDITIONS");
                // These localised texts replace the placeholder captions that InitializeComponent
                // assigns.
                this.radioConditions.Text         = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP3_RADIOUSECONDITIONS");
                this.radioConditionOr.Text        = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP3_RADIOOR");
                this.radioConditionAnd.Text       = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP3_RADIOAND");
            }
            catch (Exception ex)
            {
                new frmException(ex).ShowDialog();
            }
        }

        /// <summary>
        /// The size is saved only when disposing is true and before the child components are
        /// released; an exception is reported instead of propagating.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try
            {
                if (disposing)
                {
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
        }

        /// <summary>
        /// Every out value is assigned before the try block, so the caller receives complete values
        /// even when the condition setup below fails and its exception is swallowed.
        /// </summary>
        public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            //--- reference
            StepIndex         = 3;
            StepCount         = 7;

            //--- texts
            Title             = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP3_TITLE");
            TitleDesc         = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP3_TITLEDESC");
            InformationText   = "";

            //--- images
            WizardImage       = this.picCaption.Image;
            // picCaption is hidden and serves only as the source of the step image.
            PropertiesImage   = this.picCaption.Image;

            //--- buttons
            EnableBack        = true;
            EnableNext        = true;

            try
            {
                // Outside properties mode the host form is a frmWizard; the handler attached here
                // is removed again in GetNextStep and GetPrevStep.
                if (!PropertiesMode)
                {
                    (this.FindForm() as frmWizard).ShowDescription          = true;
                    (this.FindForm() as frmWizard).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
                }

                //--- init from itemdatalist
                bool HasConditions;
                // The radio choice comes from the list itself: it is "use conditions" only if at
                // least one listed condition is selected. Checking radioNoConditions runs its
                // handler, which disables the list but leaves selections alone while Loading is
                // set.
                this.InitConditionList(out HasConditions);
                if (HasConditions)
                {
                    this.radioConditions.Checked = true;
                }
                else 
                {
                    this.radioNoConditions.Checked = true;
                }
                // A missing CONDITIONS_OR entry defaults to true, so a new rule starts with OR.
                if (this.ItemDataList.GetItemValueBool("CONDITIONS_OR", true))
                {
                    this.radioConditionOr.Checked = true;
                }
                else 
                {
                    this.radioConditionAnd.Checked = true;
                }

                // Runs after both radio groups are set, so the description shows the loaded state.
                UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
        }
        /// <summary>
        /// Both values are written to ItemDataList before the check, so they are stored even when
        /// validation fails. If an exception is raised, it is reported and the method still returns
        /// true.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            try
            {
                this.ItemDataList.UpdateItem("CONDITIONS_OR", this.radioConditionOr.Checked);
                this.ItemDataList.UpdateItem("CONDITIONS",    this.Folder.Component.Computer.Conditions);
                // The check looks at the whole collection, not only the listed conditions, and is
                // skipped in properties mode.
                if (this.radioConditions.Checked && !this.PropertiesMode)
                {
                    bool HasSelectedCondition = false;
                    foreach (BaseCondition cond in this.Folder.Component.Computer.Conditions)
                    {
                        if (cond.CondSelected)
                        {
                            HasSelectedCondition = true;
                            break;
                        }
                    }
                    if (!HasSelectedCondition)
                    {
                        if (ShowMessages)
                        {
                            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP3_VALIDATION_NOCONDITIONSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
            return true;
        }
        /// <summary>
        /// Removing a new delegate for the same static method removes the one Init added, because
        /// delegates with the same target and method compare equal. Returns null if an exception
        /// was reported.
        /// </summary>
        public override BaseUCWizard GetNextStep()
        {
            try
            {
                if (!this.PropertiesMode)
                {
                    (this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
                }
                return new ucStep4();
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
            return null;
        }
        /// <summary>
        /// Mirrors GetNextStep, detaching the handler before returning the previous step, or null
        /// after a reported exception.
        /// </summary>
        public override BaseUCWizard GetPrevStep()
        {
            try
            {
                if (!this.PropertiesMode)
                {
                    (this.FindForm() as frmWizard).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
                }
                return new ucStep2();
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the list from scratch between SuspendUpdate and ResumeUpdate and reports
        /// through the out parameter whether any listed condition is already selected.
        /// </summary>
        private void InitConditionList(out bool HasSelectedConditions)
        {
            HasSelectedConditions = false;
            try
            {
                this.optionlistConditions.SuspendUpdate();
                this.optionlistConditions.Items.Clear();

                Node node;
                CheckBoxNode chk;
                foreach (BaseCondition condition in this.Folder.Component.Computer.Conditions)
                {
                    // A condition is listed only if it shares at least one licence bit with the
                    // computer's licence and at least one bit with the rule type stored under
                    // "TYPE" (DisclaimerRule when absent). Example: a condition marked for two rule types
                    // still appears when the current rule matches either one.
                    if ((((this.Folder.Component.Computer.LicenseType & condition.LicenseType) != PP_LicenseTypeEnum.Unknown)) && ((int)((PP_RuleTypeExEnum)this.ItemDataList.GetItemValue("TYPE", PP_RuleTypeExEnum.DisclaimerRule)) & (int)condition.RuleType) != 0)
                    {
                        // Category nodes are created lazily the first time a category is met, so
                        // conditions sharing a category text end up under one node.
                        node = this.GetCategoryNode(condition.Category);
                        if (node == null)
                        {
                            node = new Node();
                            node.Text = condition.Category;
                            node.Image = condition.RuleDialog.CategoryImage;
                            // A category stays collapsed unless one of its children is checked,
                            // which expands it.
                            node.Expanded = false;
                            node.UseMnemonic = false;
                            this.optionlistConditions.Items.Add(node);
                        }
                        chk = new CheckBoxNode();
                        chk.Text = condition.Name;
                        chk.ToolTipText = condition.Desc;
                        chk.Checked = condition.CondSelected;
                        // The handler is attached after Checked is set, so restoring the stored
                        // state does not fire ConditionChecked_Changed.
                        chk.CheckedChanged += new EventHandler(ConditionChecked_Changed);
                        chk.Tag = condition;
                        chk.UseMnemonic = false;
                        node.Items.Add(chk);
                        if (chk.Checked)
                        {
                            node.Expanded = true;
                            HasSelectedConditions = true;
                        }
                    }
                }
                this.optionlistConditions.ResumeUpdate();
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
        }
        /// <summary>
        /// Disables the AND/OR panel and the list. Outside loading it also clears every checked
        /// box; each change fires ConditionChecked_Changed, which deselects the condition, drops
        /// its data and refreshes the description.
        /// </summary>
        private void radioNoConditions_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.radioNoConditions.Checked)
                {
                    this.panelOptionsDetail.Enabled = false;
                    this.optionlistConditions.Enabled = false;
                    if (!base.Loading)
                    {
                        foreach (Node node in this.optionlistConditions.Items)
                        {
                            foreach (CheckBoxNode condition in node.Items)
                            {
                                if (condition.Checked)
                                {
                                    condition.Checked = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
        }
        /// <summary>
        /// Only re-enables the controls; conditions cleared by the other radio button are not
        /// restored.
        /// </summary>
        private void radioConditions_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.radioConditions.Checked)
                {
                    this.panelOptionsDetail.Enabled = true;
                    this.optionlistConditions.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
        }
        /// <summary>
        /// Clicking a category node toggles its expansion; clicks on checkbox items fall through
        /// unchanged.
        /// </summary>
        private void optionlistConditions_ItemClick(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                if (e.Item is Node)
                {
                    (e.Item as Node).Expanded = !((e.Item as Node).Expanded);
                }
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
        }
        /// <summary>
        /// Finds the condition in the shared collection by CondConstant and sets CondSelected from
        /// the checkbox. Clearing a box also erases its data and data description and resets
        /// CondHasData. After the description is refreshed, a newly ticked condition with NeedData
        /// opens the description dialog for that condition, so its data can be entered at once.
        /// </summary>
        private void ConditionChecked_Changed(object sender, EventArgs e)
        {
            try
            {
                if (sender is Xceed.SmartUI.Controls.OptionList.CheckBoxNode)
                {
                    bool check = (sender as CheckBoxNode).Checked;
                    BaseCondition condition = (sender as CheckBoxNode).Tag as BaseCondition;
                    if (condition != null)
                    {
                        foreach (BaseCondition cond in this.Folder.Component.Computer.Conditions)
                        {
                            // Only the first entry with an equal CondConstant is updated, because
                            // of the break below.
                            if (condition.CondConstant.Equals(cond.CondConstant))
                            {
                                cond.CondSelected = check;
                                if (!check)
                                {
                                    cond.ConditionData = "";
                                    cond.ConditionDataDesc = "";
                                    cond.CondHasData = false;
                                }
                                break;
                            }
                        }
                        UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
                        if (check && condition.NeedData)
                        {
                            ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, new RangeClickEventArgs(0, condition.CondConstant));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
        }
        /// <summary>
        /// Wired to both the OR and AND buttons, so a switch fires once for the button losing the
        /// check and once for the one gaining it; during loading no refresh is done.
        /// </summary>
        private void AnyLogicalButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.Loading)
                {
                    UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
                }
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
        }

        /// <summary>
        /// Returns the first top-level node whose text equals the category name exactly, or null
        /// when none matches, so InitConditionList then creates one.
        /// </summary>
        private Node GetCategoryNode(string categoryname)
        {
            try
            {
                foreach (Node node in this.optionlistConditions.Items)
                {
                    if (node.Text.Equals(categoryname))
                    {
                        return node;
                    }
                }
            }
            catch (Exception ex)
            {
                new frmException(ex, Folder.Component).ShowDialog();
            }
            return null;
        }

        /// <summary>
        /// The option list starts disabled and is enabled only by radioConditions_CheckedChanged;
        /// panelOptions is docked at the top and the list fills the remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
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
            this.panelClient.Controls.Add(this.picCaption);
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
            this.radioConditions.Text = "USE CONDITIONS";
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
            this.radioNoConditions.Text = "NO CONDITIONS";
            this.radioNoConditions.CheckedChanged += new System.EventHandler(this.radioNoConditions_CheckedChanged);
            //
            // picCaption
            //
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(292, 134);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 15;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            //
            // ucStep3
            //
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelClient);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep3";
            this.Size = new System.Drawing.Size(612, 300);
            this.panelClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionlistConditions)).EndInit();
            this.panelOptions.ResumeLayout(false);
            this.panelOptionsDetail.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
