/*
 * Builds the final page of the upgrade wizard. The constructor lays out the controls, then
 * replaces their placeholder text with localized strings; any failure is shown in an exception
 * dialog instead of being thrown. Init gives the host empty texts, zero step numbers, and both
 * navigation buttons enabled. ValidateData accepts every state. Going back creates a new
 * ucStep_Upgrade_ReportJob, and there is no next step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucStep_Upgrade_Complete : BaseUCWizard
	{
		private WinPanel winPanel2;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblTitle;
		private WinPanel winPanel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep_Upgrade_Complete()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// This has to run after InitializeComponent, because the controls it updates must
				// already exist.
				Resources.ResourceUtils.UpdateFont( this );

				// This overwrites the placeholder captions set by the designer code.
				lblTitle.Text = Resources.ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEPFINISH_LBLTITLE");
				lblDesc.Text = Resources.ResourceUtils.GetString( "PP4_UPGRADE_WIZARD_STEPFINISH_LBLDESC" );
			}
			catch( Exception x )
			{
				// The exception is caught here, so the control is still created; its labels may
				// then keep their placeholder text.
				Utils.frmException frmex = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException( x	);
				frmex.ShowDialog( );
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
			catch( Exception x )
			{
				Utils.frmException frmex = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException( x, Folder.Component	);
				frmex.ShowDialog( );
			}
		}
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			Title = "";
			TitleDesc = "";
			InformationText = "";
			// picCaption is hidden on the page, but its image still supplies both the wizard image
			// and the properties image.
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			StepIndex = 0;
			StepCount = 0;
			EnableBack = true;
			EnableNext = true;
		}
		public override bool ValidateData( bool ShowMessages )
		{
			return true;
		}
		public override   BaseUCWizard GetPrevStep()
		{
			return new ucStep_Upgrade_ReportJob( );
		}
		public override   BaseUCWizard GetNextStep()
		{
			// Returning null means no step follows this one.
			return null;
		}
	}
}
