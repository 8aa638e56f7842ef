/*
 * Handles the step of an email auto-reply wizard where the user picks a filter. It also reads and
 * writes the whole auto-reply record in the PP4_AUTOREPLY table. Every page shares one
 * ItemDataList. LoadPropertyData fills that list from the record found by primary key, resolving
 * filter, template and schedule names through lookups. Init copies FILTER_NAME and FILTER_ID into
 * the text box. The browse button replaces them, and ValidateData writes them back and refuses an
 * empty choice. SavePropertyData then writes the list back into the same record under a table
 * lock. The text box's Tag carries the filter id, and null means no filter has been chosen.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using Xceed.Editors;
using Xceed.UI;
using Xceed.SmartUI;
using Xceed.Grid;

using Utils = QuariTo.PolicyPatrol.Email.Administration.Utils;
using Resources = QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components 
{
	#region Class ucStep1

	public class ucStep1 : BaseUCWizard
	{
		#region Private Controls
        private System.Windows.Forms.Label lblFilter;
        /// <summary>
        /// The visible text is the filter name, which cannot be typed because the designer makes
        /// the text area read-only. Tag holds the filter id as an int, or null when none is chosen.
        /// </summary>
        private Xceed.Editors.WinTextBox txtFilter;
        private System.Windows.Forms.PictureBox picCaption;
        private Xceed.Editors.WinButton btnFilter;
		private System.ComponentModel.Container components = null;
		#endregion
		#region Private Variables

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// InitializeComponent comes before the font, size and text calls because they operate on
		/// the controls it creates. Failures are shown in an exception dialog and not rethrown.
		/// </summary>
		public ucStep1() 
		{
			try 
			{
				// These have to be done first
				InitializeComponent();

				Resources.ResourceUtils.UpdateFont(this);

                Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                this.lblFilter.Text    = Resources.ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP1_LBLFILTER");
                this.btnFilter.Text    = Resources.ResourceUtils.GetString("BTN_BROWSE");

            }
			catch(Exception ex) 
			{
				Utils.frmException dlg = new Utils.frmException(ex);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Saves the control size before releasing child components, but only when disposing
		/// explicitly. Errors are shown in a dialog, not thrown.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try 
			{
				if( disposing ) 
				{
                    Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception ex) 
			{
				Utils.frmException dlg = new Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}

		#endregion

		#region Data Members

		#endregion

		#region Base Overrides

		/// <summary>
		/// The out values are assigned before the try block, so they are all set even if reading
		/// the shared list fails. Back stays disabled even though this is index 1 of 4.
		/// </summary>
		public override void 		Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 4;
			Title = Resources.ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP1_TITLE");
            TitleDesc = Resources.ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP1_TITLEDESC");
			InformationText = "";

            WizardImage = this.picCaption.Image;
            PropertiesImage = this.picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try 
			{
                this.txtFilter.Text = base.ItemDataList.GetItemValueStr("FILTER_NAME", "");
                // A Tag of null means "no filter" to ValidateData, so it is set only when
                // FILTER_ID exists in the list. An existing id is converted with 0 as the
                // fallback.
                if (base.ItemDataList.ValueExists("FILTER_ID"))
                {
                    this.txtFilter.Tag = base.ItemDataList.GetItemValueInt("FILTER_ID", 0);
                }
                else
                {
                    this.txtFilter.Tag = null;
                }
			}
			catch(Exception ex) 
			{
				Utils.frmException dlg = new Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}
		
		/// <summary>
		/// Both values are written to the shared list before the check, so an empty choice is
		/// stored as well. Only a null Tag fails; a Tag of 0 passes. If an exception is caught, the
		/// method still returns true.
		/// </summary>
		public override bool 		ValidateData(bool ShowMessages)
		{
			try 
			{
                base.ItemDataList.UpdateItem("FILTER_NAME", this.txtFilter.Text);
                base.ItemDataList.UpdateItem("FILTER_ID",   this.txtFilter.Tag);

                if (this.txtFilter.Tag == null)
                {
                    if (ShowMessages)
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP1_VALIDATION_NOFILTERSPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
			}
			catch(Exception ex) 
			{
				Utils.frmException dlg = new Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}

			return true;
		}


		/// <summary>
		/// Builds a new ucStep2 on each call. Null is returned only if building it throws.
		/// </summary>
		public override 		BaseUCWizard GetNextStep()
		{
			try 
			{
				return new ucStep2();
			}
			catch(Exception ex) 
			{
				Utils.frmException dlg = new Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}

			return null;
		}
        
		/// <summary>
		/// ItemIdentifier must be a numeric string. A non-numeric value makes Convert.ToInt32
		/// throw, so the catch shows a dialog and returns false. On success the record's values are
		/// copied into ItemDataList under fixed keys that Init, ValidateData and SavePropertyData
		/// read.
		/// </summary>
		public override bool LoadPropertyData( string ItemIdentifier )
		{
            CodeBase.Data4				d4Base	= null;
            Utils.frmDataError			frmDE	= null;
            CodeBase.Field4				fAuto				= null;
            CodeBase.Field4				fName				= null;
            CodeBase.Field4				fDesc				= null;
            CodeBase.Field4				fEnable			= null;
            CodeBase.Field4				fAutoType		= null;
            CodeBase.Field4				fFilterID		= null;
            CodeBase.Field4				fTemplateID	= null;
            CodeBase.Field4				fUseSch			= null;
            CodeBase.Field4				fSchID			= null;
            CodeBase.Field4				fSendFrom		= null;
            CodeBase.Field4				fFolderID		= null;
            CodeBase.Field4				fCDate			= null;
            CodeBase.Field4				fCUser			= null;
            CodeBase.Field4				fMDate			= null;
            CodeBase.Field4				fMUser			= null;

			try 
			{
				d4Base	= new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_AUTOREPLY");

				// Opening the table reports failure through the shared CodeBase errorCode, not
				// through an exception, so the code checks it right after the open.
				if (Folder.Component.Computer.Codebase.errorCode != 0) 
				{
					frmDE = new Utils.frmDataError(Folder.Component.Computer.Codebase);
					frmDE.ShowDialog();
					frmDE.Dispose();
					return false;
				}

				fAuto					= new CodeBase.Field4(d4Base, "REPLY_ID");
				fName					= new CodeBase.Field4(d4Base, "NAME");
				fDesc					= new CodeBase.Field4(d4Base, "DESC");
				fEnable					= new CodeBase.Field4(d4Base, "ENABLE");
				fAutoType				= new CodeBase.Field4(d4Base, "TYPE");
				fFilterID				= new CodeBase.Field4(d4Base, "FILTER_ID");
				fTemplateID				= new CodeBase.Field4(d4Base, "TMPL_ID");
				fUseSch					= new CodeBase.Field4(d4Base, "USE_SCH");
				fSchID					= new CodeBase.Field4(d4Base, "SCH_ID");
				fSendFrom   			= new CodeBase.Field4(d4Base, "ACT_DATA");
				fFolderID				= new CodeBase.Field4(d4Base, "FOLDER_ID");
				fCDate					= new CodeBase.Field4(d4Base, "C_DATE");
				fCUser					= new CodeBase.Field4(d4Base, "C_USER");
				fMDate					= new CodeBase.Field4(d4Base, "LM_DATE");
				fMUser					= new CodeBase.Field4(d4Base, "LM_USER");

				
				// The TAG_PK index must be selected so that seek searches by primary key; for
				// example, "42" leads to seek(42). The branch below runs when seek returns 0.
				d4Base.select ("TAG_PK");
				if (d4Base.seek(Convert.ToInt32(ItemIdentifier)) == 0) 
				{
                    base.ItemDataList.UpdateItem("FILTER_ID",    fFilterID.getInt());
					// The filter name comes from PP4_FILTERS through a condition string; a
					// FILTER_ID of 7 gives "FLT_ID=7". Templates are resolved the same way below.
					base.ItemDataList.UpdateItem("FILTER_NAME", Utils.DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + fFilterID.getInt().ToString(), "NAME"));
					base.ItemDataList.UpdateItem("TEMPLATE_ID", fTemplateID.getInt());
					base.ItemDataList.UpdateItem("TEMPLATE_NAME", Utils.DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + fTemplateID.getInt().ToString(), "NAME"));
					base.ItemDataList.UpdateItem("USE_SCHEDULE", fUseSch.getInt() == 1);
					// Schedule id and name are written only when USE_SCH equals 1; otherwise those
					// keys are left untouched.
					if (fUseSch.getInt() == 1)
					{
						base.ItemDataList.UpdateItem("SCHEDULE_ID", fSchID.getInt());
						base.ItemDataList.UpdateItem("SCHEDULE_NAME", Utils.DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase, "PP4_SCHEDULES", "SCH_ID=" + fSchID.str(), "NAME"));
					}
					base.ItemDataList.UpdateItem("ENABLED", fEnable.getInt() == 1);
					base.ItemDataList.UpdateItem("SEND_FROM",   fSendFrom.str());
					// PKID is stored as the identifier string; SavePropertyData reads it back as
					// an int to find the same record.
					base.ItemDataList.UpdateItem("PKID",   ItemIdentifier);
					base.ItemDataList.UpdateItem("NAME",   fName.str());
					base.ItemDataList.UpdateItem("DESC",   fDesc.str());
					base.ItemDataList.UpdateItem("C_DATE", fCDate.str());
					base.ItemDataList.UpdateItem("C_USER", fCUser.str());
					base.ItemDataList.UpdateItem("LM_DATE", fMDate.str());
					base.ItemDataList.UpdateItem("LM_USER", fMUser.str());
				}
				else 
				{
					System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read auto reply entry"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return false;
				}
				// d4Base is set to null after closing so that the catch block does not close it a
				// second time.
				d4Base.close();
				d4Base = null;
			}
			catch(Exception ex) 
			{
				if (d4Base != null)
					d4Base.close();
				Utils.frmException dlg = new Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Only updates an existing record: it finds the row by PKID from the shared list, with 0
		/// as the fallback, and never appends one. NAME and the creation fields are not written
		/// here.
		/// </summary>
		public override bool SavePropertyData()
		{
            CodeBase.Data4				d4Base	= null;
            Utils.frmDataError			frmDE	= null;
            CodeBase.Field4				fAuto				= null;
            CodeBase.Field4				fName				= null;
            CodeBase.Field4				fDesc				= null;
            CodeBase.Field4				fEnable			= null;
            CodeBase.Field4				fAutoType		= null;
            CodeBase.Field4				fFilterID		= null;
            CodeBase.Field4				fTemplateID	= null;
            CodeBase.Field4				fUseSch			= null;
            CodeBase.Field4				fSchID			= null;
            CodeBase.Field4				fSendFrom		= null;
            CodeBase.Field4				fFolderID		= null;
            CodeBase.Field4				fCDate			= null;
            CodeBase.Field4				fCUser			= null;
            CodeBase.Field4				fMDate			= null;
            CodeBase.Field4				fMUser			= null;

			try 
			{
				d4Base	= new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_AUTOREPLY");

				if (Folder.Component.Computer.Codebase.errorCode != 0) 
				{
					frmDE = new Utils.frmDataError(Folder.Component.Computer.Codebase);
					frmDE.ShowDialog();
					frmDE.Dispose();
					return false;
				}

				fAuto					= new CodeBase.Field4(d4Base, "REPLY_ID");
				fName					= new CodeBase.Field4(d4Base, "NAME");
				fDesc					= new CodeBase.Field4(d4Base, "DESC");
				fEnable					= new CodeBase.Field4(d4Base, "ENABLE");
				fAutoType				= new CodeBase.Field4(d4Base, "TYPE");
				fFilterID				= new CodeBase.Field4(d4Base, "FILTER_ID");
				fTemplateID				= new CodeBase.Field4(d4Base, "TMPL_ID");
				fUseSch					= new CodeBase.Field4(d4Base, "USE_SCH");
				fSchID					= new CodeBase.Field4(d4Base, "SCH_ID");
				fSendFrom   			= new CodeBase.Field4(d4Base, "ACT_DATA");
				fFolderID				= new CodeBase.Field4(d4Base, "FOLDER_ID");
				fCDate					= new CodeBase.Field4(d4Base, "C_DATE");
				fCUser					= new CodeBase.Field4(d4Base, "C_USER");
				fMDate					= new CodeBase.Field4(d4Base, "LM_DATE");
				fMUser					= new CodeBase.Field4(d4Base, "LM_USER");

				
				d4Base.select ("TAG_PK");
				if (d4Base.seek(base.ItemDataList.GetItemValueInt("PKID", 0)) == 0) 
				{					
					// Every field assignment happens between lockAll and unlock, so the changes
					// are made while the table is locked.
					d4Base.lockAll();

					// Two NUL characters are appended to the description before assignUnicode,
					// while SEND_FROM and the timestamp get one NUL with plain assign.
					fDesc.assignUnicode(base.ItemDataList.GetItemValueStr("DESC", "") + "\x00\x00");
					fEnable.assignInt(base.ItemDataList.GetItemValueBool("ENABLED", false) ? 1 : 0);
                    fFilterID.assignInt(base.ItemDataList.GetItemValueInt("FILTER_ID", 0));
                    fTemplateID.assignInt(base.ItemDataList.GetItemValueInt("TEMPLATE_ID", 0));
					fUseSch.assignInt(base.ItemDataList.GetItemValueBool("USE_SCHEDULE", false) ? 1 : 0);
					// When the schedule is off, SCH_ID is set to 0, so a previously stored
					// schedule id does not stay in the record.
					if(base.ItemDataList.GetItemValueBool("USE_SCHEDULE", false))
					{
						fSchID.assignInt(base.ItemDataList.GetItemValueInt("SCHEDULE_ID", 0));
					}
					else
					{
						fSchID.assignInt(0);
					}
					fSendFrom.assign(base.ItemDataList.GetItemValueStr("SEND_FROM", "") + "\x00");
					fFolderID.assignInt(base.Folder.FolderID);
					// The modification stamp is the local time as a 14-digit string, from year
					// down to seconds.
					fMDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\x00");
					fMUser.assignUnicode(base.Folder.Component.Computer.User.Username);

					d4Base.unlock();
				}
				else 
				{
					System.Windows.Forms.MessageBox.Show(this.FindForm(), Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to auto reply entry"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return false;
				}
				d4Base.close();
			}
			catch(Exception ex) 
			{
				Utils.frmException dlg = new Utils.frmException(ex, Folder.Component);
				dlg.ShowDialog();
				return false;
			}

			return true;
        }
        #endregion
        
        /// <summary>
        /// The current Tag is passed to the dialog, converted to an int. OK replaces both the name
        /// and the id. Cancel leaves them unchanged, and the dialog is disposed on either path.
        /// </summary>
        private void btnFilter_Click(object sender, System.EventArgs e)
        {
            Utils.frmSelectFilter dlg = new Utils.frmSelectFilter("EMAIL");
            dlg.FillListEx(base.Folder, Utils.MiscUtils.ToInt32(this.txtFilter.Tag));
            if (dlg.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
            {
                this.txtFilter.Text = dlg.SelectedItem.Name;
                this.txtFilter.Tag = dlg.SelectedItem.ID;
            }
            dlg.Dispose();
        }
        
        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
            this.lblFilter = new System.Windows.Forms.Label();
            this.txtFilter = new Xceed.Editors.WinTextBox();
            this.btnFilter = new Xceed.Editors.WinButton();
            this.picCaption = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilter)).BeginInit();
            this.txtFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFilter
            // 
            this.lblFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFilter.Location = new System.Drawing.Point(0, 0);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(376, 16);
            this.lblFilter.TabIndex = 10;
            this.lblFilter.Text = "filter:";
            // 
            // txtFilter
            // 
            this.txtFilter.Controls.Add(this.txtFilter.TextBoxArea);
            this.txtFilter.Controls.Add(this.btnFilter);
            this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFilter.DropDownButton = null;
            this.txtFilter.Location = new System.Drawing.Point(0, 16);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(376, 20);
            this.txtFilter.TabIndex = 83;
            // 
            // txtFilter.TextBoxArea
            // 
            this.txtFilter.TextBoxArea.Name = "";
            this.txtFilter.TextBoxArea.ReadOnly = true;
            this.txtFilter.TextBoxArea.TabIndex = 0;
            this.txtFilter.TextBoxArea.TabStop = false;
            this.txtFilter.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // btnFilter
            // 
            this.btnFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFilter.Location = new System.Drawing.Point(350, 0);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(24, 18);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "...";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(174, 74);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 84;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucStep1
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.lblFilter);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep1";
            this.Size = new System.Drawing.Size(376, 180);
            ((System.ComponentModel.ISupportInitialize)(this.txtFilter)).EndInit();
            this.txtFilter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
	#endregion
}
