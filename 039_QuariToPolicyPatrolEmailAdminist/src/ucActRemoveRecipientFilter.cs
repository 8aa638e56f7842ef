/*
 * User control that edits the data of the remove-recipient-filter action: one filter picked
 * through a browse dialog, plus a choice of removing the email or the domain. SetData parses the
 * stored string into the controls, GetData writes them back as a type letter 'E' or 'D' followed
 * by the filter ID, and ValidateSelection requires a picked filter. The chosen ID lives in
 * txtFilter.Tag and its name in txtFilter.Text. Folder is saved by SetData and used by the name
 * lookups and the browse button, so SetData has to run before browsing. GetComponentIDList and
 * TranslateData read the same '|'-separated format.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.UI;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ButtonPanel;
using Xceed.SmartUI.Controls.EditableTreeView;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucActRemoveRecipientFilter.
	/// </summary>
	public class ucActRemoveRecipientFilter : ucBaseRuleDialog
	{
		#region Form Items
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.RadioButton radioDomain;
		private System.Windows.Forms.RadioButton radioEmail;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.Panel panelTag;
		private Xceed.Editors.WinTextBox txtFilter;
		private Xceed.Editors.WinButton btnFilter;
		private System.Windows.Forms.PictureBox picCaption;
		#endregion

		private System.ComponentModel.Container components = null;
		#region local vars
		private BaseAction Action = null;
		/// <summary>
		/// Set by SetData; its component's computer codebase is used for filter name lookups, and
		/// it is passed to the filter picker.
		/// </summary>
		private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;
		#endregion
		/// <summary>
		/// Initializes a new instance of the <see cref="ucActRemoveRecipientFilter"/> class.
		/// </summary>
		/// <param name="Action">The action.</param>
		public ucActRemoveRecipientFilter(BaseAction Action)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				// Restores the saved control size; Dispose stores it again through
				// SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(),this);
				
				#region Localize dialog
				lblFilter.Text = ResourceUtils.GetString("PP4_RULES_FRMREMOVERECIPIENTFILTER_LBLFILTER");
				btnFilter.Text = ResourceUtils.GetString("BTN_BROWSE");
				radioEmail.Text = ResourceUtils.GetString("PP4_RULES_FRMREMOVERECIPIENTFILTER_RADIOEMAIL");
				radioDomain.Text = ResourceUtils.GetString("PP4_RULES_FRMREMOVERECIPIENTFILTER_RADIODOMAIN");
				#endregion

				this.Action = Action;
			}
			catch(Exception er)
			{
				frmException dlg = new frmException(er);
				dlg.ShowDialog();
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
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(),this);	
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception er)
			{
				frmException dlg = new frmException(er);
				dlg.ShowDialog();
			}
		}

		public override System.Drawing.Image CaptionImage
		{
			get
			{
				// picCaption and picCategory are hidden and exist only to carry these images from
				// the resources.
				return picCaption.Image;
			}
		}
		public override System.Drawing.Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}
		public override System.Drawing.Size MinimumSize
		{
			get
			{
				return new System.Drawing.Size(440,220);
			}
		}
		/// <summary>
		/// Sets the data.
		/// </summary>
		/// <param name="Folder">The folder.</param>
		/// <param name="Data">The data.</param>
		public override void SetData(Utils.PP_Folder Folder,string Data)
		{
			try
			{
				// Resetting first keeps values from earlier data from carrying over; with empty
				// data, Tag stays null and ValidateSelection fails until a filter is picked.
				txtFilter.Tag = null;
				txtFilter.Text = "";
				radioEmail.Checked = true;
				radioDomain.Checked = false;
				this.Folder = Folder;

				//parse the data
				if(Data.Length > 0)
				{
					// Each non-empty entry is a type letter followed by a filter ID, e.g. "E12"
					// checks radioEmail, sets Tag to "12" and looks up the NAME of PP4_FILTERS row
					// FLT_ID=12; with several entries the last one wins, and unknown letters are
					// ignored.
					string[] EntryInfo = Data.Split(Convert.ToChar("|"));
					foreach(string Entry in EntryInfo)
					{
						if(Entry.Length > 0)
						{
							char cType = ((Entry.Substring(0,1))[0]);
							switch(cType)
							{
								case 'E':
									radioEmail.Checked = true;
									txtFilter.Tag = Entry.Substring(1);
									txtFilter.Text = Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase,"PP4_FILTERS","FLT_ID=" + Utils.MiscUtils.ToInt32(Entry.Substring(1)),"NAME");
									break;
								case 'D':
									radioDomain.Checked = true;
									txtFilter.Tag = Entry.Substring(1);
									txtFilter.Text = Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase,"PP4_FILTERS","FLT_ID=" + Utils.MiscUtils.ToInt32(Entry.Substring(1)),"NAME");
									break;
							}
						}
					}
				}
			}
			catch(Exception er)
			{
				frmException dlg = new frmException(er);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Gets the data.
		/// </summary>
		/// <param name="Data">The data.</param>
		/// <param name="Description">The description.</param>
		public override void GetData(out string Data,out string Description)
		{
			// Preset so that the outputs are empty strings if building them throws.
			Data = "";
			Description = "";
			try
			{			

				// Tag holds either the string from SetData or the picker's ID, and both print the
				// same digits: domain with ID 12 gives "D12"; a null Tag throws here and leaves
				// Data and Description empty.
				Data = (radioEmail.Checked?"E":"D") + txtFilter.Tag.ToString();
				Description = txtFilter.Text;
				

			}
			catch(Exception er)
			{
				frmException dlg = new frmException(er);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Validates the selection.
		/// </summary>
		/// <param name="ShowMessage">if set to <c>true</c> [show message].</param>
		/// <returns></returns>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				//check the field were set
				if(txtFilter.Tag == null)
				{
					if(ShowMessage)
						MessageBox.Show(this.FindForm(),ResourceUtils.GetString("PP4_RULES_FRMREMOVERECIPIENTFILTER_VALIDATION_NODATASPECIFIED"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				//check radio buttons
				if(!radioEmail.Checked && !radioDomain.Checked)
				{
					if(ShowMessage)
						MessageBox.Show(this.FindForm(),ResourceUtils.GetString("PP4_RULES_FRMREMOVERECIPIENTFILTER_VALIDATION_NOTYPESPECIFIED"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			catch(Exception er)
			{
				frmException dlg = new frmException(er);
				dlg.ShowDialog();
			}
			return true;
		}
		/// <summary>
		/// Gets the component ID list.
		/// </summary>
		/// <param name="Folder">The folder.</param>
		/// <param name="Data">The data.</param>
		/// <returns></returns>
		public override int[] GetComponentIDList(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder,string Data)
		{
			System.Collections.ArrayList IDs = new System.Collections.ArrayList();
			// Only the text after each entry's type letter is parsed, and only positive IDs are
			// kept: "E12|D0|" yields {12}.
			string[] Comps = Data.Split(Convert.ToChar("|"));
			foreach(string Comp in Comps)
			{
				if(Comp.Length > 0)
				{
					int ID = MiscUtils.ToInt32(Comp.Substring(1));
					if(ID > 0)
						IDs.Add(ID);
				}
			}
			return (int[])IDs.ToArray(Type.GetType("System.Int32"));
		}
		/// <summary>
		/// Translates the data.
		/// </summary>
		/// <param name="Folder">The folder.</param>
		/// <param name="TranslateIDs">The translate I ds.</param>
		/// <param name="OldData">The old data.</param>
		/// <param name="NewData">The new data.</param>
		/// <returns></returns>
		public override bool TranslateData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder,Hashtable TranslateIDs,string OldData,out string NewData)
		{
			// Entries whose positive ID is a key of TranslateIDs keep their letter with the mapped
			// ID; all other non-empty entries are copied unchanged and empty ones are dropped:
			// "E12|D5" with 12→30 gives "E30|D5".
			NewData = "";
			//try to parse the data
			string[] Comps = OldData.Split(Convert.ToChar("|"));
			foreach(string Comp in Comps)
			{
				if(Comp.Length > 0)
				{
					int ID = MiscUtils.ToInt32(Comp.Substring(1));
					if(ID > 0)
					{
						//translate ID
						if(TranslateIDs.ContainsKey(ID))
						{
							// The separator goes only between entries, so there is no leading or
							// trailing '|'.
							if(NewData.Length > 0)
								NewData += "|";
							NewData += Comp.Substring(0,1) + TranslateIDs[ID].ToString();
						}
						else
						{
							if(NewData.Length > 0)
								NewData += "|";
							NewData += Comp;
						}
					}
					else
					{
						if(NewData.Length > 0)
							NewData += "|";
						NewData += Comp;
					}
				}
			}
			return true;
		}

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Grows the top spacer with the control so the options sit lower: height 220 gives
				// 220/2-40 = 70.
				panelOptionsTop.Height = this.Height / 2 - 40;
			}
			catch(Exception er)
			{
				frmException dlg = new frmException(er);
				dlg.ShowDialog();
			}
		}

		private void btnFilter_Click(object sender, System.EventArgs e)
		{
			// The picker receives the current filter ID from Tag; on OK the name and ID are copied
			// into txtFilter, while Cancel leaves the selection as it was.
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectFilter frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectFilter("EMAIL");
			frm.FillListEx(this.Folder,Utils.MiscUtils.ToInt32(txtFilter.Tag));
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				txtFilter.Text = frm.SelectedItem.Name;
				txtFilter.Tag = frm.SelectedItem.ID;
			}
			frm.Dispose();
		}

		#region Initialization Code
		/// <summary>
		/// The controls docked Top stack in reverse of their Controls.Add order, so panelOptionsTop
		/// comes first, then the label, the text box, the spacer and the two radio buttons;
		/// btnFilter lives inside txtFilter, docked right.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActRemoveRecipientFilter));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.radioDomain = new System.Windows.Forms.RadioButton();
			this.radioEmail = new System.Windows.Forms.RadioButton();
			this.lblFilter = new System.Windows.Forms.Label();
			this.panelTag = new System.Windows.Forms.Panel();
			this.txtFilter = new Xceed.Editors.WinTextBox();
			this.btnFilter = new Xceed.Editors.WinButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.txtFilter)).BeginInit();
			this.txtFilter.SuspendLayout();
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
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 22;
			// 
			// radioDomain
			// 
			this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDomain.Location = new System.Drawing.Point(0, 75);
			this.radioDomain.Name = "radioDomain";
			this.radioDomain.Size = new System.Drawing.Size(368, 20);
			this.radioDomain.TabIndex = 2;
			this.radioDomain.Text = "remove domain";
			// 
			// radioEmail
			// 
			this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEmail.Location = new System.Drawing.Point(0, 55);
			this.radioEmail.Name = "radioEmail";
			this.radioEmail.Size = new System.Drawing.Size(368, 20);
			this.radioEmail.TabIndex = 1;
			this.radioEmail.Text = "remove email";
			// 
			// lblFilter
			// 
			this.lblFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilter.Location = new System.Drawing.Point(0, 16);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(368, 15);
			this.lblFilter.TabIndex = 31;
			this.lblFilter.Text = "filter:";
			// 
			// panelTag
			// 
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTag.Location = new System.Drawing.Point(0, 51);
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(368, 4);
			this.panelTag.TabIndex = 32;
			// 
			// txtFilter
			// 
			this.txtFilter.Controls.Add(this.txtFilter.TextBoxArea);
			this.txtFilter.Controls.Add(this.btnFilter);
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilter.DropDownButton = null;
			this.txtFilter.Location = new System.Drawing.Point(0, 31);
			this.txtFilter.Name = "txtFilter";
			// 
			// 
			// 
			this.txtFilter.TextBoxArea.Name = "";
			this.txtFilter.TextBoxArea.ReadOnly = true;
			this.txtFilter.TextBoxArea.TabIndex = 0;
			this.txtFilter.TextBoxArea.TabStop = false;
			this.txtFilter.Size = new System.Drawing.Size(368, 20);
			this.txtFilter.TabIndex = 0;
			this.txtFilter.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnFilter
			// 
			this.btnFilter.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFilter.Location = new System.Drawing.Point(342, 0);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(24, 18);
			this.btnFilter.TabIndex = 1;
			this.btnFilter.Text = "...";
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(28, 108);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 33;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucActRemoveRecipientFilter
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.radioDomain);
			this.Controls.Add(this.radioEmail);
			this.Controls.Add(this.panelTag);
			this.Controls.Add(this.txtFilter);
			this.Controls.Add(this.lblFilter);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.panelOptionsTop);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActRemoveRecipientFilter";
			this.Size = new System.Drawing.Size(368, 148);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			((System.ComponentModel.ISupportInitialize)(this.txtFilter)).EndInit();
			this.txtFilter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
