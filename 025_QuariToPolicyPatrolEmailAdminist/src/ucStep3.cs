/*
 * Wizard page, step 3 of 4, where each of three actions (deliver, move, delete) gets a
 * confirmation checkbox and a multiline message box of up to 499 characters. Init reads the three
 * flags and messages from ItemDataList into the controls, and ValidateData writes them back before
 * checking them. Each checkbox handler enables its matching text box. Navigation builds fresh
 * ucStep2 and ucStep4 instances, so values pass between pages only through ItemDataList.
 * Exceptions caught in the constructor and the wizard overrides are shown in a frmException dialog
 * instead of being rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Editors;
using System.Text;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step for the deliver, move and delete confirmation messages.
	/// </summary>
	public class ucStep3 : BaseUCWizard
	{
		private WinCheckBox chkDeliver;
		private WinPanel winPanel1;
		private TextBox txtDeliver;
		private Panel panel1;
		private WinCheckBox chkMove;
		private WinPanel winPanel2;
		private TextBox txtMove;
		private Panel panel2;
		private WinCheckBox chkDelete;
		private WinPanel winPanel3;
		private TextBox txtDelete;
		private System.Windows.Forms.PictureBox picCaption;
				
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep3()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
			
				// Font and saved size are applied after InitializeComponent, because the designer
				// code sets its own font and size first.
				ResourceUtils.UpdateFont(this);

				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(),this);
				
				
				// Replaces the designer placeholder captions ("deliver", "move", "delete") with
				// localized text.
				chkDeliver.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_CHKDELIVER");
				chkMove.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_CHKMOVE");
				chkDelete.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_CHKDELETE");
			
			} 
			catch (Exception ex) 
			{
				frmException Exception = new frmException(ex);
				
				Exception.ShowDialog();
			}
		}
	
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The size restored by LoadControlSize in the constructor is saved back here, and
				// only on the disposing path.
				if( disposing )
				{
					// Update Control
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					
					if(components != null)
					{
						components.Dispose();
					}
				}
         
				base.Dispose( disposing );
			} 
			catch (Exception ex) 
			{
				frmException Exception = new frmException(ex, Folder.Component);
				
				Exception.ShowDialog();
			}
		}
		

		/// <summary>
		/// Every out parameter is assigned before the try block, so the wizard gets a full title
		/// and navigation state even when loading the data fails. Both images come from the hidden
		/// picCaption.
		/// </summary>
		public override void Init(out string Title,out string TitleDesc,out string InformationText,out Image WizardImage, out Image PropertiesImage,out int StepIndex,out int StepCount,out bool EnableBack,out bool EnableNext)
		{
			StepIndex = 3;
			StepCount = 4;
			
			Title = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;
			
			try
			{
				// Select the data
				chkDeliver.Checked = ItemDataList.GetItemValueBool("DELIVER_CONFIRM", false);
				// Checked is set just before this, so CheckedChanged has already enabled or
				// disabled the text box. The second argument is the localized default message
				// passed to the lookup.
				txtDeliver.Text = ItemDataList.GetItemValueStr("DELIVER_MESSAGE", ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_TXTDELIVER_DEFAULT"));
				chkMove.Checked = ItemDataList.GetItemValueBool("MOVE_CONFIRM", false);
				txtMove.Text = ItemDataList.GetItemValueStr("MOVE_MESSAGE", ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_TXTMOVE_DEFAULT"));
				chkDelete.Checked = ItemDataList.GetItemValueBool("DELETE_CONFIRM", false);
				txtDelete.Text = ItemDataList.GetItemValueStr("DELETE_MESSAGE", ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_TXTDELETE_DEFAULT"));
			} 
			catch (Exception ex) 
			{
				frmException Exception = new frmException(ex, Folder.Component);
				
				Exception.ShowDialog();
			}
		}

		/// <summary>
		/// All six values are stored before any check runs, so a rejected page still keeps what the
		/// user typed. The checks run in the order deliver, move, delete, and the first failing one
		/// returns false. With ShowMessages false the page is checked silently. If an exception
		/// occurs, the dialog is shown and true is returned.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Update the data
				ItemDataList.UpdateItem("DELIVER_CONFIRM", chkDeliver.Checked);
				ItemDataList.UpdateItem("DELIVER_MESSAGE", txtDeliver.Text);
				ItemDataList.UpdateItem("MOVE_CONFIRM", chkMove.Checked);
				ItemDataList.UpdateItem("MOVE_MESSAGE", txtMove.Text);
				ItemDataList.UpdateItem("DELETE_CONFIRM", chkDelete.Checked);
				ItemDataList.UpdateItem("DELETE_MESSAGE", txtDelete.Text);

				// For example, with deliver unchecked and move checked but empty, this test is
				// skipped and the move test below shows its message and returns false.
				if (chkDeliver.Checked && txtDeliver.Text.Length == 0)
				{
					if (ShowMessages)
					{
						MessageBox.Show(FindForm(),ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_ERR_NODELIVERTEXT"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					return false;
				}

				if (chkMove.Checked && txtMove.Text.Length == 0)
				{
					if (ShowMessages)
					{
						MessageBox.Show(FindForm(),ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_ERR_NOMOVETEXT"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					return false;
				}

				if (chkDelete.Checked && txtDelete.Text.Length == 0)
				{
					if (ShowMessages)
					{
						MessageBox.Show(FindForm(),ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP3_ERR_NODELETETEXT"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					return false;
				}
			} 
			catch (Exception ex) 
			{
				frmException Exception = new frmException(ex, Folder.Component);
				
				Exception.ShowDialog();
			}
			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep2();
			} 
			catch (Exception ex) 
			{
				frmException Exception = new frmException(ex, Folder.Component);
				
				Exception.ShowDialog();
			}
			// Reached only when building ucStep2 threw; the caller receives null.
			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep4();
			} 
			catch (Exception ex) 
			{
				frmException Exception = new frmException(ex, Folder.Component);
				
				Exception.ShowDialog();
			}
			return null;
		}

		private void chkDeliver_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking only disables the box and keeps its text, which ValidateData still
			// stores.
			txtDeliver.Enabled = chkDeliver.Checked;

			if (txtDeliver.Enabled)
			{
				// Focus and SelectAll let the user overwrite the default or stored message at
				// once.
				txtDeliver.Focus();
				txtDeliver.SelectAll();
			}
		}

		private void chkMove_CheckedChanged(object sender, System.EventArgs e)
		{
			txtMove.Enabled = chkMove.Checked;

			if (txtMove.Enabled)
			{
				txtMove.Focus();
				txtMove.SelectAll();
			}
		}

		private void chkDelete_CheckedChanged(object sender, System.EventArgs e)
		{
			txtDelete.Enabled = chkDelete.Checked;

			if (txtDelete.Enabled)
			{
				txtDelete.Focus();
				txtDelete.SelectAll();
			}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
            this.chkDeliver = new Xceed.Editors.WinCheckBox();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.txtDeliver = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkMove = new Xceed.Editors.WinCheckBox();
            this.winPanel2 = new Xceed.Editors.WinPanel();
            this.txtMove = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkDelete = new Xceed.Editors.WinCheckBox();
            this.winPanel3 = new Xceed.Editors.WinPanel();
            this.txtDelete = new System.Windows.Forms.TextBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.winPanel1.SuspendLayout();
            this.winPanel2.SuspendLayout();
            this.winPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkDeliver
            // 
            this.chkDeliver.Checked = false;
            this.chkDeliver.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDeliver.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDeliver.Location = new System.Drawing.Point(0, 0);
            this.chkDeliver.Name = "chkDeliver";
            this.chkDeliver.Size = new System.Drawing.Size(528, 20);
            this.chkDeliver.TabIndex = 17;
            this.chkDeliver.Text = "deliver";
            this.chkDeliver.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.chkDeliver.CheckedChanged += new System.EventHandler(this.chkDeliver_CheckedChanged);
            // 
            // winPanel1
            // 
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.EtchedSingle;
            this.winPanel1.Controls.Add(this.txtDeliver);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel1.Location = new System.Drawing.Point(0, 20);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(528, 52);
            this.winPanel1.TabIndex = 18;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // txtDeliver
            // 
            this.txtDeliver.AcceptsReturn = true;
            this.txtDeliver.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDeliver.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDeliver.Enabled = false;
            this.txtDeliver.Location = new System.Drawing.Point(0, 0);
            this.txtDeliver.MaxLength = 499;
            this.txtDeliver.Multiline = true;
            this.txtDeliver.Name = "txtDeliver";
            this.txtDeliver.Size = new System.Drawing.Size(526, 51);
            this.txtDeliver.TabIndex = 11;
            this.txtDeliver.Text = "";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(528, 4);
            this.panel1.TabIndex = 19;
            // 
            // chkMove
            // 
            this.chkMove.Checked = false;
            this.chkMove.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkMove.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkMove.Location = new System.Drawing.Point(0, 76);
            this.chkMove.Name = "chkMove";
            this.chkMove.Size = new System.Drawing.Size(528, 20);
            this.chkMove.TabIndex = 20;
            this.chkMove.Text = "move";
            this.chkMove.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.chkMove.CheckedChanged += new System.EventHandler(this.chkMove_CheckedChanged);
            // 
            // winPanel2
            // 
            this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.EtchedSingle;
            this.winPanel2.Controls.Add(this.txtMove);
            this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel2.Location = new System.Drawing.Point(0, 96);
            this.winPanel2.Name = "winPanel2";
            this.winPanel2.Size = new System.Drawing.Size(528, 52);
            this.winPanel2.TabIndex = 21;
            this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // txtMove
            // 
            this.txtMove.AcceptsReturn = true;
            this.txtMove.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMove.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtMove.Enabled = false;
            this.txtMove.Location = new System.Drawing.Point(0, 0);
            this.txtMove.MaxLength = 499;
            this.txtMove.Multiline = true;
            this.txtMove.Name = "txtMove";
            this.txtMove.Size = new System.Drawing.Size(526, 51);
            this.txtMove.TabIndex = 11;
            this.txtMove.Text = "";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 148);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(528, 4);
            this.panel2.TabIndex = 22;
            // 
            // chkDelete
            // 
            this.chkDelete.Checked = false;
            this.chkDelete.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDelete.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDelete.Location = new System.Drawing.Point(0, 152);
            this.chkDelete.Name = "chkDelete";
            this.chkDelete.Size = new System.Drawing.Size(528, 20);
            this.chkDelete.TabIndex = 23;
            this.chkDelete.Text = "delete";
            this.chkDelete.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.chkDelete.CheckedChanged += new System.EventHandler(this.chkDelete_CheckedChanged);
            // 
            // winPanel3
            // 
            this.winPanel3.BorderStyle = Xceed.Editors.EnhancedBorderStyle.EtchedSingle;
            this.winPanel3.Controls.Add(this.txtDelete);
            this.winPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel3.Location = new System.Drawing.Point(0, 172);
            this.winPanel3.Name = "winPanel3";
            this.winPanel3.Size = new System.Drawing.Size(528, 52);
            this.winPanel3.TabIndex = 24;
            this.winPanel3.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // txtDelete
            // 
            this.txtDelete.AcceptsReturn = true;
            this.txtDelete.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDelete.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDelete.Enabled = false;
            this.txtDelete.Location = new System.Drawing.Point(0, 0);
            this.txtDelete.MaxLength = 499;
            this.txtDelete.Multiline = true;
            this.txtDelete.Name = "txtDelete";
            this.txtDelete.Size = new System.Drawing.Size(526, 51);
            this.txtDelete.TabIndex = 11;
            this.txtDelete.Text = "";
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(12, 248);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 64;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // ucStep3
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.winPanel3);
            this.Controls.Add(this.chkDelete);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.winPanel2);
            this.Controls.Add(this.chkMove);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.winPanel1);
            this.Controls.Add(this.chkDeliver);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep3";
            this.Size = new System.Drawing.Size(528, 328);
            this.winPanel1.ResumeLayout(false);
            this.winPanel2.ResumeLayout(false);
            this.winPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}	
}
