using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Property page that gives one of the seeded anti-spam actions of PP4_ASACTIONS (blacklists,
	/// Bayesian filter, SPF, sender callout, spam characteristics) its spam category. The category
	/// is kept in the action's ARCHIVE_ID column, as the upgrade wizard maps it. With an override
	/// item ID the page edits that action whatever item the dialog was opened for, so one dialog
	/// can hold several of these pages; the category is kept in the item list as "CAT_ID" plus
	/// that ID.
	/// </summary>
	public class ucStep_Category : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblCategory;
		private Xceed.Editors.WinTextBox txtCategory;
		private Xceed.Editors.WinButton btnCategory;
		private System.ComponentModel.Container components = null;

		public ucStep_Category()
		{
			try
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				lblCategory.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_CATEGORY_LBLCATEGORY");
				btnCategory.Text = ResourceUtils.GetString("BTN_BROWSE");
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// The this() call builds the controls first, so picCaption exists when its image is
		/// replaced. OverrideItemID picks the PP4_ASACTIONS row and is the suffix of this page's
		/// "CAT_ID" item.
		/// </summary>
		public ucStep_Category(string OverrideTitle, string OverrideTitleDesc, string OverrideItemID, Image OverrideIcon, string OverrrideInformationText) : this()
		{
			this.OverrideTitle = OverrideTitle;
			this.OverrideTitleDesc = OverrideTitleDesc;
			this.OverrideItemID = OverrideItemID;
			this.picCaption.Image = OverrideIcon;
			this.OverrrideInformationText = OverrrideInformationText;
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing)
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}
		}

		#region BaseUCWizard

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// This page is a single-step wizard on its own.
			StepIndex = 1;
			StepCount = 1;

			Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_CATEGORY_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_CATEGORY_TITLEDESC");
			InformationText = this.OverrrideInformationText;

			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;

			EnableBack = true;
			EnableNext = true;

			try
			{
				// Tag holds either the designer's string "0" or an int id. Convert.ToInt32 reads
				// both, and 0 means no category.
				txtCategory.Tag = ItemDataList.GetItemValueInt("CAT_ID" + OverrideItemID, 0);

				// The name is looked up by the stored id; no category leaves the box empty.
				if (Convert.ToInt32(txtCategory.Tag) > 0)
				{
					txtCategory.TextBoxArea.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES", "CAT_ID=" + txtCategory.Tag.ToString(), "NAME");
				}
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// The id is written back before the check, so the item list matches the box even
				// when the page is refused.
				ItemDataList.UpdateItem("CAT_ID" + OverrideItemID, Convert.ToInt32(txtCategory.Tag));

				// A category counts as chosen only when its id is set and a name was found for it.
				if (Convert.ToInt32(txtCategory.Tag) == 0 || txtCategory.TextBoxArea.Text.Length == 0)
				{
					if (ShowMessages)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_CATEGORY_VALIDATION_NOCATEGORYSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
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

		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				// An override ID takes precedence over the item the dialog was opened for. PKID
				// below is set to that override ID.
				if (this.OverrideItemID.Length > 0)
				{
					ItemIdentifier = this.OverrideItemID;
				}

				// Opening the table sets errorCode on failure. A non-zero code shows the data
				// error dialog and stops the load.
				CodeBase.Data4 data = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ASACTIONS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dlg = new frmDataError(Folder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return false;
				}

				CodeBase.Field4 fARCHIVE_ID = new CodeBase.Field4(data, "ARCHIVE_ID");
				CodeBase.Field4 fC_DATE = new CodeBase.Field4(data, "C_DATE");
				CodeBase.Field4 fC_USER = new CodeBase.Field4(data, "C_USER");
				CodeBase.Field4 fLM_DATE = new CodeBase.Field4(data, "LM_DATE");
				CodeBase.Field4 fLM_USER = new CodeBase.Field4(data, "LM_USER");

				data.select("TAG_PK");
				// seek returns 0 only on an exact TAG_PK match. When no row matches, the list
				// items are left as they were.
				if (data.seek(Convert.ToInt32(ItemIdentifier)) == 0)
				{
					// Only CAT_ID carries the page's suffix. The date and user items are shared,
					// so the last page loaded sets them.
					ItemDataList.UpdateItem("CAT_ID" + OverrideItemID, fARCHIVE_ID.getInt());
					ItemDataList.UpdateItem("C_DATE", fC_DATE.str());
					ItemDataList.UpdateItem("C_USER", fC_USER.str());
					ItemDataList.UpdateItem("LM_DATE", fLM_DATE.str());
					ItemDataList.UpdateItem("LM_USER", fLM_USER.str());
				}
				data.close();

				// PKID is set even when no row matched.
				ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
				return false;
			}

			return true;
		}

		public override bool SavePropertyData()
		{
			try
			{
				// Without an override ID, the row comes from PKID. A missing PKID gives "0".
				string strItemIdentifier = (this.OverrideItemID.Length > 0 ? this.OverrideItemID : ItemDataList.GetItemValueStr("PKID", "0"));

				CodeBase.Data4 data = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_ASACTIONS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dlg = new frmDataError(Folder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return false;
				}

				CodeBase.Field4 fARCHIVE_ID = new CodeBase.Field4(data, "ARCHIVE_ID");
				CodeBase.Field4 fLM_DATE = new CodeBase.Field4(data, "LM_DATE");
				CodeBase.Field4 fLM_USER = new CodeBase.Field4(data, "LM_USER");

				data.select("TAG_PK");
				if (data.seek(Convert.ToInt32(strItemIdentifier)) == 0)
				{
					// The table stays locked for the time the three fields are assigned.
					data.lockAll();
					fARCHIVE_ID.assignInt(ItemDataList.GetItemValueInt("CAT_ID" + OverrideItemID, 0));
					// The stamp is 14 digits, year down to second, followed by a "\0" character.
					fLM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					fLM_USER.assignUnicode(Folder.Component.Computer.User.Username);
					data.unlock();
				}
				data.close();
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}

			return true;
		}

		#endregion

		private void btnCategory_Click(object sender, System.EventArgs e)
		{
			frmSelectCategory frmCategory = new frmSelectCategory();

			// The current id is passed so the dialog starts on the category chosen so far.
			frmCategory.FillList(this.Folder, Convert.ToInt32(txtCategory.Tag));

			if (frmCategory.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				// Name and id are set together, so ValidateData finds both.
				txtCategory.TextBoxArea.Text = frmCategory.SelectedItem.Name;
				txtCategory.Tag = frmCategory.SelectedItem.ID;
			}
			frmCategory.Dispose();
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Category));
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
			// ucStep_Category
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.txtCategory);
			this.Controls.Add(this.lblCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_Category";
			this.Size = new System.Drawing.Size(588, 300);
			((System.ComponentModel.ISupportInitialize)(this.txtCategory)).EndInit();
			this.txtCategory.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
