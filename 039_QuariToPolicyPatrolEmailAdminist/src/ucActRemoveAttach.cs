/*
 * Edits and serializes the settings of the remove-attachments action as a pipe-separated data
 * string. "N" stands for standard attachments, "I" for inline attachments, and "F" followed by an
 * ID names a filter. SetData parses a stored string into the combo and filter controls, and
 * GetData rebuilds the string from them. GetComponentIDList and TranslateData work on the same
 * string: the first extracts the filter IDs it refers to, and the second remaps those IDs. SetData
 * must run before the filter button is used, because it stores the folder that the filter lookup
 * and the selection dialog need.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActRemoveAttach : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelFilter;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private Xceed.Editors.WinComboBox comboCheck;
		private Xceed.Editors.WinButton btnCheck;
		private System.Windows.Forms.Label lblType;
		private Xceed.Editors.WinCheckBox chkFilter;
		private Xceed.Editors.WinTextBox txtFilter;
		private Xceed.Editors.WinButton btnFilter;
		private System.ComponentModel.Container components = null;

		private BaseAction Action		= null;
		/// <summary>
		/// Set by SetData; read when a filter name is looked up and when the filter selection
		/// dialog is filled.
		/// </summary>
		private PP_Folder Folder		= null;

		public ucActRemoveAttach(BaseAction Action)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				lblType.Text				= ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_LBLATTACHMENTTYPE");
				chkFilter.Text				= ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_CHKONLYINFILTER");

				// The item order is significant: index 0 means all attachments, 1 inline only and
				// 2 standard only, and SetData and GetData both rely on it.
				comboCheck.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ALLATTACHMANETS"));
				comboCheck.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_INLINEATTACHMENTSONLY"));
				comboCheck.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_STANDARDATTACHMENTSONLY"));

				this.Action				= Action;
			}
			catch(Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Persists the control's current size before disposal, pairing with the size
					// loaded in the constructor.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActRemoveAttach));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelFilter = new System.Windows.Forms.Panel();
			this.txtFilter = new Xceed.Editors.WinTextBox();
			this.btnFilter = new Xceed.Editors.WinButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.comboCheck = new Xceed.Editors.WinComboBox();
			this.btnCheck = new Xceed.Editors.WinButton();
			this.lblType = new System.Windows.Forms.Label();
			this.chkFilter = new Xceed.Editors.WinCheckBox();
			this.panelFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFilter)).BeginInit();
			this.txtFilter.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboCheck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboCheck.DropDownControl)).BeginInit();
			this.comboCheck.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(8, 112);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(32, 108);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(448, 8);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 28);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(448, 4);
			this.panel1.TabIndex = 29;
			// 
			// panelFilter
			// 
			this.panelFilter.Controls.Add(this.txtFilter);
			this.panelFilter.Controls.Add(this.panel3);
			this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFilter.Enabled = false;
			this.panelFilter.Location = new System.Drawing.Point(0, 52);
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(448, 21);
			this.panelFilter.TabIndex = 2;
			// 
			// txtFilter
			// 
			this.txtFilter.Controls.Add(this.txtFilter.TextBoxArea);
			this.txtFilter.Controls.Add(this.btnFilter);
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilter.DropDownButton = null;
			this.txtFilter.Location = new System.Drawing.Point(16, 0);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new System.Drawing.Size(432, 20);
			this.txtFilter.TabIndex = 35;
			// 
			// txtFilter.TextBoxArea
			// 
			this.txtFilter.TextBoxArea.Name = "";
			this.txtFilter.TextBoxArea.ReadOnly = true;
			this.txtFilter.TextBoxArea.TabIndex = 0;
			this.txtFilter.TextBoxArea.TabStop = false;
			this.txtFilter.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// btnFilter
			// 
			this.btnFilter.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFilter.Location = new System.Drawing.Point(406, 0);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(24, 18);
			this.btnFilter.TabIndex = 1;
			this.btnFilter.Text = "...";
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(16, 21);
			this.panel3.TabIndex = 34;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.comboCheck);
			this.panel4.Controls.Add(this.lblType);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 8);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(448, 20);
			this.panel4.TabIndex = 0;
			// 
			// comboCheck
			// 
			this.comboCheck.AllowFreeText = false;
			this.comboCheck.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
				new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboCheck.Controls.Add(this.comboCheck.TextBoxArea);
			this.comboCheck.Controls.Add(this.btnCheck);
			this.comboCheck.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboCheck.DropDownButton = this.btnCheck;
			// 
			// comboCheck.DropDownControl
			// 
			this.comboCheck.DropDownControl.Size = new System.Drawing.Size(218, 48);
			this.comboCheck.DropDownControl.TabIndex = 0;
			this.comboCheck.DropDownResizable = false;
			this.comboCheck.Location = new System.Drawing.Point(268, 0);
			this.comboCheck.Name = "comboCheck";
			this.comboCheck.Size = new System.Drawing.Size(180, 20);
			this.comboCheck.TabIndex = 3;
			// 
			// comboCheck.TextBoxArea
			// 
			this.comboCheck.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboCheck.TextBoxArea.HideCaret = true;
			this.comboCheck.TextBoxArea.Name = "";
			this.comboCheck.TextBoxArea.ReadOnly = true;
			this.comboCheck.TextBoxArea.SelectOnFocus = true;
			this.comboCheck.TextBoxArea.TabIndex = 0;
			this.comboCheck.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboCheck_TextBoxArea_MouseDown);
			this.comboCheck.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// btnCheck
			// 
			this.btnCheck.BackColor = System.Drawing.SystemColors.Control;
			this.btnCheck.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.btnCheck.CanSelect = false;
			this.btnCheck.CausesValidation = false;
			this.btnCheck.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCheck.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCheck.Location = new System.Drawing.Point(162, 0);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(16, 18);
			this.btnCheck.TabIndex = 1;
			// 
			// lblType
			// 
			this.lblType.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblType.Location = new System.Drawing.Point(0, 0);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(300, 20);
			this.lblType.TabIndex = 37;
			this.lblType.Text = "Specify the types of attachments to remove:";
			this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkFilter
			// 
			this.chkFilter.Checked = false;
			this.chkFilter.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkFilter.Location = new System.Drawing.Point(0, 32);
			this.chkFilter.Name = "chkFilter";
			this.chkFilter.Size = new System.Drawing.Size(448, 20);
			this.chkFilter.TabIndex = 1;
			this.chkFilter.Text = "filter";
			this.chkFilter.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.chkFilter.CheckedChanged += new System.EventHandler(this.chkFilter_CheckedChanged);
			// 
			// ucActRemoveAttach
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelFilter);
			this.Controls.Add(this.chkFilter);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.picCategory);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucActRemoveAttach";
			this.Size = new System.Drawing.Size(448, 152);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelFilter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFilter)).EndInit();
			this.txtFilter.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboCheck.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboCheck)).EndInit();
			this.comboCheck.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public override Image CaptionImage
		{
			get{return this.picCaption.Image; }
		}

		public override Image CategoryImage
		{
			get{return this.picCategory.Image; }
		}

		public override Size MinimumSize
		{
			// Reported to the host as the smallest size at which the panel should be shown.
			get { return new Size(565, 220); }
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder					= Folder;

				// Resets to the defaults first, so an empty Data string leaves all attachments
				// selected and no filter.
				comboCheck.SelectedIndex	= 0;
				chkFilter.Checked			= false;
				txtFilter.Text				= "";
				txtFilter.Tag				= null;

				if(Data.Length > 0)
				{
					string[] l_values		= Data.Split("|".ToCharArray());

					foreach(string l_val in l_values)
					{
						switch(l_val.Substring(0, 1))
						{
							case "F":
								chkFilter.Checked			= true;
								txtFilter.Tag				= l_val.Substring(1);
								// The Tag keeps the raw ID text, which GetData writes back after
								// "F"; the Text shows the filter's name read from the filters
								// table.
								txtFilter.Text				= DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + l_val.Substring(1), "NAME");
								break;
						}
					}

					// Searches the whole string. For example, "I|F12" selects index 1 and "N|F12"
					// selects index 2, while "N|I" contains both letters and leaves index 0.
					if(Data.IndexOf("I") != -1 && Data.IndexOf("N") == -1)
						comboCheck.SelectedIndex	= 1;
					else if(Data.IndexOf("I") == -1 && Data.IndexOf("N") != -1)
						comboCheck.SelectedIndex	= 2;
				}
			}
			catch(Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// For example, index 0 with filter ID 12 produces "N|I|F12" together with the
		/// all-attachments description.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data					= "";
			Description				= "";

			try
			{
				switch(comboCheck.SelectedIndex)
				{
					case 0:
						Data							= "N|I";
						if(Description.Length > 0)
							Description					+= ",";
						Description						+= ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_DESCRIPTION_ANY");
						break;
					case 1:
						Data							= "I";
						if(Description.Length > 0)
							Description					+= ",";
						Description						+= ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_DESCRIPTION_INLINE");
						break;
					case 2:
						Data							= "N";
						if(Description.Length > 0)
							Description					+= ",";
						Description						+= ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_DESCRIPTION_NONINLINE");
						break;
				}

				if(this.chkFilter.Checked == true)
				{
					if(Data.Length > 0)
						Data				+= "|";
					// The Tag holds either the ID text parsed by SetData or the ID returned by the
					// selection dialog.
					Data					+= "F" + txtFilter.Tag.ToString();
				}
			}
			catch(Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Fails when no attachment type is chosen or when the filter box is ticked without a
		/// selected filter; the message is shown only when ShowMessage is true.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				if(this.comboCheck.SelectedIndex == -1)
				{
					if(ShowMessage == true)
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				if(this.chkFilter.Checked == true && this.txtFilter.Tag == null)
				{
					if(ShowMessage == true)
						MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_VALIDATION_NOFILTERSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			catch(Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// For example, "N|I|F12" yields {12}. Empty tokens are skipped, and only "F" tokens with
		/// an ID above zero are kept.
		/// </summary>
		public override int[] GetComponentIDList(PP_Folder Folder, string Data)
		{
			ArrayList IDs				= new ArrayList();
			string[] l_components		= Data.Split("|".ToCharArray());

			int l_id					= 0;

			foreach(string l_component in l_components)
			{
				if(l_component.Length > 0)
				{
					l_id				= MiscUtils.ToInt32(l_component.Substring(1));

					switch(l_component.Substring(0, 1))
					{
						case "F":
							if(l_id > 0)
								IDs.Add(l_id);
							break;
					}
				}
			}

			// Converts the boxed values into a typed int array.
			return (int[])IDs.ToArray(System.Type.GetType("System.Int32"));
		}

		/// <summary>
		/// Copies each non-empty token, replacing the ID of an "F" token when TranslateIDs maps it.
		/// For example, "I|F12" with 12 mapped to 40 becomes "I|F40". Unmapped IDs and other tokens
		/// pass through unchanged, and the method returns true in every case.
		/// </summary>
		public override bool TranslateData(PP_Folder Folder, Hashtable TranslateIDs, string OldData, out string NewData)
		{
			NewData				= "";

			string[] l_tokens	= OldData.Split("|".ToCharArray());

			int l_OldID			= 0;

			foreach(string l_token in l_tokens)
			{
				if(l_token.Length > 0)
				{
					l_OldID			= MiscUtils.ToInt32(l_token.Substring(1));

					if(l_token.Substring(0, 1) == "F" && l_OldID > 0)
					{
						// The lookup uses the parsed int as the key, so the table's keys must be
						// boxed ints for a match.
						if(TranslateIDs.ContainsKey(l_OldID))
						{
							if(NewData.Length > 0)
								NewData		+= "|";
							NewData			+= l_token.Substring(0, 1) + TranslateIDs[l_OldID].ToString();
						}
						else
						{
							if(NewData.Length > 0)
								NewData		+= "|";
							NewData			+= l_token;
						}
					}
					else
					{
						if(NewData.Length > 0)
							NewData			+= "|";
						NewData				+= l_token;
					}
				}
			}

			return true;
		}

		#region Event Handling

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps the top spacer at half the height minus 40: for example, a height of 220
				// gives 70, and the designer height of 152 gives 36.
				this.panelOptionsTop.Height		= (this.Height / 2) - 40;
			}
			catch(Exception err)
			{
				frmException frm = new frmException(err);
				frm.ShowDialog();
			}
		}

        private void chkFilter_CheckedChanged(object sender, EventArgs e)
        {
            // The filter text box and its button can be used only while the box is ticked.
            this.panelFilter.Enabled = chkFilter.Checked;
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            frmSelectFilter frm = new frmSelectFilter("ATTACH");
            // The dialog is opened with the current filter ID preselected; a missing Tag is passed
            // through ToInt32.
            frm.FillListEx(this.Folder, MiscUtils.ToInt32(txtFilter.Tag));

            if (frm.ShowDialog(FindForm()) == System.Windows.Forms.DialogResult.OK)
            {
                txtFilter.Text = frm.SelectedItem.Name;
                txtFilter.Tag = frm.SelectedItem.ID;
            }

            frm.Dispose();
        }

        private void comboCheck_TextBoxArea_MouseDown(object sender, MouseEventArgs e)
        {
            // The combo's text area is read-only, so a click on it opens or closes the drop-down
            // list.
            comboCheck.DroppedDown = !comboCheck.DroppedDown;
        }

		#endregion
	}
}
