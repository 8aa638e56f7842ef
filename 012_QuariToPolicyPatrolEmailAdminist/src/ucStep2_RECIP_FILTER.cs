/*
 * Builds the second wizard step for a recipient rule stored in the PP4_RECIPVER table: the user
 * picks either any domain or one domain, and chooses a filter through a browse dialog. Init fills
 * the controls from the shared ItemDataList, and ValidateData copies the controls back into it and
 * checks them. GetNextStep then appends a new table row built from ItemDataList. When an existing
 * row is edited instead, LoadPropertyData reads the row by primary key into ItemDataList and
 * SavePropertyData writes ItemDataList back to that row. The chosen filter's display name lives in
 * txtFilter.Text, while its ID, stored as PATH, lives in txtFilter.Tag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components 
{
	/// <summary>
	/// Summary description for ucStep2_RECIP_FILTER.
	/// </summary>
	public class ucStep2_RECIP_FILTER : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;

		private System.Windows.Forms.Panel panelDC;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.Panel panel7;
		/// <summary>
		/// Wraps the domain text box and starts disabled; radioDomain_CheckedChanged enables it
		/// only while radioDomain is checked.
		/// </summary>
		private System.Windows.Forms.Panel panelDomain;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioDomain;
		private Xceed.Editors.WinTextBox txtDomain;
		/// <summary>
		/// Read-only box: Text shows the selected filter's name and Tag holds its ID, which
		/// ValidateData stores under PATH and tests to decide whether a filter was chosen.
		/// </summary>
		private Xceed.Editors.WinTextBox txtFilter;
		private Xceed.Editors.WinButton btnFilter;
		/// <summary>
		/// Hidden picture whose only use here is supplying the image Init returns for the wizard
		/// and properties headers.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.RadioButton radioAnyDomain;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls, applies the shared font and the saved size, then replaces the
		/// designer captions with localized strings; an exception is shown in the exception form
		/// rather than thrown, so the control can end up only partly set up.
		/// </summary>
		public ucStep2_RECIP_FILTER()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
		InitializeComponent();

				// Must follow InitializeComponent, because the font and size helpers work on child
				// controls that only exist after it runs.
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
				
				this.radioAnyDomain.Text=ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_RADIOANYDOMAIN");
				this.radioDomain.Text=ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_RADIODOMAIN");
				this.lblFilter.Text=ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_LBLFILTER");
				this.btnFilter .Text=ResourceUtils.GetString("BTN_BROWSE");
			}				
			catch (Exception exc)
			{
				frmException exceptionform = new frmException (exc);
				exceptionform.ShowDialog ();
			}
		}

		#region FUNCTIONS
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saves the current size before disposal so the next constructor's
					// LoadControlSize call can restore it.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception exc)
			{
				// Unlike the constructor's handler, this one passes Folder.Component, so it reads
				// the Folder property while disposing.
				frmException exceptionform = new frmException (exc, this.Folder.Component);
				exceptionform.ShowDialog ();
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_RECIP_FILTER));
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panelDC = new System.Windows.Forms.Panel();
			this.txtFilter = new Xceed.Editors.WinTextBox();
			this.btnFilter = new Xceed.Editors.WinButton();
			this.lblFilter = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panelDomain = new System.Windows.Forms.Panel();
			this.txtDomain = new Xceed.Editors.WinTextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioDomain = new System.Windows.Forms.RadioButton();
			this.radioAnyDomain = new System.Windows.Forms.RadioButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelDC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFilter)).BeginInit();
			this.txtFilter.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panelDomain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDomain)).BeginInit();
			this.SuspendLayout();
			// 
			// panelDC
			// 
			this.panelDC.Controls.Add(this.txtFilter);
			this.panelDC.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDC.Location = new System.Drawing.Point(0, 80);
			this.panelDC.Name = "panelDC";
			this.panelDC.Size = new System.Drawing.Size(348, 24);
			this.panelDC.TabIndex = 2;
			// 
			// txtFilter
			// 
			this.txtFilter.Controls.Add(this.txtFilter.TextBoxArea);
			this.txtFilter.Controls.Add(this.btnFilter);
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilter.DropDownButton = null;
			this.txtFilter.Location = new System.Drawing.Point(0, 0);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new System.Drawing.Size(348, 20);
			this.txtFilter.TabIndex = 83;
			// 
			// txtFilter.TextBoxArea
			// 
			this.txtFilter.TextBoxArea.Name = "";
			this.txtFilter.TextBoxArea.ReadOnly = true;
			this.txtFilter.TextBoxArea.TabIndex = 0;
			this.txtFilter.TextBoxArea.TabStop = false;
			this.txtFilter.UIStyle = (Xceed.UI.UIStyle)2;
			// 
			// btnFilter
			// 
			this.btnFilter.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFilter.Location = new System.Drawing.Point(322, 0);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(24, 18);
			this.btnFilter.TabIndex = 1;
			this.btnFilter.Text = "...";
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// lblFilter
			// 
			this.lblFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilter.Location = new System.Drawing.Point(0, 64);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(348, 16);
			this.lblFilter.TabIndex = 1;
			this.lblFilter.Text = "filter:";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.panelDomain);
			this.panel7.Controls.Add(this.radioDomain);
			this.panel7.Controls.Add(this.radioAnyDomain);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(348, 64);
			this.panel7.TabIndex = 0;
			// 
			// panelDomain
			// 
			this.panelDomain.Controls.Add(this.txtDomain);
			this.panelDomain.Controls.Add(this.panel2);
			this.panelDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDomain.Enabled = false;
			this.panelDomain.Location = new System.Drawing.Point(0, 38);
			this.panelDomain.Name = "panelDomain";
			this.panelDomain.Size = new System.Drawing.Size(348, 21);
			this.panelDomain.TabIndex = 2;
			// 
			// txtDomain
			// 
			this.txtDomain.Controls.Add(this.txtDomain.TextBoxArea);
			this.txtDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDomain.DropDownButton = null;
			this.txtDomain.Location = new System.Drawing.Point(12, 0);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new System.Drawing.Size(336, 20);
			this.txtDomain.TabIndex = 101;
			// 
			// txtDomain.TextBoxArea
			// 
			this.txtDomain.TextBoxArea.Name = "";
			this.txtDomain.TextBoxArea.SelectOnFocus = true;
			this.txtDomain.TextBoxArea.TabIndex = 0;
			this.txtDomain.UIStyle = (Xceed.UI.UIStyle)2;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 21);
			this.panel2.TabIndex = 0;
			// 
			// radioDomain
			// 
			this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDomain.Location = new System.Drawing.Point(0, 19);
			this.radioDomain.Name = "radioDomain";
			this.radioDomain.Size = new System.Drawing.Size(348, 19);
			this.radioDomain.TabIndex = 1;
			this.radioDomain.Text = "the following domain:";
			this.radioDomain.CheckedChanged += new System.EventHandler(this.radioDomain_CheckedChanged);
			// 
			// radioAnyDomain
			// 
			this.radioAnyDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAnyDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAnyDomain.Location = new System.Drawing.Point(0, 0);
			this.radioAnyDomain.Name = "radioAnyDomain";
			this.radioAnyDomain.Size = new System.Drawing.Size(348, 19);
			this.radioAnyDomain.TabIndex = 0;
			this.radioAnyDomain.Text = "any domain";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(16, 192);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 8;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep2_RECIP_FILTER
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelDC);
			this.Controls.Add(this.lblFilter);
			this.Controls.Add(this.panel7);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep2_RECIP_FILTER";
			this.Size = new System.Drawing.Size(348, 240);
			this.panelDC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFilter)).EndInit();
			this.txtFilter.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panelDomain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDomain)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reports this as step 2 of 2 with both navigation buttons enabled and no information
		/// text, then loads earlier values from ItemDataList into the controls.
		/// </summary>
		public override void Init( out string Title,
									out string TitleDesc,
									out string InformationText,
									out System.Drawing.Image WizardImage,
									out System.Drawing.Image PropertiesImage,
									out int StepIndex,
									out int StepCount,
									out bool EnableBack,
									out bool EnableNext)
		{
			StepIndex = 2;
			StepCount= 2;
			Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_TITLE");
			TitleDesc= ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			//Fill in data

			try
			{
				// ANY_DOMAIN defaults to true, so when nothing is stored yet radioAnyDomain is
				// checked and DOMAIN is not read.
				if (this.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
				{
					this.radioAnyDomain.Checked = true;
				}
				else
				{
					// Checking radioDomain raises radioDomain_CheckedChanged, which enables
					// panelDomain so the domain box can be edited.
					this.radioDomain.Checked = true;
					this.txtDomain.Text = this.ItemDataList.GetItemValueStr("DOMAIN", "");				
				}
				this.txtFilter.Text = this.ItemDataList.GetItemValueStr("FILTER_NAME", "");
				// Tag is set only when PATH exists; otherwise it keeps its current value, null on
				// a fresh control, which ValidateData treats as no filter chosen.
				if (this.ItemDataList.ValueExists("PATH"))
				{
					this.txtFilter.Tag = this.ItemDataList.GetItemValueStr("PATH", "");
				}
			}
			catch (Exception exc)
			{
				frmException exceptionform = new frmException (exc, this.Folder.Component);
				exceptionform.ShowDialog ();
			}
		}

		/// <summary>
		/// Will be called for the current step.
		/// </summary>
		/// <returns></returns>
		public override bool ValidateData( bool ShowMessages )
		{
			try
			{
				// Fill in data
				this.ItemDataList.UpdateItem("ANY_DOMAIN", this.radioAnyDomain.Checked);
				// DOMAIN is stored even when any domain is selected; GetNextStep and
				// SavePropertyData ignore it in that case.
				this.ItemDataList.UpdateItem("DOMAIN", this.txtDomain.Text);				
				this.ItemDataList.UpdateItem("PATH", this.txtFilter.Tag);
				this.ItemDataList.UpdateItem("FILTER_NAME", this.txtFilter.Text);

				//Validate user input

				// Domain specified?
				if (this.radioDomain.Checked && this.txtDomain.Text.Length == 0)
				{
					if (ShowMessages)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_VALIDATION_NODOMAINSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;				
				}

				// Filter specified?
				if (this.txtFilter.Tag == null)
				{
					if (ShowMessages)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_VALIDATION_NOFILTERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;				
				}
			}
			catch (Exception exc)
			{
				// After the exception form closes, execution continues to the final return true.
				frmException exceptionform = new frmException (exc, this.Folder.Component);
				exceptionform.ShowDialog ();
			}			
			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// Each call returns a fresh first-step control; null is returned only if that
				// construction throws.
				return new ucStep1_RECIP();
			}
			catch (Exception exc)
			{
				frmException exceptionform = new frmException (exc, this.Folder.Component);
				exceptionform.ShowDialog ();
			}

			return null;
		}

		/// <summary>
		/// Appends one PP4_RECIPVER row from the values collected in ItemDataList; every path
		/// returns null.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				CodeBase.Data4 data4=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				// A nonzero errorCode after opening the table means the open failed, so the data
				// error dialog is shown and no row is written.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					dlg.ShowDialog(); dlg.Dispose();
					return null;
				}
				CodeBase.Field4 f_RECIP_ID=new CodeBase.Field4(data4,"RECIP_ID");
				CodeBase.Field4 f_TYPE=new CodeBase.Field4(data4,"TYPE");
				CodeBase.Field4 f_ENABLE=new CodeBase.Field4(data4,"ENABLE");
				CodeBase.Field4 f_ANY_DOMAIN=new CodeBase.Field4(data4,"ANY_DOMAIN");
				CodeBase.Field4 f_DOMAIN=new CodeBase.Field4(data4,"DOMAIN");
				CodeBase.Field4 f_DOM_HASH=new CodeBase.Field4(data4,"DOM_HASH");
				CodeBase.Field4 f_DOM_AHASH=new CodeBase.Field4(data4,"DOM_AHASH");
				CodeBase.Field4 f_HAS_WLDCRD=new CodeBase.Field4(data4,"HAS_WLDCRD");
				CodeBase.Field4 f_DOM_REGEX=new CodeBase.Field4(data4,"DOM_REGEX");
				CodeBase.Field4 f_DEF_SERVER=new CodeBase.Field4(data4,"DEF_SERVER");
				CodeBase.Field4 f_SERVER=new CodeBase.Field4(data4,"SERVER");
				CodeBase.Field4 f_PATH=new CodeBase.Field4(data4,"PATH");
				CodeBase.Field4 f_SEARCH_SUB=new CodeBase.Field4(data4,"SEARCH_SUB");
				CodeBase.Field4 f_ORDER_ID=new CodeBase.Field4(data4,"ORDER_ID");
				CodeBase.Field4 f_ARCHIVE=new CodeBase.Field4(data4,"ARCHIVE");
				CodeBase.Field4 f_ARCHIVE_ID = new CodeBase.Field4(data4, "ARCHIVE_ID");
				CodeBase.Field4 f_ARCH_ALL = new CodeBase.Field4(data4, "ARCH_ALL");
				CodeBase.Field4 f_FOLDER_ID=new CodeBase.Field4(data4,"FOLDER_ID");
				CodeBase.Field4 f_C_DATE=new CodeBase.Field4(data4,"C_DATE");
				CodeBase.Field4 f_C_USER=new CodeBase.Field4(data4,"C_USER");
				CodeBase.Field4 f_LM_DATE=new CodeBase.Field4(data4,"LM_DATE");
				CodeBase.Field4 f_LM_USER=new CodeBase.Field4(data4,"LM_USER");			
			
				// The whole table is locked before the keys are computed, so computing the next
				// keys and appending the row happen under one lock.
				data4.lockAll();
				// appendStart followed by blank prepares an empty record buffer; the field
				// assignments below fill that buffer until append writes it.
				data4.appendStart();
				data4.blank();

				// Each key is computed separately from its own column through GetNextPKEx.
				int RECIP_ID = DataUtils.GetNextPKEx(data4, f_RECIP_ID.name());
				int ORDER_ID = DataUtils.GetNextPKEx(data4, f_ORDER_ID.name());

				// Fill in data
				f_RECIP_ID.assignInt(RECIP_ID);
				f_TYPE.assignInt(this.ItemDataList.GetItemValueInt("TYPE", 0));
				// New rules are always saved as enabled.
				f_ENABLE.assignInt(1);
				// In any-domain mode the domain columns are cleared: text columns receive "\0",
				// and the hash and wildcard columns receive 0.
				if (this.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
				{
					f_ANY_DOMAIN.assignInt(1);
					f_DOMAIN.assign("\0");
					f_DOM_HASH.assignInt(0);
					f_DOM_AHASH.assign("\0");
					f_HAS_WLDCRD.assignInt(0);
					f_DOM_REGEX.assign("\0");
				}
				else
				{
					f_ANY_DOMAIN.assignInt(0);					
					f_DOMAIN.assign(this.ItemDataList.GetItemValueStr("DOMAIN", "")+"\0");
					// DOM_HASH holds the .NET string hash of the lowercased domain, so
					// "Example.COM" and "example.com" store the same value.
					f_DOM_HASH.assignInt(this.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
					// A second hash of the same lowercased text from MiscUtils.GetAltHashCode is
					// stored as text with a trailing "\0".
					f_DOM_AHASH.assign(MiscUtils.GetAltHashCode(this.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower())+"\0");
					// The wildcard test uses the domain as typed; when it matches, DOM_REGEX
					// receives the pattern from CreateAttachEmailRegexMask, and otherwise the
					// pattern is empty.
					if (MiscUtils.StringHasWildcard(this.ItemDataList.GetItemValueStr("DOMAIN", "")))
					{
						f_HAS_WLDCRD.assignInt(1);
						f_DOM_REGEX.assign(MiscUtils.CreateAttachEmailRegexMask(this.ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
					}
					else
					{
						f_HAS_WLDCRD.assignInt(0);
						f_DOM_REGEX.assign("\0");
					}
				}
				// USE_DEFAULT_DC, DC_NAME and SEARCH_SUB are never written by this control, so
				// they come from whatever filled ItemDataList earlier, defaulting to false or an
				// empty string.
				f_DEF_SERVER.assignInt(this.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false)?1:0);
				f_SERVER.assignUnicode(this.ItemDataList.GetItemValueStr("DC_NAME", ""));
				f_PATH.assignUnicode(this.ItemDataList.GetItemValueStr("PATH", ""));
				f_SEARCH_SUB.assignInt(this.ItemDataList.GetItemValueBool("SEARCH_SUB", false)?1:0);
				f_ORDER_ID.assignInt(ORDER_ID);
				f_ARCHIVE.assignInt(this.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false)?1:0);
				f_ARCHIVE_ID.assignInt(this.ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
				// The flag is inverted: ARCHIVE_TRIGGERED true stores 0 and false stores 1, and
				// LoadPropertyData reverses this by testing for 0.
				f_ARCH_ALL.assignInt(this.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false)?0:1);
				f_FOLDER_ID.assignInt(this.Folder.FolderID);
				// Timestamps are stored as 14-digit local-time text, year first down to seconds;
				// each date field calls Now on its own.
				f_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss")+"\0");
				f_C_USER.assignUnicode(this.Folder.Component.Computer.User.Username);
				f_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss")+"\0");
				f_LM_USER.assignUnicode(this.Folder.Component.Computer.User.Username);
			
				// append writes the prepared buffer as a new record, then the table lock is
				// released and the table is closed.
				data4.append();
				data4.unlock();
				data4.close();
			}
			catch (Exception exc)
			{
				frmException exceptionform = new frmException (exc, this.Folder.Component);
				exceptionform.ShowDialog ();
			}

			return null;
		}

		/// <summary>
		/// Opens the table, seeks the row whose key is ItemIdentifier parsed as an int, and copies
		/// its values into ItemDataList; returns false if the open fails, the row is missing, or an
		/// exception occurs.
		/// </summary>
		public override bool LoadPropertyData( string ItemIdentifier )
		{
			ProgressFormEx	progForm;
			string			sName;
			string			sDescription;
			bool			bAnyDomain;
			string			sRecipient;		
			string			sFilter;
			bool			bEnabled;
			string			sCDate;
			string			sCUser;
			string			sLMDate;
			string			sLUser;
			
			try
			{
				// Created first so that every exit path below can close it with CloseIt before
				// showing any dialog.
				progForm = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				// Default Values
				sName			= "";
				sDescription	= "";
				bAnyDomain		= false;
				sRecipient		= "";					
				sFilter			= "";
				bEnabled		= false;
				sCDate			= "";
				sCUser			= "";
				sLMDate			= "";
				sLUser			= "";

				CodeBase.Data4 data4=new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					progForm.CloseIt();
					dlg.ShowDialog(); dlg.Dispose();
					return false;
				}
				CodeBase.Field4 f_RECIP_ID=new CodeBase.Field4(data4,"RECIP_ID");
				CodeBase.Field4 f_TYPE=new CodeBase.Field4(data4,"TYPE");
				CodeBase.Field4 f_ENABLE=new CodeBase.Field4(data4,"ENABLE");
				CodeBase.Field4 f_ANY_DOMAIN=new CodeBase.Field4(data4,"ANY_DOMAIN");
				CodeBase.Field4 f_DOMAIN=new CodeBase.Field4(data4,"DOMAIN");
				CodeBase.Field4 f_PATH=new CodeBase.Field4(data4,"PATH");
				CodeBase.Field4 f_ORDER_ID=new CodeBase.Field4(data4,"ORDER_ID");
				CodeBase.Field4 f_ARCHIVE = new CodeBase.Field4(data4, "ARCHIVE");
				CodeBase.Field4 f_ARCHIVE_ID = new CodeBase.Field4(data4, "ARCHIVE_ID");
				CodeBase.Field4 f_ARCH_ALL = new CodeBase.Field4(data4, "ARCH_ALL");
				CodeBase.Field4 f_FOLDER_ID=new CodeBase.Field4(data4,"FOLDER_ID");
				CodeBase.Field4 f_C_DATE=new CodeBase.Field4(data4,"C_DATE");
				CodeBase.Field4 f_C_USER=new CodeBase.Field4(data4,"C_USER");
				CodeBase.Field4 f_LM_DATE=new CodeBase.Field4(data4,"LM_DATE");
				CodeBase.Field4 f_LM_USER=new CodeBase.Field4(data4,"LM_USER");
				

				// Seeking uses the TAG_PK index, so the identifier is matched against the primary
				// key.
				data4.select("TAG_PK");
				// go to the entry selected by the user
				if (data4.seek(System.Convert.ToInt32(ItemIdentifier)) == 0) 
				{ 
					// NAME is filled from the DOMAIN column, and sDescription stays empty because
					// no description column is read.
					sName  = f_DOMAIN.str(); 
					bAnyDomain  = f_ANY_DOMAIN.getInt() == 1; 
					sRecipient  = f_DOMAIN.str(); 
					sFilter = f_PATH.str();
					bEnabled = f_ENABLE.getInt()==1;
					sCDate  = f_C_DATE.str(); 
					sCUser  = f_C_USER.str();
					sLMDate  = f_LM_DATE.str(); 
					sLUser  = f_LM_USER.str();

					// The archive values go straight into ItemDataList while the record is
					// current; ARCH_ALL equal to 0 maps to ARCHIVE_TRIGGERED true, mirroring the
					// inverted write.
					this.ItemDataList.UpdateItem("ENABLE_ARCHIVING", (f_ARCHIVE.getInt() == 1));
					this.ItemDataList.UpdateItem("ARCHIVE_ID", f_ARCHIVE_ID.getInt());
					this.ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", (f_ARCH_ALL.getInt() == 0));
				}
				else
				{
					progForm.CloseIt();
					MessageBox.Show (this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				data4.close();

				// PKID is stored as an int so SavePropertyData can seek the same row later.
				this.ItemDataList.UpdateItem("PKID", System.Convert.ToInt32(ItemIdentifier));
				this.ItemDataList.UpdateItem("NAME", sName);
				this.ItemDataList.UpdateItem("DESC", sDescription);
				this.ItemDataList.UpdateItem("ANY_DOMAIN", bAnyDomain);
				this.ItemDataList.UpdateItem("DOMAIN", sRecipient);
				// str() on a character field can include blank padding, so PATH is trimmed; the
				// trimmed value also builds the PP4_FILTERS lookup, for example a PATH of "12  "
				// becomes the expression "FLT_ID=12", whose NAME becomes FILTER_NAME.
				this.ItemDataList.UpdateItem("PATH", sFilter.Trim());
				this.ItemDataList.UpdateItem("FILTER_NAME", DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase,"PP4_FILTERS","FLT_ID="+sFilter.Trim(),"NAME"));
				this.ItemDataList.UpdateItem("ENABLED", bEnabled); 
				this.ItemDataList.UpdateItem("C_DATE", sCDate); 
				this.ItemDataList.UpdateItem("C_USER", sCUser);  
				this.ItemDataList.UpdateItem("LM_DATE", sLMDate); 
				this.ItemDataList.UpdateItem("LM_USER", sLUser);                 

				// kill the progress window
				progForm.CloseIt();
			}
			catch (Exception exc)
			{
				frmException exceptionform = new frmException (exc, this.Folder.Component);
				exceptionform.ShowDialog ();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Seeks the row by PKID, locks it, and rewrites only the domain, path, archive and
		/// last-modified columns; TYPE, ORDER_ID, FOLDER_ID and the creation columns keep their
		/// stored values.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				ProgressFormEx	progForm = new ProgressFormEx(this.FindForm(),ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				CodeBase.Data4 data4=new CodeBase.Data4(this.Folder.Component.Computer.Codebase,"PP4_RECIPVER");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					progForm.CloseIt();
					dlg.ShowDialog(); dlg.Dispose();
					return false;
				}
				CodeBase.Field4 f_ENABLE=new CodeBase.Field4(data4,"ENABLE");
				CodeBase.Field4 f_ANY_DOMAIN=new CodeBase.Field4(data4,"ANY_DOMAIN");
				CodeBase.Field4 f_DOMAIN=new CodeBase.Field4(data4,"DOMAIN");
				CodeBase.Field4 f_DOM_HASH=new CodeBase.Field4(data4,"DOM_HASH");
				CodeBase.Field4 f_DOM_AHASH=new CodeBase.Field4(data4,"DOM_AHASH");
				CodeBase.Field4 f_HAS_WLDCRD=new CodeBase.Field4(data4,"HAS_WLDCRD");
				CodeBase.Field4 f_DOM_REGEX=new CodeBase.Field4(data4,"DOM_REGEX");
				CodeBase.Field4 f_PATH=new CodeBase.Field4(data4,"PATH");
				CodeBase.Field4 f_ARCHIVE = new CodeBase.Field4(data4, "ARCHIVE");
				CodeBase.Field4 f_ARCHIVE_ID = new CodeBase.Field4(data4, "ARCHIVE_ID");
				CodeBase.Field4 f_ARCH_ALL = new CodeBase.Field4(data4, "ARCH_ALL");
				CodeBase.Field4 f_LM_DATE=new CodeBase.Field4(data4,"LM_DATE");
				CodeBase.Field4 f_LM_USER=new CodeBase.Field4(data4,"LM_USER");
				
				data4.select("TAG_PK");
				// PKID defaults to 0 when absent, and the update proceeds only when seek reports
				// an exact match.
				if (data4.seek(this.ItemDataList.GetItemValueInt("PKID", 0)) == 0) 
				{ 
					data4.lockAll(); 
			
					
					// Fill in data
					if (this.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
					{
						// Uses the same any-domain versus single-domain logic as GetNextStep, so a
						// new row and an edited row store the domain columns identically.
						f_ANY_DOMAIN.assignInt(1);
						f_DOMAIN.assign("\0");
						f_DOM_HASH.assignInt(0);
						f_DOM_AHASH.assign("\0");
						f_HAS_WLDCRD.assignInt(0);
						f_DOM_REGEX.assign("\0");
					}
					else
					{
						f_ANY_DOMAIN.assignInt(0);					
						f_DOMAIN.assign(this.ItemDataList.GetItemValueStr("DOMAIN", "")+"\0");
						f_DOM_HASH.assignInt(this.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
						f_DOM_AHASH.assign(MiscUtils.GetAltHashCode(this.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower())+"\0");
						if (MiscUtils.StringHasWildcard(this.ItemDataList.GetItemValueStr("DOMAIN", "")))
						{
							f_HAS_WLDCRD.assignInt(1);
							f_DOM_REGEX.assign(MiscUtils.CreateAttachEmailRegexMask(this.ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
						}
						else
						{
							f_HAS_WLDCRD.assignInt(0);
							f_DOM_REGEX.assign("\0");
						}
					}
					f_PATH.assignUnicode(this.ItemDataList.GetItemValueStr("PATH", ""));
					f_ARCHIVE.assignInt(this.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0);
					f_ARCHIVE_ID.assignInt(this.ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
					// Uses the same inversion as GetNextStep: ARCHIVE_TRIGGERED true is stored as
					// ARCH_ALL 0.
					f_ARCH_ALL.assignInt(this.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1);  

					f_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					f_LM_USER.assignUnicode(this.Folder.Component.Computer.User.Username);

					data4.unlock();
				}
				else
				{
					// When the row is missing, the table and progress form are closed before the
					// write-error message is shown.
					data4.close();
					progForm.CloseIt();
					MessageBox.Show (this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				data4.close();
				progForm.CloseIt();
			}
			catch (Exception exc)
			{
				// After the exception form closes, execution reaches the final return true.
				frmException exceptionform = new frmException (exc, this.Folder.Component);
				exceptionform.ShowDialog ();
			}
			return true;
		}

		/// <summary>
		/// Opens the filter selector for "EMAIL" filters, preselecting the current Tag converted to
		/// an int; on OK it copies the chosen name and ID into the box, and on cancel both stay
		/// unchanged.
		/// </summary>
		private void btnFilter_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmSelectFilter dlg = new frmSelectFilter("EMAIL");
				dlg.FillListEx(this.Folder,MiscUtils.ToInt32(this.txtFilter.Tag));

				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					this.txtFilter.Text = dlg.SelectedItem.Name;
					this.txtFilter.Tag = dlg.SelectedItem.ID;
				}
				dlg.Dispose();                            

			}
			catch (Exception exc)
			{
				frmException exceptionform = new frmException (exc);
				exceptionform.ShowDialog ();
			}
		}

		private void radioDomain_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps the domain box's enabled state matched to radioDomain; switching to any domain
			// disables the box but keeps its text.
			this.panelDomain.Enabled = this.radioDomain.Checked;	
		}
	}
}
