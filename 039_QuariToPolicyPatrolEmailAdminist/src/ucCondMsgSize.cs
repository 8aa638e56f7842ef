/*
 * A WinForms user control for editing a message-size rule condition: an operator (greater than,
 * less than, between, not between), one or two whole numbers, and a KB or MB unit for each.
 * SetData parses a stored condition string into the controls, and GetData writes the controls back
 * into the same format plus readable text. ValidateSelection checks that a range is in order. The
 * constructor must run before SetData, because SetData picks combo entries by index. Any exception
 * in these methods is shown in an frmException dialog and is not passed to the caller.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Rule condition editor for the message size.
	/// </summary>
	public class ucCondMsgSize : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptions;
		private Xceed.Editors.WinComboBox comboOperator;
		private Xceed.Editors.WinButton btnOperator;
		private Xceed.Editors.WinNumericTextBox txtValue1;
		private Xceed.Editors.WinComboBox comboUnit1;
		private Xceed.Editors.WinButton btnUnit1;
		private Xceed.Editors.WinPanel winPanel3;
		private System.Windows.Forms.Panel panelAnd;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Label lblAnd;
		private Xceed.Editors.WinNumericTextBox txtValue2;
		private Xceed.Editors.WinComboBox comboUnit2;
		private Xceed.Editors.WinButton btnUnit2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblFileSize;
		private System.Windows.Forms.Panel panelOptionsTop2;
		private System.Windows.Forms.Panel panelOptionsTop1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        
		private BaseCondition Condition = null;

		public ucCondMsgSize(BaseCondition condition)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				// Restores the size that Dispose stored through SaveControlSize, so the editor
				// reopens at its last used size.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				Condition = condition;



				lblFileSize.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFSIZE_LBLFILESIZEIS");
				

				// Item order is part of the data format. Indices 0 to 3 match the '>', '<', '&'
				// and '!' prefixes in SetData and GetData, and ValidateSelection treats any index
				// above 1 as a range.
				comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_GREATERTHAN"));
				comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_LESSTHAN"));
				comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_BETWEEN"));
				comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_NOTBETWEEN"));

				// KB must stay at index 0 and MB at index 1, because ValidateSelection multiplies
				// by 1024 for any index other than 0.
				comboUnit1.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_KB"));
				comboUnit1.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB"));

				lblAnd.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFSIZE_LBLAND");

				comboUnit2.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_KB"));
				comboUnit2.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB"));
			}
			catch (Exception ex)
			{
				frmException mydlg = new frmException(ex);
				mydlg.ShowDialog();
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
					// save the last used size
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if( components != null )
						components.Dispose();
				}

				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException mydlg = new frmException(ex);
				mydlg.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgSize));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.panelAnd = new System.Windows.Forms.Panel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.lblAnd = new System.Windows.Forms.Label();
			this.txtValue2 = new Xceed.Editors.WinNumericTextBox();
			this.comboUnit2 = new Xceed.Editors.WinComboBox();
			this.btnUnit2 = new Xceed.Editors.WinButton();
			this.winPanel3 = new Xceed.Editors.WinPanel();
			this.comboOperator = new Xceed.Editors.WinComboBox();
			this.btnOperator = new Xceed.Editors.WinButton();
			this.txtValue1 = new Xceed.Editors.WinNumericTextBox();
			this.comboUnit1 = new Xceed.Editors.WinComboBox();
			this.btnUnit1 = new Xceed.Editors.WinButton();
			this.panelOptionsTop1 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblFileSize = new System.Windows.Forms.Label();
			this.panelOptionsTop2 = new System.Windows.Forms.Panel();
			this.panelOptions.SuspendLayout();
			this.panelAnd.SuspendLayout();
			this.winPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).BeginInit();
			this.txtValue2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit2.DropDownControl)).BeginInit();
			this.comboUnit2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboOperator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOperator.DropDownControl)).BeginInit();
			this.comboOperator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit1.DropDownControl)).BeginInit();
			this.comboUnit1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(16, 120);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(40, 120);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.panelAnd);
			this.panelOptions.Controls.Add(this.winPanel3);
			this.panelOptions.Controls.Add(this.comboOperator);
			this.panelOptions.Controls.Add(this.panelOptionsTop1);
			this.panelOptions.Controls.Add(this.picCategory);
			this.panelOptions.Controls.Add(this.picCaption);
			this.panelOptions.Controls.Add(this.panel1);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(344, 152);
			this.panelOptions.TabIndex = 18;
			// 
			// panelAnd
			// 
			this.panelAnd.Controls.Add(this.winPanel2);
			this.panelAnd.Controls.Add(this.txtValue2);
			this.panelAnd.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAnd.Enabled = false;
			this.panelAnd.Location = new System.Drawing.Point(116, 44);
			this.panelAnd.Name = "panelAnd";
			this.panelAnd.Size = new System.Drawing.Size(228, 20);
			this.panelAnd.TabIndex = 36;
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.lblAnd);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.DockPadding.Right = 2;
			this.winPanel2.Location = new System.Drawing.Point(0, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(147, 20);
			this.winPanel2.TabIndex = 35;
			// 
			// lblAnd
			// 
			this.lblAnd.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblAnd.Location = new System.Drawing.Point(109, 0);
			this.lblAnd.Name = "lblAnd";
			this.lblAnd.Size = new System.Drawing.Size(36, 20);
			this.lblAnd.TabIndex = 0;
			this.lblAnd.Text = "and";
			this.lblAnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtValue2
			// 
			this.txtValue2.AllowDropDown = false;
			this.txtValue2.Controls.Add(this.txtValue2.TextBoxArea);
			this.txtValue2.Controls.Add(this.comboUnit2);
			this.txtValue2.DataType = typeof(int);
			this.txtValue2.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtValue2.DropDownButton = null;
			this.txtValue2.DropDownControl.CausesValidation = false;
			this.txtValue2.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtValue2.DropDownControl.TabIndex = 0;
			this.txtValue2.Location = new System.Drawing.Point(147, 0);
			this.txtValue2.Name = "txtValue2";
			this.txtValue2.Size = new System.Drawing.Size(81, 20);
			this.txtValue2.TabIndex = 35;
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
			this.comboUnit2.DropDownControl.Size = new System.Drawing.Size(33, 32);
			this.comboUnit2.DropDownControl.TabIndex = 0;
			this.comboUnit2.DropDownResizable = false;
			this.comboUnit2.Location = new System.Drawing.Point(44, 0);
			this.comboUnit2.Name = "comboUnit2";
			this.comboUnit2.Size = new System.Drawing.Size(35, 18);
			this.comboUnit2.TabIndex = 37;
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
			// winPanel3
			// 
			this.winPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel3.Location = new System.Drawing.Point(116, 40);
			this.winPanel3.Name = "winPanel3";
			this.winPanel3.Size = new System.Drawing.Size(228, 4);
			this.winPanel3.TabIndex = 35;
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
			this.comboOperator.DropDownControl.Size = new System.Drawing.Size(148, 64);
			this.comboOperator.DropDownControl.TabIndex = 0;
			this.comboOperator.DropDownResizable = false;
			this.comboOperator.Location = new System.Drawing.Point(116, 20);
			this.comboOperator.Name = "comboOperator";
			this.comboOperator.Size = new System.Drawing.Size(228, 20);
			this.comboOperator.TabIndex = 32;
			this.comboOperator.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboOperator.TextBoxArea.HideCaret = true;
			this.comboOperator.TextBoxArea.Name = "";
			this.comboOperator.TextBoxArea.ReadOnly = true;
			this.comboOperator.TextBoxArea.SelectOnFocus = true;
			this.comboOperator.TextBoxArea.TabIndex = 0;
			this.comboOperator.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboOperator_TextBoxArea_MouseDown);
			this.comboOperator.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.comboOperator.SelectedIndexChanged += new System.EventHandler(this.comboOperator_SelectedIndexChanged);
			// 
			// btnOperator
			// 
			this.btnOperator.BackColor = System.Drawing.SystemColors.Control;
			this.btnOperator.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.btnOperator.CanSelect = false;
			this.btnOperator.CausesValidation = false;
			this.btnOperator.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOperator.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOperator.Location = new System.Drawing.Point(131, 0);
			this.btnOperator.Name = "btnOperator";
			this.btnOperator.Size = new System.Drawing.Size(16, 18);
			this.btnOperator.TabIndex = 1;
			// 
			// txtValue1
			// 
			this.txtValue1.AllowDropDown = false;
			this.txtValue1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.txtValue1.Controls.Add(this.txtValue1.TextBoxArea);
			this.txtValue1.DataType = typeof(int);
			this.txtValue1.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtValue1.DropDownButton = null;
			this.txtValue1.DropDownControl.CausesValidation = false;
			this.txtValue1.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtValue1.DropDownControl.TabIndex = 0;
			this.txtValue1.Location = new System.Drawing.Point(147, 0);
			this.txtValue1.Name = "txtValue1";
			this.txtValue1.Size = new System.Drawing.Size(44, 18);
			this.txtValue1.TabIndex = 32;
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
			this.comboUnit1.DropDownControl.Size = new System.Drawing.Size(33, 32);
			this.comboUnit1.DropDownControl.TabIndex = 0;
			this.comboUnit1.DropDownResizable = false;
			this.comboUnit1.Location = new System.Drawing.Point(191, 0);
			this.comboUnit1.Name = "comboUnit1";
			this.comboUnit1.Size = new System.Drawing.Size(35, 18);
			this.comboUnit1.TabIndex = 34;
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
			// panelOptionsTop1
			// 
			this.panelOptionsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop1.Location = new System.Drawing.Point(116, 0);
			this.panelOptionsTop1.Name = "panelOptionsTop1";
			this.panelOptionsTop1.Size = new System.Drawing.Size(228, 20);
			this.panelOptionsTop1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblFileSize);
			this.panel1.Controls.Add(this.panelOptionsTop2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(150, 152);
			this.panel1.TabIndex = 37;
			// 
			// lblFileSize
			// 
			this.lblFileSize.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFileSize.Location = new System.Drawing.Point(0, 20);
			this.lblFileSize.Name = "lblFileSize";
			this.lblFileSize.Size = new System.Drawing.Size(116, 20);
			this.lblFileSize.TabIndex = 2;
			this.lblFileSize.Text = "Message size is";
			this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelOptionsTop2
			// 
			this.panelOptionsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop2.Name = "panelOptionsTop2";
			this.panelOptionsTop2.Size = new System.Drawing.Size(116, 20);
			this.panelOptionsTop2.TabIndex = 1;
			// 
			// ucCondMsgSize
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelOptions);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucCondMsgSize";
			this.Size = new System.Drawing.Size(380, 152);
			this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
			this.panelOptions.ResumeLayout(false);
			this.panelAnd.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).EndInit();
			this.txtValue2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboUnit2.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit2)).EndInit();
			this.comboUnit2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboOperator.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOperator)).EndInit();
			this.comboOperator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit1.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboUnit1)).EndInit();
			this.comboUnit1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Public events

		public override System.Drawing.Image CaptionImage { get { return picCaption.Image; } }
		
		public override System.Drawing.Image CategoryImage { get { return picCategory.Image; } }

		/// <summary>
		/// Reports a fixed 420x200 minimum, larger than the control's designed 380x152.
		/// </summary>
		public override System.Drawing.Size MinimumSize { get { return new System.Drawing.Size(420, 200); } }


		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				// Defaults are set first, so empty Data leaves "greater than 0 KB" selected with
				// the second row disabled.
				comboOperator.SelectedIndex = 0;
				txtValue1.Value = 0;
				comboUnit1.SelectedIndex = 0;
				txtValue2.Value = 0;
				comboUnit2.SelectedIndex = 0;

				// The '&' and '!' branches below set the operator to index 2 or 3, and
				// comboOperator_SelectedIndexChanged then re-enables this row.
				panelAnd.Enabled = false;

				// A null Data throws here, and the error is reported through the exception dialog.
				if (Data.Length > 0)
				{
					string[] parts = null;

					// The format is an operator character, two unit characters, then the number,
					// e.g. ">MB5". If the localized MB text is "MB", this gives operator 0, unit
					// index 1 and value 5.
					switch (Data.Substring(0, 1))
					{
						case ">":
							comboOperator.SelectedIndex = 0;
							parts = Data.Split("|".ToCharArray());
							// Only the two characters after the operator are compared with the
							// localized MB text; anything else falls back to KB. This relies on
							// the unit text that GetData writes being exactly two characters long.
							comboUnit1.SelectedIndex = (parts[0].Substring(1, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0);
							// Everything after the unit is the number. Text that is not numeric
							// makes Convert.ToInt32 throw, and parsing stops with the controls
							// partly filled.
							txtValue1.Value = Convert.ToInt32(parts[0].Substring(3));
							break;
						case "<":
							comboOperator.SelectedIndex = 1;
							parts = Data.Split("|".ToCharArray());
							comboUnit1.SelectedIndex = (parts[0].Substring(1, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0);
							txtValue1.Value = Convert.ToInt32(parts[0].Substring(3));
							break;
						case "&":
							comboOperator.SelectedIndex = 2;
							parts = Data.Split("|".ToCharArray());
							comboUnit1.SelectedIndex = (parts[0].Substring(1, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0);
							txtValue1.Value = Convert.ToInt32(parts[0].Substring(3));
							// The second half has no operator character, so its unit starts at 0.
							// For example, "&KB10|MB2" gives parts[1] = "MB2", unit index 1 and
							// value 2.
							comboUnit2.SelectedIndex = (parts[1].Substring(0, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0);
							txtValue2.Value = Convert.ToInt32(parts[1].Substring(2));
							break;
						case "!":
							comboOperator.SelectedIndex = 3;
							parts = Data.Split("|".ToCharArray());
							comboUnit1.SelectedIndex = (parts[0].Substring(1, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0);
							txtValue1.Value = Convert.ToInt32(parts[0].Substring(3));
							comboUnit2.SelectedIndex = (parts[1].Substring(0, 2).Equals(ResourceUtils.GetString("ALLFORMS_COMBO_UNIT_MB")) ? 1 : 0);
							txtValue2.Value = Convert.ToInt32(parts[1].Substring(2));
							break;
					}
				}
			}
			catch (Exception ex)
			{
				frmException mydlg = new frmException(ex);
				mydlg.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			try
			{
				// If no operator is selected (index -1), the switch matches nothing and both
				// outputs stay empty.
				switch (comboOperator.SelectedIndex)
				{
					case 0:
						Data = ">" + comboUnit1.Text + txtValue1.Value.ToString();
						// The description puts the value before the unit, e.g. "greater than 5
						// MB", while Data puts the unit first, e.g. ">MB5".
						Description = comboOperator.Text + " " + txtValue1.Value.ToString() + " " + comboUnit1.Text;
						break;
					case 1:
						Data = "<" + comboUnit1.Text + txtValue1.Value.ToString();
						Description = comboOperator.Text + " " + txtValue1.Value.ToString() + " " + comboUnit1.Text;
						break;
					case 2:
						Data = "&" + comboUnit1.Text + txtValue1.Value.ToString() + "|" + comboUnit2.Text + txtValue2.Value.ToString();
						Description = comboOperator.Text + " " + txtValue1.Value.ToString() + " " + comboUnit1.Text + " " + lblAnd.Text + " " + txtValue2.Value.ToString() + " " + comboUnit2.Text;
						break;
					case 3:
						Data = "!" + comboUnit1.Text + txtValue1.Value.ToString() + "|" + comboUnit2.Text + txtValue2.Value.ToString();
						Description = comboOperator.Text + " " + txtValue1.Value.ToString() + " " + comboUnit1.Text + " " + lblAnd.Text + " " + txtValue2.Value.ToString() + " " + comboUnit2.Text;
						break;
				}
			}
			catch (Exception ex)
			{
				frmException mydlg = new frmException(ex);
				mydlg.ShowDialog();
			}
		}
		
		public override bool ValidateSelection(bool ShowMessage)
		{
			try 
			{
				// Only "between" and "not between" use two values, so only they are checked.
				if (comboOperator.SelectedIndex > 1)
				{

					// Both values are converted to KB before comparing. For example, 1 MB against
					// 900 KB gives 1024 > 900, so the check fails. Equal values pass.
					int value1 = Convert.ToInt32(txtValue1.Value) * (comboUnit1.SelectedIndex == 0 ? 1 : 1024);
					int value2 = Convert.ToInt32(txtValue2.Value) * (comboUnit2.SelectedIndex == 0 ? 1 : 1024);

					if (value2 < value1)
                    {
						if (ShowMessage)
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFSIZE_VALIDATION_SIZE1LARGERTHANSIZE2"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

						return false;
					}
                 
                }
			} 
			catch (Exception ex) 
			{
				frmException mydlg = new frmException(ex);
				mydlg.ShowDialog();
			}
			
			// This is also reached after an exception, so a failed check still counts as valid.
			return true;
		}

		#endregion

		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Each spacer takes half the panel height minus 23, which keeps the operator row
				// centred. With the designed height of 152, 152 / 2 - 23 = 53.
				panelOptionsTop1.Height = panelOptions.Height / 2 - 23;
				panelOptionsTop2.Height = panelOptions.Height / 2 - 23;
			}
			catch (Exception ex)
			{
				frmException mydlg = new frmException(ex);
				mydlg.ShowDialog();
			}
		}

		private void comboOperator_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The second value row is usable only for a range operator (index 2 or 3).
				panelAnd.Enabled = comboOperator.SelectedIndex > 1;
			}
			catch (Exception ex)
			{
				frmException mydlg = new frmException(ex);
				mydlg.ShowDialog();
			}
		}

		private void comboOperator_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		    // The text area is read-only with its caret hidden, so a click on it opens or closes
		    // the list instead of placing a cursor.
		    comboOperator.DroppedDown = !comboOperator.DroppedDown;	
		}

		private void txtValue1_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Both value boxes use this handler. It drops decimal separators and minus signs, so
			// only whole numbers can be typed.
			if ((e.KeyChar == ',') || (e.KeyChar == '.') || (e.KeyChar == '-'))
				e.Handled = true;
		}
	}
}
