/*
 * Editor panel for picking a template and a prepend or append position, and for turning that
 * choice into a data string and back. SetData parses an incoming string into the combo box and
 * text box, GetData rebuilds the string, and ValidateSelection checks that both parts are set.
 * Each entry is a position letter, 'P' or 'A', followed by a template ID. The ID-list and
 * translation routines accept several entries joined by '|'. SetData must run before the browse
 * button is used, so that Folder is available for the template selector.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


	/// <summary>
	/// Summary description for ucActAddTag.
	/// </summary>
	public class ucActAddTag : ucBaseRuleDialog
	{
		#region Component Designer generated code

		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblPosition;
		private System.Windows.Forms.Label lblTag;
		private Xceed.Editors.WinComboBox comboPosition;
		private Xceed.Editors.WinButton btnComboPosition;
		private Xceed.Editors.WinTextBox txtTemplate;
		private Xceed.Editors.WinButton btnTemplate;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		private BaseAction Action = null;
		/// <summary>
		/// Set by SetData. It supplies the codebase for template name lookups and the folder passed
		/// to the template selector.
		/// </summary>
		private PP_Folder Folder = null;

		public ucActAddTag(BaseAction Action)
		{
			try
			{
				//
				// Required for Windows Form Designer support 
				//
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
						LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				lblTag.Text = ResourceUtils.GetString("PP4_RULES_FRMADDTAG_LBLTAG");
				btnTemplate.Text = ResourceUtils.GetString("BTN_BROWSE");
				lblPosition.Text = ResourceUtils.GetString("PP4_RULES_FRMADDTAG_LBLPOSITION");
				// Prepend is added first, so index 0 stands for 'P' and index 1 for 'A'. SetData
				// and GetData both rely on this mapping.
				comboPosition.Items.Add(new object[1] { ResourceUtils.GetString("PP4_RULES_FRMADDTAG_POSITION_PREPEND") });
				comboPosition.Items.Add(new object[1] { ResourceUtils.GetString("PP4_RULES_FRMADDTAG_POSITION_APPEND") });
				//
				// Assign member variables
				//
				this.Action = Action;
			}
			catch (System.Exception e)
			{
				frmException frm = new frmException(e);
				frm.ShowDialog();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saves the current size before child components are released, pairing with
					// LoadControlSize in the constructor.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (System.Exception e)
			{
				frmException frm = new frmException(e);
				frm.ShowDialog();
			}
		}


#region Properties (overrides)
		public override Image CaptionImage
		{
			get
			{
				return this.picCaption.Image;
			}
		}
		public override Image CategoryImage
		{
			get
			{
				return this.picCategory.Image;
			}
		}
		public override System.Drawing.Size MinimumSize
		{
			get
			{
				return new Size(450, 220);
			}
		}
#endregion

#region Methods (overrides)
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				txtTemplate.Text = "";
				txtTemplate.Tag = null;
				comboPosition.SelectedIndex = 0;
				this.Folder = Folder;
				// An empty string keeps the defaults: no template and position index 0. Any first
				// character other than 'P' selects append.
				if (Data.Length > 0)
				{
					if (Data[0] == 'P')
					{
						comboPosition.SelectedIndex = 0;
					}
					else
					{
						comboPosition.SelectedIndex = 1;
					}
					txtTemplate.Tag = Data.Substring(1);
					// For "P12", Tag becomes "12" and the text shows the NAME column of the
					// PP4_TEMPLATES row with TMPL_ID=12.
					txtTemplate.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + MiscUtils.ToInt32(Data.Substring(1)).ToString(), "NAME");
				}
			}
			catch (System.Exception e)
			{
				frmException frm = new frmException(e);
				frm.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			try
			{
				if (comboPosition.SelectedIndex == 0)
				{
					Data = "P";
				}
				else
				{
					Data = "A";
				}
				// Tag holds either the string set by SetData or the ID from the template selector.
				// ToString turns either into text, so append with ID 7 yields "A7".
				Data = Data + txtTemplate.Tag.ToString();
				Description = txtTemplate.Text;
			}
			catch (System.Exception e)
			{
				frmException frm = new frmException(e);
				frm.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// GetData needs Tag to be set, so a missing template is checked first.
				if (txtTemplate.Tag == null)
				{
					if (ShowMessage)
					{				
						MessageBox.Show(this.FindForm(),ResourceUtils.GetString("PP4_RULES_FRMADDTAG_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}
					return false;
				}
				if (comboPosition.SelectedIndex == -1)
				{
					if (ShowMessage)
					{				
						MessageBox.Show(this.FindForm(),ResourceUtils.GetString("PP4_RULES_FRMADDTAG_VALIDATION_NOPOSITIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}
					return false;
				}		
			}
			catch (System.Exception e)
			{
				frmException frm = new frmException(e);
				frm.ShowDialog();
			}
			return true;
		}

		public override int[] GetComponentIDList(PP_Folder Folder, string Data)
		{
			ArrayList IDList = new ArrayList();
			int TmplID;
			// Each entry drops its leading position letter before parsing, so "P12|A7" gives {12,
			// 7}. Empty entries and IDs that are not positive are skipped.
			foreach (string ID in Data.Split("|".ToCharArray()))
			{
				if (ID.Length > 0)
				{
					TmplID = MiscUtils.ToInt32(ID.Substring(1));
					if (TmplID > 0)
					{
						IDList.Add(TmplID);
					}
				}
			}
			return (int[]) IDList.ToArray(typeof(System.Int32));
		}

		public override bool TranslateData(PP_Folder Folder, Hashtable TranslateIDs, string OldData, out string NewData)
		{
			NewData = "";
			int TmplID;
			foreach (string ID in OldData.Split("|".ToCharArray()))
			{
				if (ID.Length > 0)
				{
					TmplID = MiscUtils.ToInt32(ID.Substring(1));
					if (TmplID > 0)
					{
						// With TranslateIDs mapping 12 to 40, "P12|A7" becomes "P40|A7". A mapped
						// ID is replaced and keeps its position letter. Unmapped and non-positive
						// entries are copied unchanged, and empty entries are dropped.
						if (TranslateIDs.ContainsKey(TmplID))
						{
							if (NewData.Length > 0)
							{
								NewData = NewData + "|";
							}
							NewData = NewData + ID.Substring(0, 1) + TranslateIDs[TmplID].ToString();
						}
						else
						{
							if (NewData.Length > 0)
							{
								NewData = NewData + "|";
							}
							NewData = NewData + ID;
						}
					}
					else
					{
						if (NewData.Length > 0)
						{
							NewData = NewData + "|";
						}
						NewData = NewData + ID;
					}
				}
			}			
			return true;
		}
#endregion

#region Events

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps the top spacer at half the control height minus 35. A 140-pixel control
				// gives a 35-pixel spacer.
				panelOptionsTop.Height = (int)(this.Height / 2) - 35;
			}
			catch (System.Exception exc)
			{
				frmException frm = new frmException(exc);
				frm.ShowDialog();
			}
		}

		#endregion



		#region Designer code
		private void btnTemplate_Click(object sender, System.EventArgs e)
		{
#region Designer - first line to be changed
			frmSelectTemplate frm = new frmSelectTemplate("TAG");
#endregion
			// Passes Folder and the current template ID to the selector. The chosen name and ID
			// replace the text box contents only when the dialog returns OK.
			frm.FillListEx(Folder, MiscUtils.ToInt32(txtTemplate.Tag));
			if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				txtTemplate.Text = frm.SelectedItem.Name;
				txtTemplate.Tag = frm.SelectedItem.ID;
			}
			frm.Dispose();
		}

		private void comboPosition_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicking the read-only text area opens or closes the list, so the combo box responds
			// without using its button.
			comboPosition.DroppedDown = !comboPosition.DroppedDown;
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Top-docked controls stack in reverse order of addition. panelOptionsTop, added last,
		/// sits at the top, followed by lblTag, txtTemplate, panel2, lblPosition and panel1.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddTag));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.lblPosition = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.comboPosition = new Xceed.Editors.WinComboBox();
			this.btnComboPosition = new Xceed.Editors.WinButton();
			this.txtTemplate = new Xceed.Editors.WinTextBox();
			this.btnTemplate = new Xceed.Editors.WinButton();
			this.lblTag = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboPosition.DropDownControl)).BeginInit();
			this.comboPosition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).BeginInit();
			this.txtTemplate.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 112);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(8, 112);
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
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 22;
			// 
			// lblPosition
			// 
			this.lblPosition.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPosition.Location = new System.Drawing.Point(0, 55);
			this.lblPosition.Name = "lblPosition";
			this.lblPosition.Size = new System.Drawing.Size(368, 15);
			this.lblPosition.TabIndex = 25;
			this.lblPosition.Text = "position:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.comboPosition);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 70);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(368, 21);
			this.panel1.TabIndex = 26;
			// 
			// comboPosition
			// 
			this.comboPosition.AllowFreeText = false;
			// 
			// comboPosition.Columns
			// 
			this.comboPosition.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
																					new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.Ascending, true)});
			this.comboPosition.Controls.Add(this.comboPosition.TextBoxArea);
			this.comboPosition.Controls.Add(this.btnComboPosition);
			this.comboPosition.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboPosition.DropDownButton = this.btnComboPosition;
			this.comboPosition.DropDownControl.Size = new System.Drawing.Size(110, 32);
			this.comboPosition.DropDownControl.TabIndex = 0;
			this.comboPosition.DropDownResizable = false;
			this.comboPosition.Location = new System.Drawing.Point(0, 0);
			this.comboPosition.Name = "comboPosition";
			this.comboPosition.Size = new System.Drawing.Size(112, 21);
			this.comboPosition.TabIndex = 1;
			// 
			// comboPosition.TextBoxArea
			// 
			this.comboPosition.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboPosition.TextBoxArea.HideCaret = true;
			this.comboPosition.TextBoxArea.Name = "";
			this.comboPosition.TextBoxArea.ReadOnly = true;
			this.comboPosition.TextBoxArea.SelectOnFocus = true;
			this.comboPosition.TextBoxArea.TabIndex = 0;
			this.comboPosition.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboPosition_TextBoxArea_MouseDown);
			this.comboPosition.UIStyle = Xceed.UI.UIStyle.SystemStyle;
			// 
			// btnComboPosition
			// 
			this.btnComboPosition.BackColor = System.Drawing.SystemColors.Control;
			this.btnComboPosition.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.SideImage, Xceed.Editors.ButtonImageType.DownTriangle);
			this.btnComboPosition.CanSelect = false;
			this.btnComboPosition.CausesValidation = false;
			this.btnComboPosition.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnComboPosition.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnComboPosition.Location = new System.Drawing.Point(94, 0);
			this.btnComboPosition.Name = "btnComboPosition";
			this.btnComboPosition.Size = new System.Drawing.Size(16, 19);
			this.btnComboPosition.TabIndex = 1;
			// 
			// txtTemplate
			// 
			this.txtTemplate.Controls.Add(this.txtTemplate.TextBoxArea);
			this.txtTemplate.Controls.Add(this.btnTemplate);
			this.txtTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplate.DropDownButton = null;
			this.txtTemplate.Location = new System.Drawing.Point(0, 31);
			this.txtTemplate.Name = "txtTemplate";
			this.txtTemplate.Size = new System.Drawing.Size(368, 20);
			this.txtTemplate.TabIndex = 0;
			// 
			// txtTemplate.TextBoxArea
			// 
			this.txtTemplate.TextBoxArea.Name = "";
			this.txtTemplate.TextBoxArea.ReadOnly = true;
			this.txtTemplate.TextBoxArea.TabIndex = 0;
			this.txtTemplate.TextBoxArea.TabStop = false;
			this.txtTemplate.UIStyle = Xceed.UI.UIStyle.SystemStyle;
			// 
			// btnTemplate
			// 
			this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnTemplate.Location = new System.Drawing.Point(342, 0);
			this.btnTemplate.Name = "btnTemplate";
			this.btnTemplate.Size = new System.Drawing.Size(24, 18);
			this.btnTemplate.TabIndex = 1;
			this.btnTemplate.Text = "...";
			this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
			// 
			// lblTag
			// 
			this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTag.Location = new System.Drawing.Point(0, 16);
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new System.Drawing.Size(368, 15);
			this.lblTag.TabIndex = 28;
			this.lblTag.Text = "tag:";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 51);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(368, 4);
			this.panel2.TabIndex = 29;
			// 
			// ucActAddTag
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblPosition);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.txtTemplate);
			this.Controls.Add(this.lblTag);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelOptionsTop);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActAddTag";
			this.Size = new System.Drawing.Size(368, 140);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboPosition.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboPosition)).EndInit();
			this.comboPosition.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtTemplate)).EndInit();
			this.txtTemplate.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
