namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	using System;
	using System.IO;
	using System.Net.Mail;
	using System.Windows.Forms;
	using XceedZipLib;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	public partial class frmSupport
	{
		#region Send support request
		/// <summary>
		/// Prepares the support package in a folder of its own under TempPath (customer information,
		/// file versions of the program folder, metabase listing), zips it with the form's zip
		/// callbacks (comment and progress) adding the configuration and log files when checked,
		/// and saves the zip where the user chooses or mails it to support through the pickup
		/// folder.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string folder = "";
			try
			{
				string zipFilename = "";
				if (this.radioSave.Checked)
				{
					SaveFileDialog dlg = new SaveFileDialog();
					dlg.FileName = "PPSupport.zip";
					dlg.Filter = ResourceUtils.GetString("FRM_SUPPORT_SAVE_FILTER");
					dlg.OverwritePrompt = true;
					dlg.Title = ResourceUtils.GetString("FRM_SUPPORT_CAPTION");
					DialogResult result = dlg.ShowDialog(this);
					zipFilename = dlg.FileName;
					dlg.Dispose();
					// zipFilename was read before Dispose. Leaving here happens before folder is
					// set, so the finally block deletes nothing.
					if (result != DialogResult.OK)
						return;
				}
				else
				{
					if (this.txtEmail.Text.Trim().Length == 0)
					{
						MessageBox.Show(this, ResourceUtils.GetString("FRM_SUPPORT_VALIDATION_NOEMAIL"),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.txtEmail.Focus();
						return;
					}
					zipFilename = MiscUtils.CreatePathFilename(RegUtils.GetPPString("TempPath"), "PPSupport.zip");
				}

				this.g_progressform = new ProgressFormEx(this, ResourceUtils.GetString("FRM_SUPPORT_PROGRESS"), 100, false);

				// Information files
				folder = MiscUtils.CreatePathFilename(RegUtils.GetPPString("TempPath"), "Support" + DateTime.Now.ToString("yyyyMMddHHmmss"));
				// The folder is named to the second, "Support" plus 14 digits, so two requests in
				// the same second share one folder. The finally block deletes it with its contents
				// on every path.
				Directory.CreateDirectory(folder);
				CreateCustomerInfoFile(MiscUtils.CreatePathFilename(folder, "CustomerInfo.xml"));
				CreateVersionFile(RegUtils.GetPPString("ProgramPath"), "*.dll|*.exe", MiscUtils.CreatePathFilename(folder, "Versions.xml"), null, null);
				CreateMetabaselog(RegUtils.GetPPString("ToolsPath"), MiscUtils.CreatePathFilename(folder, "Metabase.txt"));

				// Zip them, with the configuration and the logs when asked for
				if (File.Exists(zipFilename))
					File.Delete(zipFilename);
				// The old zip was deleted above so the package holds only this run's files. The
				// later Zip calls reuse this object, and BasePath, FilesToProcess and
				// FilesToExclude keep their last values until set again.
				XceedZip z = new XceedZipClass();
				z.License("<XCEED_ZIP_LICENSE_KEY>");
				((_IXceedZipEvents_Event)z).ZipComment += new _IXceedZipEvents_ZipCommentEventHandler(zip_ZipComment);
				((_IXceedZipEvents_Event)z).GlobalStatus += new _IXceedZipEvents_GlobalStatusEventHandler(zip_GlobalStatus);
				z.ZipFilename = zipFilename;
				z.ProcessSubfolders = false;
				z.BasePath = folder;
				z.FilesToProcess = "*.*";
				z.Zip();
				if (this.chkConfig.Checked)
				{
					// The same files as the configuration export
					z.BasePath = MiscUtils.StripBackslash(RegUtils.GetPPString("DataPath"));
					z.FilesToExclude = "PP?_LICENSES.*|PP?_MSGHISTORY*.*|PP?_MSGEVENTS.*|PP*_rptjobuidl.dat|PP*_pop3uidl.txt";
					z.FilesToProcess = "PP4_*.dbf|PP4_*.cdx|PP4_*.fpt|PPE_*.dbf|PPE_*.cdx|PPE_*.fpt";
					z.Zip();
				}
				if (this.chkLog.Checked)
				{
					z.BasePath = MiscUtils.StripBackslash(RegUtils.GetPPString("LogPath"));
					// Clears the configuration exclusion mask, which would otherwise still apply
					// to the log files.
					z.FilesToExclude = "";
					z.FilesToProcess = "*.log";
					z.Zip();
				}
				z = null;

				if (this.radioEmail.Checked)
				{
					using (MailMessage msg = new MailMessage())
					{
						msg.From = new MailAddress(this.txtEmail.Text.Trim());
						msg.To.Add(g_supportaddress);
						msg.Subject = "Policy Patrol Email support request";
						msg.Body = CreateCustomerInfo();
						msg.Attachments.Add(new Attachment(zipFilename));
						SmtpClient client = new SmtpClient();
						client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
						client.PickupDirectoryLocation = RegUtils.GetPPString("PickupPath");
						client.Send(msg);
					}
					// The zip is deleted only after the using block has disposed the message and
					// its attachment. By then Send has written the mail into the pickup folder.
					File.Delete(zipFilename);
				}

				this.g_progressform.CloseIt();
				this.g_progressform = null;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch(Exception E)
			{
				// The progress form may be open whenever a step fails, so it is closed here as
				// well.
				if (this.g_progressform != null)
				{
					this.g_progressform.CloseIt();
					this.g_progressform = null;
				}
				frmException Dlg = new frmException(E);
				Dlg.ShowDialog();
			}
			finally
			{
				if (folder.Length > 0 && Directory.Exists(folder))
					Directory.Delete(folder, true);
			}
		}

		private const string g_supportaddress = "support@vendor.example";
		#endregion
	}
}
