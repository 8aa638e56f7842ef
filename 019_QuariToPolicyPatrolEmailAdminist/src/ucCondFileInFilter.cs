using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Settings of "file is in filter": the attachment filter (PP4_FILTERS) whose file names an
	/// attachment is matched against. Data is the filter's FLT_ID, the description its name.
	/// </summary>
	public class ucCondFileInFilter : ucBaseRuleDialog
	{
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.Panel panelFilter;
		private Xceed.Editors.WinTextBox txtFilter;
		private Xceed.Editors.WinButton btnFilter;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.ComponentModel.Container components = null;
		private BaseCondition Condition = null;
		private PP_Folder Folder = null;

		public ucCondFileInFilter(BaseCondition condition)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				Condition = condition;

				lblFilter.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEINFILTER_LBLFILTER");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override Image CaptionImage
		{
			get { return this.picCaption.Image; }
		}

		public override Image CategoryImage
		{
			get { return this.picCategory.Image; }
		}

		/// <summary>
		/// Tag and Text are cleared first so no earlier selection survives. Data that does not give
		/// a positive ID leaves both empty, and ValidateSelection then fails.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;
				txtFilter.Tag = null;
				txtFilter.Text = "";
				if (MiscUtils.ToInt32(Data) > 0)
				{
					txtFilter.Tag = MiscUtils.ToInt32(Data);
					txtFilter.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + MiscUtils.ToInt32(Data), "NAME");
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			// Tag holds the chosen FLT_ID; null means nothing is chosen, and the Data is then
			// empty.
			Data = (txtFilter.Tag != null ? txtFilter.Tag.ToString() : "");
			Description = txtFilter.Text;
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			if (txtFilter.Tag == null)
			{
				if (ShowMessage)
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEINFILTER_VALIDATION_NOFILTERSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only a positive ID counts as used, so "" or "0" gives an empty list.
		/// </summary>
		public override int[] GetComponentIDList(PP_Folder Folder, string Data)
		{
			return (MiscUtils.ToInt32(Data) > 0 ? new int[] { MiscUtils.ToInt32(Data) } : new int[0]);
		}

		public override bool TranslateData(PP_Folder Folder, Hashtable TranslateIDs, string OldData, out string NewData)
		{
			// Maps the old filter ID to its new one when the table has it, else keeps OldData.
			// Keys are looked up as the int from ToInt32, so string keys in TranslateIDs never
			// match. This always returns true.
			NewData = (TranslateIDs.ContainsKey(MiscUtils.ToInt32(OldData)) ? TranslateIDs[MiscUtils.ToInt32(OldData)].ToString() : OldData);
			return true;
		}

		private void btnFilter_Click(object sender, EventArgs e)
		{
			try
			{
				frmSelectFilter frm = new frmSelectFilter("ATTACH");
				// "ATTACH" limits the list to attachment filters. The current ID is passed along
				// with the folder.
				frm.FillListEx(this.Folder, MiscUtils.ToInt32(txtFilter.Tag));
				// Cancel, or OK with nothing selected, keeps the current filter.
				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK && frm.SelectedItem != null)
				{
					txtFilter.Tag = frm.SelectedItem.ID;
					txtFilter.Text = frm.SelectedItem.Name;
				}
				frm.Dispose();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondFileInFilter));
			this.lblFilter = new System.Windows.Forms.Label();
			this.panelFilter = new System.Windows.Forms.Panel();
			this.txtFilter = new Xceed.Editors.WinTextBox();
			this.btnFilter = new Xceed.Editors.WinButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblFilter
			// 
			this.lblFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(464, 16);
			// 
			// panelFilter
			// 
			this.panelFilter.Controls.Add(this.txtFilter);
			this.panelFilter.Controls.Add(this.btnFilter);
			this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(464, 24);
			// 
			// txtFilter
			// 
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.ReadOnly = true;
			// 
			// btnFilter
			// 
			this.btnFilter.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(24, 24);
			this.btnFilter.Text = "...";
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Name = "picCategory";
			this.picCategory.Visible = false;
			// 
			// ucCondFileInFilter
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelFilter);
			this.Controls.Add(this.lblFilter);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.picCategory);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucCondFileInFilter";
			this.Size = new System.Drawing.Size(464, 128);
			this.panelFilter.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
