/*
 * Provides the editor panel for the message-priority condition, where the user ticks any of high,
 * normal and low. SetData turns a stored letter string into check states, GetData turns the check
 * states back into that string plus a readable description, and ValidateSelection rejects a
 * selection with no box ticked. Like the encrypted-condition editor, the constructor applies the
 * shared font and restores a saved size that Dispose saves again, and a resize handler keeps the
 * check boxes pushed down inside the left panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class ucCondMsgPriority : ucBaseRuleDialog
    {
        private System.Windows.Forms.PictureBox picCategory;
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.Panel panelOptionsTop;
        private Xceed.Editors.WinCheckBox chkHigh;
        private Xceed.Editors.WinCheckBox chkNormal;
        private Xceed.Editors.WinCheckBox chkLow;

		private System.ComponentModel.Container components = null;

		private BaseCondition Condition = null;
		
		public ucCondMsgPriority(BaseCondition condition)
		{
			try
            {
			    //
			    // Required for Windows Form Designer support
			    //
			    InitializeComponent();

                ResourceUtils.UpdateFont(this);

                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                Condition = condition;

                // labels
                chkHigh.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFPRIORITY_CHKHIGH");
                chkNormal.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFPRIORITY_CHKNORMAL");
                chkLow.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFPRIORITY_CHKLOW");
            }
            catch (Exception ex)
            {
                new frmException(ex).ShowDialog();
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

			        if (components != null) 
				        components.Dispose();
                }

                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                new frmException(ex).ShowDialog();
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
			get { return new Size(480, 200); }
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
            try
            {
                // Each letter is tested on its own, so order and repeats do not matter and other
                // characters are ignored; for example "LH" ticks high and low and clears normal. A
                // null Data throws here and ends in the exception dialog.
                chkHigh.Checked = (Data.IndexOf("H") == -1 ? false : true);
                chkNormal.Checked = (Data.IndexOf("N") == -1 ? false : true);
                chkLow.Checked = (Data.IndexOf("L") == -1 ? false : true);
            }
            catch (Exception ex)
            {
                new frmException(ex).ShowDialog();
            }
		}

        public override void GetData(out string Data, out string Description)
        {
            // Both outputs start empty, so if nothing is ticked or an exception occurs the caller
            // receives empty strings or whatever was built up to that point.
            Data = "";
            Description = "";
            try
            {
                // Letters are always appended in the order H, N, L, with the matching labels
                // joined by commas; ticking high and low gives Data "HL" and, if the labels read
                // High and Low, Description "high,low".
                if (chkHigh.Checked)
                {
                    Data += "H";
				    if(Description.Length > 0)
					    Description += ",";
				    Description += chkHigh.Text.ToLower();
                }

                if (chkNormal.Checked)
                {
                    Data += "N";
				    if(Description.Length > 0)
					    Description += ",";
				    Description += chkNormal.Text.ToLower();
                }

                if (chkLow.Checked)
                {
                    Data += "L";
				    if(Description.Length > 0)
					    Description += ",";
				    Description += chkLow.Text.ToLower();
                }
            }
            catch (Exception ex)
            {
                new frmException(ex).ShowDialog();
            }
        }

	    public override bool ValidateSelection(bool ShowMessage)
	    {
            try
            {
                // At least one level must be ticked; the message box appears only when ShowMessage
                // is true, but false is returned either way.
                if ((!chkHigh.Checked) && (!chkNormal.Checked) && (!chkLow.Checked))
                {
                    if (ShowMessage)
                        MessageBox.Show(
                            FindForm(), 
                            ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFPRIORITY_VALIDATION_NOOPTIONSPECIFIED"), 
                            ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Error
                            );
                    return false;
                }
            }
            catch (Exception ex)
            {
                new frmException(ex).ShowDialog();
            }
            
            // An exception during the check is reported and then treated as a valid selection.
            return true;
	    }

        private void ucCondFileSize_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // panelOptionsTop is docked above the three check boxes, so its height sets where
                // they start; at a panel height of 192 it becomes 66, placing the boxes from 66 to
                // 126.
                panelOptionsTop.Height = (panelOptions.Height / 2) - 30;
            }
            catch (Exception ex)
            {
                new frmException(ex).ShowDialog();
            }
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support. Do not change 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgPriority));
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.chkHigh = new Xceed.Editors.WinCheckBox();
            this.chkNormal = new Xceed.Editors.WinCheckBox();
            this.chkLow = new Xceed.Editors.WinCheckBox();
            this.panelOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(4, 148);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(36, 152);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.chkLow);
            this.panelOptions.Controls.Add(this.chkNormal);
            this.panelOptions.Controls.Add(this.chkHigh);
            this.panelOptions.Controls.Add(this.panelOptionsTop);
            this.panelOptions.Controls.Add(this.picCategory);
            this.panelOptions.Controls.Add(this.picCaption);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOptions.Location = new System.Drawing.Point(0, 0);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(348, 192);
            this.panelOptions.TabIndex = 18;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(348, 20);
            this.panelOptionsTop.TabIndex = 0;
            // 
            // chkHigh
            // 
            this.chkHigh.Checked = false;
            this.chkHigh.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkHigh.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkHigh.Location = new System.Drawing.Point(0, 20);
            this.chkHigh.Name = "chkHigh";
            this.chkHigh.Size = new System.Drawing.Size(348, 20);
            this.chkHigh.TabIndex = 18;
            this.chkHigh.Text = "high";
            this.chkHigh.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // chkNormal
            // 
            this.chkNormal.Checked = false;
            this.chkNormal.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkNormal.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkNormal.Location = new System.Drawing.Point(0, 40);
            this.chkNormal.Name = "chkNormal";
            this.chkNormal.Size = new System.Drawing.Size(348, 20);
            this.chkNormal.TabIndex = 19;
            this.chkNormal.Text = "normal";
            this.chkNormal.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // chkLow
            // 
            this.chkLow.Checked = false;
            this.chkLow.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkLow.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkLow.Location = new System.Drawing.Point(0, 60);
            this.chkLow.Name = "chkLow";
            this.chkLow.Size = new System.Drawing.Size(348, 20);
            this.chkLow.TabIndex = 20;
            this.chkLow.Text = "low";
            this.chkLow.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // ucCondMsgPriority
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelOptions);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucCondMsgPriority";
            this.Size = new System.Drawing.Size(368, 192);
            this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
            this.panelOptions.ResumeLayout(false);
            this.ResumeLayout(false);
	    }
		#endregion
	}
}
