/*
 * Runs one wizard step where the user picks a single primary action in a combo box and ticks
 * secondary actions grouped by category in an option list. Both lists are built from
 * Folder.Component.Computer.Actions, filtered by licence and rule type. Init fills the lists and,
 * in wizard mode, hooks the frame's description click handler; GetNextStep and GetPrevStep unhook
 * it before returning the neighbouring step. Ticking a secondary action writes Selected straight
 * onto the shared action objects and refreshes the rule description. ValidateData stores the
 * action list and primary choice in ItemDataList under "ACTIONS" and "PRI_ACTION". Most methods
 * catch exceptions and show them in frmException instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.OptionList;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components 
{
	/// <summary>
	/// Step 5 of a 7-step wizard, as reported by Init.
	/// </summary>
	public class ucStep5 : BaseUCWizard
	{
        /// <summary>
        /// Builds the controls, applies the shared font and the saved size, then replaces the
        /// designer placeholder texts with localized strings; a failure is shown in a dialog and
        /// leaves the control partly set up.
        /// </summary>
        public ucStep5()
		{
            try
            {
                InitializeComponent();
                ResourceUtils.UpdateFont(this);
                // Restores the size that Dispose saves with SaveControlSize for the same assembly
                // and control.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
                //
                // Resources
                //

                lblPrimaryAction.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP5_LBLPRIMARYACTION");
                lblSecondaryActions.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP5_LBLSECONDARYACTION");
                btnOrder.Text = ResourceUtils.GetString("BTN_ORDER");
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex);
                fe.ShowDialog();
            }
		}

        #region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            try
            {
                if (disposing)
                {
                    // The size is saved before the child components and the base control are
                    // disposed, while the control still has its final size.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// All out parameters are assigned before the try block, so the caller receives them even
        /// when the list setup below throws. Both images come from the hidden picCaption.
        /// </summary>
        public override void Init(out String Title, out String TitleDesc, out String InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out Boolean EnableBack, out Boolean EnableNext)
        {
            StepIndex=5;
            StepCount=7;
            Title=ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP5_TITLE");
            TitleDesc=ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP5_TITLEDESC");
            InformationText="";
            WizardImage=picCaption.Image;
            PropertiesImage=picCaption.Image;
            EnableBack=true;
            EnableNext=true;
            try
            {
                // Outside PropertiesMode the host form is cast to frmWizard to show the
                // description panel and subscribe RangeClick; each Init must be followed by
                // GetNextStep or GetPrevStep, which remove that handler, or a later Init adds it a
                // second time.
                if(!PropertiesMode)
                {
                    (FindForm() as frmWizard).ShowDescription=true;
                    (FindForm() as frmWizard).DescriptionControl.RangeClick+=new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
                }
                // The lists are rebuilt first so the restored primary selection is in place before
                // the description is refreshed.
                InitActionList();
                UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
        }

        #endregion

        #region ValidateData

		/// <summary>
		/// ACTIONS and PRI_ACTION are written before any check, so ItemDataList is updated even
		/// when validation fails. A missing primary action always fails; no ticked secondary action
		/// fails only when the user answers No, and passes silently when ShowMessages is false.
		/// After an exception the method still returns true.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
            try
            {
                ItemDataList.UpdateItem("ACTIONS", Folder.Component.Computer.Actions);
                // The hidden "ID" column holds action.Constant, the second value of each row added
                // in InitActionList, which FindAction resolves back to the action object.
                if(comboPrimaryAction.SelectedIndex!=-1)
                    ItemDataList.UpdateItem("PRI_ACTION", Folder.Component.Computer.FindAction(comboPrimaryAction.SelectedItem["ID"].ToString()));
                else
                    ItemDataList.UpdateItem("PRI_ACTION", null);
                if(comboPrimaryAction.SelectedIndex==-1)
                {
                    if(ShowMessages)
                        MessageBox.Show(FindForm(),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP5_VALIDATION_NOPRIMARYACTIONSELECTED"),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
                    return false;
                }
                // Walks two levels: the category nodes at the top and their check-box children;
                // one ticked box anywhere is enough.
                bool AtLeastOneActionSelected=false;
                foreach(Node Category in optionlistActions.Items)
                    foreach(CheckBoxNode Node in Category.Items)
                        if(Node.Checked)
                            AtLeastOneActionSelected=true;
                if(!AtLeastOneActionSelected)
                {
                    if(ShowMessages)
                        if(MessageBox.Show(FindForm(),QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP5_VALIDATION_NOSECONDARYACTIONSELECTED"), ResourceUtils.GetString("MSGBOX_EXCLAMATION_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Warning)!=DialogResult.Yes)
                            return false;
                }
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
            return true;
        }
        #endregion

        #region ButtonNext/ButtonBack

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal by target and
        /// method, so this detaches the handler added in Init.
        /// </summary>
        public override BaseUCWizard GetNextStep()
		{
            try
            {
                if(!PropertiesMode)
                    (FindForm() as frmWizard).DescriptionControl.RangeClick-=new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
                return new ucStep6();
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
            return null;
		}


		/// <summary>
		/// Detaches the same RangeClick handler as GetNextStep, so moving in either direction
		/// leaves it unsubscribed.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
            try
            {
                if(!PropertiesMode)
                    (FindForm() as frmWizard).DescriptionControl.RangeClick-=new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
                return new ucStep4();
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
            return null;
        }

        #endregion
        #region InitActionList
        /// <summary>
        /// Clears and rebuilds both lists; SuspendUpdate and ResumeUpdate batch the option-list
        /// changes into one repaint.
        /// </summary>
        private void InitActionList()
        {
            try
            {
                optionlistActions.SuspendUpdate();
				comboPrimaryAction.Items.Clear();
                optionlistActions.Items.Clear();
                foreach (BaseAction action in Folder.Component.Computer.Actions)
                {
                    // An action is listed only when its LicenseType shares a bit with the
                    // computer's licence and its RuleType shares a bit with the rule's TYPE, which
                    // is DisclaimerRule when TYPE is not stored. For example, licence bits 0b011 and action
                    // bits 0b100 give 0, so the action is hidden.
                    if((Folder.Component.Computer.LicenseType & action.LicenseType) != 0 &&
                        ((PP_RuleTypeExEnum)ItemDataList.GetItemValue("TYPE",PP_RuleTypeExEnum.DisclaimerRule) & action.RuleType) != 0)
                    {
                        // With PRI_ACTION stored, the row whose Constant matches it is selected;
                        // otherwise a Default action is selected. Example: with no stored choice
                        // and two Default primary actions, the second one wins, because each sets
                        // SelectedIndex to the newest row.
                        if(action.Primary)
                        {
                            comboPrimaryAction.Items.Add(new object[]{action.Name,action.Constant});
                            if(action.Default && !ItemDataList.ValueExists("PRI_ACTION"))
                                comboPrimaryAction.SelectedIndex=comboPrimaryAction.Items.Count-1;
                            else if(ItemDataList.ValueExists("PRI_ACTION") && (ItemDataList.GetItemValue("PRI_ACTION") as BaseAction).Constant==action.Constant)
                                comboPrimaryAction.SelectedIndex=comboPrimaryAction.Items.Count-1;
                        }
                        else
                        {
                            // Categories are matched by their text. The first action of a category
                            // creates its node collapsed, and the node expands once a ticked child
                            // is added.
                            Node categoryNode = this.GetCategoryNode(action.Category);
                            if(categoryNode == null)
                            {
                                categoryNode = new Node();
                                categoryNode.Text = action.Category;
                                categoryNode.Image = action.RuleDialog.CategoryImage;
                                categoryNode.Expanded = false;
                                categoryNode.UseMnemonic = false;
                                optionlistActions.Items.Add(categoryNode);
                            }

                            CheckBoxNode checkBoxnode = new CheckBoxNode();
                            checkBoxnode.Text = action.Name;
                            checkBoxnode.ToolTipText = action.Desc;
                            // The state is set before CheckedChanged is attached, so loading the
                            // stored selection does not run ActionChecked_Changed.
                            checkBoxnode.Checked = action.Selected;
                            checkBoxnode.CheckedChanged += new EventHandler(this.ActionChecked_Changed);
                            checkBoxnode.UseMnemonic = false;
                            // The action is kept in Tag so ActionChecked_Changed can find it
                            // again.
                            checkBoxnode.Tag = action;

                            categoryNode.Items.Add(checkBoxnode);

                            if(checkBoxnode.Checked)
                                categoryNode.Expanded = true;
                        }
                    }
                }
                optionlistActions.ResumeUpdate();
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
        }

        #endregion
        #region Events
		/// <summary>
		/// Also fires when InitActionList sets SelectedIndex, so the description follows both user
		/// and programmatic changes.
		/// </summary>
		private void comboPrimaryAction_SelectedIndexChanged(object sender, EventArgs e)
		{
            try
            {
                UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
		}
        //
        // Optionlist 
        //
        private void optionlistActions_ItemClick(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                // Clicking a category node toggles it open or closed.
                if(e.Item is Node)
                    ((e.Item as Node)).Expanded = !((e.Item as Node)).Expanded;
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the tick to the first action in Computer.Actions with the same Constant.
        /// Unticking also clears ActionData, ActionDataDesc and HasData so no stale parameters
        /// remain. Ticking an action that needs data opens its description dialog, as though its
        /// link at position 0 had been clicked.
        /// </summary>
        private void ActionChecked_Changed(object sender, EventArgs e)
        {
            try
            {
                if(sender is CheckBoxNode)
                {
                    bool showDialog = (sender as CheckBoxNode).Checked;
                    BaseAction action = (sender as CheckBoxNode).Tag as BaseAction;
                    if(action != null)
                    {
                        foreach(BaseAction RuleCondition in Folder.Component.Computer.Actions)
                            if(action.Constant.Equals(RuleCondition.Constant) )
                            {
                                RuleCondition.Selected = showDialog;
                                if(showDialog)
                                    break;
                                RuleCondition.ActionData = "";
                                RuleCondition.ActionDataDesc = "";
                                RuleCondition.HasData = false;
                                break;
                            }
                        UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
                        if(showDialog && action.NeedData)
                            ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, new RangeClickEventArgs(0, action.Constant));
                    }
                }
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the secondary-action order dialog for this Folder and refreshes the description
        /// only when it closes with OK; the dialog is disposed either way.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            frmRuleSecActionOrder RuleSecActionOrder=new frmRuleSecActionOrder(Folder);
            if(RuleSecActionOrder.ShowDialog(this)==DialogResult.OK)
                UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
            RuleSecActionOrder.Dispose();
        }

		private void comboPrimaryAction_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Toggling the drop-down on a click in the read-only text area lets the whole box open
			// the list, not just the arrow button.
			comboPrimaryAction.DroppedDown = !comboPrimaryAction.DroppedDown;
		}

		private void comboPrimaryAction_SizeChanged(object sender, System.EventArgs e)
		{
			// Keeps the drop-down as wide as the combo box while leaving its height unchanged.
			comboPrimaryAction.DropDownSize = new System.Drawing.Size(comboPrimaryAction.Width, comboPrimaryAction.DropDownSize.Height);
		}

        #endregion
        #region GetCategoryNode
        /// <summary>
        /// Linear search of the top-level nodes using case-sensitive text equality; returns null
        /// when no category matches or the search throws.
        /// </summary>
        private Node GetCategoryNode(string categoryname)
        {
            try
            {
                foreach (Node node in optionlistActions.Items)
                {
                    if (node.Text.Equals(categoryname))
                        return node;
                }
            }
            catch (Exception ex)
            {
                frmException fe = new frmException(ex, Folder.Component);
                fe.ShowDialog();
            }
            return null;
        }

        #endregion

        #region Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Label lblPrimaryAction;
        private System.Windows.Forms.Label lblSecondaryActions;
        private System.Windows.Forms.Panel panelSep1;
        /// <summary>
        /// Holds the secondary actions: category Node items, each holding CheckBoxNode items tagged
        /// with their BaseAction.
        /// </summary>
        private SmartOptionList optionlistActions;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Rows are {Name, Constant}; only the Action column is shown, and the ID column is read in
		/// ValidateData.
		/// </summary>
		private Xceed.Editors.WinComboBox comboPrimaryAction;
		private Xceed.Editors.WinButton dropDownButton1;
        /// <summary>
        /// Never visible; it only supplies the images returned by Init.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinButton btnOrder;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container ();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager (typeof (ucStep5));
            panelClient = new System.Windows.Forms.Panel ();
            optionlistActions = new Xceed.SmartUI.Controls.OptionList.SmartOptionList (components);
            lblSecondaryActions = new System.Windows.Forms.Label ();
            panelSep1 = new System.Windows.Forms.Panel ();
            comboPrimaryAction = new Xceed.Editors.WinComboBox ();
            dropDownButton1 = new Xceed.Editors.WinButton ();
            panelButtons = new System.Windows.Forms.Panel ();
            btnOrder = new Xceed.Editors.WinButton ();
            panel1 = new System.Windows.Forms.Panel ();
            lblPrimaryAction = new System.Windows.Forms.Label ();
            picCaption = new System.Windows.Forms.PictureBox ();
            panelClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionlistActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPrimaryAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPrimaryAction.DropDownControl)).BeginInit();
            this.comboPrimaryAction.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // panelClient
            //
            this.panelClient.Controls.Add(this.optionlistActions);
            this.panelClient.Controls.Add(this.lblSecondaryActions);
            this.panelClient.Controls.Add(this.panelSep1);
            this.panelClient.Controls.Add(this.comboPrimaryAction);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Controls.Add(this.lblPrimaryAction);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.Location = new System.Drawing.Point(0, 0);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(612, 264);
            this.panelClient.TabIndex = 0;
            //
            // optionlistActions
            //
            this.optionlistActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionlistActions.Location = new System.Drawing.Point(0, 56);
            this.optionlistActions.Name = "optionlistActions";
            this.optionlistActions.Size = new System.Drawing.Size(612, 182);
            this.optionlistActions.TabIndex = 1;
            this.optionlistActions.ItemClick += new Xceed.SmartUI.SmartItemClickEventHandler(this.optionlistActions_ItemClick);
            //
            // lblSecondaryActions
            //
            this.lblSecondaryActions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSecondaryActions.Location = new System.Drawing.Point(0, 40);
            this.lblSecondaryActions.Name = "lblSecondaryActions";
            this.lblSecondaryActions.Size = new System.Drawing.Size(612, 16);
            this.lblSecondaryActions.TabIndex = 2;
            this.lblSecondaryActions.Text = "SECONDARY ACTIONS";
            //
            // panelSep1
            //
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSep1.Location = new System.Drawing.Point(0, 36);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(612, 4);
            this.panelSep1.TabIndex = 3;
            //
            // comboPrimaryAction
            //
            this.comboPrimaryAction.AllowFreeText = false;
            this.comboPrimaryAction.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
                                                                             new Xceed.Editors.ColumnInfo("Action", typeof(System.String),100, 0, Xceed.Editors.ColumnSortDirection.Ascending, true),
                                                                             new Xceed.Editors.ColumnInfo("ID", typeof(System.String),100, -1, Xceed.Editors.ColumnSortDirection.None, false)});
            this.comboPrimaryAction.Controls.Add(this.comboPrimaryAction.TextBoxArea);
            this.comboPrimaryAction.Controls.Add(this.dropDownButton1);
            this.comboPrimaryAction.DisplayFormat = "%Action%";
            this.comboPrimaryAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboPrimaryAction.DropDownButton = this.dropDownButton1;
            this.comboPrimaryAction.DropDownControl.Size = new System.Drawing.Size(610, 16);
            this.comboPrimaryAction.DropDownControl.TabIndex = 0;
            this.comboPrimaryAction.DropDownResizable = false;
            this.comboPrimaryAction.Location = new System.Drawing.Point(0, 16);
            this.comboPrimaryAction.Name = "comboPrimaryAction";
            this.comboPrimaryAction.Size = new System.Drawing.Size(612, 20);
            this.comboPrimaryAction.TabIndex = 0;
            //
            // comboPrimaryAction.TextBoxArea
            //
            this.comboPrimaryAction.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboPrimaryAction.TextBoxArea.HideCaret = true;
            this.comboPrimaryAction.TextBoxArea.Name = "";
            this.comboPrimaryAction.TextBoxArea.ReadOnly = true;
            this.comboPrimaryAction.TextBoxArea.TabIndex = 0;
            this.comboPrimaryAction.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboPrimaryAction_TextBoxArea_MouseDown);
            this.comboPrimaryAction.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.comboPrimaryAction.SelectedIndexChanged += new System.EventHandler(this.comboPrimaryAction_SelectedIndexChanged);
            this.comboPrimaryAction.SizeChanged += new System.EventHandler(this.comboPrimaryAction_SizeChanged);
            //
            // dropDownButton1
            //
            this.dropDownButton1.BackColor = System.Drawing.SystemColors.Control;
            this.dropDownButton1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Normal, Xceed.Editors.ButtonImageType.PopupArrow);
            this.dropDownButton1.CanSelect = false;
            this.dropDownButton1.CausesValidation = false;
            this.dropDownButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.dropDownButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dropDownButton1.Location = new System.Drawing.Point(594, 0);
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Size = new System.Drawing.Size(16, 18);
            this.dropDownButton1.TabIndex = 1;
            //
            // panelButtons
            //
            this.panelButtons.Controls.Add(this.btnOrder);
            this.panelButtons.Controls.Add(this.panel1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 238);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(612, 26);
            this.panelButtons.TabIndex = 57;
            //
            // btnOrder
            //
            this.btnOrder.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOrder.Location = new System.Drawing.Point(520, 4);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(92, 22);
            this.btnOrder.TabIndex = 4;
            this.btnOrder.Text = "order";
            this.btnOrder.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            //
            // panel1
            //
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(612, 4);
            this.panel1.TabIndex = 3;
            //
            // lblPrimaryAction
            //
            this.lblPrimaryAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrimaryAction.Location = new System.Drawing.Point(0, 0);
            this.lblPrimaryAction.Name = "lblPrimaryAction";
            this.lblPrimaryAction.Size = new System.Drawing.Size(612, 16);
            this.lblPrimaryAction.TabIndex = 0;
            this.lblPrimaryAction.Text = "PRIMARY ACTION";
            //
            // picCaption
            //
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(292, 116);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 9;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            //
            // ucStep5
            //
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelClient);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep5";
            this.Size = new System.Drawing.Size(612, 264);
            this.panelClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionlistActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPrimaryAction.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPrimaryAction)).EndInit();
            this.comboPrimaryAction.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
	}
		#endregion
	}
}
