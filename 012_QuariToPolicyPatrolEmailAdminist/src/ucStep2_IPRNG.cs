/*
 * A wizard step control that lets the user choose one category and carries its ID between the
 * wizard's shared ItemDataList and the screen. The ID lives in the text box's Tag while the
 * category name is shown read-only in the box. Init reads CAT_ID from ItemDataList and looks up
 * the name in the codebase. The browse button replaces both the ID and the name with a dialog
 * selection. ValidateData writes the ID back to ItemDataList. The control's size is loaded on
 * construction and saved on dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Data;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep2_IPRNG : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblCategory;
		private Xceed.Editors.WinTextBox txtCategory;
		private Xceed.Editors.WinButton btnCategory;
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
    private System.ComponentModel.Container components = null;

		/// <summary>
		/// Font and stored size are applied after InitializeComponent so they override the designer
		/// values; any failure is shown in an exception dialog instead of being thrown to the
		/// caller.
		/// </summary>
		public ucStep2_IPRNG()
		{
			try
			{
				//InitializeComponent:
				InitializeComponent();

        //update form font
        Resources.ResourceUtils.UpdateFont(this);

        //set size of form 
        LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				//Translate Texts:
				lblCategory.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_LBLCATEGORY");

				btnCategory.Text = ResourceUtils.GetString("BTN_BROWSE");
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Überschrieben: Dispose
		/// </summary>
		/// <param name="disposing">Angabe, ob die Ressourcen verworfen werden sollen</param>
		protected override void Dispose(bool disposing)
		{
			try
			{
				//Component? -> Dispose
				if(disposing)
				{
          //save size of form
          LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}

				//base:
				base.Dispose(disposing);

			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}

		}




		#region BaseUCWizard

		/// <summary>
		/// Reports a fixed position of step 2 of 3 with both Back and Next enabled, then restores
		/// the previously chosen category.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			//Step:
			StepIndex = 2;
			StepCount = 3;

			//Titles:
			Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_TITLEDESC");

			InformationText = "";

			//Images:
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;

			//Button:
			EnableBack = true;
			EnableNext = true;


			//Eigenschaften:
			try
			{
				//Load CAT_ID:
				txtCategory.Tag = ItemDataList.GetItemValueInt("CAT_ID", 0);

				//Display Category:
				if (Convert.ToInt32 (txtCategory.Tag) > 0)
				{
					// Only a positive ID triggers a lookup, reading the NAME column of
					// PP4_ASCATEGORIES with a filter such as CAT_ID=5; with ID 0 the text box
					// stays empty.
					txtCategory.TextBoxArea.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES", string.Concat("CAT_ID=", txtCategory.Tag.ToString()), "NAME");
				}
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}

		}

		/// <summary>
		/// CAT_ID is written to ItemDataList before the check, so it is stored even when validation
		/// then fails. The step is rejected when the ID is 0 or no name is shown, and the message
		/// appears only if ShowMessages is set.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				//Update ItemDataList:
				ItemDataList.UpdateItem("CAT_ID", txtCategory.Tag.ToString());


				if(Convert.ToInt32(txtCategory.Tag) == 0 || txtCategory.TextBoxArea.Text.Length == 0)
				{
					if(ShowMessages)
					{
					  MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP2_VALIDATION_NOCATEGORYSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					//false:
					return false;
				}
			}
			catch (Exception ex)
			{
        frmException frmEx = new frmException(ex, this.Folder.Component);
        frmEx.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Each call builds a new step instance, and the method returns null if construction
		/// throws.
		/// </summary>
		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep1_IPRNG();
			}
			catch (Exception ex)
			{
        frmException frmEx = new frmException(ex, this.Folder.Component);
        frmEx.ShowDialog();
			}

			return null;
		}

		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep3_IPRNG();
			}
			catch (Exception ex)
			{
        frmException frmEx = new frmException(ex, this.Folder.Component);
        frmEx.ShowDialog();
			}

			return null;
		}

		#endregion




		/// <summary>
		/// Tag starts as the designer string "0" and later holds the selected ID. The dialog is
		/// pre-filled with the current ID, and only an OK result replaces both name and ID.
		/// </summary>
		private void btnCategory_Click(object sender, System.EventArgs e)
		{
			frmSelectCategory frmCategory = new frmSelectCategory();

			frmCategory.FillList(this.Folder, Convert.ToInt32(txtCategory.Tag));

			if (frmCategory.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				txtCategory.TextBoxArea.Text = frmCategory.SelectedItem.Name;
				txtCategory.Tag = frmCategory.SelectedItem.ID;
			}
		}


		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf
		/// nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_IPRNG));
      this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.lblCategory = new System.Windows.Forms.Label();
      this.txtCategory = new Xceed.Editors.WinTextBox();
      this.btnCategory = new Xceed.Editors.WinButton();
      ((System.ComponentModel.ISupportInitialize)(this.txtCategory)).BeginInit();
      this.txtCategory.SuspendLayout();
      this.SuspendLayout();
      // 
      // picCaption
      // 
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(12, 248);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(28, 32);
      this.picCaption.TabIndex = 18;
      this.picCaption.TabStop = false;
      this.picCaption.Visible = false;
      // 
      // lblCategory
      // 
      this.lblCategory.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblCategory.Location = new System.Drawing.Point(0, 0);
      this.lblCategory.Name = "lblCategory";
      this.lblCategory.Size = new System.Drawing.Size(588, 16);
      this.lblCategory.TabIndex = 19;
      this.lblCategory.Text = "specify category:";
      // 
      // txtCategory
      // 
      // 
      // txtCategory.TextBoxArea
      // 
      this.txtCategory.Controls.Add(this.txtCategory.TextBoxArea);
      this.txtCategory.Controls.Add(this.btnCategory);
      this.txtCategory.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtCategory.DropDownButton = null;
      this.txtCategory.Location = new System.Drawing.Point(0, 16);
      this.txtCategory.Name = "txtCategory";
      this.txtCategory.Size = new System.Drawing.Size(588, 20);
      this.txtCategory.TabIndex = 20;
      this.txtCategory.Tag = "0";
      this.txtCategory.TextBoxArea.Name = "";
      this.txtCategory.TextBoxArea.ReadOnly = true;
      this.txtCategory.TextBoxArea.TabIndex = 0;
      this.txtCategory.TextBoxArea.TabStop = false;
      this.txtCategory.UIStyle = Xceed.UI.UIStyle.Office2003;
      // 
      // btnCategory
      // 
      this.btnCategory.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCategory.Location = new System.Drawing.Point(562, 0);
      this.btnCategory.Name = "btnCategory";
      this.btnCategory.Size = new System.Drawing.Size(24, 18);
      this.btnCategory.TabIndex = 1;
      this.btnCategory.Text = "...";
      this.btnCategory.Click += new System.EventHandler(this.btnCategory_Click);
      // 
      // ucStep2_IPRNG
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.txtCategory);
      this.Controls.Add(this.lblCategory);
      this.Controls.Add(this.picCaption);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucStep2_IPRNG";
      this.Size = new System.Drawing.Size(588, 300);
      ((System.ComponentModel.ISupportInitialize)(this.txtCategory)).EndInit();
      this.txtCategory.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
