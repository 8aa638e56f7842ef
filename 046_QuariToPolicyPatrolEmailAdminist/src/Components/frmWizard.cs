/*
 * Runs a step-by-step dialog that shows one BaseUCWizard step at a time inside panelUCClient. The
 * constructor shows the first step through UpdateStep. Next validates the current step with
 * ValidateData(true), then asks it for GetNextStep, and a null result ends the dialog with
 * DialogResult.OK. Previous asks for GetPrevStep and closes the form when that returns null. Every
 * step shares the form's Folder and one ItemDataList seeded with PRESET. During a transition the
 * buttons and the step are disabled, and they are re-enabled only if validation fails. The window
 * size is loaded and saved through LayoutUtils, keyed by the component descriptor's filename.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmWizard : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelCaption_sep1;
		public System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelClient;
		private System.ComponentModel.IContainer components;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private Xceed.Editors.WinButton btnPrev;
		private Xceed.Editors.WinButton btnNext;
		private Xceed.Editors.WinButton btnHelp;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinPanel panelDataBottom;
		private QuariTo.PolicyPatrol.UI.resHotTrack txtDataDesc;
		private Xceed.Editors.WinPanel panelUCClientBig;
		private Xceed.Editors.WinPanel panelUCClient;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Splitter splitterData2;
		private System.Windows.Forms.Panel panelInformation;
		private Xceed.Editors.WinPanel panelInformationClient;
		private System.Windows.Forms.RichTextBox txtInformation;
		private System.Windows.Forms.PictureBox picInformation;
		private System.Windows.Forms.Splitter splitterData1;
		private Xceed.Editors.WinPanel panelDataBottom2;
		private System.Windows.Forms.Label lblDataDesc;

		/// <summary>
		/// Base window title. UpdateStep rebuilds Text from this value on every step, so step
		/// counters never pile up.
		/// </summary>
		private string DialogCaption = "";
		/// <summary>
		/// One list handed to every step by UpdateStep, so values written on one step can be read
		/// by later steps.
		/// </summary>
		private PP_ItemDataList ItemDataList = null;
		/// <summary>
		/// Used by Dispose and by every exception handler to reach Folder.Component, and passed to
		/// each step.
		/// </summary>
		private PP_Folder Folder = null;

		/// <summary>
		/// ItemDataList must exist before UpdateStep runs, because UpdateStep hands it to the first
		/// step.
		/// </summary>
		public frmWizard(string Caption, string TitleDataDescription, BaseUCWizard firstStep, PP_Folder Folder, System.Drawing.Size MinimumWizardSize, string Preset, bool ShowCancel)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);

				DialogCaption = Caption;

				this.MinimumSize = MinimumWizardSize;
				this.Size = MinimumWizardSize;
				// Only the first step's MinSize sets the scroll minimum; UpdateStep does not
				// change it for later steps.
				panelUCClient.AutoScrollMinSize = firstStep.MinSize;

				this.Folder = Folder;

				lblDataDesc.Text = TitleDataDescription;

				// Uses the same key that Dispose passes to SaveControlSizeEx.
				LayoutUtils.LoadControlSizeEx(this.Folder.Component.ComponentDescriptor.Filename, this);

				btnNext.Text = ResourceUtils.GetString("BTN_NEXT");
				btnPrev.Text = ResourceUtils.GetString("BTN_PREVIOUS");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
				ItemDataList = new PP_ItemDataList();
				ItemDataList.UpdateItem("PRESET", Preset);

				this.btnCancel.Visible = ShowCancel;
				// Cancel is answered by btnCancel_Click alone: a DialogResult on the button (from the
				// designer and from CancelButton) would end the modal wizard before the question.
				this.btnCancel.DialogResult = DialogResult.None;

				UpdateStep(firstStep);
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// The size is saved only on an explicit dispose, with the key used by the
					// constructor's load.
					LayoutUtils.SaveControlSizeEx(Folder.Component.ComponentDescriptor.Filename, this);

					if(components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		#region Properties

		/// <summary>
		/// Docking is laid out from the back of the z-order to the front. Bringing panelUCClient to
		/// the front last makes it dock last, so its Fill takes the space left above the splitter
		/// and the description panel.
		/// </summary>
		public bool ShowDescription
		{
			get
			{
				return panelDataBottom.Visible;
			}
			set
			{
				if (panelDataBottom.Visible == false)
				{
					if (value == true)
					{
						panelDataBottom.BringToFront();
						splitterData1.BringToFront();
						panelUCClient.BringToFront();
					}
				}

				panelDataBottom.Visible = value;
				splitterData1.Visible = value;
			}
		}

		public bool ShowHelpButton
		{
			get
			{
				return btnHelp.Visible;
			}
			set
			{
				btnHelp.Visible = value;
			}
		}

		/// <summary>
		/// An empty string hides the information panel and its splitter. For non-empty text, the
		/// BringToFront order stacks, from the bottom up: information, splitter, description,
		/// splitter, then the step filling the rest.
		/// </summary>
		public void SetInfomation(string InformationText)
		{
			txtInformation.Text = InformationText;

			if (InformationText.Length > 0)
			{
				panelInformation.BringToFront();
				splitterData2.BringToFront();
				panelDataBottom.BringToFront();
				splitterData1.BringToFront();
				panelUCClient.BringToFront();
			}

			panelInformation.Visible = InformationText.Length > 0;
			splitterData2.Visible = InformationText.Length > 0;
		}

		public QuariTo.PolicyPatrol.UI.resHotTrack DescriptionControl
		{
			get
			{
				return txtDataDesc;
			}
		}

		#endregion

		/// <summary>
		/// RemoveOldSteps leaves a single child in panelUCClient, so the first BaseUCWizard found
		/// is the step on show; returns null when there is none.
		/// </summary>
		public BaseUCWizard GetCurrentStep()
		{
			foreach (System.Windows.Forms.Control ctl in panelUCClient.Controls)
			{
				if (ctl is BaseUCWizard)
				{
					return (BaseUCWizard) ctl;
				}
			}

			return null;
		}

		/// <summary>
		/// Jumps to any step. ForceChange true skips ValidateData; a failed validation restores
		/// exactly the controls that DisableControls turned off. With no step hosted, the form
		/// closes.
		/// </summary>
		public void SetCurrentStep(BaseUCWizard newStep, bool ForceChange)
		{
			try
			{
				if (panelUCClient.Controls.Count > 0)
				{
					Control ctl = GetCurrentStep();

					if (ctl is BaseUCWizard)
					{
						ArrayList disableControls = new ArrayList();
						DisableControls(ctl, disableControls);

						bool Change = ForceChange;
						if (ForceChange == false)
						{
							Change = (ctl as BaseUCWizard).ValidateData(true);
						}

						if (Change)
						{
							// On success, UpdateStep sets the Next and Previous buttons from the
							// new step's Init and enables Cancel, so disableControls is not
							// replayed.
							UpdateStep(newStep);
						}
						else
						{
							EnableControls(disableControls);
						}
					}
					else
					{
						this.Close();
					}
				}
				else
				{
					this.Close();
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		#region UI Events

		/// <summary>
		/// On Yes, the current step is disposed before the form closes with DialogResult.Cancel.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (MessageBox.Show(this, ResourceUtils.GetString("FRM_WIZARD_CANCEL_QUESTION"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					BaseUCWizard ctl = GetCurrentStep();
					if (ctl != null)
					{
						ctl.Dispose();
					}
					this.DialogResult = DialogResult.Cancel;
					this.Close();
				}
				else
				{
					// Answering No leaves DialogResult.None, so the wizard stays open (btnCancel
					// carries no DialogResult, see the constructor).
					this.DialogResult = DialogResult.None;
				}
			}
			catch (Exception ex)
            {
                frmException f = new frmException(ex, Folder.Component);
                f.ShowDialog();
			}
		}

		/// <summary>
		/// Example: the last step validates and GetNextStep returns null, so the form closes with
		/// DialogResult.OK. A non-null step replaces the current one through UpdateStep instead.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (panelUCClient.Controls.Count > 0)
				{
					Control ctl = GetCurrentStep();

					if (ctl is BaseUCWizard)
					{
						ArrayList disableControls = new ArrayList();
						DisableControls(ctl, disableControls);

						if ((ctl as BaseUCWizard).ValidateData(true))
						{
							BaseUCWizard nextStep = (ctl as BaseUCWizard).GetNextStep();
							if (nextStep == null)
							{
								this.DialogResult = DialogResult.OK;
								this.Close();
							}
							else
							{
								UpdateStep(nextStep);
							}
						}
						else
						{
							EnableControls(disableControls);
						}
					}
					else
					{
						this.Close();
					}
				}
				else
				{
					this.Close();
				}
			}
			catch (Exception ex)
            {
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		private void btnPrev_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (panelUCClient.Controls.Count > 0)
				{
					Control ctl = GetCurrentStep();

					if (ctl is BaseUCWizard)
					{
						ArrayList disableControls = new ArrayList();
						DisableControls(ctl, disableControls);

												(ctl as BaseUCWizard).ValidateData(false);

						BaseUCWizard prevStep = (ctl as BaseUCWizard).GetPrevStep();
						if (prevStep == null)
						{
							// No previous step closes the form without setting DialogResult.OK.
							this.Close();
						}
						else
						{
							UpdateStep(prevStep);
						}
					}
					else
					{
						this.Close();
					}
				}
				else
				{
					this.Close();
				}
			}
			catch (Exception ex)
            {
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Controls[0] is the current step, since RemoveOldSteps keeps only one child.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			HelpUtils.ShowWizardHelp(panelUCClient.Controls[0], Folder.Component);
		}

		private void panelDataBottom_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// Passes the clicked link text as the argument to iexplore.exe; any failure to start it is
		/// swallowed.
		/// </summary>
		private void txtInformation_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo.FileName = "iexplore.exe";
				p.StartInfo.Arguments = e.LinkText;
				p.Start();
			}
			catch
			{
			}
		}
		#endregion

		#region Support Procedures

		/// <summary>
		/// Records only controls it actually disabled, so EnableControls returns each one to its
		/// earlier state. Cancel is always added, even if it was already disabled.
		/// </summary>
		private void DisableControls(Control tmpControl, ArrayList disableControls)
		{
			try
			{
				if (tmpControl.Enabled == true)
				{
					tmpControl.Enabled = false;
					disableControls.Add(tmpControl);
				}

				if (btnNext.Enabled == true)
				{
					btnNext.Enabled = false;
					disableControls.Add(btnNext);
				}

				if (btnPrev.Enabled == true)
				{
					btnPrev.Enabled = false;
					disableControls.Add(btnPrev);
				}

				btnCancel.Enabled = false;
				disableControls.Add(btnCancel);
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Each control is re-enabled in its own try, so one failure does not stop the rest.
		/// </summary>
		private void EnableControls(ArrayList disableControls)
		{
			try
			{
				foreach (Control enableControl in disableControls)
				{
					try
					{
						enableControl.Enabled = true;
					}
					catch
					{
					}
				}
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Loading stays true while the step is wired up and its Init runs. Example caption:
		/// StepCount 3 and Step 2 append FRM_WIZARD_CAPTION_STEP formatted with "3" and "2".
		/// StepCount 0 adds no suffix and hides panelDesc.
		/// </summary>
		private void UpdateStep(BaseUCWizard newStep)
		{
			try
			{
				string Title = "";
				string TitleDesc = "";
				string Desc = "";
				Image imgCaption = null;
				int Step = 0;
				int StepCount = 0;
				bool btnPrevEnabled = false;
				bool btnNextEnabled = false;
				System.Drawing.Image imgClient = null;

				newStep.Loading = true;
				newStep.ItemDataList = ItemDataList;
				newStep.Folder = Folder;

				newStep.Dock = DockStyle.Fill;
				// The step is parented before Init runs; the old step stays in place until
				// RemoveOldSteps.
				panelUCClient.Controls.Add(newStep);

				BaseUCWizard ctl = newStep;
				ctl.Init(out Title, out TitleDesc, out Desc, out imgCaption, out imgClient, out StepCount, out Step, out btnPrevEnabled, out btnNextEnabled);

				newStep.Loading = false;

				this.Text = DialogCaption;

				if (StepCount > 0)
				{
					this.Text += ResourceUtils.GetString("FRM_WIZARD_CAPTION_STEP", StepCount.ToString(), Step.ToString());
				}

				lblTitle.Text = Title;
				lblTitleDesc.Text = TitleDesc;
				SetInfomation(Desc);

				picCaption.Image = imgCaption;

				// Finish appears when Step equals StepCount, for example step 3 of 3; with both at
				// 0 it also reads Finish.
				btnNext.Text = ((StepCount == Step) ? ResourceUtils.GetString("BTN_FINISH") : ResourceUtils.GetString("BTN_NEXT"));
				btnNext.Enabled = btnNextEnabled;
				btnPrev.Enabled = btnPrevEnabled;
				btnCancel.Enabled = true;
				
				// Old steps are removed only after the new one has been added and initialised.
				RemoveOldSteps(newStep);

				panelDesc.Visible = (StepCount != 0);

				//msg: focus on step
				panelUCClient.Focus();
			}
			catch (Exception ex)
			{
				frmException f = new frmException(ex, Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Controls.Add appends, so the newest step is last; removing index 0 until one child is
		/// left keeps only it.
		/// </summary>
		private void RemoveOldSteps(BaseUCWizard newStep)
		{
			while (panelUCClient.Controls.Count > 1)
			{
				panelUCClient.Controls.RemoveAt(0);
			}
		}

		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizard));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelUCClientBig = new Xceed.Editors.WinPanel();
			this.panelUCClient = new Xceed.Editors.WinPanel();
			this.splitterData1 = new System.Windows.Forms.Splitter();
			this.panelDataBottom = new Xceed.Editors.WinPanel();
			this.panelDataBottom2 = new Xceed.Editors.WinPanel();
			this.txtDataDesc = new QuariTo.PolicyPatrol.UI.resHotTrack(this.components);
			this.lblDataDesc = new System.Windows.Forms.Label();
			this.splitterData2 = new System.Windows.Forms.Splitter();
			this.panelInformation = new System.Windows.Forms.Panel();
			this.panelInformationClient = new Xceed.Editors.WinPanel();
			this.txtInformation = new System.Windows.Forms.RichTextBox();
			this.picInformation = new System.Windows.Forms.PictureBox();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnPrev = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnNext = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelUCClientBig.SuspendLayout();
			this.panelDataBottom.SuspendLayout();
			this.panelDataBottom2.SuspendLayout();
			this.panelInformation.SuspendLayout();
			this.panelInformationClient.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelDesc.Controls.Add(this.lblTitleDesc);
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(592, 40);
			this.panelDesc.TabIndex = 2;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(560, 16);
			this.lblTitleDesc.TabIndex = 4;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(560, 20);
			this.lblTitle.TabIndex = 5;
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
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(592, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(592, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelUCClientBig);
			this.panelClient.Controls.Add(this.winPanel1);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(592, 368);
			this.panelClient.TabIndex = 3;
			// 
			// panelUCClientBig
			// 
			this.panelUCClientBig.Controls.Add(this.panelUCClient);
			this.panelUCClientBig.Controls.Add(this.splitterData1);
			this.panelUCClientBig.Controls.Add(this.panelDataBottom);
			this.panelUCClientBig.Controls.Add(this.splitterData2);
			this.panelUCClientBig.Controls.Add(this.panelInformation);
			this.panelUCClientBig.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUCClientBig.DockPadding.All = 5;
			this.panelUCClientBig.Location = new System.Drawing.Point(0, 0);
			this.panelUCClientBig.Name = "panelUCClientBig";
			this.panelUCClientBig.Size = new System.Drawing.Size(592, 339);
			this.panelUCClientBig.TabIndex = 101;
			// 
			// panelUCClient
			// 
			this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUCClient.Location = new System.Drawing.Point(5, 5);
			this.panelUCClient.Name = "panelUCClient";
			this.panelUCClient.Size = new System.Drawing.Size(582, 159);
			this.panelUCClient.TabIndex = 100;
			this.panelUCClient.UIStyle = Xceed.UI.UIStyle.System;
			this.panelUCClient.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDataBottom_MouseMove);
			// 
			// splitterData1
			// 
			this.splitterData1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterData1.Location = new System.Drawing.Point(5, 164);
			this.splitterData1.Name = "splitterData1";
			this.splitterData1.Size = new System.Drawing.Size(582, 4);
			this.splitterData1.TabIndex = 102;
			this.splitterData1.TabStop = false;
			this.splitterData1.Visible = false;
			this.splitterData1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDataBottom_MouseMove);
			// 
			// panelDataBottom
			// 
			this.panelDataBottom.Controls.Add(this.panelDataBottom2);
			this.panelDataBottom.Controls.Add(this.lblDataDesc);
			this.panelDataBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDataBottom.Location = new System.Drawing.Point(5, 168);
			this.panelDataBottom.Name = "panelDataBottom";
			this.panelDataBottom.Size = new System.Drawing.Size(582, 116);
			this.panelDataBottom.TabIndex = 98;
			this.panelDataBottom.UIStyle = Xceed.UI.UIStyle.System;
			this.panelDataBottom.Visible = false;
			this.panelDataBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDataBottom_MouseMove);
			// 
			// panelDataBottom2
			// 
			this.panelDataBottom2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
			this.panelDataBottom2.Controls.Add(this.txtDataDesc);
			this.panelDataBottom2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDataBottom2.DockPadding.All = 2;
			this.panelDataBottom2.Location = new System.Drawing.Point(0, 16);
			this.panelDataBottom2.Name = "panelDataBottom2";
			this.panelDataBottom2.Size = new System.Drawing.Size(582, 100);
			this.panelDataBottom2.TabIndex = 1;
			// 
			// txtDataDesc
			// 
			this.txtDataDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDataDesc.DetectUrls = false;
			this.txtDataDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDataDesc.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtDataDesc.HLText = "resHotTrack1";
			this.txtDataDesc.Location = new System.Drawing.Point(2, 2);
			this.txtDataDesc.Name = "txtDataDesc";
			this.txtDataDesc.RangeHighlightColor = System.Drawing.SystemColors.WindowText;
			this.txtDataDesc.RangeHighlightFont = new System.Drawing.Font("Verdana", 9F);
			this.txtDataDesc.RangeNotSelColor = System.Drawing.Color.Red;
			this.txtDataDesc.RangeNotSelFont = new System.Drawing.Font("Verdana", 9F);
			this.txtDataDesc.RangeSelColor = System.Drawing.Color.Blue;
			this.txtDataDesc.RangeSelFont = new System.Drawing.Font("Verdana", 9F);
			this.txtDataDesc.SelectBackground = true;
			this.txtDataDesc.SelectedBackColor = System.Drawing.Color.Silver;
			this.txtDataDesc.Size = new System.Drawing.Size(576, 94);
			this.txtDataDesc.TabIndex = 0;
			this.txtDataDesc.TabStop = false;
			this.txtDataDesc.Text = "resHotTrack1";
			// 
			// lblDataDesc
			// 
			this.lblDataDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDataDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDataDesc.Name = "lblDataDesc";
			this.lblDataDesc.Size = new System.Drawing.Size(582, 16);
			this.lblDataDesc.TabIndex = 3;
			this.lblDataDesc.Text = "description:";
			// 
			// splitterData2
			// 
			this.splitterData2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterData2.Location = new System.Drawing.Point(5, 284);
			this.splitterData2.Name = "splitterData2";
			this.splitterData2.Size = new System.Drawing.Size(582, 4);
			this.splitterData2.TabIndex = 99;
			this.splitterData2.TabStop = false;
			this.splitterData2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDataBottom_MouseMove);
			// 
			// panelInformation
			// 
			this.panelInformation.Controls.Add(this.panelInformationClient);
			this.panelInformation.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelInformation.Location = new System.Drawing.Point(5, 288);
			this.panelInformation.Name = "panelInformation";
			this.panelInformation.Size = new System.Drawing.Size(582, 46);
			this.panelInformation.TabIndex = 101;
			this.panelInformation.Visible = false;
			// 
			// panelInformationClient
			// 
			this.panelInformationClient.BackColor = System.Drawing.SystemColors.Info;
			this.panelInformationClient.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
			this.panelInformationClient.Controls.Add(this.txtInformation);
			this.panelInformationClient.Controls.Add(this.picInformation);
			this.panelInformationClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelInformationClient.DockPadding.All = 2;
			this.panelInformationClient.Location = new System.Drawing.Point(0, 0);
			this.panelInformationClient.Name = "panelInformationClient";
			this.panelInformationClient.Size = new System.Drawing.Size(582, 46);
			this.panelInformationClient.TabIndex = 0;
			this.panelInformationClient.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// txtInformation
			// 
			this.txtInformation.BackColor = System.Drawing.SystemColors.Info;
			this.txtInformation.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtInformation.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtInformation.Location = new System.Drawing.Point(22, 2);
			this.txtInformation.Name = "txtInformation";
			this.txtInformation.ReadOnly = true;
			this.txtInformation.Size = new System.Drawing.Size(556, 40);
			this.txtInformation.TabIndex = 1;
			this.txtInformation.TabStop = false;
			this.txtInformation.Text = "";
			this.txtInformation.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtInformation_LinkClicked);
			this.txtInformation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDataBottom_MouseMove);
			// 
			// picInformation
			// 
			this.picInformation.Dock = System.Windows.Forms.DockStyle.Left;
			this.picInformation.Image = ((System.Drawing.Image)(resources.GetObject("picInformation.Image")));
			this.picInformation.Location = new System.Drawing.Point(2, 2);
			this.picInformation.Name = "picInformation";
			this.picInformation.Size = new System.Drawing.Size(20, 40);
			this.picInformation.TabIndex = 0;
			this.picInformation.TabStop = false;
			this.picInformation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDataBottom_MouseMove);
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.btnCancel);
			this.winPanel1.Controls.Add(this.panel1);
			this.winPanel1.Controls.Add(this.btnPrev);
			this.winPanel1.Controls.Add(this.panelButtonsSep1);
			this.winPanel1.Controls.Add(this.btnNext);
			this.winPanel1.Controls.Add(this.btnHelp);
			this.winPanel1.Controls.Add(this.panelButtonsTop1);
			this.winPanel1.Controls.Add(this.panelButtonsTop2);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.winPanel1.DockPadding.Left = 5;
			this.winPanel1.DockPadding.Right = 5;
			this.winPanel1.Location = new System.Drawing.Point(0, 339);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(592, 29);
			this.winPanel1.TabIndex = 100;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
			this.winPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDataBottom_MouseMove);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(303, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "BTN_CANCEL";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(395, 5);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 24);
			this.panel1.TabIndex = 5;
			// 
			// btnPrev
			// 
			this.btnPrev.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPrev.Location = new System.Drawing.Point(399, 5);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(92, 24);
			this.btnPrev.TabIndex = 1;
			this.btnPrev.Text = "BTN_PREV";
			this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(491, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnNext
			// 
			this.btnNext.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNext.Location = new System.Drawing.Point(495, 5);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(92, 24);
			this.btnNext.TabIndex = 0;
			this.btnNext.Text = "BTN_NEXT";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(5, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(5, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(582, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(5, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(582, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// frmWizard
			// 
			this.AcceptButton = this.btnNext;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(592, 423);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelClient,
																		  this.panelDesc});
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(420, 350);
			this.Name = "frmWizard";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "[WIZARD CAPTION]";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelUCClientBig.ResumeLayout(false);
			this.panelDataBottom.ResumeLayout(false);
			this.panelDataBottom2.ResumeLayout(false);
			this.panelInformation.ResumeLayout(false);
			this.panelInformationClient.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
