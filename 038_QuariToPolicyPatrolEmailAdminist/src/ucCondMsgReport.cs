/*
 * Provides the editor for the condition as four check boxes, each mapped to one letter in a data
 * string: S, D, F and O. SetData turns a stored string into check states. GetData turns the check
 * states back into a letter string and a comma-joined localized description. ValidateSelection
 * rejects a state with nothing checked. The constructor restores the saved control size and
 * Dispose saves it again. Every method catches its own exceptions and shows them in an
 * frmException dialog instead of passing them to the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;



using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondMsgReport : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelOptionsTop;
		private Xceed.Editors.WinCheckBox chkDSNDelay;
		private Xceed.Editors.WinCheckBox chkDSNFailure;
		private Xceed.Editors.WinCheckBox chkOther;
		private Xceed.Editors.WinCheckBox chkDSNSucess;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private BaseCondition Condition=null;
		public ucCondMsgReport(BaseCondition condition)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				// The saved size is loaded here and written back in Dispose, so a size the user
				// changes persists between openings.
				LayoutUtils.LoadControlSize( Assembly.GetExecutingAssembly(), this);


				Condition=condition;

				//set the language strings

				chkDSNSucess.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGREPORT_CHKSUCCESS");
				chkDSNDelay.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGREPORT_CHKDELAY");
				chkDSNFailure.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGREPORT_CHKFAILURE");
				chkOther.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGREPORT_CHKOTHER");
			}
			catch (Exception ex)
			{
				// The exception is only shown, not rethrown, so the control can still be created
				// with some check box texts left unset.
				frmException frm=new frmException(ex);
				frm.ShowDialog();
			}

		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize( Assembly.GetExecutingAssembly(), this);

					if (components != null) 
						components.Dispose();
				}

				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frm=new frmException(ex);
				frm.ShowDialog();
			}
		}

		#region "Properties"
		public override Image CaptionImage
		{
            get { return picCaption.Image; }
		}

		public override Image CategoryImage
		{
			get{return picCategory.Image;}
		}

		public override Size MinimumSize
		{
			get{return new Size(360,240);}
		}
		#endregion

		#region "Public methods"
		public override void SetData(Utils.PP_Folder Folder, string Data)
		{
			try
			{
				// Each letter is searched for anywhere in the string, so order and duplicates do
				// not matter: "FS" and "SFS" both check only success and failure. A null Data
				// throws, and that error is caught below.
				chkDSNSucess.Checked=(Data.IndexOf("S")!=-1);
				chkDSNDelay.Checked=(Data.IndexOf("D")!=-1);
				chkDSNFailure.Checked=(Data.IndexOf("F")!=-1);
				chkOther.Checked=(Data.IndexOf("O")!=-1);
			}
			catch (Exception ex)
			{
				frmException frm=new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override void GetData(out string Data,out string Description)
		{
			// Out parameters must be assigned before the try, because a caught exception still
			// returns whatever has been built up to that point.
			Data="";
			Description="";
			try
			{
				// The letters are always appended in the order S, D, F, O, whatever order the
				// boxes were checked in. For example, checking failure and then success gives "SF"
				// with the success text followed by the failure text.
				if(chkDSNSucess.Checked)
				{
					Data=Data+"S";
					// A comma is added only when text is already present, so it appears between
					// items and never at the start.
					if (Description.Length>0)
					{
						Description=Description+",";
					}
					Description=Description+ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGREPORT_DESCRIPTION_SUCCESS");
				}
				if(chkDSNDelay.Checked)
				{
					Data=Data+"D";
					if (Description.Length>0)
					{
						Description=Description+",";
					}
					Description=Description+ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGREPORT_DESCRIPTION_DELAY");
				}
				if(chkDSNFailure.Checked)
				{
					Data=Data+"F";
					if (Description.Length>0)
					{
						Description=Description+",";
					}
					Description=Description+ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGREPORT_DESCRIPTION_FAILURE");
				}
				if(chkOther.Checked)
				{
					Data=Data+"O";
					if (Description.Length>0)
					{
						Description=Description+",";
					}
					Description=Description+ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGREPORT_DESCRIPTION_OTHER");
				}
			}
			catch (Exception ex)
			{
				frmException frm=new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
			
				// An empty selection is invalid. The message box appears only when ShowMessage is
				// true, but false is returned either way.
				if (!chkDSNSucess.Checked && !chkDSNDelay.Checked && !chkDSNFailure.Checked && !chkOther.Checked)
				{
					if (ShowMessage)
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGREPORT_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}
				
			}
			catch (Exception ex)
			{
				frmException frm=new frmException(ex);
				frm.ShowDialog();
			}
			// This line is also reached after a caught exception, so an error during the check
			// counts as valid.
			return true;
		}
		#endregion

		#region "Private methods"
		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// panelOptionsTop is docked at the top above the check boxes and acts as a spacer.
				// With the designer height of 168, integer division gives 168/2-50 = 34 pixels.
				this.panelOptionsTop.Height=this.panelOptions.Height/2-50;
			}
			catch (Exception ex)
			{
				frmException frm=new frmException(ex);
				frm.ShowDialog();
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
            ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgReport));
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.chkOther = new Xceed.Editors.WinCheckBox();
            this.chkDSNFailure = new Xceed.Editors.WinCheckBox();
            this.chkDSNDelay = new Xceed.Editors.WinCheckBox();
            this.chkDSNSucess = new Xceed.Editors.WinCheckBox();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.panelOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(4, 136);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(28, 136);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.chkOther);
            this.panelOptions.Controls.Add(this.chkDSNFailure);
            this.panelOptions.Controls.Add(this.chkDSNDelay);
            this.panelOptions.Controls.Add(this.chkDSNSucess);
            this.panelOptions.Controls.Add(this.panelOptionsTop);
            this.panelOptions.Controls.Add(this.picCategory);
            this.panelOptions.Controls.Add(this.picCaption);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOptions.Location = new System.Drawing.Point(0, 0);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(348, 168);
            this.panelOptions.TabIndex = 18;
            // 
            // chkOther
            // 
            this.chkOther.Checked = false;
            this.chkOther.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkOther.Location = new System.Drawing.Point(0, 92);
            this.chkOther.Name = "chkOther";
            this.chkOther.Size = new System.Drawing.Size(348, 24);
            this.chkOther.TabIndex = 21;
            this.chkOther.Text = "other";
            this.chkOther.UIStyle = Xceed.UI.UIStyle.Flat;
            // 
            // chkDSNFailure
            // 
            this.chkDSNFailure.Checked = false;
            this.chkDSNFailure.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDSNFailure.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDSNFailure.Location = new System.Drawing.Point(0, 68);
            this.chkDSNFailure.Name = "chkDSNFailure";
            this.chkDSNFailure.Size = new System.Drawing.Size(348, 24);
            this.chkDSNFailure.TabIndex = 20;
            this.chkDSNFailure.Text = "failure";
            this.chkDSNFailure.UIStyle = Xceed.UI.UIStyle.Flat;
            // 
            // chkDSNDelay
            // 
            this.chkDSNDelay.Checked = false;
            this.chkDSNDelay.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDSNDelay.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDSNDelay.Location = new System.Drawing.Point(0, 44);
            this.chkDSNDelay.Name = "chkDSNDelay";
            this.chkDSNDelay.Size = new System.Drawing.Size(348, 24);
            this.chkDSNDelay.TabIndex = 19;
            this.chkDSNDelay.Text = "delay";
            this.chkDSNDelay.UIStyle = Xceed.UI.UIStyle.Flat;
            // 
            // chkDSNSucess
            // 
            this.chkDSNSucess.Checked = false;
            this.chkDSNSucess.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkDSNSucess.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkDSNSucess.Location = new System.Drawing.Point(0, 20);
            this.chkDSNSucess.Name = "chkDSNSucess";
            this.chkDSNSucess.Size = new System.Drawing.Size(348, 24);
            this.chkDSNSucess.TabIndex = 18;
            this.chkDSNSucess.Text = "success";
            this.chkDSNSucess.UIStyle = Xceed.UI.UIStyle.Flat;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(348, 20);
            this.panelOptionsTop.TabIndex = 0;
            // 
            // ucCondMsgReport
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelOptions);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucCondMsgReport";
            this.Size = new System.Drawing.Size(368, 168);
            this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
            this.panelOptions.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
