/*
 * User control that edits the single address a redirect action sends mail to. The owner first
 * calls SetData to store the rule's folder and current address. The user then types an address or
 * picks users for that folder with the browse button. ValidateSelection rejects input that is
 * blank or contains a comma. GetData returns the text as both the data and its description. The
 * control's size is restored at construction and saved again on dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Grid;
using Xceed.Editors;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActPriRedirect : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.Label lblAddress;
		private Xceed.Editors.WinTextBox txtEmail;
		private Xceed.Editors.WinButton btnEmail;
		private System.ComponentModel.Container components = null;

		BaseAction Action=null;

		/// <summary>
		/// This stays null until SetData runs, and btnEmail_Click passes it to FillList, so SetData
		/// must come before browsing.
		/// </summary>
		private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder=null;

		public ucActPriRedirect(BaseAction Action):base()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				// Restores a stored size for this control, keyed by the executing assembly;
				// Dispose saves it back through SaveControlSize.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
				
				//Apply translation
				lblAddress.Text = ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIREDIRECT_LBLADDRESS");						
				btnEmail.Text = ResourceUtils.GetString("BTN_BROWSE");

				// This is assigned last, so if any earlier step throws, the exception form is
				// shown and Action stays null.
				this.Action = Action;
			}
			catch(Exception exp)
			{
				// Errors are shown in the exception form instead of being rethrown, and each
				// handler in this control does the same.
				frmException exfrm = new frmException(exp);				
				exfrm.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing)
				{
					// The size is saved only on an explicit dispose, and before the child
					// components are released.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
					
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception exp)
			{
				frmException exfrm = new frmException(exp);				
				exfrm.ShowDialog();
			}
		}
		

		///<summary>Provides the caption image evaluated by select form</summary>
		public override Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}

		///<summary>Provides the page image for the selected caption image evaluated by the select form</summary>
		public override Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}

		///<summary>This method will provide information about the minimum
		///size the user control can be.</summary>
		public override Size MinimumSize
		{
			get
			{
				return new Size(450,200);
			}
		}

		///<summary>
		///Sets the folder and the redirect address to the control
		///</summary>
		///<param name="Folder">The folder the rule belongs to</param> 
		///<param name="Data">A string containing the redirect address</param> 
		public override void SetData(PP_Folder Folder,string Data)
		{
			try
			{
				//Save current folder for use later on
				this.Folder = Folder;
				txtEmail.Text=Data;
			}
			catch(Exception exp)
			{
				frmException exfrm = new frmException(exp);				
				exfrm.ShowDialog();
			}
		}

		///<summary>
		///Gets the address the user has entered
		///</summary>
		///<param name="Data">Receives the entered address</param>
		///<param name="Description">Receives the description of the entered address</param>
		public override void GetData(out string Data, out string Description)
		{
			// Both outputs are preset to empty, so they are still assigned if reading the text
			// throws.
			Data="";
			Description="";
			try
			{
				Data=txtEmail.Text;
				// No separate display text exists, so the description is the address itself.
				Description=txtEmail.Text;
			}
			catch(Exception exp)
			{
				frmException exfrm = new frmException(exp);				
				exfrm.ShowDialog();
			}
		}

		///<summary>
		///Validates the user have made correct selections
		///</summary>
		///<param name="ShowMessage">If true then a message box will be provded to indicate 
		///the error in validation.</param>
		///<returns>true if user made appropriate selections else false</returns>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{				
				// Whitespace-only input counts as empty: "   " trims to length 0 and fails.
				if(txtEmail.Text.Trim().Length==0)
				{
					if(ShowMessage==true)
					{
						MessageBox.Show(this.FindForm(),ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIREDIRECT_VALIDATION_NOOPTIONSELECTED"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					return false;
				}

				//Validate that ucActPriRedirect doesnt contain multiple email addresses...
				if(txtEmail.Text.IndexOf(",") != -1)
				{
					if(ShowMessage==true)
					{
						MessageBox.Show(this.FindForm(),ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIREDIRECT_VALIDATION_MULTIPLEADDRESS"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					return false;
				}

			}
			catch(Exception exp)
			{
				frmException exfrm = new frmException(exp);				
				exfrm.ShowDialog();
			}
			// Reached when both checks pass, and also after an exception has been caught and
			// shown.
			return true;
		}

		private void ucActPriRedirect_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// The top spacer takes half the height minus 20, which pushes the label and the
				// box down; a height of 112 gives 112/2 - 20 = 36.
				panelOptionsTop.Height = this.Height/2 - 20;
			}
			catch(Exception exp)
			{
				frmException exfrm = new frmException(exp);				
				exfrm.ShowDialog();
			}
		}

		#region "User Selection Selection routines"
		
		private void btnEmail_Click(object sender, System.EventArgs e)
		{
			//Get a List of users for this folder
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUser SelectUser = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUser(false);
			// Lists the users of the folder that SetData stored.
			SelectUser.FillList(Folder,true);
			if(SelectUser.ShowDialog(this) == DialogResult.OK)
			{
				// The selection replaces any typed text; if SelectedAddresses contains a comma,
				// ValidateSelection rejects it later.
				txtEmail.Text=SelectUser.SelectedAddresses;
			}
			SelectUser.Dispose();		
		}
		
		#endregion
		#region "Windows Designer Variables"		
		/// <summary>
		/// panelOptionsTop, lblAddress and txtEmail are all docked to the top and stack in that
		/// order, because WinForms docks the last-added control first. The browse button sits
		/// inside txtEmail, docked right. Both picture boxes stay hidden and only supply the
		/// images.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActPriRedirect));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.lblAddress = new System.Windows.Forms.Label();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.txtEmail = new Xceed.Editors.WinTextBox();
			this.btnEmail = new Xceed.Editors.WinButton();
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
			this.txtEmail.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(32, 76);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(8, 76);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// lblAddress
			// 
			this.lblAddress.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAddress.Location = new System.Drawing.Point(0, 16);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(456, 15);
			this.lblAddress.TabIndex = 9;
			this.lblAddress.Text = "address:";
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(456, 16);
			this.panelOptionsTop.TabIndex = 22;
			// 
			// txtEmail
			// 
			this.txtEmail.Controls.Add(this.txtEmail.TextBoxArea);
			this.txtEmail.Controls.Add(this.btnEmail);
			this.txtEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtEmail.DropDownButton = null;
			this.txtEmail.Location = new System.Drawing.Point(0, 31);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(456, 20);
			this.txtEmail.TabIndex = 84;
			// 
			// txtEmail.TextBoxArea
			// 
			this.txtEmail.TextBoxArea.Name = "";
			this.txtEmail.TextBoxArea.SelectOnFocus = true;
			this.txtEmail.TextBoxArea.TabIndex = 0;
			this.txtEmail.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnEmail
			// 
			this.btnEmail.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnEmail.Location = new System.Drawing.Point(430, 0);
			this.btnEmail.Name = "btnEmail";
			this.btnEmail.Size = new System.Drawing.Size(24, 18);
			this.btnEmail.TabIndex = 1;
			this.btnEmail.Text = "...";
			this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
			// 
			// ucActPriRedirect
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.panelOptionsTop);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActPriRedirect";
			this.Size = new System.Drawing.Size(456, 112);
			this.Resize += new System.EventHandler(this.ucActPriRedirect_Resize);
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
			this.txtEmail.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		
	
	}
}
