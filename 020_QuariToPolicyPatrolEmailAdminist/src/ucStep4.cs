/*
 * Wizard step 4 of 7 in which the user decides whether a rule has exceptions, ticks them in a
 * checklist grouped by category, and chooses whether they combine with OR or AND. Init fills the
 * checklist from the shared Folder.Component.Computer.Conditions collection, then sets the radio
 * buttons from the conditions' ExceptSelected flags and the EXCEPTIONS_OR item. Ticking or
 * unticking a node writes ExceptSelected straight onto the matching condition and refreshes the
 * rule description. ValidateData copies the choices into ItemDataList. In wizard mode, Init hooks
 * a RangeClick handler on the hosting frmWizard, and GetNextStep and GetPrevStep remove it. Errors
 * are shown in an frmException dialog instead of being rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.UI;
using Xceed.SmartUI.Controls.OptionList;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep4 : BaseUCWizard
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelOptionsDetail;
		private System.Windows.Forms.RadioButton radioExceptionAnd;
		private System.Windows.Forms.RadioButton radioExceptionOr;
		private System.Windows.Forms.Panel panelProtocolDetailsLeft;
		private System.Windows.Forms.RadioButton radioExceptions;
		private System.Windows.Forms.RadioButton radioNoExceptions;
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Two-level list: top-level category Node items, each holding CheckBoxNode items whose Tag
		/// is the BaseCondition they represent.
		/// </summary>
		private SmartOptionList optionlistExceptions;


		public ucStep4()
		{
			try
			{
				InitializeComponent();

				// Font and saved size are applied after InitializeComponent so they replace the
				// designer values; Dispose saves the size again.
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Localized strings replace the placeholder captions set in InitializeComponent.
				radioNoExceptions.Text  = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP4_RADIONOEXCEPTIONS");
				radioExceptions.Text    = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP4_RADIOUSEEXCEPTIONS");
				radioExceptionOr.Text   = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP4_RADIOOR");
				radioExceptionAnd.Text  = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP4_RADIOAND");
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex);
				frmException.ShowDialog();
			}
		}

		#region Class Construction/Destruction Overrides

		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing)
				{
					// Size is saved only on an explicit dispose, before the child components and
					// base are disposed.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}

		#endregion Class Construction/Destruction Overrides

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep4));
			this.panelClient = new System.Windows.Forms.Panel();
			this.optionlistExceptions = new Xceed.SmartUI.Controls.OptionList.SmartOptionList(this.components);
			this.panelOptions = new System.Windows.Forms.Panel();
			this.panelOptionsDetail = new System.Windows.Forms.Panel();
			this.radioExceptionAnd = new System.Windows.Forms.RadioButton();
			this.radioExceptionOr = new System.Windows.Forms.RadioButton();
			this.panelProtocolDetailsLeft = new System.Windows.Forms.Panel();
			this.radioExceptions = new System.Windows.Forms.RadioButton();
			this.radioNoExceptions = new System.Windows.Forms.RadioButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.optionlistExceptions)).BeginInit();
			this.panelOptions.SuspendLayout();
			this.panelOptionsDetail.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.optionlistExceptions);
			this.panelClient.Controls.Add(this.panelOptions);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.Location = new System.Drawing.Point(0, 0);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(612, 296);
			this.panelClient.TabIndex = 0;
			// 
			// optionlistExceptions
			// 
			this.optionlistExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.optionlistExceptions.Enabled = false;
			this.optionlistExceptions.Location = new System.Drawing.Point(0, 84);
			this.optionlistExceptions.Name = "optionlistExceptions";
			this.optionlistExceptions.Size = new System.Drawing.Size(612, 212);
			this.optionlistExceptions.TabIndex = 15;
			this.optionlistExceptions.ItemClick += new Xceed.SmartUI.SmartItemClickEventHandler(this.optionlistConditions_ItemClick);
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.panelOptionsDetail);
			this.panelOptions.Controls.Add(this.panelProtocolDetailsLeft);
			this.panelOptions.Controls.Add(this.radioExceptions);
			this.panelOptions.Controls.Add(this.radioNoExceptions);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(612, 84);
			this.panelOptions.TabIndex = 0;
			// 
			// panelOptionsDetail
			// 
			this.panelOptionsDetail.Controls.Add(this.radioExceptionAnd);
			this.panelOptionsDetail.Controls.Add(this.radioExceptionOr);
			this.panelOptionsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOptionsDetail.Location = new System.Drawing.Point(16, 40);
			this.panelOptionsDetail.Name = "panelOptionsDetail";
			this.panelOptionsDetail.Size = new System.Drawing.Size(596, 44);
			this.panelOptionsDetail.TabIndex = 3;
			// 
			// radioExceptionAnd
			// 
			this.radioExceptionAnd.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioExceptionAnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioExceptionAnd.Location = new System.Drawing.Point(0, 20);
			this.radioExceptionAnd.Name = "radioExceptionAnd";
			this.radioExceptionAnd.Size = new System.Drawing.Size(596, 20);
			this.radioExceptionAnd.TabIndex = 2;
			this.radioExceptionAnd.Text = "AND";
			this.radioExceptionAnd.CheckedChanged += new System.EventHandler(this.AnyLogicalButton_CheckedChanged);
			// 
			// radioExceptionOr
			// 
			this.radioExceptionOr.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioExceptionOr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioExceptionOr.Location = new System.Drawing.Point(0, 0);
			this.radioExceptionOr.Name = "radioExceptionOr";
			this.radioExceptionOr.Size = new System.Drawing.Size(596, 20);
			this.radioExceptionOr.TabIndex = 1;
			this.radioExceptionOr.Text = "OR";
			this.radioExceptionOr.CheckedChanged += new System.EventHandler(this.AnyLogicalButton_CheckedChanged);
			// 
			// panelProtocolDetailsLeft
			// 
			this.panelProtocolDetailsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelProtocolDetailsLeft.Location = new System.Drawing.Point(0, 40);
			this.panelProtocolDetailsLeft.Name = "panelProtocolDetailsLeft";
			this.panelProtocolDetailsLeft.Size = new System.Drawing.Size(16, 44);
			this.panelProtocolDetailsLeft.TabIndex = 2;
			// 
			// radioExceptions
			// 
			this.radioExceptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioExceptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioExceptions.Location = new System.Drawing.Point(0, 20);
			this.radioExceptions.Name = "radioExceptions";
			this.radioExceptions.Size = new System.Drawing.Size(612, 20);
			this.radioExceptions.TabIndex = 1;
			this.radioExceptions.Text = "USE EXCEPTIONS";
			this.radioExceptions.CheckedChanged += new System.EventHandler(this.radioExceptions_CheckedChanged);
			// 
			// radioNoExceptions
			// 
			this.radioNoExceptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNoExceptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNoExceptions.Location = new System.Drawing.Point(0, 0);
			this.radioNoExceptions.Name = "radioNoExceptions";
			this.radioNoExceptions.Size = new System.Drawing.Size(612, 20);
			this.radioNoExceptions.TabIndex = 0;
			this.radioNoExceptions.Text = "NO EXCEPTIONS";
			this.radioNoExceptions.CheckedChanged += new System.EventHandler(this.radioNoExceptions_CheckedChanged);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(292, 132);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 9;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep4
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelClient);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep4";
			this.Size = new System.Drawing.Size(612, 296);
			this.panelClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.optionlistExceptions)).EndInit();
			this.panelOptions.ResumeLayout(false);
			this.panelOptionsDetail.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion Component Designer generated code

		#region BaseUCWizard Overrides

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			//
			// Set properties
			//
			StepIndex = 4;
			// Step 4 of 7 gives the position this step reports to the wizard.
			StepCount = 7;
			Title    = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP4_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP4_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			// Wizard mode subscribes the description's RangeClick here; each Init adds one more
			// subscription, so every exit through GetNextStep or GetPrevStep must remove one.
			try
			{
				//
				// If we are in wizard mode
				if (!PropertiesMode)
				{
					//
					// Show frmWizard description
					((frmWizard)FindForm()).ShowDescription = true;

					//
					// Registter range clicks in description, to show parameter dialogs
					((frmWizard)FindForm()).DescriptionControl.RangeClick += new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
				}

				//
				// Populate Exceptions
				bool HasSelectedExceptions = false;
				// The list must be built before the radios are set, because checking
				// radioNoExceptions runs its handler, which disables the list and, when Loading is
				// false, unticks every node.
				InitExceptionList(out HasSelectedExceptions);
				if (HasSelectedExceptions)
				{
					radioExceptions.Checked = true;
				}
				else
				{
					radioNoExceptions.Checked = true;
				}
				// A missing EXCEPTIONS_OR item defaults to true, so OR is selected.
				if (ItemDataList.GetItemValueBool("EXCEPTIONS_OR", true))
				{
					radioExceptionOr.Checked = true;
				}
				else
				{
					radioExceptionAnd.Checked = true;
				}

				//
				// Show Description
				UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}

		/// <summary>
		/// Stored values are written before checking, so they are saved even when validation
		/// returns false.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				//-------------------------------------------------------
				// Write high level data back
				//-------------------------------------------------------
				ItemDataList.UpdateItem("EXCEPTIONS_OR", radioExceptionOr.Checked);
				// Stores the condition collection itself; the tick state already lives on those
				// objects through ConditionChecked_Changed.
				ItemDataList.UpdateItem("CONDITIONS", Folder.Component.Computer.Conditions);


				//-------------------------------------------------------
				// Verify user-interface data
				//-------------------------------------------------------
				//
				// Check if at least one exception is selected
				if (radioExceptions.Checked && !PropertiesMode)
				{
					bool HasSelectedConditions = false;
					// Scans every condition, not just those shown in the list, and stops at the
					// first selected one.
					foreach (BaseCondition condition in Folder.Component.Computer.Conditions)
					{
						if (condition.ExceptSelected)
						{
							HasSelectedConditions = true;
							break;
						}
					}
					if (!HasSelectedConditions)
					{
						if (ShowMessages)
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_DISCLAIMERS_WIZARD_STEP4_VALIDATION_NOEXCEPTIONSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
			// Also reached after a caught exception, so an error counts as valid.
			return true;
		}


		/// <summary>
		/// Returns a fresh ucStep5, or null if unhooking or construction throws.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				//
				// Unregister events
				//
				if (!PropertiesMode)
				{
					((frmWizard)FindForm()).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
				}

				return new ucStep5();
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
			return null;
		}


		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				//
				// Unregister events
				//
				if (!PropertiesMode)
				{
					((frmWizard)FindForm()).DescriptionControl.RangeClick -= new RangeClickEventHandler(ComponentRuleDescriptionUtils.Description_RangeClick);
				}

				// Returns a fresh ucStep3; the same unhooking applies as when moving forward.
				return new ucStep3();
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
			return null;
		}

		#endregion BaseUCWizard Overrides

		#region Custom Class Methods
        
		/// <summary>
		/// Rebuilds the checklist and reports through the out parameter whether any shown condition
		/// is already selected.
		/// </summary>
		private void InitExceptionList(out bool HasSelectedExceptions)
		{
			HasSelectedExceptions = false;
			try
			{
				optionlistExceptions.SuspendUpdate();
				optionlistExceptions.Items.Clear();

				foreach (BaseCondition condition in Folder.Component.Computer.Conditions)
				{
					// A condition is shown only when its LicenseType shares a bit with the
					// computer's and its RuleType shares a bit with the rule TYPE (default
					// DisclaimerRule); for example, licenses 0b011 and 0b100 AND to 0, so that
					// condition is skipped.
					if ((Folder.Component.Computer.LicenseType & condition.LicenseType) != 0 && ((int)(PP_RuleTypeExEnum)ItemDataList.GetItemValue("TYPE", PP_RuleTypeExEnum.DisclaimerRule) & (int)condition.RuleType) != 0)
					{
						//
						// Add category node if doesn't exists
						Node categoryNode = GetCategoryNode(condition.Category);
						// Conditions with the same Category text share one node, and categories
						// appear in the order they are first met.
						if (categoryNode == null)
						{
							categoryNode = new Node();
							categoryNode.Text = condition.Category;
							categoryNode.Image = condition.RuleDialog.CategoryImage;
							categoryNode.Expanded = false;
							categoryNode.UseMnemonic = false;
							optionlistExceptions.Items.Add(categoryNode);
						}

						//
						// Add option node
						CheckBoxNode newNode = new CheckBoxNode();
						newNode.Text = condition.Name;
						newNode.ToolTipText = condition.Desc;
						newNode.Checked = condition.ExceptSelected;
						// The handler is attached after Checked is set, so the initial state does
						// not trigger ConditionChecked_Changed.
						newNode.CheckedChanged  += new EventHandler(ConditionChecked_Changed);
						newNode.UseMnemonic = false;
						newNode.Tag = condition;
						categoryNode.Items.Add(newNode);
						// Categories start collapsed and open when they hold at least one ticked
						// condition.
						if (newNode.Checked)
						{
							categoryNode.Expanded = true;
						}

						//
						// Set Return value
						if (newNode.Checked)
						{
							HasSelectedExceptions = true;
						}
					}
				}
				optionlistExceptions.ResumeUpdate();
			}
			catch(Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}

		#endregion Custom Class Methods


		#region Custom Class Events

		//
		// radioNoExceptions --> CheckedChanged
		private void radioNoExceptions_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Choosing no exceptions disables the OR/AND panel and the list; outside loading
				// it also unticks each node, which fires ConditionChecked_Changed and clears
				// ExceptSelected and the exception data on each matching condition.
				if (radioNoExceptions.Checked)
				{
					panelOptionsDetail.Enabled = false;
					optionlistExceptions.Enabled = false;

					if(!Loading)
					{
						// The casts rely on the two-level Node/CheckBoxNode shape built by
						// InitExceptionList.
						foreach(Node categoryNode in optionlistExceptions.Items)
						{
							foreach (CheckBoxNode serverNode  in categoryNode.Items)
							{
								if (serverNode.Checked)
								{
									serverNode.Checked = false;
								}
							}
						}

					}
				}
			}
			catch(Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}

		//
		// radioExceptions --> CheckedChanged
		private void radioExceptions_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Only re-enables the controls; ticks cleared earlier are not restored.
				if (radioExceptions.Checked)
				{
					panelOptionsDetail.Enabled = true;
					optionlistExceptions.Enabled = true;
				}
			}
			catch(Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}


		//
		// optionlistConditions --> ItemClick
		private void optionlistConditions_ItemClick(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Clicking a category node toggles whether it is expanded.
				if (e.Item is Node)
				{
					(e.Item as Node).Expanded = !(e.Item as Node).Expanded;
				}
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}


		//
		// ConditionChecked_Changed
		private void ConditionChecked_Changed(object sender, System.EventArgs e)
		{
			if (sender is CheckBoxNode)
			{
				try
				{
					// The node's new state is copied to the first condition in the collection with
					// the same CondConstant.
					bool SelectedExceptions = (sender as CheckBoxNode).Checked;
					BaseCondition condition = (sender as CheckBoxNode).Tag as BaseCondition;
					if (condition != null)
					{
						foreach (BaseCondition exceptCondition in Folder.Component.Computer.Conditions)
						{
							if (condition.CondConstant.Equals(exceptCondition.CondConstant))
							{
								exceptCondition.ExceptSelected = SelectedExceptions;
								if(!SelectedExceptions)
								{
									// Unticking also discards any parameter data entered for the
									// exception.
									exceptCondition.ExceptData = "";
									exceptCondition.ExceptDataDesc = "";
									exceptCondition.ExceptHasData = false;
								}
								break;
							}
						}
						// Refreshed before any dialog opens, so the description reflects the new
						// selection first.
						UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);

						//
						// Call Config Dialogue if neccesary
						if (SelectedExceptions && condition.NeedData)
						{
							// Newly ticked conditions that need data open their parameter dialog
							// at once, addressed by ExceptConstant.
							ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, new RangeClickEventArgs(0, condition.ExceptConstant));
						}
					}
				}
				catch (Exception ex)
				{
					frmException frmException = new frmException(ex, Folder.Component);
					frmException.ShowDialog();
				}
			}
		}


		//
		// AnyLogicalButton --> RadioButton Changed
		private void AnyLogicalButton_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Switching between OR and AND fires this handler on both buttons, so the
				// description is refreshed twice; it is skipped while Loading.
				if (!Loading)
				{
					UpdateRuleDescription(PP_RuleDescriptionType.PolicyRule, false);
				}
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}

		#endregion Custom Class Events
        
		/// <summary>
		/// Linear search comparing Text with case-sensitive Equals; returns null when no category
		/// matches or on error.
		/// </summary>
		private Node GetCategoryNode(string categoryname)
		{
			try
			{
				foreach (Node treeNode in optionlistExceptions.Items)
				{
					if (treeNode.Text.Equals(categoryname))
					{
						return treeNode;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
			return null;
		}
	}
}
