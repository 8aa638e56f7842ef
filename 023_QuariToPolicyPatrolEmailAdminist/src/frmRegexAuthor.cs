using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Helps to write the regular expression of a word filter entry: the expression is tried on a
	/// sample text and the matches, or the parse error, are shown. The expression is then copied
	/// into the filter's word column.
	/// </summary>
	public class frmRegexAuthor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPattern;
		internal System.Windows.Forms.TextBox txtPattern;
		private System.Windows.Forms.Label lblText;
		internal System.Windows.Forms.TextBox txtText;
		internal System.Windows.Forms.Label lblResult;
		private System.Windows.Forms.Button btnTest;
		private System.Windows.Forms.Button btnClose;

		public frmRegexAuthor()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				this.Text = ResourceUtils.GetString("FRM_REGEXAUTHOR_CAPTION");
				this.lblPattern.Text = ResourceUtils.GetString("FRM_REGEXAUTHOR_LBLPATTERN");
				this.lblText.Text = ResourceUtils.GetString("FRM_REGEXAUTHOR_LBLTEXT");
				this.btnTest.Text = ResourceUtils.GetString("FRM_REGEXAUTHOR_BTNTEST");
				this.btnClose.Text = ResourceUtils.GetString("BTN_CLOSE");
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		private void btnTest_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A pattern that does not parse throws ArgumentException. It is caught below and
				// shown in lblResult rather than as an error dialog. An empty pattern matches at
				// every position: "abc" gives 4 empty matches.
				MatchCollection matches = new Regex(this.txtPattern.Text).Matches(this.txtText.Text);
				string found = "";
				foreach (Match m in matches)
				{
					// The separator is added only once something is in found. "cat" and "dog" give
					// "cat, dog", and empty matches leave found empty.
					found += (found.Length > 0 ? ", " : "") + m.Value;
				}
				// lblResult has UseMnemonic off, so an "&" in a match is shown as typed.
				this.lblResult.Text = (matches.Count == 0) ? ResourceUtils.GetString("FRM_REGEXAUTHOR_RESULT_NOMATCH") : ResourceUtils.GetString("FRM_REGEXAUTHOR_RESULT_MATCHES", matches.Count.ToString(), found);
			}
			catch (ArgumentException ex)
			{
				this.lblResult.Text = ResourceUtils.GetString("FRM_REGEXAUTHOR_RESULT_INVALID", ex.Message);
			}
			catch (Exception ex)
			{
				frmException fe = new frmException(ex);
				fe.ShowDialog();
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblPattern = new System.Windows.Forms.Label();
			this.txtPattern = new System.Windows.Forms.TextBox();
			this.lblText = new System.Windows.Forms.Label();
			this.txtText = new System.Windows.Forms.TextBox();
			this.lblResult = new System.Windows.Forms.Label();
			this.btnTest = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPattern
			// 
			this.lblPattern.Location = new System.Drawing.Point(8, 8);
			this.lblPattern.Size = new System.Drawing.Size(400, 16);
			// 
			// txtPattern
			// 
			this.txtPattern.Location = new System.Drawing.Point(8, 26);
			this.txtPattern.Size = new System.Drawing.Size(400, 20);
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(8, 54);
			this.lblText.Size = new System.Drawing.Size(400, 16);
			// 
			// txtText
			// 
			this.txtText.Location = new System.Drawing.Point(8, 72);
			this.txtText.Multiline = true;
			this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtText.Size = new System.Drawing.Size(400, 100);
			// 
			// lblResult
			// 
			this.lblResult.Location = new System.Drawing.Point(8, 180);
			this.lblResult.Size = new System.Drawing.Size(400, 48);
			this.lblResult.UseMnemonic = false;
			// 
			// btnTest
			// 
			this.btnTest.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnTest.Location = new System.Drawing.Point(248, 236);
			this.btnTest.Size = new System.Drawing.Size(75, 23);
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(333, 236);
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			// 
			// frmRegexAuthor
			// 
			this.AcceptButton = this.btnTest;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(416, 268);
			this.Controls.Add(this.lblPattern);
			this.Controls.Add(this.txtPattern);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.btnTest);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
