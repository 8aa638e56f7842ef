/*
 * Provides the option panel that edits a spoofed-file condition's data as a string of letters, one
 * per check box: M, C, V and B. SetData ticks each box whose letter appears in the stored string.
 * GetData rebuilds that string in the fixed order M, C, V, B, along with a comma-joined readable
 * description, and ValidateSelection refuses an empty selection. Every public method catches its
 * own exceptions and shows them in an frmException dialog instead of rethrowing. The control's
 * size is restored from and saved to layout storage around its lifetime, and a resize handler
 * keeps the top spacer panel proportional.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	// ===============================================================================
	// ===============================================================================
	public class ucCondFileSpoofed : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelOptionsTop;
        /// <summary>
        /// Each of the four option boxes maps to one data letter in SetData and GetData: multi ext
        /// is M, CLSID is C, verify is V and binary text is B.
        /// </summary>
        private Xceed.Editors.WinCheckBox chkMultiExt;
        private Xceed.Editors.WinCheckBox chkCLSID;
        private Xceed.Editors.WinCheckBox chkVerify;
        private Xceed.Editors.WinCheckBox chkBinaryTxt;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the condition being edited, as stored by the constructor.
		/// </summary>
		private BaseCondition Condition = null;

        // ===============================================================================
        // Construtor / Destructor
        // ===============================================================================
        #region "Construtors/Destructor ================================================"
        // -------------------------------------------------------------------------------
        // -------------------------------------------------------------------------------
        public ucCondFileSpoofed(BaseCondition condition)
        {
            try
            {
                // The controls must exist before the font, saved size and captions below are
                // applied to them, and the design-time placeholder texts are replaced by localized
                // ones.
                InitializeComponent();
                ResourceUtils.UpdateFont(this);
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
                Condition = condition;
               this.chkMultiExt.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_CHKMULTIEXT");
                this.chkCLSID.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_CHKCLSID");
                this.chkVerify.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_CHKVERIFY");
                this.chkBinaryTxt.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_CHKBINARYTEXT");
            }
            catch (Exception er)
            {
                frmException f = new frmException(er);
                f.ShowDialog();
            }
        }

		// -------------------------------------------------------------------------------
		// -------------------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saves the current size while the control still exists, before the components
					// and the base are disposed.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception er)
			{
				// Exceptions during disposal are shown in a dialog rather than propagated.
				frmException f = new frmException(er);
				f.ShowDialog();
			}
		}
		#endregion


        // ===============================================================================
        // Properties
        // ===============================================================================
        #region "Properties ================================================"

		// -------------------------------------------------------------------------------
		// -------------------------------------------------------------------------------
		public override Image CaptionImage
		{
			get {return this.picCaption.Image;}
		}

		// -------------------------------------------------------------------------------
		// -------------------------------------------------------------------------------
		public override Image CategoryImage
		{
			get {return this.picCategory.Image;}
		}

		// -------------------------------------------------------------------------------
		// -------------------------------------------------------------------------------
		public override Size MinimumSize
		{
            // This is a fixed value, independent of the designer size of 368 by 144.
            get { return new Size(370, 240); }
		}

		#endregion

		// ===============================================================================
		// === FUNCTIONS =================================================================
        #region "Functions ================================================"

		// -------------------------------------------------------------------------------
		// -------------------------------------------------------------------------------
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
                // Each box is set by whether its letter appears anywhere in the string, so order
                // and duplicates are ignored. For example, "VM" ticks multi ext and verify and
                // clears the other two. A null Data throws on this first line and ends in the
                // exception dialog, leaving the boxes unchanged.
                this.chkMultiExt.Checked = (Data.IndexOf("M") != -1);
                this.chkCLSID.Checked = (Data.IndexOf("C") != -1);
                this.chkVerify.Checked = (Data.IndexOf("V") != -1);
                this.chkBinaryTxt.Checked = (Data.IndexOf("B") != -1);
			}
			catch (Exception er)
			{
				frmException f = new frmException(er);
				f.ShowDialog();
			}
		}

		// -------------------------------------------------------------------------------
		// -------------------------------------------------------------------------------
		public override void GetData(out string Data, out string Description)
		{
			// Both outputs are assigned before the try, so they stay defined even when a resource
			// lookup below throws.
			Data = "";
			Description = "";

			try
			{

                // Letters are appended in the fixed order M, C, V, B, whatever order the boxes
                // were ticked in. With CLSID and binary text ticked, Data is "CB" and Description
                // is their two resource texts joined by a comma. With nothing ticked, both outputs
                // stay empty.
                if(this.chkMultiExt.Checked)
                {
                    Data = Data + "M";
                    // A comma is added only between entries, never before the first one.
                    if(Description.Length > 0)
                        Description = Description + ",";
                    Description = Description + ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_DESCRIPTION_MULTIEXT");
                }

                if (this.chkCLSID.Checked)
                {
                    Data = Data + "C";
                    if (Description.Length > 0)
                        Description = Description + ",";
                    Description = Description + ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_DESCRIPTION_CLSID");
                }

                if (this.chkVerify.Checked)
                {
                    Data = Data + "V";
                    if (Description.Length > 0)
                        Description = Description + ",";
                    Description = Description + ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_DESCRIPTION_VERIFY");
                }

                if (this.chkBinaryTxt.Checked)
                {
                    Data = Data + "B";
                    if (Description.Length > 0)
                        Description = Description + ",";
                    Description = Description + ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_DESCRIPTION_BINARYTEXT");
                }
			}
			catch (Exception er)
			{
				frmException f = new frmException(er);
				f.ShowDialog();
			}
		}

		// -------------------------------------------------------------------------------
		// -------------------------------------------------------------------------------
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
                // The result is false only when all four boxes are clear; any single ticked box is
                // enough to pass.
                if (!this.chkMultiExt.Checked && !this.chkCLSID.Checked && !this.chkVerify.Checked && !this.chkBinaryTxt.Checked)
				{
					// With ShowMessage false, the check runs silently and only the result is
					// returned.
					if(ShowMessage)
                        System.Windows.Forms.MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

					return(false);
				}
			}
			catch (Exception er)
			{
				frmException f = new frmException(er);
				f.ShowDialog();
			}

            // This line is also reached after a caught exception, so an error during the check
            // counts as a valid selection.
            return (true);
		}

		#endregion

		// ===============================================================================
		// === EVENTS ====================================================================
        #region "Events ================================================"

		// -------------------------------------------------------------------------------
		// -------------------------------------------------------------------------------
		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// The spacer height is half the options panel minus 40, which pushes the check
				// boxes docked below it further down as the control grows. A 240-pixel panel gives
				// an 80-pixel spacer, and a 144-pixel panel gives a 32-pixel spacer.
				this.panelOptionsTop.Height = (this.panelOptions.Height/2)-40;
			}
			catch (Exception er)
			{
				frmException f = new frmException(er);
				f.ShowDialog();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondFileSpoofed));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.chkBinaryTxt = new Xceed.Editors.WinCheckBox();
			this.chkVerify = new Xceed.Editors.WinCheckBox();
			this.chkCLSID = new Xceed.Editors.WinCheckBox();
			this.chkMultiExt = new Xceed.Editors.WinCheckBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(4, 108);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(28, 108);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.chkBinaryTxt);
			this.panelOptions.Controls.Add(this.chkVerify);
			this.panelOptions.Controls.Add(this.chkCLSID);
			this.panelOptions.Controls.Add(this.chkMultiExt);
			this.panelOptions.Controls.Add(this.panelOptionsTop);
			this.panelOptions.Controls.Add(this.picCategory);
			this.panelOptions.Controls.Add(this.picCaption);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(348, 144);
			this.panelOptions.TabIndex = 18;
			// 
			// chkBinaryTxt
			// 
			this.chkBinaryTxt.Checked = false;
			this.chkBinaryTxt.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkBinaryTxt.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBinaryTxt.Location = new System.Drawing.Point(0, 80);
			this.chkBinaryTxt.Name = "chkBinaryTxt";
			this.chkBinaryTxt.Size = new System.Drawing.Size(348, 20);
			this.chkBinaryTxt.TabIndex = 25;
			this.chkBinaryTxt.Text = "bin txt";
			this.chkBinaryTxt.UIStyle = Xceed.UI.UIStyle.Default;
			// 
			// chkVerify
			// 
			this.chkVerify.Checked = false;
			this.chkVerify.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkVerify.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkVerify.Location = new System.Drawing.Point(0, 60);
			this.chkVerify.Name = "chkVerify";
			this.chkVerify.Size = new System.Drawing.Size(348, 20);
			this.chkVerify.TabIndex = 24;
			this.chkVerify.Text = "verify";
			this.chkVerify.UIStyle = Xceed.UI.UIStyle.Default;
			// 
			// chkCLSID
			// 
			this.chkCLSID.Checked = false;
			this.chkCLSID.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkCLSID.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkCLSID.Location = new System.Drawing.Point(0, 40);
			this.chkCLSID.Name = "chkCLSID";
			this.chkCLSID.Size = new System.Drawing.Size(348, 20);
			this.chkCLSID.TabIndex = 23;
			this.chkCLSID.Text = "clsid";
			this.chkCLSID.UIStyle = Xceed.UI.UIStyle.Default;
			// 
			// chkMultiExt
			// 
			this.chkMultiExt.Checked = false;
			this.chkMultiExt.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkMultiExt.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkMultiExt.Location = new System.Drawing.Point(0, 20);
			this.chkMultiExt.Name = "chkMultiExt";
			this.chkMultiExt.Size = new System.Drawing.Size(348, 20);
			this.chkMultiExt.TabIndex = 22;
			this.chkMultiExt.Text = "multi ext";
			this.chkMultiExt.UIStyle = Xceed.UI.UIStyle.Default;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(348, 20);
			this.panelOptionsTop.TabIndex = 0;
			// 
			// ucCondFileSpoofed
			// 
			this.Controls.Add(this.panelOptions);
			this.Name = "ucCondFileSpoofed";
			this.Size = new System.Drawing.Size(368, 144);
			this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
			this.panelOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
