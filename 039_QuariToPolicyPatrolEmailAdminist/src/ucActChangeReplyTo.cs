/*
 * Edits the Reply-To action's data, which is a single string whose first character picks the mode
 * ("E" for an email address, "D" for a domain) and whose remainder is the value. SetData parses
 * that string into the radio buttons and text boxes. GetData rebuilds the string from whichever
 * radio button is checked, and ValidateSelection checks the entry before it is accepted. Each
 * radio button's CheckedChanged handler enables only its own text box. SetData must run before the
 * "..." button is used, because the user picker is filled from the Folder it stores.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Editors;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// PolicyPatrol rule action panel class
	/// </summary>

	public class ucActChangeReplyTo : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinTextBox txtDomain;
		private Xceed.Editors.WinPanel winPanel3;
		private System.Windows.Forms.RadioButton radioDomain;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Editors.WinPanel panelEmail;
		private Xceed.Editors.WinTextBox txtEmail;
		private Xceed.Editors.WinButton btnEmail;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.RadioButton radioEmail;
		private System.Windows.Forms.PictureBox picCaption;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The action this panel edits, kept from the constructor.
		/// </summary>
		BaseAction Action = null;
		/// <summary>
		/// Set by SetData and stays null until then; btnEmail_Click passes it to the user picker
		/// and to its error dialog.
		/// </summary>
		PP_Folder Folder = null;

		public ucActChangeReplyTo(BaseAction Action)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Runs after InitializeComponent so the font and the saved size replace the
				// designer's Verdana font and its 368x156 size.
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// Replaces the designer placeholder texts "email" and "domain" with localized
				// captions.
				radioEmail.Text = ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_RADIOEMAIL");
				radioDomain.Text = ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_RADIODOMAIN");

				this.Action = Action;
			}
			catch (Exception eError)
			{
				// The exception is shown rather than rethrown, so the caller still gets a panel
				// even if setup stopped partway.
				frmException ex = new frmException(eError);
				ex.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Saves the current size only on an explicit dispose, so the next
					// LoadControlSize call can restore it.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);
			}
			catch (Exception eError)
			{
				frmException ex = new frmException(eError);
				ex.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActChangeReplyTo));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.txtDomain = new Xceed.Editors.WinTextBox();
			this.winPanel3 = new Xceed.Editors.WinPanel();
			this.radioDomain = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelEmail = new Xceed.Editors.WinPanel();
			this.txtEmail = new Xceed.Editors.WinTextBox();
			this.btnEmail = new Xceed.Editors.WinButton();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.radioEmail = new System.Windows.Forms.RadioButton();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDomain)).BeginInit();
			this.panelEmail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
			this.txtEmail.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(12, 128);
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
			this.panelOptionsTop.TabIndex = 25;
			// 
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.txtDomain);
			this.winPanel2.Controls.Add(this.winPanel3);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(0, 80);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(368, 20);
			this.winPanel2.TabIndex = 34;
			// 
			// txtDomain
			// 
			this.txtDomain.Controls.Add(this.txtDomain.TextBoxArea);
			this.txtDomain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDomain.DropDownButton = null;
			this.txtDomain.Enabled = false;
			this.txtDomain.Location = new System.Drawing.Point(16, 0);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new System.Drawing.Size(352, 20);
			this.txtDomain.TabIndex = 3;
			// 
			// txtDomain.TextBoxArea
			// 
			this.txtDomain.TextBoxArea.Name = "";
			this.txtDomain.TextBoxArea.SelectOnFocus = true;
			this.txtDomain.TextBoxArea.TabIndex = 0;
			this.txtDomain.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// winPanel3
			// 
			this.winPanel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel3.Location = new System.Drawing.Point(0, 0);
			this.winPanel3.Name = "winPanel3";
			this.winPanel3.Size = new System.Drawing.Size(16, 20);
			this.winPanel3.TabIndex = 3;
			// 
			// radioDomain
			// 
			this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDomain.Location = new System.Drawing.Point(0, 60);
			this.radioDomain.Name = "radioDomain";
			this.radioDomain.Size = new System.Drawing.Size(368, 20);
			this.radioDomain.TabIndex = 33;
			this.radioDomain.Text = "domain";
			this.radioDomain.CheckedChanged += new System.EventHandler(this.radioDomain_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 56);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(368, 4);
			this.panel1.TabIndex = 35;
			// 
			// panelEmail
			// 
			this.panelEmail.Controls.Add(this.txtEmail);
			this.panelEmail.Controls.Add(this.winPanel1);
			this.panelEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEmail.Location = new System.Drawing.Point(0, 36);
			this.panelEmail.Name = "panelEmail";
			this.panelEmail.Size = new System.Drawing.Size(368, 20);
			this.panelEmail.TabIndex = 32;
			// 
			// txtEmail
			// 
			this.txtEmail.Controls.Add(this.txtEmail.TextBoxArea);
			this.txtEmail.Controls.Add(this.btnEmail);
			this.txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtEmail.DropDownButton = null;
			this.txtEmail.Location = new System.Drawing.Point(16, 0);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(352, 20);
			this.txtEmail.TabIndex = 1;
			// 
			// txtEmail.TextBoxArea
			// 
			this.txtEmail.TextBoxArea.Name = "";
			this.txtEmail.TextBoxArea.SelectOnFocus = true;
			this.txtEmail.TextBoxArea.TabIndex = 0;
			this.txtEmail.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnEmail
			// 
			this.btnEmail.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnEmail.Location = new System.Drawing.Point(326, 0);
			this.btnEmail.Name = "btnEmail";
			this.btnEmail.Size = new System.Drawing.Size(24, 18);
			this.btnEmail.TabIndex = 1;
			this.btnEmail.Text = "...";
			this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
			// 
			// winPanel1
			// 
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(16, 20);
			this.winPanel1.TabIndex = 2;
			// 
			// radioEmail
			// 
			this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEmail.Location = new System.Drawing.Point(0, 16);
			this.radioEmail.Name = "radioEmail";
			this.radioEmail.Size = new System.Drawing.Size(368, 20);
			this.radioEmail.TabIndex = 31;
			this.radioEmail.Text = "email";
			this.radioEmail.CheckedChanged += new System.EventHandler(this.radioEmail_CheckedChanged);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(44, 128);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 36;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucActChangeReplyTo
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.winPanel2);
			this.Controls.Add(this.radioDomain);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelEmail);
			this.Controls.Add(this.radioEmail);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucActChangeReplyTo";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.winPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDomain)).EndInit();
			this.panelEmail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
			this.txtEmail.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Gets the caption image of this action.
		/// </summary>
		public override Image CaptionImage
		{
			get
			{
				return (picCaption.Image);
			}
		}

		/// <summary>
		/// Gets the category image of this action.
		/// </summary>
		public override Image CategoryImage
		{
			get
			{
				return (picCategory.Image);
			}
		}

		public override Size MinimumSize
		{
			get
			{
				// Reports 450x240, which is larger than the 368x156 designer size.
				return new Size(450, 240);
			}
		}

		#region SetData()
		/// <summary>
		/// Render the Rule Action data in its visual form.
		/// </summary>
		/// <param name="Folder">Folder the rule belongs to.</param>
		/// <param name="Data">Rule Action data in string form.</param>
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;

				/*****************************************/
				/* Restore data from the original string */
				/*****************************************/

				radioEmail.Checked = true;
				// Resets to email mode with both boxes empty, so empty data or an unknown prefix
				// such as "Xabc" leaves email selected and blank.
				radioDomain.Checked = false;
				txtEmail.Text = "";
				txtDomain.Text = "";

				// A null Data throws here; the exception is caught below and shown in the error
				// dialog.
				if (Data.Length > 0)
				{
					switch (Data.Substring(0, 1))
					{
						case "E":
							// Checking one radio button unchecks the other, and CheckedChanged
							// then enables the matching box; for example, "Dexample.org" selects
							// domain mode and puts "example.org" into txtDomain.
							radioEmail.Checked = true;
							txtEmail.Text = Data.Substring(1);
							break;
						case "D":
							radioDomain.Checked = true;
							txtDomain.Text = Data.Substring(1);
							break;
					}
				}
			}
			catch (Exception eError)
			{
				frmException ex = new frmException(eError);
				ex.ShowDialog();
			}
		}
		#endregion

		#region GetData()
		/// <summary>
		/// Return the Rule Action data as a string.
		/// </summary>
		/// <param name="Data">Rule Action data in string form.</param>
		/// <param name="Description">Description of the entry.</param>
		public override void GetData(out string Data, out string Description)
		{
			// Both outputs start empty, so when neither mode is checked or an exception occurs,
			// the caller receives "".
			Data = "";
			Description = "";

			try
			{
				if (radioEmail.Checked)
				{
					Data = "E" + txtEmail.Text;
					Description = txtEmail.Text;
				}
				else if (radioDomain.Checked)
				{
					Data = "D" + txtDomain.Text;
					Description = txtDomain.Text;
				}
			}
			catch (Exception eError)
			{
				frmException ex = new frmException(eError);
				ex.ShowDialog();
			}
		}
		#endregion

		#region ValidateSelection()
		/// <summary>
		/// Validate the selection.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// The first three checks fail hard and return false whether or not a message is
				// shown.
				if (!radioEmail.Checked && !radioDomain.Checked)
				{
					if (ShowMessage)
					{
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return (false);
				}

				if (radioEmail.Checked && txtEmail.Text.Length == 0)
				{
					if (ShowMessage)
					{
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_VALIDATION_NOEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return (false);
				}

				if (radioDomain.Checked && txtDomain.Text.Length == 0)
				{
					if (ShowMessage)
					{
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_VALIDATION_NODOMAINSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return (false);
				}

				if (radioEmail.Checked)
				{
					// This is a loose check that only needs an "@" and a "." somewhere; failing it
					// asks Yes/No, and Yes accepts the value.
					if (txtEmail.Text.IndexOf("@") == -1 || txtEmail.Text.IndexOf(".") == -1)
					{
						// With ShowMessage false, a value that fails the format check is not
						// rejected and falls through to true.
						if (ShowMessage)
						{
							if (MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_VALIDATION_INVALIDEMAIL", txtEmail.Text), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
							{
								return (false);
							}
						}
					}
				}

				if (radioDomain.Checked)
				{
					// A domain must contain a "." and must not contain "@"; like the email check,
					// it is only a warning the user can override.
					if (txtDomain.Text.IndexOf(".") == -1 || txtDomain.Text.IndexOf("@") != -1)
					{
						if (ShowMessage)
						{
							if (MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_RULES_FRMCHANGEREPLYTO_VALIDATION_INVALIDDOMAIN", txtDomain.Text), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
							{
								return (false);
							}
						}
					}
				}
			}
			catch (Exception eError)
			{
				frmException ex = new frmException(eError);
				ex.ShowDialog();
			}
			// Also reached after an exception was caught and shown, so a failure during validation
			// counts as valid.
			return (true);
		}
		#endregion

		#region Event Handlers
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Sizes the top spacer so the options sit near the middle; for example, a height
				// of 156 gives 156 / 2 - 50 = 28.
				panelOptionsTop.Height = Height / 2 - 50;
			}
			catch (Exception eError)
			{
				frmException ex = new frmException(eError);
				ex.ShowDialog();
			}
		}
		#endregion

		private void radioEmail_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the chosen mode's box is editable; txtDomain starts disabled in the designer to
			// match the default email mode.
			txtEmail.Enabled = radioEmail.Checked;
		}

		private void radioDomain_CheckedChanged(object sender, System.EventArgs e)
		{
			txtDomain.Enabled = radioDomain.Checked;
		}

		private void btnEmail_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmSelectUser dlg = new frmSelectUser(false);
				dlg.FillList(Folder, true);
				// On OK, the picker's SelectedAddresses replaces whatever was typed; Cancel leaves
				// the text unchanged.
				if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
				{
					txtEmail.Text = dlg.SelectedAddresses;
				}
				// Disposed explicitly because a form shown with ShowDialog is hidden, not
				// disposed, when it closes.
				dlg.Dispose();
			}
			catch (Exception eError)
			{
				frmException ex = new frmException(eError, Folder.Component);
				ex.ShowDialog();
			}
		}
	}
}
