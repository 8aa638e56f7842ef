/*
 * Edits the data string of a recipient-filter action: the user picks a filter through a browse
 * dialog and uses two radio buttons to choose between email and domain. The stored format is a
 * "|"-separated list of entries, each a letter E or D followed by a filter ID. SetData parses that
 * string into the controls, GetData rebuilds one entry from them, and ValidateSelection checks
 * that a filter was picked. GetComponentIDList and TranslateData work on the same format without
 * the UI, listing or remapping the IDs. The chosen filter's ID is kept in txtFilter.Tag and its
 * name in txtFilter.Text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.Shapeable;
using Xceed.SmartUI.Controls.ButtonList;
using Xceed.SmartUI.Controls.SplitButton;
using Xceed.SmartUI.Controls.TabControl;
using Xceed.SmartUI.Controls.ExplorerBar;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActAddRecipientFilter : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		/// <summary>
		/// SetData sets this folder, and btnFilter_Click passes it to the filter selector, so the
		/// selector sees the folder of the last SetData call.
		/// </summary>
		private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.RadioButton radioEmail;
		private System.Windows.Forms.RadioButton radioDomain;
		private Xceed.Editors.WinTextBox txtFilter;
		private Xceed.Editors.WinButton btnFilter;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private QuariTo.PolicyPatrol.Email.Administration.Components.BaseAction Action = null;

		public ucActAddRecipientFilter(QuariTo.PolicyPatrol.Email.Administration.Components.BaseAction Action) : base()
		{
			try
			{
				InitializeComponent();

				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);
				// The saved size is loaded here and written back in Dispose, so a resized editor
				// keeps its size from one use to the next.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				lblFilter.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_FRMADDRECIPIENTTOFILTER_LBLFILTER");

				btnFilter.Text					= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_BROWSE");

				radioEmail.Text                 = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_FRMADDRECIPIENTTOFILTER_RADIOEMAIL");
				radioDomain.Text                = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_FRMADDRECIPIENTTOFILTER_RADIODOMAIN");

				this.Action = Action;
			}	
			catch(Exception ex)
			{
				// Any failure during setup is shown in the exception dialog rather than thrown to
				// the caller, so the control can come up only partly initialised.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException oException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				oException.ShowDialog();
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
					// Because the size is saved only when disposing is true, a finaliser call does
					// not touch the controls.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}	
			catch(Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException oException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				oException.ShowDialog();
			}
		}

		public override Image CaptionImage
		{
			get
			{
				return(picCaption.Image);
			}
		}

        public override Image CategoryImage
        {
            get
            {
                return(picCategory.Image);
            }
        }

		public override System.Drawing.Size MinimumSize
		{
			get
			{
				return(new Size(400,220));
			}
		}

		public override void SetData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, string Data)
		{
			try
			{
                // The controls are reset first. Empty data, or data with no E or D entry,
                // therefore leaves email selected and no filter chosen (Tag null), which
                // ValidateSelection then rejects.
                this.txtFilter.Tag = null;
				this.txtFilter.Text = "";
				this.radioEmail.Checked = true;
                this.radioDomain.Checked = false;

                this.Folder = Folder;

                if (Data.Length > 0)
                {
                    // Each entry is read in turn, so when there are several, the last E or D entry
                    // decides the radio button and the filter shown. Entries starting with any
                    // other letter are skipped. For example, "E5|D7" ends with domain selected and
                    // filter 7 displayed.
                    string[] srvdata = Data.Split("|".ToCharArray());
                    foreach (string srv in srvdata)
                    {
                        if (srv.Length > 0)
                        {
                            switch (srv.Substring(0, 1))
                            {
                                case "E":
                                    this.radioEmail.Checked = true;
                                    this.txtFilter.Tag = srv.Substring(1);
                                    // The name comes from the PP4_FILTERS row whose FLT_ID
                                    // matches. The ID text goes through ToInt32 before it is put
                                    // into the condition, while Tag keeps the raw text that
                                    // follows the letter.
                                    this.txtFilter.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(srv.Substring(1)).ToString(), "NAME");
                                    break;
                                case "D":
                                    this.radioDomain.Checked = true;
                                    this.txtFilter.Tag = srv.Substring(1);
                                    this.txtFilter.Text = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(srv.Substring(1)).ToString(), "NAME");
                                    break;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException oException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				oException.ShowDialog();
			}
		}
		
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			try
            {
                // The output is a single entry. With email selected and Tag 12, it is "E12". Tag
                // may hold the ID as text (set by SetData) or as the selector's ID value, and
                // ToString covers both.
                Data = (this.radioEmail.Checked ? "E" : "D") + txtFilter.Tag.ToString();
                Description = this.txtFilter.Text;
			}
			catch(Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException oException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				oException.ShowDialog();
			}
		}
		
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
                // A null Tag means no filter was loaded by SetData or picked in the selector.
                if (this.txtFilter.Tag == null)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_FRMADDRECIPIENTTOFILTER_VALIDATION_NODATASPECIFIED"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return (false);
                }

                // The radio-button check runs only after a filter is known to be present, so the
                // missing-filter message takes precedence.
                if (!(radioDomain.Checked || radioEmail.Checked))
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_FRMADDRECIPIENTTOFILTER_VALIDATION_NOTYPESPECIFIED"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return (false);
                }
			}
			catch(Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException oException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				oException.ShowDialog();
			}
			return(true);
		}

        public override int[] GetComponentIDList(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, string Data)
        {
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();

            // For every non-empty entry, the text after the first letter is parsed, whatever that
            // letter is, and IDs of zero or less are dropped. For example, "E5|D0|X9" gives [5,
            // 9].
            foreach (string value in Data.Split("|".ToCharArray()))
            {
                if (value.Length > 0)
                {
                    int id = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(value.Substring(1));
                    if (id > 0) arrayList.Add(id);
                }
            }

            // Converting with an Int32 element type yields a typed array, which is what makes the
            // cast to int[] valid.
            return ((int[])arrayList.ToArray(System.Type.GetType("System.Int32")));
        }

        public override bool TranslateData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, System.Collections.Hashtable TranslateIDs, string OldData, out string NewData)
        {
            NewData = "";

            // Each entry keeps its letter, and only a positive ID found in TranslateIDs is
            // replaced by its mapped value. Entries without a mapping, or with a non-positive ID,
            // are copied unchanged, and empty entries are dropped. For example, "E5||D7" with 5
            // mapped to 12 gives "E12|D7".
            foreach (string value in OldData.Split("|".ToCharArray()))
            {
                if (value.Length > 0)
                {
                    int id = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(value.Substring(1));
                    if (id > 0)
                    {
                        if (TranslateIDs.ContainsKey(id))
                        {
                            // The separator is added only between entries, so the result never
                            // starts with "|".
                            if (NewData.Length > 0) NewData += "|";
                            NewData += value.Substring(0, 1) + TranslateIDs[id].ToString();
                        }
                        else
                        {
                            if (NewData.Length > 0) NewData += "|";
                            NewData += value;
                        }
                    }
                    else
                    {
                        if (NewData.Length > 0) NewData += "|";
                        NewData += value;
                    }
                }
            }

            // The method reports success for any input it completes on; no mapping failure is
            // signalled.
            return (true);
        }

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// The top spacer is kept at half the control's height minus 40 pixels. At the
				// 220-pixel minimum height it is 70, and at the designed height of 136 it is 28.
				this.panelOptionsTop.Height = this.Height / 2 - 40;
			}
			catch(Exception ex)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException oException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				oException.ShowDialog();
			}
		}

        private void btnFilter_Click(object sender, System.EventArgs e)
        {
            // The selector is opened with the "EMAIL" argument, and the current Tag is converted
            // to an int so the existing filter can be preselected.
            QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectFilter frmSelectFilter = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectFilter("EMAIL");
            frmSelectFilter.FillListEx(this.Folder, QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ToInt32(this.txtFilter.Tag));

            // Only OK updates the name and ID, so cancelling keeps the previous selection.
            if (frmSelectFilter.ShowDialog((IWin32Window)this) == DialogResult.OK)
            {
                this.txtFilter.Text = frmSelectFilter.SelectedItem.Name;
                this.txtFilter.Tag = frmSelectFilter.SelectedItem.ID;
            }

            // The form is disposed only after SelectedItem has been read, because the name and ID
            // are taken from it.
            frmSelectFilter.Dispose();
        }

		#region Component Designer generated code
		/// <summary>
		/// All controls are docked to the top. The browse button is docked inside the read-only
		/// text box, so a filter can be set only through the selector and never by typing.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddRecipientFilter));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.lblFilter = new System.Windows.Forms.Label();
			this.radioEmail = new System.Windows.Forms.RadioButton();
			this.radioDomain = new System.Windows.Forms.RadioButton();
			this.txtFilter = new Xceed.Editors.WinTextBox();
			this.btnFilter = new Xceed.Editors.WinButton();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.txtFilter)).BeginInit();
			this.txtFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(28, 112);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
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
			// lblFilter
			// 
			this.lblFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilter.Location = new System.Drawing.Point(0, 16);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(368, 15);
			this.lblFilter.TabIndex = 9;
			this.lblFilter.Text = "filter:";
			// 
			// radioEmail
			// 
			this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEmail.Location = new System.Drawing.Point(0, 55);
			this.radioEmail.Name = "radioEmail";
			this.radioEmail.Size = new System.Drawing.Size(368, 20);
			this.radioEmail.TabIndex = 1;
			this.radioEmail.Text = "add email";
			// 
			// radioDomain
			// 
			this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDomain.Location = new System.Drawing.Point(0, 75);
			this.radioDomain.Name = "radioDomain";
			this.radioDomain.Size = new System.Drawing.Size(368, 20);
			this.radioDomain.TabIndex = 2;
			this.radioDomain.Text = "add domain";
			// 
			// txtFilter
			// 
			this.txtFilter.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtFilter.TextBoxArea,
																					this.btnFilter});
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilter.DropDownButton = null;
			this.txtFilter.Location = new System.Drawing.Point(0, 31);
			this.txtFilter.Name = "txtFilter";
			// 
			// txtFilter.TextBoxArea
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
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 51);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(368, 4);
			this.panel1.TabIndex = 84;
			// 
			// ucActAddRecipientFilter
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.radioDomain,
																		  this.radioEmail,
																		  this.panel1,
																		  this.txtFilter,
																		  this.picCategory,
																		  this.picCaption,
																		  this.lblFilter,
																		  this.panelOptionsTop});
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActAddRecipientFilter";
			this.Size = new System.Drawing.Size(368, 136);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			((System.ComponentModel.ISupportInitialize)(this.txtFilter)).EndInit();
			this.txtFilter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
