/*
 * A wizard step that lets the user choose whether archiving conditions apply, which ones apply,
 * and whether they combine with OR or AND. LoadPropertyData reads system parameters and the
 * PP4_ARCHIVE_CONDITIONS table into the shared condition objects on Folder.Component.Computer and
 * into the ItemDataList. Init builds a two-level tree from those objects and sets the radio
 * buttons. Checkbox handlers write straight back to the same condition objects. ValidateData
 * checks them, and SavePropertyData rewrites the table and parameters from them. Each failure is
 * shown in an frmException dialog instead of being thrown.
 */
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
	/// Summary of ucStep_Cond1
	/// </summary>
	public class ucStep_Cond1 : BaseUCWizard
	{
		#region Standard

		/// <summary>
		/// Container that Dispose releases after the control size has been saved.
		/// </summary>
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
		/// <summary>
		/// Tree of category Node items, each holding one CheckBoxNode per archiving condition, with
		/// the BaseCondition kept in the node's Tag.
		/// </summary>
		private Xceed.SmartUI.Controls.OptionList.SmartOptionList optionlistConditions;

		/// <summary>
		/// Ctor
		/// </summary>
        public ucStep_Cond1()
		{
			try
			{
				// Must run before the Text assignments below, which use controls it creates; if it
				// throws, the error dialog is shown and the rest of the constructor is skipped.
				InitializeComponent();
				
				ResourceUtils.UpdateFont(this);
				// Restores a stored control size; the matching SaveControlSize call runs in
				// Dispose.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

				// Text übersetzen
				radioNoConditions.Text=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP1_RADIONOCONDITIONS");		
				radioConditions.Text=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP1_RADIOUSECONDITIONS");		
				radioConditionOr.Text=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP1_RADIOOR");
				radioConditionAnd.Text=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP1_RADIOAND");
            }
			catch (Exception ex)
			{
				frmException ie=new frmException(ex); ie.ShowDialog();
			}
		}

		/// <summary>
		/// Ressourcen typspezifisch freigeben
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Size is saved only on an explicit dispose, before the child components are
					// released.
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

		/// <summary>
		/// Init
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Prolog
			StepIndex=1;
			// Back is disabled and Next enabled; GetNextStep and GetPrevStep return null, so
			// navigation is left to the caller.
			StepCount=2;
			Title=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP1_TITLE");
			TitleDesc=ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP1_TITLEDESC");
			InformationText="";
			WizardImage=this.picCaption.Image;
			PropertiesImage=this.picCaption.Image;

			// Buttons
			EnableBack=false;
			EnableNext=true;
            
			try
			{
				// Init Condition List

				bool HasConditions=false;
				// HasConditions comes back true if any archiving condition is already
				// CondSelected; that decides which radio is checked next.
				InitConditionList(out HasConditions);

				// Init Radios

				if (HasConditions==true)
				{
					radioConditions.Checked=true;
				}
				else
				{
					// Checking this radio fires radioNoConditions_CheckedChanged, which disables
					// the list but unchecks boxes only when base.Loading is false.
					radioNoConditions.Checked=true;
				}

				// OR?

				if (base.ItemDataList.GetItemValueBool("CONDITIONS_OR",true)==true)
				{
					// CONDITIONS_OR defaults to true when the item is missing, so OR is
					// preselected.
					radioConditionOr.Checked=true;
				}
				else
				{
					radioConditionAnd.Checked=true;
				}

				// Rule Desc

				UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule,false);
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		/// <summary>
		/// ValidateData
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			// Stores the OR choice and the live Conditions collection, then stops at the first
			// condition that is selected, needs data and has none. If an exception occurs, the
			// dialog is shown and the method still returns true.
			try
			{
				// Daten übernehmen

				base.ItemDataList.UpdateItem("CONDITIONS_OR",this.radioConditionOr.Checked);

				// Daten zurückholen

				// Condition
				base.ItemDataList.UpdateItem("CONDITIONS",Folder.Component.Computer.Conditions);

				// PlugIn - Condition & Exception
				foreach(BaseCondition c in (ArrayList)base.ItemDataList.GetItemValue("CONDITIONS"))
				{
					// Condition
					if (c.ArchivingCondition==true && c.CondSelected==true && c.NeedData==true && c.CondHasData==false)
					{
						// With ShowMessages false the check runs silently but still returns false.
						if (ShowMessages==true)
						{
							MessageBox.Show(FindForm(),ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_STEP1_VALIDATION_CONDITIONNOTCONFIGURED",c.Name),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
						}
						return false;
					}
				}             
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}

			// Rückgabe bei Erfolg
			return true;
		}

		/// <summary>
		/// GetNextStep
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			// Nächsten Schritt bereits auf Datenbasis bestimmen
			return null;
		}

		/// <summary>
		/// GetPrevStep
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			// vorherigen Schritt bereits auf Datenbasis bestimmen
			return null;
		}

		#endregion

		#region Data

		/// <summary>
		/// LoadPropertyData
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				// Progress window for the load; it is closed at the end of the try block.
				ProgressFormEx pr=new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"),false);

				//// Daten zurückholen

				int i;

				// Has Conditions

				i=DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,"$SYS_BACKUP_HAS_COND",0);
				// Integer flag with default 0: only 1 means true, so a missing parameter reads as
				// no conditions.
				base.ItemDataList.UpdateItem("HAS_CONDITIONS",i==1);

				// OR

				i=DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,"$SYS_BACKUP_COND_AND",0);
				// The stored flag is the inverse of the item: 0 gives CONDITIONS_OR true, and 1
				// gives false (AND). SavePropertyData writes it back inverted the same way.
				base.ItemDataList.UpdateItem("CONDITIONS_OR",i==0);

				// Has Exceptions

				i=DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,"$SYS_BACKUP_HAS_EXCEPT",0);
				// Same 1-means-true rule as HAS_CONDITIONS, applied to exceptions.
				base.ItemDataList.UpdateItem("HAS_EXCEPTIONS",i==1);

				// OR

				i=DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,"$SYS_BACKUP_EXCEPT_AND",0);
				base.ItemDataList.UpdateItem("EXCEPTIONS_OR",i==0);

				// < V4 Rev 8 > Sysdata Standard

				base.ItemDataList.UpdateItem("C_DATE",DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_COND_CDATE",""));
				base.ItemDataList.UpdateItem("C_USER",DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_COND_CUSER",""));
				base.ItemDataList.UpdateItem("LM_DATE",DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_COND_LMDATE",""));
				base.ItemDataList.UpdateItem("LM_USER",DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_COND_LMUSER",""));

				// If no creation date is stored, the creation and last-modified parameters are
				// stamped with the current time as a 14-digit yyyyMMddHHmmss string and the
				// current user. Only the parameters are written; the C_/LM_ items loaded above
				// stay empty for this load.
				if (base.ItemDataList.GetItemValueStr("C_DATE","").Length==0)
				{
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_COND_CDATE",DateTime.Now.ToString("yyyyMMddHHmmss"));
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_COND_CUSER",Folder.Component.Computer.User.Username);
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_COND_LMDATE",DateTime.Now.ToString("yyyyMMddHHmmss"));
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_COND_LMUSER",Folder.Component.Computer.User.Username);
				}
				// </ V4 Rev 8 >

				// Condition & Exception

				if (base.ItemDataList.GetItemValueBool("HAS_CONDITIONS",false)==true || base.ItemDataList.GetItemValueBool("HAS_EXCEPTIONS",false)==true)
				{
					// The table is read only when either flag is set; otherwise the condition
					// objects keep their in-memory state.
					CodeBase.Data4 dData=new CodeBase.Data4(Folder.Component.Computer.Codebase,"PP4_ARCHIVE_CONDITIONS");
					if (Folder.Component.Computer.Codebase.errorCode!=0)
					{
						frmDataError ie=new frmDataError(Folder.Component.Computer.Codebase); ie.ShowDialog(); ie.Dispose(); return false;
					}

					CodeBase.Field4 fdIsException=new CodeBase.Field4(dData,"IS_EXCEPT");
					CodeBase.Field4 fdCondConst=new CodeBase.Field4(dData,"COND");
					CodeBase.Field4 fdData=new CodeBase.Field4(dData,"COND_DATA");

					dData.top();

					while (dData.eof()==0)
					{
						// COND holds the numeric constant looked up by FindCondition. Rows
						// matching no condition, or a non-archiving one, are skipped. IS_EXCEPT 1
						// marks an exception row, and COND_DATA is passed on as text.
						BaseCondition c=Folder.Component.Computer.FindCondition(fdCondConst.getInt());
						if (c!=null && c.ArchivingCondition==true)
						{
							c.UpdateConditionData(Folder,fdIsException.getInt()==1,fdData.str());
						}
					
						// Advances one record; eof() only becomes nonzero after stepping past the
						// last row.
						dData.skip(1);
					}
					dData.close();
				}

				// Exposes the condition collection under CONDITIONS for ValidateData to enumerate.
				base.ItemDataList.UpdateItem("CONDITIONS",Folder.Component.Computer.Conditions);

				// Exit

				pr.CloseIt();
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}

			// Rückgabe bei Erfolg
			return true;
		}

		/// <summary>
		/// SavePropertyData
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				// Refreshes the rule description before the rows are written.
				ProgressFormEx pr=new ProgressFormEx(FindForm(),ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"),false);

				//// Daten übernehmen

				UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule,false);

				//// Daten zurückholen

				CodeBase.Data4 dData=new CodeBase.Data4(Folder.Component.Computer.Codebase,"PP4_ARCHIVE_CONDITIONS");
				// Opening the table reports failure through the codebase errorCode, not an
				// exception; the method returns false after the data error dialog.
				if (Folder.Component.Computer.Codebase.errorCode!=0)
				{
					frmDataError ie=new frmDataError(Folder.Component.Computer.Codebase); ie.ShowDialog(); ie.Dispose(); return false;
				}

				CodeBase.Field4 fdIsException=new CodeBase.Field4(dData,"IS_EXCEPT");
				CodeBase.Field4 fdCondConst=new CodeBase.Field4(dData,"COND");
				CodeBase.Field4 fdData=new CodeBase.Field4(dData,"COND_DATA");

				bool HasConditions=false;
				bool HasExceptions=false;
				// First pass only computes the two flags. They drive whether rows are written and
				// the HAS_ parameters saved afterwards.
				foreach(BaseCondition c in Folder.Component.Computer.Conditions)
				{
					if (c.ArchivingCondition==true)
					{
						if (c.CondSelected==true)
						{
							HasConditions=true;
						}
						if (c.ExceptSelected==true)
						{
							HasExceptions=true;
						}
					}
				}

				// The table is locked and emptied, then fully rewritten from the current
				// selection, so deselected conditions vanish. A condition selected both as
				// condition and as exception produces two rows.
				dData.lockAll();
				dData.zap();

				// Condition- & Exception

				if (HasConditions==true || HasExceptions==true)
				{
					foreach(BaseCondition c in Folder.Component.Computer.Conditions)
					{
						if (c.ArchivingCondition==true)
						{
							// Condition
							if (c.CondSelected==true)
							{
								// appendStart and blank prepare an empty record buffer so that no
								// field value carries over from the previous row before append
								// commits it.
								dData.appendStart();
								dData.blank();

								// Condition rows store IS_EXCEPT 0 with CondConstantNum and
								// ConditionData; exception rows below store 1 with
								// ExceptConstantNum and ExceptData.
								fdIsException.assignInt(0);
								fdCondConst.assignInt(c.CondConstantNum);
								fdData.assignUnicode(c.ConditionData);

								dData.append();
							}

							// Exception
							if (c.ExceptSelected==true)
							{
								dData.appendStart();
								dData.blank();

								fdIsException.assignInt(1);
								fdCondConst.assignInt(c.ExceptConstantNum);
								fdData.assignUnicode(c.ExceptData);

								dData.append();
							}
						}
					}
				}

				// Releases the lock taken by lockAll before closing the table.
				dData.unlock();
				dData.close();

				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_HAS_COND",HasConditions==true?"1":"0");
				// Inverse of the load mapping: CONDITIONS_OR true writes "0", and a missing item
				// counts as OR.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_COND_AND",base.ItemDataList.GetItemValueBool("CONDITIONS_OR",true)==false?"1":"0");

				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_HAS_EXCEPT",HasExceptions==true?"1":"0");
				// EXCEPTIONS_OR is not changed on this page, so its loaded value is written back.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_EXCEPT_AND",base.ItemDataList.GetItemValueBool("EXCEPTIONS_OR",true)==false?"1":"0");

				// Last-modified stamp uses the same format as the creation stamp in
				// LoadPropertyData.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_COND_LMDATE",DateTime.Now.ToString("yyyyMMddHHmmss"));
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_BACKUP_COND_LMUSER",Folder.Component.Computer.User.Username);

				pr.CloseIt();
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}

			// Rückgabe bei Erfolg
			return true;
		}

		/// <summary>
		/// InitConditionList
		/// </summary>
		private void InitConditionList(out bool HasSelectedConditions)
		{
			// Assigned before the try so the out parameter has a value even if building the list
			// fails.
			HasSelectedConditions=false;

			try
			{
				// Updates are suspended while the list is cleared and rebuilt.
				this.optionlistConditions.SuspendUpdate();
				this.optionlistConditions.Items.Clear();

				foreach(BaseCondition c in Folder.Component.Computer.Conditions)
				{
					if (c.ArchivingCondition==true)
					{
						// The first condition of a category creates its node, and later ones reuse
						// it. Nodes start collapsed and expand only if they contain a checked
						// condition.
						Node n=GetCategoryNode(c.Category);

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
						th.Checked=c.CondSelected;
						// Attached after Checked is set, so filling the list does not fire
						// ConditionChecked_Changed.
						th.CheckedChanged+=new EventHandler(ConditionChecked_Changed);
						th.Tag=c;
						th.UseMnemonic=false;

						n.Items.Add(th);

						if (th.Checked==true)
						{
							n.Expanded=true;
							HasSelectedConditions=true;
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

		/// <summary>
		/// radioNoConditions_CheckedChanged
		/// </summary>
		private void radioNoConditions_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radioNoConditions.Checked==true)
				{
					this.panelOptionsDetail.Enabled=false;

					this.optionlistConditions.Enabled=false;

					// Outside loading, choosing no conditions unchecks every box. Each uncheck
					// fires ConditionChecked_Changed, which clears that condition's data.
					if (base.Loading==false)
					{
						// Uncheck all boxes

						foreach(Node n in this.optionlistConditions.Items)
						{
							// Each child is enumerated as CheckBoxNode, which matches what
							// InitConditionList adds under category nodes.
							foreach(CheckBoxNode th in n.Items)
							{
								if (th.Checked==true)
								{
									th.Checked=false;
								}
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
		
		/// <summary>
		/// radioConditions_CheckedChanged
		/// </summary>
		private void radioConditions_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radioConditions.Checked==true)
				{
					// Re-enables the controls without restoring boxes that were unchecked earlier.
					this.panelOptionsDetail.Enabled=true;
					this.optionlistConditions.Enabled=true;
				}
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		/// <summary>
		/// optionlistConditions_ItemClick
		/// </summary>
		private void optionlistConditions_ItemClick(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				// Clicking a category row toggles whether it is expanded.
				if (e.Item is Node)
				{
					(e.Item as Node).Expanded=!(e.Item as Node).Expanded;
				}
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}
		
		/// <summary>
		/// ConditionChecked_Changed
		/// </summary>
		private void ConditionChecked_Changed(object sender, System.EventArgs e)
		{
			try
			{
				if (sender is CheckBoxNode)
				{
					bool b=(sender as CheckBoxNode).Checked;

					BaseCondition c=(sender as CheckBoxNode).Tag as BaseCondition;
					if (c!=null)
					{
						foreach(BaseCondition cx in this.Folder.Component.Computer.Conditions)
						{
							// Finds the entry with the same CondConstant in the shared collection
							// and updates only the first match.
							if (c.CondConstant.Equals(cx.CondConstant))
							{
								// Settings übernehmen

								cx.CondSelected=b;
								// Unchecking clears the data and sets CondHasData false, so
								// re-checking a condition with NeedData fails ValidateData until
								// data is entered again.
								if (b==false)
								{
									cx.ConditionData="";
									cx.ConditionDataDesc="";
									cx.CondHasData=false;
								}
								
								break;
							}
						}

						// Rule Desc

						this.UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule,false);

						// Rule Dialog anzeigen

						if (b==true && c.NeedData==true)
						{							
							// Opens the data dialog as if range 0 for this condition's constant
							// had been clicked in the description.
							ComponentArchiveRuleDescriptionUtils.ShowArchiveRuleDescriptionDialog(this,new RangeClickEventArgs(0,c.CondConstant));
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		/// <summary>
		/// AnyLogicalButton_CheckedChanged
		/// </summary>
		private void AnyLogicalButton_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Both radios of the pair fire on a switch, so outside loading the description is
				// rebuilt twice per change.
				if (base.Loading==false)
				{
					// Rule Desc

					this.UpdateRuleDescription(PP_RuleDescriptionType.ArchivingRule,false);
				}
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		/// <summary>
		/// txtRuleDesc_RangeClick
		/// </summary>
		private void txtRuleDesc_RangeClick(object sender, RangeClickEventArgs e)
		{
			try
			{
				// Opens the rule dialog for the range clicked in the description text.
				ComponentArchiveRuleDescriptionUtils.ShowArchiveRuleDescriptionDialog(this,e);
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
		}

		#endregion

		#region Hilfsfunktionen

		/// <summary>
		/// GetCategoryNode
		/// </summary>
		private Node GetCategoryNode(string categoryname)
		{
			try
			{
				foreach(Node n in this.optionlistConditions.Items)
				{
					// The exact, case-sensitive text match means categories differing only in case
					// get separate nodes.
					if (n.Text.Equals(categoryname))
					{
						return n;
					}
				}
				return null;
			}
			catch (Exception ex)
			{
				frmException ie=new frmException(ex,Folder.Component); ie.ShowDialog();
			}
			// Reached only after the error dialog; callers then create a new category node.
			return null;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Cond1));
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
            this.picCaption.Location = new System.Drawing.Point(294, 132);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 36);
            this.picCaption.TabIndex = 7;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucStep_Cond1
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelClient);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep_Cond1";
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
