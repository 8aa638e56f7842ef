/*
 * Provides a wizard and property page for a folder's paging option: two radio buttons choose
 * between no paging and paging, and a numeric box sets the page size. LoadPropertyData reads these
 * values, plus creation and last-modified audit fields, from system parameters of the component's
 * computer codebase. SavePropertyData writes the option and size back and stamps the last-modified
 * date and user. Checking the paging radio enables the panel that holds the size box, and its key
 * filter and validation limit input to whole numbers from 1 to 9999.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep_FolderOptions: BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.RadioButton radioNoPaging;
		private System.Windows.Forms.RadioButton radioUsePaging;
		private Xceed.Editors.WinPanel panelPaging;
		private Xceed.Editors.WinPanel panelPagingLeft;
		private System.Windows.Forms.Label lblPageSize;
		private Xceed.Editors.WinNumericTextBox txtPageSize;
		
		private System.ComponentModel.Container components = null;

		public ucStep_FolderOptions()
		{
			InitializeComponent();
				
			ResourceUtils.UpdateFont(this);

			this.radioNoPaging.Text = ResourceUtils.GetString("PP4_FOLDERS_STEP_FOLDEROPTIONS_RADIONOPAGING");
			this.radioUsePaging.Text = ResourceUtils.GetString("PP4_FOLDERS_STEP_FOLDEROPTIONS_RADIOUSEPAGING");
			this.lblPageSize.Text = ResourceUtils.GetString("PP4_FOLDERS_STEP_FOLDEROPTIONS_LBLPAGESIZE");
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		public override void Init	(out string		Title, 
									 out string		TitleDesc, 
									 out string		InformationText, 
									 out System.Drawing.Image		WizardImage, 
									 out System.Drawing.Image		PropertiesImage, 
									 out Int32		StepIndex, 
									 out Int32		StepCount, 
									 out bool		EnableBack, 
									 out bool		EnableNext)
		{
			Title				= ResourceUtils.GetString("PP4_FOLDERS_STEP_FOLDEROPTIONS_TITLE");
			TitleDesc			= ResourceUtils.GetString("PP4_FOLDERS_STEP_FOLDEROPTIONS_TITLEDESC");
			InformationText		= "";
			WizardImage			= this.picCaption.Image;
			PropertiesImage		= this.picCaption.Image;
			// Reported as step 1 of 1, with both Back and Next enabled.
			StepIndex			= 1;
			StepCount			= 1;
			EnableBack			= true;
			EnableNext			= true;
		}
		public override bool ValidateData(bool ShowMessages)
		{
			return true;
		}
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			// A stored 1 selects no paging; any other value, including the fallback 0, selects
			// paging.
			if (DataUtils.GetSystemParameterInt( base.Folder.Component.Computer.Codebase, "SYS_MONITORING_NO_PAGING", 0 ) == 1 )
			{
				radioNoPaging.Checked = true;
			}
			else
			{
				// Checking this radio raises CheckedChanged, which enables panelPaging; the
				// designer starts that panel disabled, with no paging checked.
				radioUsePaging.Checked = true;
			}
			// Uses 100 as the fallback page size.
			this.txtPageSize.Value = DataUtils.GetSystemParameterInt( base.Folder.Component.Computer.Codebase, "SYS_MONITORING_PAGE_SIZE", 100);

			// Creation and last-modified values go into the base item data list, falling back to
			// an empty date or the localized unknown text. Only the last-modified pair is written
			// back on save.
			base.ItemDataList.UpdateItem("C_DATE", DataUtils.GetSystemParameter( base.Folder.Component.Computer.Codebase, "$SYS_MONITORING_OPTIONS_CDATE", ""));
			base.ItemDataList.UpdateItem("C_USER", DataUtils.GetSystemParameter( base.Folder.Component.Computer.Codebase, "$SYS_MONITORING_OPTIONS_CUSER", ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN")));
			base.ItemDataList.UpdateItem("LM_DATE", DataUtils.GetSystemParameter( base.Folder.Component.Computer.Codebase, "$SYS_MONITORING_OPTIONS_LMDATE", ""));
			base.ItemDataList.UpdateItem("LM_USER", DataUtils.GetSystemParameter( base.Folder.Component.Computer.Codebase, "$SYS_MONITORING_OPTIONS_LMUSER", ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN")));
			return true;
		}
		public override bool SavePropertyData()		   
		{
			// Stores 1 for no paging and 0 for paging, which matches the test in LoadPropertyData;
			// the page size is saved even when paging is off.
			DataUtils.SetSystemParameter( base.Folder.Component.Computer.Codebase, "SYS_MONITORING_NO_PAGING", (radioNoPaging.Checked)? 1: 0 );
			DataUtils.SetSystemParameter( base.Folder.Component.Computer.Codebase, "SYS_MONITORING_PAGE_SIZE", Convert.ToInt32( this.txtPageSize.Value ));

			// The 14-digit yyyyMMddHHmmss stamp and the current username become the LM_DATE and
			// LM_USER values on the next load.
			DataUtils.SetSystemParameter ( base.Folder.Component.Computer.Codebase, "$SYS_MONITORING_OPTIONS_LMDATE", DateTime.Now.ToString("yyyyMMddHHmmss"));
			DataUtils.SetSystemParameter ( base.Folder.Component.Computer.Codebase, "$SYS_MONITORING_OPTIONS_LMUSER", base.Folder.Component.Computer.User.Username );
			return true;
		}

		private void radioUsePaging_CheckedChanged(object sender, System.EventArgs e)
		{
			// Handles radioUsePaging only; because the two radios are exclusive, its change covers
			// both directions.
			this.panelPaging.Enabled = this.radioUsePaging.Checked;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_FolderOptions));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.radioNoPaging = new System.Windows.Forms.RadioButton();
            this.radioUsePaging = new System.Windows.Forms.RadioButton();
            this.panelPaging = new Xceed.Editors.WinPanel();
            this.txtPageSize = new Xceed.Editors.WinNumericTextBox();
            this.lblPageSize = new System.Windows.Forms.Label();
            this.panelPagingLeft = new Xceed.Editors.WinPanel();
            this.panelPaging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageSize)).BeginInit();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(20, 120);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(32, 32);
            this.picCaption.TabIndex = 7;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // radioNoPaging
            // 
            this.radioNoPaging.Checked = true;
            this.radioNoPaging.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioNoPaging.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioNoPaging.Location = new System.Drawing.Point(0, 0);
            this.radioNoPaging.Name = "radioNoPaging";
            this.radioNoPaging.Size = new System.Drawing.Size(504, 20);
            this.radioNoPaging.TabIndex = 8;
            this.radioNoPaging.TabStop = true;
            this.radioNoPaging.Text = "no paging";
            // 
            // radioUsePaging
            // 
            this.radioUsePaging.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioUsePaging.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioUsePaging.Location = new System.Drawing.Point(0, 20);
            this.radioUsePaging.Name = "radioUsePaging";
            this.radioUsePaging.Size = new System.Drawing.Size(504, 20);
            this.radioUsePaging.TabIndex = 9;
            this.radioUsePaging.Text = "use paging";
            this.radioUsePaging.CheckedChanged += new System.EventHandler(this.radioUsePaging_CheckedChanged);
            // 
            // panelPaging
            // 
            this.panelPaging.Controls.Add(this.txtPageSize);
            this.panelPaging.Controls.Add(this.lblPageSize);
            this.panelPaging.Controls.Add(this.panelPagingLeft);
            this.panelPaging.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPaging.Enabled = false;
            this.panelPaging.Location = new System.Drawing.Point(0, 40);
            this.panelPaging.Name = "panelPaging";
            this.panelPaging.Size = new System.Drawing.Size(504, 20);
            this.panelPaging.TabIndex = 10;
            this.panelPaging.UIStyle = Xceed.UI.UIStyle.Win2000;
            // 
            // txtPageSize
            // 
            this.txtPageSize.AllowDropDown = false;
            this.txtPageSize.Controls.Add(this.txtPageSize.TextBoxArea);
            this.txtPageSize.DataType = typeof(int);
            this.txtPageSize.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtPageSize.DropDownButton = null;
            this.txtPageSize.DropDownControl.CausesValidation = false;
            this.txtPageSize.DropDownControl.Size = new System.Drawing.Size(135, 110);
            this.txtPageSize.DropDownControl.TabIndex = 0;
            this.txtPageSize.Location = new System.Drawing.Point(148, 0);
            this.txtPageSize.Name = "txtPageSize";
            this.txtPageSize.Size = new System.Drawing.Size(60, 20);
            this.txtPageSize.TabIndex = 11;
            this.txtPageSize.TextBoxArea.Name = "";
            this.txtPageSize.TextBoxArea.TabIndex = 0;
            this.txtPageSize.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageSize_TextBoxArea_KeyPress);
            this.txtPageSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtPageSize_Validating);
            // 
            // lblPageSize
            // 
            this.lblPageSize.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPageSize.Location = new System.Drawing.Point(16, 0);
            this.lblPageSize.Name = "lblPageSize";
            this.lblPageSize.Size = new System.Drawing.Size(132, 20);
            this.lblPageSize.TabIndex = 1;
            this.lblPageSize.Text = "Page size:";
            this.lblPageSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPagingLeft
            // 
            this.panelPagingLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPagingLeft.Location = new System.Drawing.Point(0, 0);
            this.panelPagingLeft.Name = "panelPagingLeft";
            this.panelPagingLeft.Size = new System.Drawing.Size(16, 20);
            this.panelPagingLeft.TabIndex = 0;
            // 
            // ucStep_FolderOptions
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelPaging);
            this.Controls.Add(this.radioUsePaging);
            this.Controls.Add(this.radioNoPaging);
            this.Controls.Add(this.picCaption);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep_FolderOptions";
            this.Size = new System.Drawing.Size(504, 204);
            this.panelPaging.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPageSize)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void txtPageSize_TextBoxArea_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Blocks decimal separators and the minus sign, so only whole, non-negative numbers
			// can be typed.
			if( e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-')
				e.Handled = true;
		}
		private void txtPageSize_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try 
			{
				int FromValue = 1;
				int ToValue = 9999;
				
				// For example, a value of 0 or 10000 falls outside 1 to 9999 and cancels
				// validation, which keeps focus in the box.
				if ((int)(sender as Xceed.Editors.WinNumericTextBox).Value < FromValue || (int)(sender as Xceed.Editors.WinNumericTextBox).Value > ToValue)
				{
					if( (sender as Xceed.Editors.WinNumericTextBox).Enabled == true )
						MessageBox.Show(	this.FindForm(), 
							ResourceUtils.GetString( "ALLFORMS_NUMERICVALUEINVALID", FromValue.ToString(), ToValue.ToString() ), 
							ResourceUtils.GetString( "MSGBOX_ERROR_CAPTION" ),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Cancel is set whether or not the box is enabled; the message appears only
					// when it is enabled.
					e.Cancel = true;
				}
			}
			catch 
			{
				// Any failure, such as a Value that cannot be cast to int, also rejects the entry.
				e.Cancel = true;
			}
		}
	}
}
