/*
 * Provides a rule-condition editor in which the user picks a comparison (equals, greater than,
 * less than, between, not between) and enters one or two whole numbers. SetData parses a stored
 * string such as "=5" or "&2|7" into the combo and the two numeric boxes, and GetData rebuilds the
 * same format along with a readable description. The combo's selected index is the shared state:
 * indexes 3 and 4 are the two-value ranges, which enable the second box and the "and" caption and
 * are checked by ValidateSelection. Errors in most methods are shown in a frmException dialog
 * rather than rethrown.
 */
#region --- Using Directives ---

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xceed.UI;
using Xceed.Editors;
using Xceed.SmartUI.Controls;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucCondMsgSCL.
	/// </summary>
	public class ucCondMsgSCL : ucBaseRuleDialog
	{
		#region --- Local Variables ---

		private PictureBox picCategory;
		private PictureBox picCaption;
		private Panel panelOptions;
		private Panel panelOptionsTop;
		private WinPanel panelDate;
		private WinComboBox comboSCL;
		private WinButton btnSCLDropDown;
		private WinButton btnSep;
		private WinButton btnAnd;
		private Label lblSCL;
		private WinNumericTextBox txtValue1;
		private WinNumericTextBox txtValue2;

		///<summary>Required designer variable.</summary>
		private System.ComponentModel.Container components = null;

		BaseCondition Condition = null;

		#endregion

		#region --- Constructor ---

		///<summary>Constructor</summary>
		public ucCondMsgSCL(BaseCondition condition)
		{
			// InitializeComponent has to run first because it creates every control that the
			// following lines caption and fill.
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
		
				//
				// Set up the resources
				//
				ResourceUtils.UpdateFont(this);

				//
				// Load and set the control size
				//
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// 
				// Get the condition
				// 
				Condition = condition;

				//build localized captions
				lblSCL.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGSCL_LBLDATE");
				btnAnd.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGSCL_LBLAND");

				// The order of these five items fixes the indexes 0 to 4 that SetData, GetData,
				// ValidateSelection and comboSCL_SelectedIndexChanged rely on, so reordering them
				// changes the meaning of stored strings.
				comboSCL.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_EQUALS"));
				comboSCL.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISGREATERTHAN"));
				comboSCL.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISLESSTHAN"));
				comboSCL.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISBETWEEN"));
				comboSCL.Items.Add(ResourceUtils.GetString("ALLFORMS_COMBO_RANGE_LCASE_ISNOTBETWEEN"));
			}


			catch (Exception ex)
			{
				// The exception is shown and not rethrown, so the caller still receives a control
				// that may be only partly set up.
				frmException ExceptionForm = new frmException(ex);
				ExceptionForm.ShowDialog();
			}
		}
	
		#endregion

		#region --- Form Override Methods ---

		///<summary>Clean up any resources being used</summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The size is saved only on an explicit dispose, not on the finalizer path.
				if( disposing )
				{
					//
					// Save the control size
					//
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException ExceptionForm = new frmException(ex);
				ExceptionForm.ShowDialog();
			}
		}

		#endregion

		#region --- Properties ---

		public override Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}

		public override Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}

		public override Size MinimumSize
		{
			get
			{
				// The base dialog presumably reads this as a fixed floor of 470 by 180 pixels,
				// whatever the current size is.
				return new System.Drawing.Size(470, 180);
			}
		}
		
		#endregion
		
		#region --- Data Exchange Methods ---

		/// <summary>
		/// Data is one operator character followed by the first value and, for ranges, "|" and a
		/// second value. For example, "&amp;2|7" selects index 3, splits into "&amp;2" and "7", and
		/// sets the boxes to 2 and 7.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			string[] TargetStrings;
			try
			{
				// These defaults are set before parsing, so an empty string or an unknown first
				// character leaves the editor at "equals 0".
				comboSCL.SelectedIndex = 0;

				txtValue1.Value = 0;
				txtValue2.Value = 0;
				if (Data.Length > 0)
				{
					TargetStrings = null;
					string FirstCharacter = Data.Substring(0, 1);
					switch (FirstCharacter) 
					{
						case "=":
							comboSCL.SelectedIndex = 0;
                            // Substring(1) strips the operator character from the first part. For
                            // single-value operators anything after a "|" is ignored, and text
                            // that is not a number throws FormatException into the catch below.
                            TargetStrings = Data.Split(new char[] { '|' });
                            txtValue1.Value = Convert.ToInt32(TargetStrings[0].Substring(1));
							break;
						case ">":
							comboSCL.SelectedIndex = 1;
                            TargetStrings = Data.Split(new char[] { '|' });
                            txtValue1.Value = Convert.ToInt32(TargetStrings[0].Substring(1));
							break;
						case "<":
							comboSCL.SelectedIndex = 2;
                            TargetStrings = Data.Split(new char[] { '|' });
                            txtValue1.Value = Convert.ToInt32(TargetStrings[0].Substring(1));
							break;
						case "&":
							comboSCL.SelectedIndex = 3;
                            TargetStrings = Data.Split(new char[] { '|' });
                            txtValue1.Value = Convert.ToInt32(TargetStrings[0].Substring(1));
							// A range string without a "|" part throws here after the first value
							// has already been set, leaving the editor half loaded.
							txtValue2.Value = Convert.ToInt32(TargetStrings[1]);
							break;
						case "!":
							comboSCL.SelectedIndex = 4;
                            TargetStrings = Data.Split(new char[] { '|' });
                            txtValue1.Value = Convert.ToInt32(TargetStrings[0].Substring(1));
							txtValue2.Value = Convert.ToInt32(TargetStrings[1]);
							break;
					}
				}
			}
			catch (Exception ex)
			{
				frmException ExceptionForm = new frmException(ex);
				ExceptionForm.ShowDialog();
			}
		}
	
		//*****************************************************************
		// GetData
		//*****************************************************************
		
		public override void GetData(out string Data, out string Description)
		{
			// Both out parameters must be assigned before the try, so if an error occurs or
			// nothing is selected (index -1) the caller receives empty strings.
			Data = "";
			Description = "";

			Data = "";
			Description = "";
			try
			{
				switch(comboSCL.SelectedIndex)
				{
					case 0: //=
						Data = "=" + txtValue1.Value.ToString();
						Description = comboSCL.TextBoxArea.Text + " " + txtValue1.Value.ToString();
						break;
					case 1: //>
						Data = ">" + txtValue1.Value.ToString();
						Description = comboSCL.TextBoxArea.Text + " " + txtValue1.Value.ToString();
						break;
					case 2: //<
						Data = "<" + txtValue1.Value.ToString();
						Description = comboSCL.TextBoxArea.Text + " " + txtValue1.Value.ToString();
						break;
					case 3: //&
						// This produces exactly the format that SetData parses. Boxes holding 2
						// and 7 give "&2|7", so a save-and-load round-trip restores the same
						// state.
						Data = "&" + txtValue1.Value.ToString() + "|" + txtValue2.Value.ToString();
						// The description reuses the visible combo text and the localized "and"
						// caption, so it follows the UI language, whereas Data uses fixed operator
						// characters.
						Description = comboSCL.TextBoxArea.Text + " " + txtValue1.Value.ToString() + " " + btnAnd.Text + " " + txtValue2.Value.ToString();
						break;
					case 4: //!
						Data = "!" + txtValue1.Value.ToString() + "|" + txtValue2.Value.ToString();
						Description = comboSCL.TextBoxArea.Text + " " + txtValue1.Value.ToString() + " " + btnAnd.Text + " " + txtValue2.Value.ToString();
						break;
				}
			}
			catch (Exception ex)
			{
				frmException ExceptionForm = new frmException(ex);
				ExceptionForm.ShowDialog();
			}
		}

		#endregion
		
		#region --- Locally Defined Functions ---

		/// <summary>
		/// Only the range choices are checked. Equal values pass, and a first value greater than
		/// the second (7 and 2, for example) fails. If an exception is caught, the method falls
		/// through to true.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				if (comboSCL.SelectedIndex > 2)
				{
					if (Convert.ToInt32(txtValue1.Value) > Convert.ToInt32(txtValue2.Value))
					{
                        if (ShowMessage)
                        {
                            MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_MSGSCL_VALIDATION_SIZE1LARGERTHANSIZE2"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				frmException ExceptionForm = new frmException(ex);
				ExceptionForm.ShowDialog();
			}
			return true;
		}

		#endregion
		
		#region --- Event Handlers ---

		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Both panels are docked at the top, so this spacer pushes the value row down to
				// about the vertical middle. For example, a height of 92 gives a 26-pixel spacer.
				panelOptionsTop.Height = panelOptions.Height/2 - 20;
			}
			catch (Exception ex)
			{
				frmException ExceptionForm = new frmException(ex);
				ExceptionForm.ShowDialog();
			}
		}

		private void comboSCL_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The text area is read-only and hides its caret, so clicking it toggles the list
			// instead of starting an edit.
			comboSCL.DroppedDown = !comboSCL.DroppedDown;
		}

		private void comboSCL_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Single-value choices disable the second box and "and", but GetData still ignores
				// that box for indexes 0 to 2.
				btnAnd.Enabled = (comboSCL.SelectedIndex > 2);
				txtValue2.Enabled = (comboSCL.SelectedIndex > 2);
			}
			catch (Exception ex)
			{
				frmException ExceptionForm = new frmException(ex);
				ExceptionForm.ShowDialog();
			}
		}
		
		private void txtValue1_TextBoxArea_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            // Dropping these keys keeps the entry to whole numbers. The same handler is also wired
            // to txtValue2's text area.
            if (e.KeyChar == ',' || e.KeyChar == '.')
            {
                e.Handled = true; //ignore seperator characters
            }
        }

        private void txtValue1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Level values must lie in -1..9; a cleared box has no value and is refused too.
                // An out-of-range value cancels validation even when the box is disabled, but the
                // message is shown only for an enabled box.
                if ((sender as WinNumericTextBox).Value == null || ((int)(sender as WinNumericTextBox).Value < -1) || ((int)(sender as WinNumericTextBox).Value > 9))
                {
                    if ((sender as WinNumericTextBox).Enabled)
                    {
                        MessageBox.Show(FindForm(), ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID", "-1", "9"),
                            ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Cancelling keeps focus in the box until a value from -1 to 9 is entered. Any
                    // exception, such as a Value that is not an int, is swallowed and the value is
                    // accepted.
                    e.Cancel = true;
                }
            }
            catch { }
        }

        private void txtValue2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // This applies the same -1 to 9 rule as txtValue1_Validating, separately for the
                // second value box.
                if ((sender as WinNumericTextBox).Value == null || ((int)(sender as WinNumericTextBox).Value < -1) || ((int)(sender as WinNumericTextBox).Value > 9))
                {
                    if ((sender as WinNumericTextBox).Enabled)
                    {
                        MessageBox.Show(FindForm(), ResourceUtils.GetString("ALLFORMS_NUMERICVALUEINVALID", "-1", "9"),
                            ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    e.Cancel = true;
                }
            }
            catch { }
        }

		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgSCL));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.panelDate = new Xceed.Editors.WinPanel();
			this.comboSCL = new Xceed.Editors.WinComboBox();
			this.btnSCLDropDown = new Xceed.Editors.WinButton();
			this.btnSep = new Xceed.Editors.WinButton();
			this.txtValue1 = new Xceed.Editors.WinNumericTextBox();
			this.btnAnd = new Xceed.Editors.WinButton();
			this.txtValue2 = new Xceed.Editors.WinNumericTextBox();
			this.lblSCL = new System.Windows.Forms.Label();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelOptions.SuspendLayout();
			this.panelDate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboSCL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSCL.DropDownControl)).BeginInit();
			this.comboSCL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).BeginInit();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(4, 52);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(32, 52);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.panelDate);
			this.panelOptions.Controls.Add(this.panelOptionsTop);
			this.panelOptions.Controls.Add(this.picCategory);
			this.panelOptions.Controls.Add(this.picCaption);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(456, 92);
			this.panelOptions.TabIndex = 18;
			// 
			// panelDate
			// 
			this.panelDate.Controls.Add(this.comboSCL);
			this.panelDate.Controls.Add(this.lblSCL);
			this.panelDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDate.Location = new System.Drawing.Point(0, 20);
			this.panelDate.Name = "panelDate";
			this.panelDate.Size = new System.Drawing.Size(456, 20);
			this.panelDate.TabIndex = 21;
			this.panelDate.UIStyle = Xceed.UI.UIStyle.Standard;
			// 
			// comboSCL
			// 
			this.comboSCL.AllowFreeText = false;
			this.comboSCL.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.NotSorted, true)});
			this.comboSCL.Controls.Add(this.comboSCL.TextBoxArea);
			this.comboSCL.Controls.Add(this.btnSCLDropDown);
			this.comboSCL.Controls.Add(this.btnSep);
			this.comboSCL.Controls.Add(this.txtValue1);
			this.comboSCL.Controls.Add(this.btnAnd);
			this.comboSCL.Controls.Add(this.txtValue2);
			this.comboSCL.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboSCL.DropDownButton = this.btnSCLDropDown;
			this.comboSCL.DropDownControl.Size = new System.Drawing.Size(128, 80);
			this.comboSCL.DropDownControl.TabIndex = 0;
			this.comboSCL.DropDownResizable = false;
			this.comboSCL.Location = new System.Drawing.Point(128, 0);
			this.comboSCL.Name = "comboSCL";
			this.comboSCL.Size = new System.Drawing.Size(224, 20);
			this.comboSCL.TabIndex = 1;
			this.comboSCL.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboSCL.TextBoxArea.HideCaret = true;
			this.comboSCL.TextBoxArea.Name = "";
			this.comboSCL.TextBoxArea.ReadOnly = true;
			this.comboSCL.TextBoxArea.SelectOnFocus = true;
			this.comboSCL.TextBoxArea.TabIndex = 0;
			this.comboSCL.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboSCL_TextBoxArea_MouseDown);
			this.comboSCL.SelectedIndexChanged += new System.EventHandler(this.comboSCL_SelectedIndexChanged);
			// 
			// btnSCLDropDown
			// 
			this.btnSCLDropDown.BackColor = System.Drawing.SystemColors.Control;
			this.btnSCLDropDown.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.System, Xceed.Editors.ButtonImageType.ComboDownArrow);
			this.btnSCLDropDown.CanSelect = false;
			this.btnSCLDropDown.CausesValidation = false;
			this.btnSCLDropDown.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSCLDropDown.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSCLDropDown.Location = new System.Drawing.Point(111, 0);
			this.btnSCLDropDown.Name = "btnSCLDropDown";
			this.btnSCLDropDown.Size = new System.Drawing.Size(16, 18);
			this.btnSCLDropDown.TabIndex = 1;
			// 
			// btnSep
			// 
			this.btnSep.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.None, Xceed.Editors.ButtonImageType.Icon);
			this.btnSep.CanSelect = false;
			this.btnSep.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSep.Location = new System.Drawing.Point(127, 0);
			this.btnSep.Name = "btnSep";
			this.btnSep.Size = new System.Drawing.Size(5, 18);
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
			this.txtValue1.Size = new System.Drawing.Size(30, 18);
			this.txtValue1.TabIndex = 23;
			this.txtValue1.TextBoxArea.Name = "";
			this.txtValue1.TextBoxArea.SelectOnFocus = true;
			this.txtValue1.TextBoxArea.TabIndex = 0;
			this.txtValue1.TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtValue1.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue1_TextBoxArea_KeyPress);
			this.txtValue1.TextPadding = new Xceed.Editors.Margins(0, 0, 2, 0);
			this.txtValue1.Value = 0;
			this.txtValue1.Validating += new System.ComponentModel.CancelEventHandler(this.txtValue1_Validating);
			// 
			// btnAnd
			// 
			this.btnAnd.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.None, Xceed.Editors.ButtonImageType.Icon);
			this.btnAnd.CanSelect = false;
			this.btnAnd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAnd.Enabled = false;
			this.btnAnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAnd.Location = new System.Drawing.Point(162, 0);
			this.btnAnd.Name = "btnAnd";
			this.btnAnd.Size = new System.Drawing.Size(30, 18);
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
			this.txtValue2.Size = new System.Drawing.Size(30, 18);
			this.txtValue2.TabIndex = 24;
			this.txtValue2.TextBoxArea.Name = "";
			this.txtValue2.TextBoxArea.SelectOnFocus = true;
			this.txtValue2.TextBoxArea.TabIndex = 0;
			this.txtValue2.TextBoxArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtValue2.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue1_TextBoxArea_KeyPress);
			this.txtValue2.TextPadding = new Xceed.Editors.Margins(0, 2, 2, 2);
			this.txtValue2.Value = 0;
			this.txtValue2.Validating += new System.ComponentModel.CancelEventHandler(this.txtValue2_Validating);
			// 
			// lblSCL
			// 
			this.lblSCL.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblSCL.Location = new System.Drawing.Point(0, 0);
			this.lblSCL.Name = "lblSCL";
			this.lblSCL.Size = new System.Drawing.Size(168, 20);
			this.lblSCL.TabIndex = 2;
			this.lblSCL.Text = "Message SCL value";
			this.lblSCL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(456, 20);
			this.panelOptionsTop.TabIndex = 0;
			// 
			// ucCondMsgSCL
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelOptions);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucCondMsgSCL";
			this.Size = new System.Drawing.Size(584, 92);
			this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
			this.panelOptions.ResumeLayout(false);
			this.panelDate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboSCL.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSCL)).EndInit();
			this.comboSCL.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtValue1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
