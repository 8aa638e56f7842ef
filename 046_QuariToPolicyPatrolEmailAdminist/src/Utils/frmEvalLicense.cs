/*
 * Shows a dialog for choosing one of several evaluation licenses or typing a serial, then writes
 * the chosen serial into the PP4_LICENSES table of the target computer's database. The constructor
 * fills the captions from resource strings. The radio buttons toggle the serial entry panel. The
 * OK handler either validates a typed serial through the PPE_LicVerLib validator or takes the
 * fixed serial tied to the selected option. After the serial is appended, ForceLicenseCheck is set
 * to "1" in the registry, either locally or on the remote computer, and the form closes with OK.
 * Each handler catches its own errors and shows them in an exception dialog instead of propagating
 * them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Editors;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class frmEvalLicense : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelSep3;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.LinkLabel linkPurchase;
		private System.Windows.Forms.RadioButton radioLicense;
		/// <summary>
		/// Holds the serial text box and paste button. It starts disabled and is enabled only while
		/// radioLicense is checked.
		/// </summary>
		private System.Windows.Forms.Panel panelLicense;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioZip;
		private System.Windows.Forms.RadioButton radioDisclaimers;
		private System.Windows.Forms.RadioButton radioSpamFilter;
		private System.Windows.Forms.RadioButton radioEnterprise;
		private System.Windows.Forms.RadioButton radioArchiver;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		/// <summary>
		/// Masked as five groups of five characters. Its RawText is what gets validated and stored,
		/// and the paste button writes into it.
		/// </summary>
		private Xceed.Editors.WinTextBox txtSerial;
		private Xceed.Editors.WinButton btnPaste;
		private Xceed.Editors.WinButton btnClose;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Target computer whose database and registry receive the license. It is set once in the
		/// constructor and dereferenced by the OK handler and AddSerialToDB without a null check.
		/// </summary>
		private PP_Computer Computer = null;

		public frmEvalLicense(PP_Computer Computer)
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				// The layout must exist first, because the font update and caption assignments
				// below work on the controls it creates.
				InitializeComponent();

				//
				// Update Font
				//
				ResourceUtils.UpdateFont(this);

				//
				// Read local variables
				//
				this.Computer = Computer;

				//
				// Update Language
				//
				this.Text = ResourceUtils.GetString("FRM_EVALLICENSE_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("FRM_EVALLICENSE_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("FRM_EVALLICENSE_TITLEDESC");
				radioArchiver.Text = ResourceUtils.GetString("FRM_EVALLICENSE_RADIOARCHIVER");
				radioZip.Text = ResourceUtils.GetString("FRM_EVALLICENSE_RADIOZIP");
				radioDisclaimers.Text = ResourceUtils.GetString("FRM_EVALLICENSE_RADIODISCLAIMERS");
				radioSpamFilter.Text = ResourceUtils.GetString("FRM_EVALLICENSE_RADIOSPAMFILTER");
				radioEnterprise.Text = ResourceUtils.GetString("FRM_EVALLICENSE_RADIOENTERPRISE");
				radioLicense.Text = ResourceUtils.GetString("FRM_EVALLICENSE_RADIOLICENSE");
				linkPurchase.Text = ResourceUtils.GetString("FRM_EVALLICENSE_LINKADDITIONALINFO");
				btnClose.Text = ResourceUtils.GetString("BTN_OK");
				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
			}
			catch (Exception ex)
			{
				// The error is shown but not rethrown, so the caller still receives a form,
				// possibly with untranslated captions.
				frmException frm = new frmException(ex);
				frm.ShowDialog();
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
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Also runs on Enter and Escape, because btnClose is both AcceptButton and CancelButton
		/// and the form shows no control box. Enterprise is checked by default, so pressing it
		/// without changes adds the Enterprise serial.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				//
				// GUI
				//
				this.Enabled = false;
				// Lets the disabled state paint before validation, which can take time behind a
				// progress window.
				Application.DoEvents();

				//
				// Add license
				//
				if (radioLicense.Checked)
				{
					//
					// Validate license
					//
					string Serial = txtSerial.TextBoxArea.RawText;
					string Expires = "";
					short LicType = 0;
					// Only a serial the validator accepts is stored. On failure the form is
					// re-enabled and stays open for correction. A LicType of 0 or 4 selects the
					// expired message quoting Expires, and any other type gets the generic invalid
					// message.
					if (SerialIsValid(Serial, out LicType, out Expires))
					{
						//
						// Add license to database
						//
						AddSerialToDB(Serial);
					}
					else
					{
						//
						// Expired license?
						//
						if ((LicType == (short)0) || (LicType == (short)4))
						{
							//
							// Report expired license
							//
							MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_INVALIDLICENSE_EXPIRED", Expires), 
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							//
							// message
							//
							MessageBox.Show(this, ResourceUtils.GetString("FRM_EVALLICENSE_VALIDATION_INVALID_LICENSE"),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						//
						// Restore GUI
						//
						this.Enabled = true;

						//
						// Done
						//
						return;
					}
				}
				else if (radioArchiver.Checked)
				{
					// Each preset option stores its own fixed serial without validation. The final
					// else covers radioEnterprise.
					AddSerialToDB("GWZXLBVSZSGTZBDSYZJOAMOZS");
				}
				else if (radioZip.Checked)
				{
					AddSerialToDB("WGWFDOVBMGGQJOTYNJMAADEHK");
				}
				else if (radioDisclaimers.Checked)
				{
					AddSerialToDB("BNPUPXGATYTPIGVNXLPILDEOM");
				}
				else if (radioSpamFilter.Checked)
				{
					AddSerialToDB("BGGRNIDWBHXWXRREDSXRZUOQC");
				}
				else
				{
					AddSerialToDB("JISTUJHBJJYNTIXEECWWRSSNF");
				}

				//
				// Let the Reg component do its work
				//
				if (Computer.IsLocal)
				{
					// SetPPStringEx receives the PP_Computer so the value is written on that
					// remote machine rather than locally.
					RegUtils.SetPPString("ForceLicenseCheck", "1");
				}
				else
				{
					RegUtils.SetPPStringEx(Computer, "ForceLicenseCheck", "1");
				}
				
				//
				// Close
				//
				DialogResult = DialogResult.OK;
				// Also reached when AddSerialToDB reported a database error, because that method
				// handles its own failures and returns normally.
				Close();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Launches Internet Explorer directly with the order page address as its argument. If the
		/// browser cannot start, the exception dialog is shown.
		/// </summary>
		private void linkPurchase_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo.FileName = "iexplore.exe";
				p.StartInfo.Arguments = "http://www.shop.example/order.htm";
				p.Start();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Wired to every radio button except radioArchiver. Checking radioArchiver still unchecks
		/// radioLicense, which raises this handler through radioLicense, so the panel state stays
		/// in step.
		/// </summary>
		private void radioWebFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				panelLicense.Enabled = radioLicense.Checked;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		private void btnPaste_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.IDataObject ClipData;
				System.String ClipString;

				ClipData = System.Windows.Forms.Clipboard.GetDataObject();
				// With no text on the clipboard this returns null, so Replace throws and the catch
				// reports it the same way as wrong-length text.
				ClipString = (string)ClipData.GetData("System.String", true);
				// Dashes are stripped so a serial in display form fits the raw value:
				// ABCDE-FGHIJ-KLMNO-PQRST-UVWXY has 29 characters and becomes 25.
				ClipString = ClipString.Replace("-", "").Trim();
				if (ClipString.Length != 25)
				{
					throw new Exception("Invalid clipboard content");
				}

				txtSerial.TextBoxArea.RawText = ClipString;
			}
			catch
			{
				// Every failure here shows this message instead of the exception dialog.
				MessageBox.Show(this, ResourceUtils.GetString("FRM_ADDLICENSE_ERR_NOLIC_INCLIPBOARD"), 
					ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			HelpUtils.ShowHelp(this, "EnterSerial.htm");
		}

		#region SerialIsValid
		/// <summary>
		/// Returns true only for a 25-character serial that the validator reports as an evaluation
		/// license with more than zero seats. LicType and Expires are reset first and filled by
		/// Validate, so the caller reads them on false. A wrong length returns before Validate and
		/// leaves them at 0 and empty.
		/// </summary>
		private bool SerialIsValid(string Serial, out short LicType, out string Expires)
		{
			//
			// init
			//
			LicType = 0;
			Expires = "";

			try
			{
				//
				// Validate serial
				//
				if (Serial.Length != 25)
				{
					return false;
				}

				//
				// Open Progress window
				//
				ProgressFormEx frmWait = new ProgressFormEx(this, ResourceUtils.GetString("FRM_LICENSES_PROGRESS_READINGLICENSES"), false);
				// This catch swallows validator errors and returns false after closing the
				// progress window. The outer catch sees only earlier failures, such as creating
				// that window.
				try
				{
					//
					// Init
					//
					PPE_LicVerLib.LicenseList Lic = new PPE_LicVerLib.LicenseListClass();
					PPE_LicVerLib.ValidatorClass V = new PPE_LicVerLib.ValidatorClass();

					//
					// Add Serial
					//
					Lic.Add(Serial);

					//
					// Validate
					//
					bool pIsEvalLicense = false;
					string pLicenseList = "";
					int pNumSeats = 0;
					bool pDisclaimers = false;
					bool pAutomation = false;
					bool pArchiver = false;
					bool pSpamFilter = false;
					bool pGraphicsPackage = false;
					// Validates a one-entry list. Of the outputs, only IsEvalLicense and NumSeats
					// decide the result, while LicType and Expires flow back to the caller.
					V.Validate(Lic, 0, ref pIsEvalLicense, ref pLicenseList, ref LicType, 
						ref pNumSeats, ref Expires, 
						ref pDisclaimers, ref pAutomation, ref pArchiver, ref pSpamFilter, ref pGraphicsPackage);

					//
					// Close
					//
					frmWait.CloseIt();
					// Cleared so the inner catch does not close the window a second time if
					// anything later throws.
					frmWait = null;

					//
					// Validate
					//
					if (pIsEvalLicense && (pNumSeats>0))
					{
						return true;
					}
				}
				catch
				{
					//
					// Done
					//
					if (frmWait != null)
					{
						frmWait.CloseIt();
					}

					//
					// done
					//
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}

			//
			// Done
			//
			return false;
		}
		#endregion

		#region AddSerialToDB
		/// <summary>
		/// Appends one row holding the serial to PP4_LICENSES. An open failure is detected through
		/// the shared Codebase errorCode rather than an exception, shown in frmDataError, and
		/// returns without writing. Either way the caller cannot tell failure from success.
		/// </summary>
		private void AddSerialToDB(string Serial)
		{
			try
			{
				CodeBase.Data4 dbLicenses = new CodeBase.Data4(Computer.Codebase, "PP4_LICENSES");
				if (Computer.Codebase.errorCode != 0)
				{
					frmDataError frm = new frmDataError(Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();
					return;
				}

				CodeBase.Field4 dbLicenses_Serial = new CodeBase.Field4(dbLicenses, "Serial");

				// The table stays locked for the whole append sequence. appendStart and blank
				// prepare an empty record, the Serial field is assigned, and append writes it.
				dbLicenses.lockAll();
				dbLicenses.appendStart();
				dbLicenses.blank();
				dbLicenses_Serial.assign(Serial + "\0");
				dbLicenses.append();
				dbLicenses.unlock();
				dbLicenses.close();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Docked controls stack in reverse of their Controls.Add order. radioArchiver, added last
		/// among the top-docked controls, therefore sits first, and linkPurchase sits lowest.
		/// radioEnterprise starts checked and panelLicense starts disabled, matching the OK
		/// handler's default branch.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEvalLicense));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.linkPurchase = new System.Windows.Forms.LinkLabel();
			this.panelLicense = new System.Windows.Forms.Panel();
			this.txtSerial = new Xceed.Editors.WinTextBox();
			this.btnPaste = new Xceed.Editors.WinButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioLicense = new System.Windows.Forms.RadioButton();
			this.radioEnterprise = new System.Windows.Forms.RadioButton();
			this.radioSpamFilter = new System.Windows.Forms.RadioButton();
			this.radioDisclaimers = new System.Windows.Forms.RadioButton();
			this.radioZip = new System.Windows.Forms.RadioButton();
			this.panelSep3 = new System.Windows.Forms.Panel();
			this.radioArchiver = new System.Windows.Forms.RadioButton();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnClose = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelLicense.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSerial)).BeginInit();
			this.txtSerial.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelDesc.Controls.Add(this.lblTitleDesc);
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(442, 40);
			this.panelDesc.TabIndex = 5;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(410, 16);
			this.lblTitleDesc.TabIndex = 34;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(410, 20);
			this.lblTitle.TabIndex = 35;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 38);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(442, 1);
			this.panelCaption_sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(442, 1);
			this.panelCaption_sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.linkPurchase);
			this.panelClient.Controls.Add(this.panelLicense);
			this.panelClient.Controls.Add(this.radioLicense);
			this.panelClient.Controls.Add(this.radioEnterprise);
			this.panelClient.Controls.Add(this.radioSpamFilter);
			this.panelClient.Controls.Add(this.radioDisclaimers);
			this.panelClient.Controls.Add(this.radioZip);
			this.panelClient.Controls.Add(this.panelSep3);
			this.panelClient.Controls.Add(this.radioArchiver);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(442, 239);
			this.panelClient.TabIndex = 6;
			// 
			// linkPurchase
			// 
			this.linkPurchase.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkPurchase.Location = new System.Drawing.Point(10, 156);
			this.linkPurchase.Name = "linkPurchase";
			this.linkPurchase.Size = new System.Drawing.Size(422, 24);
			this.linkPurchase.TabIndex = 22;
			this.linkPurchase.TabStop = true;
			this.linkPurchase.Text = "purchase";
			this.linkPurchase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkPurchase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPurchase_LinkClicked);
			// 
			// panelLicense
			// 
			this.panelLicense.Controls.Add(this.txtSerial);
			this.panelLicense.Controls.Add(this.panel2);
			this.panelLicense.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelLicense.Enabled = false;
			this.panelLicense.Location = new System.Drawing.Point(10, 130);
			this.panelLicense.Name = "panelLicense";
			this.panelLicense.Size = new System.Drawing.Size(422, 26);
			this.panelLicense.TabIndex = 24;
			// 
			// txtSerial
			// 
			this.txtSerial.Controls.Add(this.txtSerial.TextBoxArea);
			this.txtSerial.Controls.Add(this.btnPaste);
			this.txtSerial.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtSerial.DropDownButton = null;
			this.txtSerial.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSerial.Location = new System.Drawing.Point(12, 0);
			this.txtSerial.Name = "txtSerial";
			this.txtSerial.Size = new System.Drawing.Size(318, 26);
			this.txtSerial.TabIndex = 14;
			// 
			// txtSerial.TextBoxArea
			// 
			this.txtSerial.TextBoxArea.Mask = ">AAAAA-AAAAA-AAAAA-AAAAA-AAAAA";
			this.txtSerial.TextBoxArea.Name = "";
			this.txtSerial.TextBoxArea.TabIndex = 0;
			this.txtSerial.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnPaste
			// 
			this.btnPaste.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
			this.btnPaste.Location = new System.Drawing.Point(291, 0);
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Size = new System.Drawing.Size(25, 24);
			this.btnPaste.TabIndex = 1;
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 26);
			this.panel2.TabIndex = 2;
			// 
			// radioLicense
			// 
			this.radioLicense.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioLicense.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioLicense.Location = new System.Drawing.Point(10, 110);
			this.radioLicense.Name = "radioLicense";
			this.radioLicense.Size = new System.Drawing.Size(422, 20);
			this.radioLicense.TabIndex = 5;
			this.radioLicense.Text = "other";
			this.radioLicense.CheckedChanged += new System.EventHandler(this.radioWebFilter_CheckedChanged);
			// 
			// radioEnterprise
			// 
			this.radioEnterprise.Checked = true;
			this.radioEnterprise.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEnterprise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEnterprise.Location = new System.Drawing.Point(10, 90);
			this.radioEnterprise.Name = "radioEnterprise";
			this.radioEnterprise.Size = new System.Drawing.Size(422, 20);
			this.radioEnterprise.TabIndex = 4;
			this.radioEnterprise.TabStop = true;
			this.radioEnterprise.Text = "Enterprise";
			this.radioEnterprise.CheckedChanged += new System.EventHandler(this.radioWebFilter_CheckedChanged);
			// 
			// radioSpamFilter
			// 
			this.radioSpamFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSpamFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioSpamFilter.Location = new System.Drawing.Point(10, 70);
			this.radioSpamFilter.Name = "radioSpamFilter";
			this.radioSpamFilter.Size = new System.Drawing.Size(422, 20);
			this.radioSpamFilter.TabIndex = 3;
			this.radioSpamFilter.Text = "Spamfilter";
			this.radioSpamFilter.CheckedChanged += new System.EventHandler(this.radioWebFilter_CheckedChanged);
			// 
			// radioDisclaimers
			// 
			this.radioDisclaimers.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDisclaimers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDisclaimers.Location = new System.Drawing.Point(10, 50);
			this.radioDisclaimers.Name = "radioDisclaimers";
			this.radioDisclaimers.Size = new System.Drawing.Size(422, 20);
			this.radioDisclaimers.TabIndex = 2;
			this.radioDisclaimers.Text = "Disclaimers";
			this.radioDisclaimers.CheckedChanged += new System.EventHandler(this.radioWebFilter_CheckedChanged);
			// 
			// radioZip
			// 
			this.radioZip.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioZip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioZip.Location = new System.Drawing.Point(10, 30);
			this.radioZip.Name = "radioZip";
			this.radioZip.Size = new System.Drawing.Size(422, 20);
			this.radioZip.TabIndex = 1;
			this.radioZip.Text = "Zip";
			this.radioZip.CheckedChanged += new System.EventHandler(this.radioWebFilter_CheckedChanged);
			// 
			// panelSep3
			// 
			this.panelSep3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep3.Location = new System.Drawing.Point(10, 206);
			this.panelSep3.Name = "panelSep3";
			this.panelSep3.Size = new System.Drawing.Size(422, 4);
			this.panelSep3.TabIndex = 20;
			// 
			// radioArchiver
			// 
			this.radioArchiver.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioArchiver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioArchiver.Location = new System.Drawing.Point(10, 10);
			this.radioArchiver.Name = "radioArchiver";
			this.radioArchiver.Size = new System.Drawing.Size(422, 20);
			this.radioArchiver.TabIndex = 0;
			this.radioArchiver.Text = "Archiver";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnClose);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 210);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(422, 29);
			this.panelButtons.TabIndex = 100;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnClose.Location = new System.Drawing.Point(330, 5);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(92, 24);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "BTN_CLOSE";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
			this.panelButtonsTop1.Size = new System.Drawing.Size(422, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(422, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// frmEvalLicense
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(442, 294);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 300);
			this.Name = "frmEvalLicense";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "eval license";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelLicense.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtSerial)).EndInit();
			this.txtSerial.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
