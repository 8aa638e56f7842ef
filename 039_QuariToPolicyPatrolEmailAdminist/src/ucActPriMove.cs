/*
 * Edits a rule action that moves a message to a chosen folder, with either timed auto-delivery or
 * a challenge/response option, encoded as one pipe-separated string. SetData resets the controls,
 * stores the Folder used for lookups and parses the string into them; GetData rebuilds the string
 * from the controls; ValidateSelection checks them before saving. The chosen folder's ID lives in
 * txtFolder.Tag, and the folder browser needs SetData to have run first, because it reaches the
 * computer through Folder. The check-box handlers keep auto-delivery and challenge/response
 * mutually exclusive.
 */
using System;
using System.Windows.Forms;
using System.Text;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActPriMove : ucBaseRuleDialog
	{
        #region Private Fields
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.PictureBox picCategory;
        private System.Windows.Forms.Panel panelOptionsTop;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMoveToFolder;
        private Xceed.Editors.WinTextBox txtFolder;
        private Xceed.Editors.WinButton btnFolder;
        private System.Windows.Forms.Label lblOptions;
        private Xceed.Editors.WinCheckBox chkCR;
        private Xceed.Editors.WinCheckBox chkAutoDeliver;
        private System.Windows.Forms.Label lblAutoDeliver;
        private Xceed.Editors.WinComboBox comboDate;
        private Xceed.Editors.WinButton btnDateDropDown;
        private Xceed.Editors.WinButton btnSep;
        private Xceed.Editors.WinButton btnDateAnd;
        private System.Windows.Forms.Panel panel2;
        private Xceed.Editors.WinTextBox txtTime1;
        private Xceed.Editors.WinTextBox txtTime2;
        private Xceed.Editors.WinPanel panelAutoDeliver;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Private Members

        private BaseAction Action = null;
        /// <summary>
        /// Assigned only in SetData; used to resolve folder IDs to paths and to find the folders
        /// component on the same computer.
        /// </summary>
        private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;

        #endregion

        #region Constructor Destructor

        public ucActPriMove(BaseAction Action)
		{
			try
			{
                InitializeComponent();

                //resources
                ResourceUtils.UpdateFont(this);
                // Restores a saved size for this control; Dispose writes it back with
                // SaveControlSize so the next instance reopens at that size.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                lblMoveToFolder.Text = ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_LBLFOLDER");
                btnFolder.Text = ResourceUtils.GetString("BTN_BROWSE");
                lblOptions.Text = ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_LBLOPTIONS");
                chkCR.Text = ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_CHKCHALLENGERESPONSE");
                chkAutoDeliver.Text = ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_CHKAUTODELIVER");

                lblAutoDeliver.Text = ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_LBLDELIVER");
                // Order matters: index 0 means "after" and index 1 means "between", and SetData,
                // GetData, validation and the enable rules all test these indices.
                comboDate.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_AFTER"));
                comboDate.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_BETWEEN"));
                btnDateAnd.Text = ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_LBLAND");

                this.Action = Action;
			}
			catch(Exception e)
			{
				// Errors are shown in a dialog rather than thrown, so a failure leaves the later
				// lines of the constructor unrun.
				frmException f = new frmException(e);
				f.ShowDialog();
			}
		}

        protected override void Dispose(bool disposing)
        {
            try
            {
                // save layout
                if (disposing)
                {
                    // Layout is saved before child components are disposed, while the control
                    // still has its final size.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception e)
            {
                frmException f = new frmException(e);
                f.ShowDialog();
            }
        }
        #endregion

        #region Properties
        public override System.Drawing.Image CaptionImage
		{
			get
			{
                // The picture boxes are hidden in the designer and only hold these images for the
                // base dialog.
                return this.picCaption.Image; ;   
            }
		}

        public override System.Drawing.Image CategoryImage
        {
            get
            {
                return this.picCategory.Image; ;
            }
        }

        public override System.Drawing.Size MinimumSize
		{
			get
			{
				return new System.Drawing.Size(470, 260);
			}
		}

		#endregion

		#region Public Methods

		public override void SetData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, string Data)
		{
			try
			{
                this.Folder = Folder;

                // Every field is reset first so options absent from Data keep defaults; times
                // default to now as HHmm digits, e.g. 9:05 gives "0905", shown as 09:05 by the
                // 99:99 mask.
                txtFolder.Tag=null;
                txtFolder.Text="";
                comboDate.SelectedIndex=0;
                chkAutoDeliver.Checked = false;
                txtTime1.TextBoxArea.RawText=DateTime.Now.Hour.ToString("00")+DateTime.Now.Minute.ToString("00");
                txtTime2.TextBoxArea.RawText=DateTime.Now.Hour.ToString("00")+DateTime.Now.Minute.ToString("00");
                chkCR.Checked = false;

                // Empty Data leaves the defaults. Otherwise segments are split on '|', e.g.
                // "42|A&08301700" selects folder 42 and delivery between 08:30 and 17:00, and
                // "42|CR" selects challenge/response.
                if (Data.Length>0)
                {
                    string[] lines = Data.Split("|".ToCharArray());
                    foreach(string p in lines)
                    {
                        // Only the first character picks the case, so an empty segment makes
                        // Substring throw, which ends parsing in the catch below.
                        switch(p.Substring(0,1))
                        {
                            case "A":
                                chkCR.Checked=false;
                                chkAutoDeliver.Checked=true;
                                // '>' means one time at characters 2–5; '&' means two times at 2–5
                                // and 6–9; any other second character leaves the combo at its
                                // default.
                                switch(p.Substring(1,1))
                                {
                                    case ">":
                                        comboDate.SelectedIndex=0;
                                        txtTime1.TextBoxArea.RawText=p.Substring(2,4);
                                        break;
                                    case "&":
                                        comboDate.SelectedIndex=1;
                                        txtTime1.TextBoxArea.RawText=p.Substring(2,4);
                                        txtTime2.TextBoxArea.RawText=p.Substring(6,4);
                                        break;
                                }
                                break;
                            // Only the first character is tested, so the "CR" written by GetData
                            // matches here.
                            case "C":
                                chkAutoDeliver.Checked=false;
                                chkCR.Checked=true;
                                break;
                            // Any other segment is taken as a numeric folder ID; a non-numeric one
                            // makes Convert.ToInt32 throw and skips the remaining segments.
                            default:
                                txtFolder.Tag=p;
                                // The raw ID string stays in Tag for GetData, while the text shows
                                // the resolved tree path.
                                txtFolder.Text=this.Folder.Component.Computer.FolderTreePath(Convert.ToInt32(p));
                                break;
                        }
                    } 
                }
			}
			catch(Exception e)
			{
				frmException f = new frmException(e);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Inverse of SetData: the folder ID first, then at most one option. E.g. Tag 42,
		/// auto-deliver "between", times 0830 and 1700 gives "42|A&amp;08301700", and Description
		/// is the folder path text. With no folder chosen, Tag is null and Data stays empty, so
		/// ValidateSelection should pass first.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			try
			{
                Data=txtFolder.Tag.ToString();
                Description=txtFolder.Text;
                if (chkAutoDeliver.Checked)
                {
                    // RawText holds only the mask digits without the colon, giving four characters
                    // per time, which is the width SetData reads back.
                    Data += "|A" + (comboDate.SelectedIndex==0 ? ">" : "&") + txtTime1.TextBoxArea.RawText;
                    if (comboDate.SelectedIndex>0)
                        Data += txtTime2.TextBoxArea.RawText;
                } else if (chkCR.Checked)
                    Data += "|CR";
            }
			catch(Exception e)
			{
				frmException f = new frmException(e);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Checks in order: a folder is chosen, the first time is complete, then the second time
		/// when "between" is selected. An exception caught below also ends in true.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// Check if folders have is selected

				if (txtFolder.Tag==null)
				{
					if (ShowMessage)
					{
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_VALIDATION_NOOPTIONSELECTED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
					return false;
                }

                // Only length is tested: four characters means every digit of the 99:99 mask was
                // filled.
                if (chkAutoDeliver.Checked && txtTime1.TextBoxArea.RawText.Length!=4)
                {
                    if (ShowMessage)
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_VALIDATION_NOTIMESELECTED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Focus moves to the incomplete field even when no message is shown.
                    txtTime1.Focus();
                    return false;
                }

                if (chkAutoDeliver.Checked && comboDate.SelectedIndex>0 && txtTime2.TextBoxArea.RawText.Length!=4)
                {
                    if (ShowMessage)
                        System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIMOVE_VALIDATION_NOTIMESELECTED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtTime2.Focus();
                    return false;
                }
            }
			catch(Exception e)
			{
				frmException f = new frmException(e);
				f.ShowDialog();
			}
			return true;
		}
		#endregion

        #region Events
        private void ucActPriMove_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // The top spacer takes half the height minus 60, e.g. a height of 260 gives 70
                // pixels, pushing the contents down as the control grows.
                panelOptionsTop.Height=this.Height/2-60;
            }
            catch(Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            // If the folders component is not found, the click does nothing.
            QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Component Comp = Folder.Component.Computer.FindComponent("PPE_FOLDERS.DLL");

            if (Comp!=null)
            {
                frmMoveToFolder MTF = new frmMoveToFolder(Comp.ParentFolder, false);
                // The dialog is disposed whether or not OK was pressed; only OK changes the
                // folder.
                if (MTF.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtFolder.Text = MTF.DestinationFolder.FolderTree;
                    // Tag gets FolderID here but a string in SetData; GetData calls ToString, so
                    // both forms serialize the same.
                    txtFolder.Tag = MTF.DestinationFolder.FolderID;
                }
                MTF.Dispose();
            }
        }

        private void chkAutoDeliver_CheckedChanged(object sender, System.EventArgs e)
        {
            // The second time and its "and" label are enabled only in "between" mode with
            // auto-delivery on.
            panelAutoDeliver.Enabled=chkAutoDeliver.Checked;
            btnDateAnd.Enabled=chkAutoDeliver.Checked && comboDate.SelectedIndex>0;
            txtTime2.Enabled=chkAutoDeliver.Checked && comboDate.SelectedIndex>0;
            // Turning auto-delivery on disables and clears challenge/response; clearing it raises
            // chkCR_CheckedChanged, which leaves auto-delivery enabled because challenge/response
            // is then unchecked.
            chkCR.Enabled=!chkAutoDeliver.Checked;
            if (!chkCR.Enabled && chkCR.Checked)
                chkCR.Checked=false;
        }

        private void chkCR_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirror of the auto-delivery handler, so at most one of the two options can be
            // checked.
            chkAutoDeliver.Enabled=!chkCR.Checked;
            if (!chkAutoDeliver.Enabled && chkAutoDeliver.Checked)
                chkAutoDeliver.Checked=false;
        }

        private void comboDate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same enable rule as in chkAutoDeliver_CheckedChanged, reapplied when the mode
            // changes.
            btnDateAnd.Enabled=chkAutoDeliver.Checked && comboDate.SelectedIndex>0;
            txtTime2.Enabled=chkAutoDeliver.Checked && comboDate.SelectedIndex>0;
        }

        private void comboDate_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The text area is read-only and free text is off, so a click in it toggles the list
            // instead of editing.
            comboDate.DroppedDown=!comboDate.DroppedDown;
        }

        private void comboDate_SizeChanged(object sender, System.EventArgs e)
        {
            // The list is kept as wide as the text area plus its drop-down button; only the height
            // is preserved.
            comboDate.DropDownSize=new System.Drawing.Size((comboDate.TextBoxArea.Width+comboDate.DropDownButton.Width), comboDate.DropDownSize.Height);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActPriMove));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMoveToFolder = new System.Windows.Forms.Label();
            this.txtFolder = new Xceed.Editors.WinTextBox();
            this.btnFolder = new Xceed.Editors.WinButton();
            this.lblOptions = new System.Windows.Forms.Label();
            this.chkCR = new Xceed.Editors.WinCheckBox();
            this.chkAutoDeliver = new Xceed.Editors.WinCheckBox();
            this.panelAutoDeliver = new Xceed.Editors.WinPanel();
            this.comboDate = new Xceed.Editors.WinComboBox();
            this.btnDateDropDown = new Xceed.Editors.WinButton();
            this.btnSep = new Xceed.Editors.WinButton();
            this.txtTime1 = new Xceed.Editors.WinTextBox();
            this.btnDateAnd = new Xceed.Editors.WinButton();
            this.txtTime2 = new Xceed.Editors.WinTextBox();
            this.lblAutoDeliver = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelOptionsTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).BeginInit();
            this.txtFolder.SuspendLayout();
            this.panelAutoDeliver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDate.DropDownControl)).BeginInit();
            this.comboDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTime1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTime2)).BeginInit();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(12, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(32, 0);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Controls.Add(this.picCaption);
            this.panelOptionsTop.Controls.Add(this.picCategory);
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(408, 16);
            this.panelOptionsTop.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(408, 5);
            this.panel1.TabIndex = 23;
            // 
            // lblMoveToFolder
            // 
            this.lblMoveToFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMoveToFolder.Location = new System.Drawing.Point(0, 16);
            this.lblMoveToFolder.Name = "lblMoveToFolder";
            this.lblMoveToFolder.Size = new System.Drawing.Size(408, 15);
            this.lblMoveToFolder.TabIndex = 28;
            this.lblMoveToFolder.Text = "folder:";
            // 
            // txtFolder
            // 
            this.txtFolder.Controls.Add(this.txtFolder.TextBoxArea);
            this.txtFolder.Controls.Add(this.btnFolder);
            this.txtFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFolder.DropDownButton = null;
            this.txtFolder.Location = new System.Drawing.Point(0, 31);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(408, 20);
            this.txtFolder.TabIndex = 82;
            // 
            // txtFolder.TextBoxArea
            // 
            this.txtFolder.TextBoxArea.Name = "";
            this.txtFolder.TextBoxArea.ReadOnly = true;
            this.txtFolder.TextBoxArea.TabIndex = 0;
            this.txtFolder.TextBoxArea.TabStop = false;
            this.txtFolder.UIStyle = Xceed.UI.UIStyle.Professional;
            // 
            // btnFolder
            // 
            this.btnFolder.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFolder.Location = new System.Drawing.Point(382, 0);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(24, 18);
            this.btnFolder.TabIndex = 1;
            this.btnFolder.Text = "...";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // lblOptions
            // 
            this.lblOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOptions.Location = new System.Drawing.Point(0, 56);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(408, 15);
            this.lblOptions.TabIndex = 83;
            this.lblOptions.Text = "options";
            // 
            // chkCR
            // 
            this.chkCR.Checked = false;
            this.chkCR.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkCR.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkCR.Location = new System.Drawing.Point(0, 71);
            this.chkCR.Name = "chkCR";
            this.chkCR.Size = new System.Drawing.Size(408, 20);
            this.chkCR.TabIndex = 85;
            this.chkCR.Text = "send challenge/reponse";
            this.chkCR.UIStyle = Xceed.UI.UIStyle.Professional;
            this.chkCR.CheckedChanged += new System.EventHandler(this.chkCR_CheckedChanged);
            // 
            // chkAutoDeliver
            // 
            this.chkAutoDeliver.Checked = false;
            this.chkAutoDeliver.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAutoDeliver.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAutoDeliver.Location = new System.Drawing.Point(0, 91);
            this.chkAutoDeliver.Name = "chkAutoDeliver";
            this.chkAutoDeliver.Size = new System.Drawing.Size(408, 20);
            this.chkAutoDeliver.TabIndex = 86;
            this.chkAutoDeliver.Text = "auto deliver";
            this.chkAutoDeliver.UIStyle = Xceed.UI.UIStyle.Professional;
            this.chkAutoDeliver.CheckedChanged += new System.EventHandler(this.chkAutoDeliver_CheckedChanged);
            // 
            // panelAutoDeliver
            // 
            this.panelAutoDeliver.Controls.Add(this.comboDate);
            this.panelAutoDeliver.Controls.Add(this.lblAutoDeliver);
            this.panelAutoDeliver.Controls.Add(this.panel2);
            this.panelAutoDeliver.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAutoDeliver.Enabled = false;
            this.panelAutoDeliver.Location = new System.Drawing.Point(0, 111);
            this.panelAutoDeliver.Name = "panelAutoDeliver";
            this.panelAutoDeliver.Size = new System.Drawing.Size(408, 21);
            this.panelAutoDeliver.TabIndex = 87;
            // 
            // comboDate
            // 
            this.comboDate.AllowFreeText = false;
            this.comboDate.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.comboDate.Controls.Add(this.comboDate.TextBoxArea);
            this.comboDate.Controls.Add(this.btnDateDropDown);
            this.comboDate.Controls.Add(this.btnSep);
            this.comboDate.Controls.Add(this.txtTime1);
            this.comboDate.Controls.Add(this.btnDateAnd);
            this.comboDate.Controls.Add(this.txtTime2);
            this.comboDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboDate.DropDownButton = this.btnDateDropDown;
            // 
            // comboDate.DropDownControl
            // 
            this.comboDate.DropDownControl.Size = new System.Drawing.Size(148, 32);
            this.comboDate.DropDownControl.TabIndex = 0;
            this.comboDate.DropDownResizable = false;
            this.comboDate.Location = new System.Drawing.Point(116, 0);
            this.comboDate.Name = "comboDate";
            this.comboDate.Size = new System.Drawing.Size(292, 21);
            this.comboDate.TabIndex = 85;
            // 
            // comboDate.TextBoxArea
            // 
            this.comboDate.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboDate.TextBoxArea.HideCaret = true;
            this.comboDate.TextBoxArea.Name = "";
            this.comboDate.TextBoxArea.ReadOnly = true;
            this.comboDate.TextBoxArea.SelectOnFocus = true;
            this.comboDate.TextBoxArea.TabIndex = 0;
            this.comboDate.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboDate_TextBoxArea_MouseDown);
            this.comboDate.UIStyle = Xceed.UI.UIStyle.Professional;
            this.comboDate.SelectedIndexChanged += new System.EventHandler(this.comboDate_SelectedIndexChanged);
            this.comboDate.SizeChanged += new System.EventHandler(this.comboDate_SizeChanged);
            // 
            // btnDateDropDown
            // 
            this.btnDateDropDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnDateDropDown.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Steam, Xceed.Editors.ButtonImageType.DownArrow);
            this.btnDateDropDown.CanSelect = false;
            this.btnDateDropDown.CausesValidation = false;
            this.btnDateDropDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDateDropDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDateDropDown.Location = new System.Drawing.Point(159, 0);
            this.btnDateDropDown.Name = "btnDateDropDown";
            this.btnDateDropDown.Size = new System.Drawing.Size(16, 19);
            this.btnDateDropDown.TabIndex = 1;
            // 
            // btnSep
            // 
            this.btnSep.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.None, Xceed.Editors.ButtonImageType.None);
            this.btnSep.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSep.Location = new System.Drawing.Point(175, 0);
            this.btnSep.Name = "btnSep";
            this.btnSep.Size = new System.Drawing.Size(5, 19);
            this.btnSep.TabIndex = 5;
            // 
            // txtTime1
            // 
            this.txtTime1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.txtTime1.Controls.Add(this.txtTime1.TextBoxArea);
            this.txtTime1.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtTime1.DropDownButton = null;
            this.txtTime1.Location = new System.Drawing.Point(180, 0);
            this.txtTime1.Name = "txtTime1";
            this.txtTime1.Size = new System.Drawing.Size(40, 19);
            this.txtTime1.TabIndex = 85;
            // 
            // txtTime1.TextBoxArea
            // 
            this.txtTime1.TextBoxArea.Mask = "99:99";
            this.txtTime1.TextBoxArea.Name = "";
            this.txtTime1.TextBoxArea.SelectOnFocus = true;
            this.txtTime1.TextBoxArea.TabIndex = 0;
            this.txtTime1.TextPadding = new Xceed.Editors.Margins(2, 2, 2, 2);
            // 
            // btnDateAnd
            // 
            this.btnDateAnd.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.None, Xceed.Editors.ButtonImageType.None);
            this.btnDateAnd.CanSelect = false;
            this.btnDateAnd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDateAnd.Enabled = false;
            this.btnDateAnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDateAnd.Location = new System.Drawing.Point(220, 0);
            this.btnDateAnd.Name = "btnDateAnd";
            this.btnDateAnd.Size = new System.Drawing.Size(30, 19);
            this.btnDateAnd.TabIndex = 3;
            this.btnDateAnd.Text = "and";
            // 
            // txtTime2
            // 
            this.txtTime2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.txtTime2.Controls.Add(this.txtTime2.TextBoxArea);
            this.txtTime2.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtTime2.DropDownButton = null;
            this.txtTime2.Enabled = false;
            this.txtTime2.Location = new System.Drawing.Point(250, 0);
            this.txtTime2.Name = "txtTime2";
            this.txtTime2.Size = new System.Drawing.Size(40, 19);
            this.txtTime2.TabIndex = 86;
            // 
            // txtTime2.TextBoxArea
            // 
            this.txtTime2.TextBoxArea.Mask = "99:99";
            this.txtTime2.TextBoxArea.Name = "";
            this.txtTime2.TextBoxArea.SelectOnFocus = true;
            this.txtTime2.TextBoxArea.TabIndex = 0;
            this.txtTime2.TextPadding = new Xceed.Editors.Margins(2, 2, 2, 2);
            // 
            // lblAutoDeliver
            // 
            this.lblAutoDeliver.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAutoDeliver.Location = new System.Drawing.Point(16, 0);
            this.lblAutoDeliver.Name = "lblAutoDeliver";
            this.lblAutoDeliver.Size = new System.Drawing.Size(140, 21);
            this.lblAutoDeliver.TabIndex = 0;
            this.lblAutoDeliver.Text = "deliver message";
            this.lblAutoDeliver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(16, 21);
            this.panel2.TabIndex = 89;
            // 
            // ucActPriMove
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelAutoDeliver);
            this.Controls.Add(this.chkAutoDeliver);
            this.Controls.Add(this.chkCR);
            this.Controls.Add(this.lblOptions);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblMoveToFolder);
            this.Controls.Add(this.panelOptionsTop);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucActPriMove";
            this.Size = new System.Drawing.Size(408, 164);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            this.panelOptionsTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).EndInit();
            this.txtFolder.ResumeLayout(false);
            this.panelAutoDeliver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboDate.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDate)).EndInit();
            this.comboDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTime1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTime2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
