/*
 * Provides the editor and definition for a mail rule condition that tests a message's total
 * recipient count. A stored setting string holds a one-character operator prefix followed by one
 * value, or by two values split by "|". The ucCondRecipientCount control loads that string into an
 * operator combo box and two integer boxes in SetData. It writes the string back, along with
 * readable text, in GetData, and checks it in ValidateSelection. CondRecipientCount sets the
 * condition's constants and resource texts, and creates the editor on first use. Most methods
 * catch every exception and show it in an frmException dialog instead of rethrowing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondRecipientCount : ucBaseRuleDialog
	{
		private PictureBox picCategory;
		private PictureBox picCaption;
		private Panel panelOptions;
		private Panel panelOptionsTop;
		private Panel panelValue1;
		private Label lblNoRecipients;
		private Xceed.Editors.WinButton btnSep;
		private Xceed.Editors.WinNumericTextBox txtValue1;
		private Xceed.Editors.WinButton btnAnd;
		private Xceed.Editors.WinNumericTextBox txtValue2;
		private Xceed.Editors.WinComboBox comboOperator;
		private Xceed.Editors.WinButton btnOperatorDropDown;

		// Required designer variable.
		private System.ComponentModel.Container components = null;

		BaseCondition Condition = null;
		public ucCondRecipientCount(BaseCondition condition)
		{
			// An exception here is shown in a dialog and not rethrown, so the control can end up
			// only partly set up.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Update fonts
				ResourceUtils.UpdateFont(this);

				// Load control size and position
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				Condition = condition;

				// Load the resources
				lblNoRecipients.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTCOUNT_LBLRECIPIENTCOUNT");
				// The order of these five items is significant: indexes 0 to 4 must match the
				// cases in SetData and GetData, and the "> 2" tests that pick out the two range
				// operators.
				comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_EQUALS"));
				comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISGREATERTHAN"));
				comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISLESSTHAN"));
				comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISBETWEEN"));
				comboOperator.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISNOTBETWEEN"));
				btnAnd.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTCOUNT_LBLAND");
			}
			catch(Exception MyException)
			{
				frmException frmExceptionDialog = new frmException(MyException);
				frmExceptionDialog.ShowDialog();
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
					// Save control size and position
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception MyException)
			{
				frmException frmExceptionDialog = new frmException(MyException);
				frmExceptionDialog.ShowDialog();
			}
		}

		public override System.Drawing.Image CaptionImage
		{
			get { return picCaption.Image; }
		}

		public override System.Drawing.Image CategoryImage
		{
			get { return picCategory.Image; }
		}

		public override Size MinimumSize
		{
			get { return new Size(460, 200); }
		}

		///<summary>Does specific setting of rule data.</summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			string[] Values;
			try
			{
				Values = null;

				// Set the default
				comboOperator.SelectedIndex = 0;
				txtValue1.Value = 0;
				txtValue2.Value = 0;

				// The first character picks the operator and the rest holds the number; for
				// example, ">5" selects index 1 and sets txtValue1 to 5.
				if(Data.Length > 0)
				{
					// Select the correct option
					switch(Data.Substring(0, 1))
					{
						case "=":
							comboOperator.SelectedIndex = 0;
							txtValue1.Value = Convert.ToInt32(Data.Substring(1));
							break;
						case ">":
							comboOperator.SelectedIndex = 1;
							txtValue1.Value = Convert.ToInt32(Data.Substring(1));
							break;
						case "<":
							comboOperator.SelectedIndex = 2;
							txtValue1.Value = Convert.ToInt32(Data.Substring(1));
							break;
						case "&":
							comboOperator.SelectedIndex = 3;
							// For example, "&3|10" splits into "&3" and "10", which gives
							// txtValue1 = 3 and txtValue2 = 10. A non-numeric part makes Convert
							// throw, and the exception dialog is shown with the fields set so far
							// left as they are.
							Values = Data.Split("|".ToCharArray());
							txtValue1.Value = Convert.ToInt32(Values[0].Substring(1));
							txtValue2.Value = Convert.ToInt32(Values[1].Substring(0));
							break;
						case "!":
							comboOperator.SelectedIndex = 4;
							Values = Data.Split("|".ToCharArray());
							txtValue1.Value = Convert.ToInt32(Values[0].Substring(1));
							txtValue2.Value = Convert.ToInt32(Values[1].Substring(0));
							break;
					}
				}
			}
			catch(Exception MyException)
			{
				frmException frmExceptionDialog = new frmException(MyException);
				frmExceptionDialog.ShowDialog();
			}
		}

		///<summary>Does specific getting of rule data.</summary>
		public override void GetData(out string Data, out string Description)
		{
			// These stay empty when no operator is selected, for example when SelectedIndex is -1.
			Data = "";
			Description = "";

			try
			{
				// Get the new values split out into the array
				switch(comboOperator.SelectedIndex)
				{
					case 0:
						Data = "=" + txtValue1.Value.ToString();
						Description = comboOperator.Text + " " + txtValue1.Value.ToString();
						break;
					case 1:
						Data = ">" + txtValue1.Value.ToString();
						Description = comboOperator.Text + " " + txtValue1.Value.ToString();
						break;
					case 2:
						Data = "<" + txtValue1.Value.ToString();
						Description = comboOperator.Text + " " + txtValue1.Value.ToString();
						break;
					case 3:
						// Produces the same "&min|max" form that SetData parses, so that a round
						// trip keeps both values.
						Data = "&" + txtValue1.Value.ToString() + "|" + txtValue2.Value.ToString();
						// btnAnd.Text is the localized word set in the constructor, for example
						// "is between 3 and 10".
						Description = comboOperator.Text + " " + txtValue1.Value.ToString() + " " + btnAnd.Text + " " + txtValue2.Value.ToString();
						break;
					case 4:
						Data = "!" + txtValue1.Value.ToString() + "|" + txtValue2.Value.ToString();
						Description = comboOperator.Text + " " + txtValue1.Value.ToString() + " " + btnAnd.Text + " " + txtValue2.Value.ToString();
						break;
				}
			}
			catch(Exception MyException)
			{
				frmException frmExceptionDialog = new frmException(MyException);
				frmExceptionDialog.ShowDialog();
			}
		}

		///<summary>Check the current settings are valid.</summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// Always show validation error if mandatory properties not used
				if(comboOperator.SelectedIndex == -1)
				{
					if(ShowMessage == true)
						System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFPRIORITY_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return false;
				}

				// Check minimum is < maximum
				if((comboOperator.SelectedIndex > 2) && (Convert.ToInt32(txtValue1.Value) > Convert.ToInt32(txtValue2.Value)))
				{
					if(ShowMessage == true)
						System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTCOUNT_VALIDATION_SIZE1LARGERTHANSIZE2"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return false;
				}
			}
			catch(Exception MyException)
			{
				frmException frmExceptionDialog = new frmException(MyException);
				frmExceptionDialog.ShowDialog();
			}

			return true;
		}

		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Equal sizing 50/50
				panelOptionsTop.Height = (panelOptions.Height / 2)  - 20;
			}
			catch(Exception MyException)
			{
				frmException frmExceptionDialog = new frmException(MyException);
				frmExceptionDialog.ShowDialog();
			}
		}

		private void comboOperator_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The second value and its "and" label are enabled only for "is between" and "is not
			// between"; InitializeComponent starts btnAnd disabled to match the default index 0.
			btnAnd.Enabled = comboOperator.SelectedIndex > 2;
			txtValue2.Enabled = comboOperator.SelectedIndex > 2;
		}

		private void comboOperator_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The text area is read-only, so a click on it opens or closes the list instead of
			// placing a caret.
			comboOperator.DroppedDown = !comboOperator.DroppedDown;
		}

		private void txtValue1_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Both value boxes are wired to this handler, which rejects typed commas, periods and
			// minus signs so that entries stay whole and unsigned.
			if((e.KeyChar == ',') || (e.KeyChar == '.') || (e.KeyChar == '-'))
				e.Handled = true;
		}

		#region Designer generated code

		/// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondRecipientCount));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.panelValue1 = new System.Windows.Forms.Panel();
			this.comboOperator = new Xceed.Editors.WinComboBox();
			this.btnOperatorDropDown = new Xceed.Editors.WinButton();
			this.btnSep = new Xceed.Editors.WinButton();
			this.txtValue1 = new Xceed.Editors.WinNumericTextBox();
			this.btnAnd = new Xceed.Editors.WinButton();
			this.txtValue2 = new Xceed.Editors.WinNumericTextBox();
			this.lblNoRecipients = new System.Windows.Forms.Label();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelOptions.SuspendLayout();
			this.panelValue1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboOperator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOperator.DropDownControl)).BeginInit();
			this.comboOperator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).BeginInit();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(8, 92);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 92);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.panelValue1);
			this.panelOptions.Controls.Add(this.panelOptionsTop);
			this.panelOptions.Controls.Add(this.picCategory);
			this.panelOptions.Controls.Add(this.picCaption);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(412, 128);
			this.panelOptions.TabIndex = 18;
			// 
			// panelValue1
			// 
			this.panelValue1.Controls.Add(this.comboOperator);
			this.panelValue1.Controls.Add(this.lblNoRecipients);
			this.panelValue1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelValue1.Location = new System.Drawing.Point(0, 20);
			this.panelValue1.Name = "panelValue1";
			this.panelValue1.Size = new System.Drawing.Size(412, 21);
			this.panelValue1.TabIndex = 18;
			// 
			// comboOperator
			// 
			this.comboOperator.AllowFreeText = false;
			this.comboOperator.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
																				   new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			// 
			// comboOperator.Controls
			// 
			this.comboOperator.Controls.Add(this.comboOperator.TextBoxArea);
			this.comboOperator.Controls.Add(this.btnOperatorDropDown);
			this.comboOperator.Controls.Add(this.btnSep);
			this.comboOperator.Controls.Add(this.txtValue1);
			this.comboOperator.Controls.Add(this.btnAnd);
			this.comboOperator.Controls.Add(this.txtValue2);
			this.comboOperator.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboOperator.DropDownButton = this.btnOperatorDropDown;
			this.comboOperator.DropDownControl.Size = new System.Drawing.Size(128, 80);
			this.comboOperator.DropDownControl.TabIndex = 0;
			this.comboOperator.DropDownResizable = false;
			this.comboOperator.Location = new System.Drawing.Point(136, 0);
			this.comboOperator.Name = "comboOperator";
			this.comboOperator.Size = new System.Drawing.Size(224, 21);
			this.comboOperator.TabIndex = 2;
			this.comboOperator.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboOperator.TextBoxArea.HideCaret = true;
			this.comboOperator.TextBoxArea.Name = "";
			this.comboOperator.TextBoxArea.ReadOnly = true;
			this.comboOperator.TextBoxArea.SelectOnFocus = true;
			this.comboOperator.TextBoxArea.TabIndex = 0;
			this.comboOperator.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboOperator_TextBoxArea_MouseDown);
			this.comboOperator.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.comboOperator.SelectedIndexChanged += new System.EventHandler(this.comboOperator_SelectedIndexChanged);
			// 
			// btnOperatorDropDown
			// 
			this.btnOperatorDropDown.BackColor = System.Drawing.SystemColors.Control;
			this.btnOperatorDropDown.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Office2000OrWindowsXP, Xceed.Editors.ButtonImageType.DropDownArrow);
			this.btnOperatorDropDown.CanSelect = false;
			this.btnOperatorDropDown.CausesValidation = false;
			this.btnOperatorDropDown.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOperatorDropDown.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOperatorDropDown.Location = new System.Drawing.Point(111, 0);
			this.btnOperatorDropDown.Name = "btnOperatorDropDown";
			this.btnOperatorDropDown.Size = new System.Drawing.Size(16, 19);
			this.btnOperatorDropDown.TabIndex = 1;
			// 
			// btnSep
			// 
			this.btnSep.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.None, Xceed.Editors.ButtonImageType.None);
			this.btnSep.CanSelect = false;
			this.btnSep.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSep.Location = new System.Drawing.Point(127, 0);
			this.btnSep.Name = "btnSep";
			this.btnSep.Size = new System.Drawing.Size(5, 19);
			this.btnSep.TabIndex = 5;
			this.btnSep.TabStop = false;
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
			this.txtValue1.Location = new System.Drawing.Point(132, 0);
			this.txtValue1.Name = "txtValue1";
			this.txtValue1.Size = new System.Drawing.Size(30, 19);
			this.txtValue1.TabIndex = 23;
			this.txtValue1.TextBoxArea.Name = "";
			this.txtValue1.TextBoxArea.SelectOnFocus = true;
			this.txtValue1.TextBoxArea.TabIndex = 0;
			this.txtValue1.TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtValue1.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue1_TextBoxArea_KeyPress);
			this.txtValue1.TextPadding = new Xceed.Editors.Margins(0, 0, 2, 0);
			this.txtValue1.Value = 0;
			// 
			// btnAnd
			// 
			this.btnAnd.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.None, Xceed.Editors.ButtonImageType.None);
			this.btnAnd.CanSelect = false;
			this.btnAnd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAnd.Enabled = false;
			this.btnAnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAnd.Location = new System.Drawing.Point(162, 0);
			this.btnAnd.Name = "btnAnd";
			this.btnAnd.Size = new System.Drawing.Size(30, 19);
			this.btnAnd.TabIndex = 3;
			this.btnAnd.Text = "and";
			// 
			// txtValue2
			// 
			this.txtValue2.AllowDropDown = false;
			this.txtValue2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.txtValue2.Controls.Add(this.txtValue2.TextBoxArea);
			this.txtValue2.DataType = typeof(int);
			this.txtValue2.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtValue2.DropDownButton = null;
			this.txtValue2.DropDownControl.CausesValidation = false;
			this.txtValue2.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtValue2.DropDownControl.TabIndex = 0;
			this.txtValue2.Location = new System.Drawing.Point(192, 0);
			this.txtValue2.Name = "txtValue2";
			this.txtValue2.Size = new System.Drawing.Size(30, 19);
			this.txtValue2.TabIndex = 24;
			this.txtValue2.TextBoxArea.Name = "";
			this.txtValue2.TextBoxArea.SelectOnFocus = true;
			this.txtValue2.TextBoxArea.TabIndex = 0;
			this.txtValue2.TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtValue2.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue1_TextBoxArea_KeyPress);
			this.txtValue2.TextPadding = new Xceed.Editors.Margins(0, 2, 2, 2);
			this.txtValue2.Value = 0;
			// 
			// lblNoRecipients
			// 
			this.lblNoRecipients.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoRecipients.Location = new System.Drawing.Point(0, 0);
			this.lblNoRecipients.Name = "lblNoRecipients";
			this.lblNoRecipients.Size = new System.Drawing.Size(180, 21);
			this.lblNoRecipients.TabIndex = 0;
			this.lblNoRecipients.Text = "Total recipient count";
			this.lblNoRecipients.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(412, 20);
			this.panelOptionsTop.TabIndex = 0;
			// 
			// ucCondRecipientCount
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelOptions);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucCondRecipientCount";
			this.Size = new System.Drawing.Size(428, 128);
			this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
			this.panelOptions.ResumeLayout(false);
			this.panelValue1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboOperator.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOperator)).EndInit();
			this.comboOperator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}



	///<summary>Condition class for recipient count.</summary>
	public class CondRecipientCount : BaseCondition
	{
		public CondRecipientCount(PP_Computer Computer)
		{
			// The condition is offered for content, file and general rules alike.
			RuleType = PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_HEADERS");

			CondConstant = "COND_RCPTCNT";
			ExceptConstant = "EX_RCPTCNT";
			CondConstantNum = 24;
			ExceptConstantNum = 124;

			Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTCOUNT_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTCOUNT_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTCOUNT_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTCOUNT_SELECTED_DESC");

			// Marks the condition as needing the setting string that the editor produces.
			NeedData = true;
		}


		///<summary>Rule definition dialog.</summary>
		public override ucBaseRuleDialog RuleDialog
		{ 
			// Creates the editor once, on the first read, and afterwards returns the same
			// instance, so its state carries over between uses.
			get { if(g_rulepad == null) g_rulepad = new ucCondRecipientCount(this);	return g_rulepad; }
			set { base.RuleDialog = value; }
		}


		public override PP_ConditionComponents ComponentsUsed { get { return PP_ConditionComponents.None; } }
	}
}
