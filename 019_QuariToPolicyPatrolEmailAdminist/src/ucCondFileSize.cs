/*
 * Edits a rule condition that compares attachment file sizes, as a user control built on the rule
 * dialog base class. SetData resets every control to its default and then parses a condition
 * string into operator, sizes, units, attachment type and sum flag. GetData turns the controls
 * back into such a string plus a readable description, and ValidateSelection checks the order of a
 * range before the choice is accepted. The combo item order filled in the constructor ties these
 * together, because parsing, serializing and validating all work on selected indexes. The second
 * size row is enabled only for the two range operators, through the operator combo's change
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucCondFileSize.
	/// </summary>
	public class ucCondFileSize : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox			picCategory;
		private System.Windows.Forms.PictureBox			picCaption;
		private System.Windows.Forms.Panel				panelOptions;
		private System.Windows.Forms.Panel				panelOptionsTop;
		private System.Windows.Forms.Panel				panelSize1;
		private System.Windows.Forms.Label				lblFileSize;
		private System.Windows.Forms.Panel				panel1;
		private System.Windows.Forms.Label				lblAnd;
		/// <summary>
		/// The operator combo also hosts txtValue1 and comboUnit1, docked to its right, so the
		/// first size sits inside the operator box rather than in a row of its own.
		/// </summary>
		private Xceed.Editors.WinComboBox				comboOperator;
		private Xceed.Editors.WinButton				btnOperator;
		private Xceed.Editors.WinNumericTextBox		txtValue1;
		private Xceed.Editors.WinComboBox							comboUnit1;
		private Xceed.Editors.WinButton				btnUnit1;
		/// <summary>
		/// Holds the second size and unit; it starts disabled and is enabled only while a "between"
		/// or "not between" operator is selected.
		/// </summary>
		private System.Windows.Forms.Panel				panelAnd;
		private Xceed.Editors.WinPanel								winPanel2;
		private Xceed.Editors.WinNumericTextBox		txtValue2;
		private Xceed.Editors.WinComboBox							comboUnit2;
		private Xceed.Editors.WinButton				btnUnit2;
		private Xceed.Editors.WinCheckBox				chkSum;
		private System.Windows.Forms.Panel				panel3;
		private System.Windows.Forms.Panel				panel2;
		private Xceed.Editors.WinPanel				winPanel1;
		private Xceed.Editors.WinComboBox				comboCheck;
		private Xceed.Editors.WinButton				btnCheck;
		private System.Windows.Forms.Label				lblCheck;
		private System.Windows.Forms.Panel				panel4;


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private BaseCondition Condition = null;

        public ucCondFileSize(BaseCondition condition)
		{
            // InitializeComponent must run first, because every control field used below is
            // created there.
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                ResourceUtils.UpdateFont(this);
                // Restores a saved size for this control; Dispose saves it again, so the two calls
                // pair up over the control's lifetime.
                Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                Condition = condition;


                lblFileSize.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEISOFSIZE_LBLFILESIZEIS");

                // The order of these four items is the contract with GetData and SetData: index 0
                // is ">", 1 is "<", 2 is "&" (between) and 3 is "!" (not between).
                comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_GREATERTHAN"));
                comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_LESSTHAN"));
                comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_BETWEEN"));
                comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_NOTBETWEEN"));
                // Index 0 is KB and index 1 is MB; ValidateSelection multiplies by 1024 for index
                // 1, so this order must not change.
                comboUnit1.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_KB"));
                comboUnit1.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB"));
                lblAnd.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEISOFSIZE_LBLAND");
                comboUnit2.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_KB"));
                comboUnit2.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB"));
                lblCheck.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEISOFSIZE_LBLCHECK");
                // Index 0 means all attachments, 1 inline only and 2 standard only, matching the
                // INL/NON flags written by GetData.
                comboCheck.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ALLATTACHMANETS"));
                comboCheck.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_INLINEATTACHMENTSONLY"));
                comboCheck.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_STANDARDATTACHMENTSONLY"));
                chkSum.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEISOFSIZE_CHKSUM");
            }
            catch (Exception ex)
            {
                // Any failure while building the control is reported in a dialog instead of being
                // thrown to the caller.
                frmException Exceptionform = new frmException(ex);
                Exceptionform.ShowDialog();
            }
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Saving happens only on an explicit dispose, not from a finalizer, while the
                    // control still has a valid size.
                    Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                        components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException Exceptionform = new frmException(ex);
                Exceptionform.ShowDialog();
            }
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondFileSize));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.chkSum = new Xceed.Editors.WinCheckBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.comboCheck = new Xceed.Editors.WinComboBox();
			this.btnCheck = new Xceed.Editors.WinButton();
			this.lblCheck = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panelAnd = new System.Windows.Forms.Panel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.lblAnd = new System.Windows.Forms.Label();
			this.txtValue2 = new Xceed.Editors.WinNumericTextBox();
			this.comboUnit2 = new Xceed.Editors.WinComboBox();
			this.btnUnit2 = new Xceed.Editors.WinButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelSize1 = new System.Windows.Forms.Panel();
			this.comboOperator = new Xceed.Editors.WinComboBox();
			this.btnOperator = new Xceed.Editors.WinButton();
			this.txtValue1 = new Xceed.Editors.WinNumericTextBox();
			this.comboUnit1 = new Xceed.Editors.WinComboBox();
			this.btnUnit1 = new Xceed.Editors.WinButton();
			this.lblFileSize = new System.Windows.Forms.Label();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelOptions.SuspendLayout();
			this.panel2.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboCheck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboCheck.DropDownControl)).BeginInit();
			this.comboCheck.SuspendLayout();
			this.panelAnd.SuspendLayout();
			this.winPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).BeginInit();
			this.txtValue2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit2.DropDownControl)).BeginInit();
			this.comboUnit2.SuspendLayout();
			this.panelSize1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboOperator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOperator.DropDownControl)).BeginInit();
			this.comboOperator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit1.DropDownControl)).BeginInit();
			this.comboUnit1.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(4, 132);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 136);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.chkSum);
			this.panelOptions.Controls.Add(this.panel4);
			this.panelOptions.Controls.Add(this.panel2);
			this.panelOptions.Controls.Add(this.panel3);
			this.panelOptions.Controls.Add(this.panelAnd);
			this.panelOptions.Controls.Add(this.panel1);
			this.panelOptions.Controls.Add(this.panelSize1);
			this.panelOptions.Controls.Add(this.panelOptionsTop);
			this.panelOptions.Controls.Add(this.picCategory);
			this.panelOptions.Controls.Add(this.picCaption);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(364, 168);
			this.panelOptions.TabIndex = 18;
			// 
			// chkSum
			// 
			this.chkSum.Checked = false;
			this.chkSum.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkSum.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSum.Location = new System.Drawing.Point(0, 93);
			this.chkSum.Name = "chkSum";
			this.chkSum.Size = new System.Drawing.Size(364, 20);
			this.chkSum.TabIndex = 35;
			this.chkSum.Text = "sum";
			this.chkSum.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 89);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(364, 4);
			this.panel4.TabIndex = 38;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.winPanel1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 69);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(364, 20);
			this.panel2.TabIndex = 34;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.comboCheck);
			this.winPanel1.Controls.Add(this.lblCheck);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(364, 20);
			this.winPanel1.TabIndex = 2;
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
			this.comboCheck.Location = new System.Drawing.Point(48, 0);
			this.comboCheck.Name = "comboCheck";
			this.comboCheck.Size = new System.Drawing.Size(316, 20);
			this.comboCheck.TabIndex = 2;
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
			this.btnCheck.Location = new System.Drawing.Point(298, 0);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(16, 18);
			this.btnCheck.TabIndex = 1;
			// 
			// lblCheck
			// 
			this.lblCheck.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblCheck.Location = new System.Drawing.Point(0, 0);
			this.lblCheck.Name = "lblCheck";
			this.lblCheck.Size = new System.Drawing.Size(48, 20);
			this.lblCheck.TabIndex = 2;
			this.lblCheck.Text = "check";
			this.lblCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 65);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(364, 4);
			this.panel3.TabIndex = 36;
			// 
			// panelAnd
			// 
			this.panelAnd.Controls.Add(this.winPanel2);
			this.panelAnd.Controls.Add(this.txtValue2);
			this.panelAnd.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAnd.Enabled = false;
			this.panelAnd.Location = new System.Drawing.Point(0, 45);
			this.panelAnd.Name = "panelAnd";
			this.panelAnd.Size = new System.Drawing.Size(364, 20);
			this.panelAnd.TabIndex = 34;
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.lblAnd);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.DockPadding.Right = 2;
			this.winPanel2.Location = new System.Drawing.Point(0, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(283, 20);
			this.winPanel2.TabIndex = 35;
			// 
			// lblAnd
			// 
			this.lblAnd.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblAnd.Location = new System.Drawing.Point(245, 0);
			this.lblAnd.Name = "lblAnd";
			this.lblAnd.Size = new System.Drawing.Size(36, 20);
			this.lblAnd.TabIndex = 0;
			this.lblAnd.Text = "and";
			this.lblAnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtValue2
			// 
			this.txtValue2.Controls.Add(this.txtValue2.TextBoxArea);
			this.txtValue2.Controls.Add(this.comboUnit2);
			this.txtValue2.DataType = typeof(int);
			this.txtValue2.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtValue2.DropDownButton = null;
			// 
			// txtValue2.DropDownControl
			// 
			this.txtValue2.DropDownControl.CausesValidation = false;
			this.txtValue2.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtValue2.DropDownControl.TabIndex = 0;
			this.txtValue2.Location = new System.Drawing.Point(283, 0);
			this.txtValue2.MinValue = 0;
			this.txtValue2.Name = "txtValue2";
			this.txtValue2.Size = new System.Drawing.Size(81, 20);
			this.txtValue2.TabIndex = 35;
			// 
			// txtValue2.TextBoxArea
			// 
			this.txtValue2.TextBoxArea.Name = "";
			this.txtValue2.TextBoxArea.SelectOnFocus = true;
			this.txtValue2.TextBoxArea.TabIndex = 0;
			this.txtValue2.TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtValue2.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue1_TextBoxArea_KeyPress);
			this.txtValue2.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.txtValue2.Value = 0;
			// 
			// comboUnit2
			// 
			this.comboUnit2.AllowFreeText = false;
			this.comboUnit2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.comboUnit2.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
																			   new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboUnit2.Controls.Add(this.comboUnit2.TextBoxArea);
			this.comboUnit2.Controls.Add(this.btnUnit2);
			this.comboUnit2.Dock = System.Windows.Forms.DockStyle.Right;
			this.comboUnit2.DropDownButton = this.btnUnit2;
			// 
			// comboUnit2.DropDownControl
			// 
			this.comboUnit2.DropDownControl.Size = new System.Drawing.Size(33, 32);
			this.comboUnit2.DropDownControl.TabIndex = 0;
			this.comboUnit2.DropDownResizable = false;
			this.comboUnit2.Location = new System.Drawing.Point(44, 0);
			this.comboUnit2.Name = "comboUnit2";
			this.comboUnit2.Size = new System.Drawing.Size(35, 18);
			this.comboUnit2.TabIndex = 37;
			// 
			// comboUnit2.TextBoxArea
			// 
			this.comboUnit2.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboUnit2.TextBoxArea.HideCaret = true;
			this.comboUnit2.TextBoxArea.Name = "";
			this.comboUnit2.TextBoxArea.ReadOnly = true;
			this.comboUnit2.TextBoxArea.SelectOnFocus = true;
			this.comboUnit2.TextBoxArea.TabIndex = 0;
			this.comboUnit2.TextPadding = new Xceed.Editors.Margins(0, 0, 2, 0);
			this.comboUnit2.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			// 
			// btnUnit2
			// 
			this.btnUnit2.BackColor = System.Drawing.SystemColors.Control;
			this.btnUnit2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.btnUnit2.CanSelect = false;
			this.btnUnit2.CausesValidation = false;
			this.btnUnit2.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnUnit2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnUnit2.Location = new System.Drawing.Point(19, 0);
			this.btnUnit2.Name = "btnUnit2";
			this.btnUnit2.Size = new System.Drawing.Size(16, 18);
			this.btnUnit2.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 41);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(364, 4);
			this.panel1.TabIndex = 3;
			// 
			// panelSize1
			// 
			this.panelSize1.Controls.Add(this.comboOperator);
			this.panelSize1.Controls.Add(this.lblFileSize);
			this.panelSize1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSize1.Location = new System.Drawing.Point(0, 20);
			this.panelSize1.Name = "panelSize1";
			this.panelSize1.Size = new System.Drawing.Size(364, 21);
			this.panelSize1.TabIndex = 0;
			// 
			// comboOperator
			// 
			this.comboOperator.AllowFreeText = false;
			this.comboOperator.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
																				  new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboOperator.Controls.Add(this.comboOperator.TextBoxArea);
			this.comboOperator.Controls.Add(this.btnOperator);
			this.comboOperator.Controls.Add(this.txtValue1);
			this.comboOperator.Controls.Add(this.comboUnit1);
			this.comboOperator.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboOperator.DropDownButton = this.btnOperator;
			// 
			// comboOperator.DropDownControl
			// 
			this.comboOperator.DropDownControl.Size = new System.Drawing.Size(168, 64);
			this.comboOperator.DropDownControl.TabIndex = 0;
			this.comboOperator.DropDownResizable = false;
			this.comboOperator.Location = new System.Drawing.Point(150, 0);
			this.comboOperator.Name = "comboOperator";
			this.comboOperator.Size = new System.Drawing.Size(214, 20);
			this.comboOperator.TabIndex = 32;
			// 
			// comboOperator.TextBoxArea
			// 
			this.comboOperator.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboOperator.TextBoxArea.HideCaret = true;
			this.comboOperator.TextBoxArea.Name = "";
			this.comboOperator.TextBoxArea.ReadOnly = true;
			this.comboOperator.TextBoxArea.SelectOnFocus = true;
			this.comboOperator.TextBoxArea.TabIndex = 0;
			this.comboOperator.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboOperator_TextBoxArea_MouseDown);
			this.comboOperator.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.comboOperator.SelectedItemChanged += new System.EventHandler(this.comboExpression1_SelectedIndexChanged);
			// 
			// btnOperator
			// 
			this.btnOperator.BackColor = System.Drawing.SystemColors.Control;
			this.btnOperator.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.btnOperator.CanSelect = false;
			this.btnOperator.CausesValidation = false;
			this.btnOperator.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOperator.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOperator.Location = new System.Drawing.Point(117, 0);
			this.btnOperator.Name = "btnOperator";
			this.btnOperator.Size = new System.Drawing.Size(16, 18);
			this.btnOperator.TabIndex = 1;
			// 
			// txtValue1
			// 
			this.txtValue1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.txtValue1.Controls.Add(this.txtValue1.TextBoxArea);
			this.txtValue1.DataType = typeof(int);
			this.txtValue1.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtValue1.DropDownButton = null;
			// 
			// txtValue1.DropDownControl
			// 
			this.txtValue1.DropDownControl.CausesValidation = false;
			this.txtValue1.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtValue1.DropDownControl.TabIndex = 0;
			this.txtValue1.Location = new System.Drawing.Point(133, 0);
			this.txtValue1.MinValue = 0;
			this.txtValue1.Name = "txtValue1";
			this.txtValue1.Size = new System.Drawing.Size(44, 18);
			this.txtValue1.TabIndex = 32;
			// 
			// txtValue1.TextBoxArea
			// 
			this.txtValue1.TextBoxArea.Name = "";
			this.txtValue1.TextBoxArea.SelectOnFocus = true;
			this.txtValue1.TextBoxArea.TabIndex = 0;
			this.txtValue1.TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtValue1.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue1_TextBoxArea_KeyPress);
			this.txtValue1.TextPadding = new Xceed.Editors.Margins(0, 2, 2, 0);
			this.txtValue1.Value = 0;
			// 
			// comboUnit1
			// 
			this.comboUnit1.AllowFreeText = false;
			this.comboUnit1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.comboUnit1.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
																			   new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboUnit1.Controls.Add(this.comboUnit1.TextBoxArea);
			this.comboUnit1.Controls.Add(this.btnUnit1);
			this.comboUnit1.Dock = System.Windows.Forms.DockStyle.Right;
			this.comboUnit1.DropDownButton = this.btnUnit1;
			// 
			// comboUnit1.DropDownControl
			// 
			this.comboUnit1.DropDownControl.Size = new System.Drawing.Size(33, 32);
			this.comboUnit1.DropDownControl.TabIndex = 0;
			this.comboUnit1.DropDownResizable = false;
			this.comboUnit1.Location = new System.Drawing.Point(177, 0);
			this.comboUnit1.Name = "comboUnit1";
			this.comboUnit1.Size = new System.Drawing.Size(35, 18);
			this.comboUnit1.TabIndex = 34;
			// 
			// comboUnit1.TextBoxArea
			// 
			this.comboUnit1.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboUnit1.TextBoxArea.HideCaret = true;
			this.comboUnit1.TextBoxArea.Name = "";
			this.comboUnit1.TextBoxArea.ReadOnly = true;
			this.comboUnit1.TextBoxArea.SelectOnFocus = true;
			this.comboUnit1.TextBoxArea.TabIndex = 0;
			this.comboUnit1.TextPadding = new Xceed.Editors.Margins(0, 0, 2, 0);
			// 
			// btnUnit1
			// 
			this.btnUnit1.BackColor = System.Drawing.SystemColors.Control;
			this.btnUnit1.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.btnUnit1.CanSelect = false;
			this.btnUnit1.CausesValidation = false;
			this.btnUnit1.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnUnit1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnUnit1.Location = new System.Drawing.Point(19, 0);
			this.btnUnit1.Name = "btnUnit1";
			this.btnUnit1.Size = new System.Drawing.Size(16, 18);
			this.btnUnit1.TabIndex = 1;
			// 
			// lblFileSize
			// 
			this.lblFileSize.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblFileSize.Location = new System.Drawing.Point(0, 0);
			this.lblFileSize.Name = "lblFileSize";
			this.lblFileSize.Size = new System.Drawing.Size(150, 21);
			this.lblFileSize.TabIndex = 0;
			this.lblFileSize.Text = "file size is";
			this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(364, 20);
			this.panelOptionsTop.TabIndex = 0;
			// 
			// ucCondFileSize
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelOptions);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucCondFileSize";
			this.Size = new System.Drawing.Size(388, 168);
			this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
			this.panelOptions.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboCheck.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboCheck)).EndInit();
			this.comboCheck.ResumeLayout(false);
			this.panelAnd.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).EndInit();
			this.txtValue2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboUnit2.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit2)).EndInit();
			this.comboUnit2.ResumeLayout(false);
			this.panelSize1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboOperator.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOperator)).EndInit();
			this.comboOperator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit1.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit1)).EndInit();
			this.comboUnit1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        public override Image CaptionImage
        {
            // The picture boxes are hidden and serve only as holders for images loaded from the
            // resources.
            get { return picCaption.Image; }
        }

        public override Image CategoryImage
        {
            get { return picCategory.Image; }
        }

        public override Size MinimumSize
        {
            // Reports a fixed minimum of 430 by 225, larger than the designer size of 388 by 168.
            get { return new Size(430, 225); }
        }

        public override void SetData(PP_Folder Folder, string Data)
        {
            string[]		Parts;

            try
            {
                // Every control is reset first, so an empty Data string leaves the defaults:
                // greater than, 0 in the first unit, all attachments, no sum.
                comboOperator.SelectedIndex		= 0;
                txtValue1.Value					= 0;
                comboUnit1.SelectedIndex			= 0;
                txtValue2.Value					= 0;
                comboUnit2.SelectedIndex			= 0;
                panelAnd.Enabled				= false;
                comboCheck.SelectedIndex			= 0;
                chkSum.Checked					= false;
                
                if (Data.Length > 0)
                {
                    Parts							= null;
			
                    // The first character selects the operator; any other leading character leaves
                    // the defaults in place for operator and sizes, while the attachment and sum
                    // flags below are still read.
                    switch(Data.Substring(0, 1))
                    {
                        case ">":
                            comboOperator.SelectedIndex	= 0;
                            Parts							= Data.Split("|".ToCharArray());

                            // Parts[0] is the text before the first "|"; characters 1 and 2 are
                            // the unit and the rest is the number, so with two-letter units
                            // "<KB500" gives unit KB and value 500.
                            comboUnit1.SelectedIndex		= Parts[0].Substring(1, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                            txtValue1.Value				= Convert.ToInt32(Parts[0].Substring(3));
                            break;
                        case "<":
                            comboOperator.SelectedIndex	= 1;
                            Parts							= Data.Split("|".ToCharArray());

                            comboUnit1.SelectedIndex		= Parts[0].Substring(1, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                            txtValue1.Value				= Convert.ToInt32(Parts[0].Substring(3));
                            break;
                        case "&":
                            comboOperator.SelectedIndex	= 2;
                            Parts							= Data.Split("|".ToCharArray());

                            comboUnit1.SelectedIndex		= Parts[0].Substring(1, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                            txtValue1.Value				= Convert.ToInt32(Parts[0].Substring(3));
                            // The second part has no operator character, so its unit starts at
                            // index 0; "&KB10|MB2|INL|NON" gives 10 KB and 2 MB.
                            comboUnit2.SelectedIndex		= Parts[1].Substring(0, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                            txtValue2.Value				= Convert.ToInt32(Parts[1].Substring(2));
                            break;
                        case "!":
                            comboOperator.SelectedIndex	= 3;
                            Parts							= Data.Split("|".ToCharArray());

                            comboUnit1.SelectedIndex		= Parts[0].Substring(1, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                            txtValue1.Value				= Convert.ToInt32(Parts[0].Substring(3));
                            comboUnit2.SelectedIndex		= Parts[1].Substring(0, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0;
                            txtValue2.Value				= Convert.ToInt32(Parts[1].Substring(2));
                            break;
                    }

                    // INL alone selects inline only and NON alone selects standard only; both
                    // present, or neither, selects all attachments.
                    if (Data.IndexOf("INL") != -1 && Data.IndexOf("NON") == -1)
                        comboCheck.SelectedIndex		= 1;
                    else if (Data.IndexOf("INL") == -1 && Data.IndexOf("NON") != -1)
                        comboCheck.SelectedIndex		= 2;
                    else
                        comboCheck.SelectedIndex		= 0;

                    chkSum.Checked				= (Data.IndexOf("SUM") != -1);
                }
            }
            catch(Exception ex)
            {
                // A malformed string, such as a short part or a non-numeric value, ends parsing
                // here, and the controls keep whatever was already assigned.
                frmException	Exceptionform	= new frmException(ex);
                Exceptionform.ShowDialog();
            }
        }

        public override void GetData(out string Data, out string Description)
        {
            Data	= "";
            Description = "";

            try
            {
                // Units are written as the combo's displayed text and read back by SetData through
                // a two-character comparison with the localized MB string, so both methods depend
                // on unit texts of that length.
                switch(comboOperator.SelectedIndex)
                {
                    case 0:
                        Data			= ">" + comboUnit1.Text + txtValue1.Value;
                        // The description reads in display order, for example "greater than 10
                        // KB", while Data puts the unit before the number.
                        Description		= comboOperator.Text + " " + txtValue1.Value + " " + comboUnit1.Text;
                        break;
                    case 1:
                        Data			= "<" + comboUnit1.Text + txtValue1.Value;
                        Description		= comboOperator.Text + " " + txtValue1.Value + " " + comboUnit1.Text;
                        break;
                    case 2:
                        Data			= "&" + comboUnit1.Text + txtValue1.Value + "|" + comboUnit2.Text + txtValue2.Value;
                        Description		= comboOperator.Text + " " + txtValue1.Value + " " + comboUnit1.Text + " " + lblAnd.Text + " " + txtValue2.Value + " " + comboUnit2.Text;
                        break;
                    case 3:
                        Data			= "!" + comboUnit1.Text + txtValue1.Value + "|" + comboUnit2.Text + txtValue2.Value;
                        Description		= comboOperator.Text + " " + txtValue1.Value + " " + comboUnit1.Text + " " + lblAnd.Text + " " + txtValue2.Value + " " + comboUnit2.Text;
                        break;
                }

                switch(comboCheck.SelectedIndex)
                {
                    case 1:	Data	= Data + "|INL";	break;
                    case 2:	Data	= Data + "|NON";	break;
                    // No selection (index -1) is written the same as "all attachments", with both
                    // flags.
                    default:	Data	= Data + "|INL|NON";	break;
                }
                // The sum flag always comes last; SetData finds it anywhere in the string by
                // searching for SUM.
                if (chkSum.Checked)
                    Data			= Data + "|SUM";
            }
            catch(Exception ex)
            {
                frmException	Exceptionform	= new frmException(ex);
                Exceptionform.ShowDialog();
            }
        }

        public override bool ValidateSelection(bool ShowMessage)
        {
            int	Size1;
            int	Size2;

            try
            {
                // Only the range operators (indexes 2 and 3) have a second size to compare.
                if (comboOperator.SelectedIndex > 1)
                {
                    // Both sizes are brought to KB: 10 KB gives 10 and 2 MB gives 2048, so a range
                    // of 10 KB to 2 MB passes, while 2 MB to 10 KB fails.
                    Size1				= Convert.ToInt32(txtValue1.Value) * (comboUnit1.SelectedIndex == 0 ? 1 : 1024);
                    Size2				= Convert.ToInt32(txtValue2.Value) * (comboUnit2.SelectedIndex == 0 ? 1 : 1024);

                    // Equal sizes pass, since only a strictly smaller upper bound is rejected.
                    if (Size2 < Size1)
                    {
                        // With ShowMessage false the check is silent, so callers can test validity
                        // without a dialog.
                        if (ShowMessage)
                            MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEISOFSIZE_VALIDATION_SIZE1LARGERTHANSIZE2"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                // The attachment type must be chosen; SetData normally selects index 0, so this
                // matters only when no item is selected.
                if (comboCheck.SelectedIndex == -1)
                {
                    if (ShowMessage)
                        MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEISOFSIZE_VALIDATION_NOATTACHMENTTYPESELECTED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch(Exception ex)
            {
                // If an exception occurs, it is shown in a dialog and control falls through to
                // return true.
                frmException	Exceptionform	= new frmException(ex);
                Exceptionform.ShowDialog();
            }

            return true;
        }

        private void ucCondFileSize_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // The top spacer takes half the height minus 60 pixels, which pushes the rows
                // down; at the minimum height of 225 it is 112 - 60 = 52.
                panelOptionsTop.Height		= panelOptions.Height / 2 - 60;
            }
            catch(Exception ex)
            {
                frmException	Exceptionform	= new frmException(ex);
                Exceptionform.ShowDialog();
            }
        }

        private void comboExpression1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Fires whenever the operator index changes, including from SetData, so the second
                // row's state always follows the operator.
                panelAnd.Enabled			= comboOperator.SelectedIndex > 1;
            }
            catch(Exception ex)
            {
                frmException	Exceptionform	= new frmException(ex);
                Exceptionform.ShowDialog();
            }
        }

        private void comboOperator_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The text area is read-only with a hidden caret, so a click anywhere on it toggles
            // the list instead of placing a cursor.
            comboOperator.DroppedDown	= ! comboOperator.DroppedDown;
        }

        private void comboCheck_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            comboCheck.DroppedDown		= ! comboCheck.DroppedDown;
        }

        private void txtValue1_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Shared by both size boxes; blocking the decimal separators and the minus sign keeps
            // input to whole non-negative numbers, alongside MinValue 0.
            if (e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-')
                e.Handled				= true;
        }
	}
}
