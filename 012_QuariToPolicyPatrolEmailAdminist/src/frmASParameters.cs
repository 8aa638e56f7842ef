/*
 * A dialog that builds one input row for each parameter that ASUtils reads from a file, then reads
 * and writes all of their values as one string of "tag=value" pairs joined by '|'. Each row is a
 * panel that holds a label and one input control, and the input's Tag holds the parameter key. The
 * constructor sets the captions, builds the rows with the file's values, and then applies the
 * caller's string on top of them. OK returns DialogResult.OK; the cancel button carries
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmASParameters : Form
	{
		#region *** controls ***
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelParameters;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		#endregion

		private System.ComponentModel.Container components = null;
		private bool NeedParameteres = false;

		public frmASParameters(string Filename, string ComponentCode, string ComponentName, string ComponentDesc, string ComponentParams, int Score, bool NeedParameteres)
		{
			InitializeComponent();

			ResourceUtils.UpdateFont(this);

			this.Text = ComponentName; 


			lblTitle.Text = ComponentName;
			lblTitleDesc.Text = ComponentDesc;
			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnHelp.Text = ResourceUtils.GetString("BTN_HELP");


			this.NeedParameteres = NeedParameteres;
			

			this.CreateParameterControls(Filename, ComponentCode);

			// This must run after CreateParameterControls: the setter only changes controls that
			// already exist, so a pair with no matching row is dropped.
			this.Parameters = ComponentParams;	
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}



		/// <summary>
		/// Walks the rows in collection order and writes the first input control of each row;
		/// labels match none of the four types. For example, a numeric row tagged "max" at 5 and a
		/// checked box tagged "on" give "max=5|on=1".
		/// </summary>
		public string Parameters
		{
			get
			{
				string s = "";
				foreach (Panel c in this.panelParameters.Controls) 
				{
					foreach (Control c2 in c.Controls) 
					{
						if (c2 is TextBox)
						{
							if (s.Length > 0) s += "|";
							s += c2.Tag.ToString() + "=" + ((c2 as TextBox).Text);
							break;
						}
						else if (c2 is NumericUpDown)
						{
							if (s.Length > 0) s += "|";
							s += c2.Tag.ToString() + "=" + Convert.ToInt32((c2 as NumericUpDown).Value).ToString();
							break;
						}
						else if (c2 is CheckBox)
						{
							if (s.Length > 0) s += "|";
							s += c2.Tag.ToString() + "=" + ((c2 as CheckBox).Checked ? "1" : "0");
							break;
						}
						else if (c2 is DateTimePicker)
						{
							if (s.Length > 0) s += "|";
							// Written as a fixed 14-digit stamp from year to second.
							s += c2.Tag.ToString() + "=" + (c2 as DateTimePicker).Value.ToString("yyyyMMddHHmmss");
							break;
						}
					}
				}

				return s;
			}
			set
			{
				// Empty pieces, such as those from an empty string or a trailing '|', are skipped.
				// Every other piece must contain '=', or Substring(0, -1) throws. Only the first
				// '=' splits the piece, so "a=b=c" sets tag "a" to "b=c". Labels have a null Tag
				// and are never matched. If a tag repeats, the later pair wins.
				string[] ar = value.Split("|".ToCharArray());
				
				foreach (string arParamPair in ar)
				{
					if (arParamPair.Length > 0)
					{
						foreach (Panel c in this.panelParameters.Controls) 
						{
							foreach (Control c2 in c.Controls) 
							{
								if (c2.Tag != null)
								{
									string sName = arParamPair.Substring(0, arParamPair.IndexOf("="));
									string sVal = arParamPair.Substring(arParamPair.IndexOf("=") + 1);
									if (c2.Tag.ToString().Equals(sName))
									{
										if (c2 is TextBox)
										{
											(c2 as TextBox).Text = sVal;
											break;
										}
										else if (c2 is NumericUpDown)
										{
											(c2 as NumericUpDown).Value = Convert.ToInt32(sVal);
											break;
										}
										else if (c2 is CheckBox)
										{
											(c2 as CheckBox).Checked = sVal.Equals("1");
											break;
										}
										else if (c2 is DateTimePicker)
										{
											(c2 as DateTimePicker).Value = MiscUtils.StrDateToDate(sVal);
											break;
										}
									}
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Type 1 gives a whole-number box from 0 to 9999, type 2 a check box where "1" means
		/// checked, type 3 a picker that shows only the time, and any other type a text box.
		/// </summary>
		private void CreateParameterControls(string Filename, string componentCode)
		{
			int iParamCount = 0;

			ASUtils.GetParameterCount(Filename, out iParamCount);
			for (int i = 0; i < iParamCount; i++)
			{
				string sName = "";
				string sTag = "";
				int iType = 0;
				string sValue = "";
				int iUnused = 0;

				ASUtils.GetParameter(Filename, i, out iType, out sName, out sTag, out sValue, out iUnused);

				// create panel
				Panel p = new Panel();
				p.Dock = DockStyle.Top;
				p.Height = 40;

				// create label
				Label l = new Label();
				l.Dock = DockStyle.Top;	
				l.Height = 16;		
				l.Text  = ResourceUtils.GetASString(componentCode, (i + 1), sName);	
				p.Controls.Add(l);
			

				// create input control
				Control c = null;
				switch(iType)
				{
					case 1:
						c = new NumericUpDown();					
						(c as NumericUpDown).Minimum = 0;
						(c as NumericUpDown).Maximum = 9999;
						(c as NumericUpDown).Value = Convert.ToInt32(sValue);					
						(c as NumericUpDown).DecimalPlaces = 0;
						(c as NumericUpDown).KeyPress += new KeyPressEventHandler(frmASParameters_KeyPress);
						break;

					case 2:
						c = new CheckBox();
						(c as CheckBox).Checked = sValue.Equals("1");
						break;

					case 3:
						c = new DateTimePicker();
						(c as DateTimePicker).Format = DateTimePickerFormat.Time;
						(c as DateTimePicker).Value = MiscUtils.StrDateToDate(sValue);
						break;
						
					default:
						c = new TextBox();
						(c as TextBox).Text = sValue;
						break;
				}

				c.Dock = DockStyle.Top;
				c.Height = 21;
				c.Tag = sTag;
				p.Controls.Add(c);
				// Moves the input to the front of the z-order, so docking places it below the
				// label within the row.
				c.BringToFront();

				// add panel to control group
				this.panelParameters.Controls.Add(p);
			}
		}
		
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			HelpUtils.ShowHelp(this, "ASCParameters.htm");
		}
		
		private void frmASParameters_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-')
				e.Handled = true;
		}
		 
		#region *** windows code ***
		/// <summary>
		/// Fixed layout: a caption strip at the top, and below it a filling panel with the
		/// scrolling parameter area above a button bar. AcceptButton and CancelButton tie Enter and
		/// Escape to OK and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmASParameters));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelParameters = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelCaption.Controls.Add(this.lblTitleDesc);
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.pictureBox1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(592, 40);
			this.panelCaption.TabIndex = 4;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(560, 16);
			this.lblTitleDesc.TabIndex = 12;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(560, 20);
			this.lblTitle.TabIndex = 13;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 38);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(592, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(592, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panelParameters);
			this.panel1.Controls.Add(this.panelButtons);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.Left = 10;
			this.panel1.DockPadding.Right = 10;
			this.panel1.DockPadding.Top = 10;
			this.panel1.Location = new System.Drawing.Point(0, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 237);
			this.panel1.TabIndex = 5;
			// 
			// panelParameters
			// 
			this.panelParameters.AutoScroll = true;
			this.panelParameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelParameters.DockPadding.Bottom = 2;
			this.panelParameters.Location = new System.Drawing.Point(10, 10);
			this.panelParameters.Name = "panelParameters";
			this.panelParameters.Size = new System.Drawing.Size(572, 198);
			this.panelParameters.TabIndex = 4;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 208);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(572, 29);
			this.panelButtons.TabIndex = 100;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(384, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(476, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(480, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(572, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(572, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// frmASParameters
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(592, 292);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "frmASParameters";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmASParameters";
			this.panelCaption.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
