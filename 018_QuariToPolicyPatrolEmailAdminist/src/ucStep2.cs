using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step (and property page) of the secondary actions of a category: add a header, add
	/// a tag template to the subject, set the SCL, add the sender or its IP to the blacklist. The
	/// choices go to ItemDataList as SEC_HEAD, SEC_HEAD_NAME, SEC_HEAD_VALUE, SEC_TAG, SEC_TAG_ID,
	/// SEC_SCL, SEC_SCL_ID, SEC_BLACKLIST_EMAIL and SEC_BLACKLIST_IP, which ucStep3 writes for a
	/// new category and ucStep1 for an existing one.
	/// </summary>
	public class ucStep2 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		#region Windows designer
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinCheckBox chkHeader;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Label lblXHeader;
		private Xceed.Editors.WinTextBox txtXHeaderName;
		private Xceed.Editors.WinTextBox txtXHeaderValue;
		private Xceed.Editors.WinCheckBox chkTag;
		private System.Windows.Forms.Panel panelTag;
		private System.Windows.Forms.Label lblTag;
		private Xceed.Editors.WinTextBox txtTemplate;
		private Xceed.Editors.WinButton btnTemplate;
		private Xceed.Editors.WinCheckBox chkSCL;
		private System.Windows.Forms.Panel panelSCL;
		private System.Windows.Forms.Label lblSCL;
		private Xceed.Editors.WinComboBox comboSCL;
		private Xceed.Editors.WinButton btnComboSCL;
		private Xceed.Editors.WinCheckBox chkBlacklist;
		private Xceed.Editors.WinCheckBox chkBlacklistIP;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.Container components = null;
		#endregion Windows designer

		public ucStep2()
		{
			try
			{
				InitializeComponent();

				// The font and the saved size are applied before the texts are set.
				// SaveControlSize in Dispose writes the size back.
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				chkHeader.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_CHKHEADER");
				lblXHeader.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_LBLHEADER");
				chkTag.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_CHKADDTAG");
				lblTag.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_LBLTAG");
				btnTemplate.Text = ResourceUtils.GetString("BTN_BROWSE");
				chkSCL.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_CHKSETSCL");
				lblSCL.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_LBLSCLVALUE");
				// Item 0 is SCL -1, so the stored value is the index minus one.
				comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_-1") });
				// Items 1 to 10 hold SCL 0 to 9. With item 0 this makes eleven items, so stored
				// values range from -1 to 9.
				for (int i = 0; i <= 9; i++)
				{
					comboSCL.Items.Add(new object[] { ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_" + i.ToString()) });
				}
				// Index 8 is SCL 7, the same default Init uses when no SCL value is stored.
				comboSCL.SelectedIndex = 8;
				chkBlacklist.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_CHKBLACKLIST");
				chkBlacklistIP.Text = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_CHKBLACKLISTIP");
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex);
				frmE.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The size is saved while the controls still exist, before the components are
					// disposed.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		#region Public methods
		/// <summary>
		/// Shows the stored secondary actions. A reject leaves no message to mark, so with reject as
		/// the primary action the header, tag and SCL actions are cleared and locked.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 2;
			StepCount = 3;
			Title = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				chkHeader.Checked = ItemDataList.GetItemValueBool("SEC_HEAD", false);
				txtXHeaderName.Text = ItemDataList.GetItemValueStr("SEC_HEAD_NAME", "");
				txtXHeaderValue.Text = ItemDataList.GetItemValueStr("SEC_HEAD_VALUE", "");
				chkTag.Checked = ItemDataList.GetItemValueBool("SEC_TAG", false);
				// The tag holds the template id, and 0 means none. The designer starts it as the
				// string "0", which Convert.ToInt32 also reads.
				txtTemplate.Tag = ItemDataList.GetItemValueInt("SEC_TAG_ID", 0);
				if (Convert.ToInt32(txtTemplate.Tag) != 0)
				{
					// The name is looked up only for a non-zero id, so an empty box means no
					// template.
					txtTemplate.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + txtTemplate.Tag.ToString(), "NAME");
				}
				chkSCL.Checked = ItemDataList.GetItemValueBool("SEC_SCL", false);
				if (chkSCL.Checked)
				{
					// The stored value plus one gives the index, so SCL 7 becomes index 8. With
					// SCL unticked, the combo keeps its current selection.
					comboSCL.SelectedIndex = ItemDataList.GetItemValueInt("SEC_SCL_ID", 7) + 1;
				}
				chkBlacklist.Checked = ItemDataList.GetItemValueBool("SEC_BLACKLIST_EMAIL", false);
				chkBlacklistIP.Checked = ItemDataList.GetItemValueBool("SEC_BLACKLIST_IP", false);

				// This runs after the stored values are loaded, so a reject overrides them.
				bool reject = (ItemDataList.GetItemValueInt("PRI_ACT", 0) == 1);
				chkHeader.Enabled = !reject;
				chkTag.Enabled = !reject;
				chkSCL.Enabled = !reject;
				if (reject)
				{
					// Unticking raises CheckedChanged, which also disables the matching panel.
					chkHeader.Checked = false;
					chkTag.Checked = false;
					chkSCL.Checked = false;
				}
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Stores the choices, then checks that a ticked header has a name and value, a ticked tag
		/// a template and a ticked SCL a value.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// The values are stored before the checks, so a failed validation still leaves
				// them in ItemDataList. An unticked action stores an empty name or value and an id
				// of 0.
				base.ItemDataList.UpdateItem("SEC_HEAD", chkHeader.Checked);
				base.ItemDataList.UpdateItem("SEC_HEAD_NAME", chkHeader.Checked ? txtXHeaderName.Text : "");
				base.ItemDataList.UpdateItem("SEC_HEAD_VALUE", chkHeader.Checked ? txtXHeaderValue.Text : "");
				base.ItemDataList.UpdateItem("SEC_TAG", chkTag.Checked);
				base.ItemDataList.UpdateItem("SEC_TAG_ID", chkTag.Checked ? Convert.ToInt32(txtTemplate.Tag) : 0);
				base.ItemDataList.UpdateItem("SEC_SCL", chkSCL.Checked);
				// The index minus one is stored, so index 8 stores SCL 7. An unticked SCL stores
				// 0.
				base.ItemDataList.UpdateItem("SEC_SCL_ID", chkSCL.Checked ? comboSCL.SelectedIndex - 1 : 0);
				base.ItemDataList.UpdateItem("SEC_BLACKLIST_EMAIL", chkBlacklist.Checked);
				base.ItemDataList.UpdateItem("SEC_BLACKLIST_IP", chkBlacklistIP.Checked);

				// The checks run in order and stop at the first failure. With ShowMessages false
				// they fail without a message. Text made only of spaces counts as empty.
				if (chkHeader.Checked && txtXHeaderName.Text.Trim().Length == 0)
				{
					if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_VALIDATION_NOHEADERNAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				if (chkHeader.Checked && txtXHeaderValue.Text.Trim().Length == 0)
				{
					if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_VALIDATION_NOHEADERVALUESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				if (chkTag.Checked && Convert.ToInt32(txtTemplate.Tag) == 0)
				{
					if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_VALIDATION_NOTAGSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// Free text is disabled, so -1 means only that nothing is selected.
				if (chkSCL.Checked && comboSCL.SelectedIndex == -1)
				{
					if (ShowMessages) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_CATEGORIES_WIZARD_STEP2_VALIDATION_NOSCLSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, base.Folder.Component);
				frmE.ShowDialog();
			}
			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// Each call builds a new step. After an error is shown here, the method returns
				// null.
				return new ucStep1();
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, base.Folder.Component);
				frmE.ShowDialog();
			}
			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep3();
			}
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, base.Folder.Component);
				frmE.ShowDialog();
			}
			return null;
		}
		#endregion Public methods

		#region Event handlers
		private void chkHeader_CheckedChanged(object sender, System.EventArgs e)
		{
			// The panels start disabled in the designer and follow their checkbox from then on.
			panelHeader.Enabled = chkHeader.Checked;
		}

		private void chkTag_CheckedChanged(object sender, System.EventArgs e)
		{
			panelTag.Enabled = chkTag.Checked;
		}

		private void chkSCL_CheckedChanged(object sender, System.EventArgs e)
		{
			panelSCL.Enabled = chkSCL.Checked;
		}

		private void btnTemplate_Click(object sender, System.EventArgs e)
		{
			frmSelectTemplate frmT = new frmSelectTemplate("TAG");
			// The current id is passed to the list. Cancel leaves the name and id unchanged, and
			// the dialog is disposed either way.
			frmT.FillListEx(base.Folder, MiscUtils.ToInt32(txtTemplate.Tag));
			if (frmT.ShowDialog(this) == DialogResult.OK)
			{
				txtTemplate.Text = frmT.SelectedItem.Name;
				// The tag now holds the id from the list, which ValidateData reads with
				// Convert.ToInt32.
				txtTemplate.Tag = frmT.SelectedItem.ID;
			}
			frmT.Dispose();
		}

		private void comboSCL_Click(object sender, System.EventArgs e)
		{
			// The text area is read-only, so a click on it opens or closes the list.
			comboSCL.DroppedDown = !comboSCL.DroppedDown;
		}
		#endregion Event handlers

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.chkHeader = new Xceed.Editors.WinCheckBox();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.lblXHeader = new System.Windows.Forms.Label();
			this.txtXHeaderName = new Xceed.Editors.WinTextBox();
			this.txtXHeaderValue = new Xceed.Editors.WinTextBox();
			this.chkTag = new Xceed.Editors.WinCheckBox();
			this.panelTag = new System.Windows.Forms.Panel();
			this.lblTag = new System.Windows.Forms.Label();
			this.txtTemplate = new Xceed.Editors.WinTextBox();
			this.btnTemplate = new Xceed.Editors.WinButton();
			this.chkSCL = new Xceed.Editors.WinCheckBox();
			this.panelSCL = new System.Windows.Forms.Panel();
			this.lblSCL = new System.Windows.Forms.Label();
			this.comboSCL = new Xceed.Editors.WinComboBox();
			this.btnComboSCL = new Xceed.Editors.WinButton();
			this.chkBlacklist = new Xceed.Editors.WinCheckBox();
			this.chkBlacklistIP = new Xceed.Editors.WinCheckBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.panelTag.SuspendLayout();
			this.panelSCL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboSCL)).BeginInit();
			this.comboSCL.SuspendLayout();
			this.SuspendLayout();
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.chkBlacklistIP);
			this.winPanel1.Controls.Add(this.chkBlacklist);
			this.winPanel1.Controls.Add(this.panelSCL);
			this.winPanel1.Controls.Add(this.chkSCL);
			this.winPanel1.Controls.Add(this.panelTag);
			this.winPanel1.Controls.Add(this.chkTag);
			this.winPanel1.Controls.Add(this.panelHeader);
			this.winPanel1.Controls.Add(this.chkHeader);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(416, 292);
			this.winPanel1.TabIndex = 0;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// chkHeader
			// 
			this.chkHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkHeader.Name = "chkHeader";
			this.chkHeader.Size = new System.Drawing.Size(416, 20);
			this.chkHeader.TabIndex = 0;
			this.chkHeader.Text = "add header";
			this.chkHeader.CheckedChanged += new System.EventHandler(this.chkHeader_CheckedChanged);
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.txtXHeaderValue);
			this.panelHeader.Controls.Add(this.txtXHeaderName);
			this.panelHeader.Controls.Add(this.lblXHeader);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.DockPadding.Left = 12;
			this.panelHeader.Enabled = false;
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(416, 56);
			this.panelHeader.TabIndex = 1;
			// 
			// lblXHeader
			// 
			this.lblXHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblXHeader.Name = "lblXHeader";
			this.lblXHeader.Size = new System.Drawing.Size(404, 16);
			this.lblXHeader.TabIndex = 0;
			this.lblXHeader.Text = "header name and value:";
			// 
			// txtXHeaderName
			// 
			this.txtXHeaderName.Controls.Add(this.txtXHeaderName.TextBoxArea);
			this.txtXHeaderName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtXHeaderName.DropDownButton = null;
			this.txtXHeaderName.Name = "txtXHeaderName";
			this.txtXHeaderName.Size = new System.Drawing.Size(404, 20);
			this.txtXHeaderName.TabIndex = 1;
			this.txtXHeaderName.TextBoxArea.MaxLength = 100;
			this.txtXHeaderName.TextBoxArea.Name = "";
			// 
			// txtXHeaderValue
			// 
			this.txtXHeaderValue.Controls.Add(this.txtXHeaderValue.TextBoxArea);
			this.txtXHeaderValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtXHeaderValue.DropDownButton = null;
			this.txtXHeaderValue.Name = "txtXHeaderValue";
			this.txtXHeaderValue.Size = new System.Drawing.Size(404, 20);
			this.txtXHeaderValue.TabIndex = 2;
			this.txtXHeaderValue.TextBoxArea.MaxLength = 100;
			this.txtXHeaderValue.TextBoxArea.Name = "";
			// 
			// chkTag
			// 
			this.chkTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkTag.Name = "chkTag";
			this.chkTag.Size = new System.Drawing.Size(416, 20);
			this.chkTag.TabIndex = 2;
			this.chkTag.Text = "add tag";
			this.chkTag.CheckedChanged += new System.EventHandler(this.chkTag_CheckedChanged);
			// 
			// panelTag
			// 
			this.panelTag.Controls.Add(this.txtTemplate);
			this.panelTag.Controls.Add(this.lblTag);
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTag.DockPadding.Left = 12;
			this.panelTag.Enabled = false;
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(416, 40);
			this.panelTag.TabIndex = 3;
			// 
			// lblTag
			// 
			this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new System.Drawing.Size(404, 16);
			this.lblTag.TabIndex = 0;
			this.lblTag.Text = "tag:";
			// 
			// txtTemplate
			// 
			this.txtTemplate.Controls.Add(this.txtTemplate.TextBoxArea);
			this.txtTemplate.Controls.Add(this.btnTemplate);
			this.txtTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplate.DropDownButton = null;
			this.txtTemplate.Name = "txtTemplate";
			this.txtTemplate.Size = new System.Drawing.Size(404, 20);
			this.txtTemplate.TabIndex = 1;
			this.txtTemplate.Tag = "0";
			this.txtTemplate.TextBoxArea.Name = "";
			this.txtTemplate.TextBoxArea.ReadOnly = true;
			// 
			// btnTemplate
			// 
			this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnTemplate.Name = "btnTemplate";
			this.btnTemplate.Size = new System.Drawing.Size(24, 18);
			this.btnTemplate.TabIndex = 1;
			this.btnTemplate.Text = "...";
			this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
			// 
			// chkSCL
			// 
			this.chkSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSCL.Name = "chkSCL";
			this.chkSCL.Size = new System.Drawing.Size(416, 20);
			this.chkSCL.TabIndex = 4;
			this.chkSCL.Text = "set SCL";
			this.chkSCL.CheckedChanged += new System.EventHandler(this.chkSCL_CheckedChanged);
			// 
			// panelSCL
			// 
			this.panelSCL.Controls.Add(this.comboSCL);
			this.panelSCL.Controls.Add(this.lblSCL);
			this.panelSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSCL.DockPadding.Left = 12;
			this.panelSCL.Enabled = false;
			this.panelSCL.Name = "panelSCL";
			this.panelSCL.Size = new System.Drawing.Size(416, 40);
			this.panelSCL.TabIndex = 5;
			// 
			// lblSCL
			// 
			this.lblSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSCL.Name = "lblSCL";
			this.lblSCL.Size = new System.Drawing.Size(404, 16);
			this.lblSCL.TabIndex = 0;
			this.lblSCL.Text = "SCL value:";
			// 
			// comboSCL
			// 
			this.comboSCL.AllowFreeText = false;
			this.comboSCL.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
				new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboSCL.Controls.Add(this.comboSCL.TextBoxArea);
			this.comboSCL.Controls.Add(this.btnComboSCL);
			this.comboSCL.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboSCL.DropDownButton = this.btnComboSCL;
			this.comboSCL.Name = "comboSCL";
			this.comboSCL.Size = new System.Drawing.Size(128, 21);
			this.comboSCL.TabIndex = 1;
			this.comboSCL.TextBoxArea.Name = "";
			this.comboSCL.TextBoxArea.ReadOnly = true;
			this.comboSCL.Click += new System.EventHandler(this.comboSCL_Click);
			// 
			// btnComboSCL
			// 
			this.btnComboSCL.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.btnComboSCL.CanSelect = false;
			this.btnComboSCL.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnComboSCL.Name = "btnComboSCL";
			this.btnComboSCL.Size = new System.Drawing.Size(16, 19);
			this.btnComboSCL.TabIndex = 1;
			// 
			// chkBlacklist
			// 
			this.chkBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBlacklist.Name = "chkBlacklist";
			this.chkBlacklist.Size = new System.Drawing.Size(416, 20);
			this.chkBlacklist.TabIndex = 6;
			this.chkBlacklist.Text = "add sender to blacklist";
			// 
			// chkBlacklistIP
			// 
			this.chkBlacklistIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBlacklistIP.Name = "chkBlacklistIP";
			this.chkBlacklistIP.Size = new System.Drawing.Size(416, 20);
			this.chkBlacklistIP.TabIndex = 7;
			this.chkBlacklistIP.Text = "add sender ip to blacklist";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(352, 260);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 8;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep2
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep2";
			this.Size = new System.Drawing.Size(416, 292);
			this.winPanel1.ResumeLayout(false);
			this.panelHeader.ResumeLayout(false);
			this.panelTag.ResumeLayout(false);
			this.panelSCL.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboSCL)).EndInit();
			this.comboSCL.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
