/*
 * Shows the selected folder's name and description above a hidden toolbar whose tools are handed
 * to a host toolbar. The constructor builds the layout, applies fonts and the saved size, and sets
 * the tooltips. Dispose writes the size back. UpdateSecurity stores the folder rights and shows
 * the tools only to owners. Each click handler checks those stored rights again before it opens
 * the folder wizard, the folder options dialog or the component properties. Errors are caught and
 * shown in an exception dialog rather than passed on.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Taskpad of the monitoring folders component node: a new monitoring folder (the folder
	/// wizard), the display options of the folders' message lists (ucStep_FolderOptions) and the
	/// component properties.
	/// </summary>
	public class ucDefTaskpad : ucBaseTaskpad
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewItem;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderOptions;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolComponentProperties;

		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler) : base()
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				// Runs after InitializeComponent so that a saved size replaces the designer's
				// 648x400; SaveControlSize in Dispose writes it back.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				StatusBarEvent = StatusbarEventHandler;
				toolNewItem.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_NEWFOLDER");
				toolFolderOptions.ToolTipText = ResourceUtils.GetString("PP4_FOLDERS_STEP_FOLDEROPTIONS_TITLE");
				toolComponentProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
			}
			catch (Exception e)
			{
				// A failure here still leaves the control constructed, possibly with some tooltips
				// unset.
				frmException frmException = new frmException(e);
				frmException.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Only an explicit dispose (disposing true) saves the size, and it does so
					// before the child components are disposed.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception e)
			{
				frmException frmException = new frmException(e, Folder.Component);
				frmException.ShowDialog();
			}
		}

		#region public functions
		public override void ClearInformation()
		{
			lblCaption.Text = "";
			lblDesc.Text = "";
		}

		public override void UpdateSecurity()
		{
			try
			{
				// Folders and options are managed by owners only, as on the folders' tasklist.
				Rights = Folder.GetFolderRights();
				// The separator is hidden with the tools, so a non-owner gets no visible items on
				// the host toolbar.
				toolNewItem.Visible = Rights.Owner;
				toolFolderOptions.Visible = Rights.Owner;
				toolSep1.Visible = Rights.Owner;
				toolComponentProperties.Visible = Rights.Owner;
			}
			catch (Exception e)
			{
				frmException frmException = new frmException(e, Folder.Component);
				frmException.ShowDialog();
			}
		}

		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			// The items are added to the host in designer order: new, options, separator,
			// properties. The local smartToolBar1 is never made visible and only holds them.
			for (int i = 0; i < smartToolBar1.Items.Count; i++)
			{
				toolbar.Items.Add(smartToolBar1.Items[i]);
			}
		}

		public override void UpdateInformation()
		{
			lblCaption.Text = Folder.Name;
			lblDesc.Text = Folder.Description;
			// Empty texts and 0 reset the status bar when another folder's information is shown.
			UpdateStatusbar("", "", 0);
		}
		#endregion

		#region Events
		/// <summary>
		/// A new monitoring folder under the component's folder, made with the folder wizard.
		/// </summary>
		private void toolNewItem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Besides ownership, the Create right is needed, and clicks are ignored while
				// Loading is set.
				if (Rights.Owner && Rights.Create && !Loading)
				{
					Folder.NewItemWizard(ResourceUtils.GetString("PP4_FOLDERS_WIZARD_CAPTION"), "", "", false);
				}
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}

		/// <summary>
		/// Paging of the folders' message lists (system parameters), with when and by whom it was
		/// last changed.
		/// </summary>
		private void toolFolderOptions_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (Rights.Owner && !Loading)
				{
					// The pages appear in array order: the options step first, then the
					// modification page.
					Control[] uiControls = new Control[] { new ucStep_FolderOptions(), new ucStepModified() };
					Folder.ItemProperties(FindForm(), uiControls, "", ResourceUtils.GetString("PP4_FOLDERS_STEP_FOLDEROPTIONS_TITLE"), ResourceUtils.GetString("PP4_FOLDERS_STEP_FOLDEROPTIONS_TITLE"), ResourceUtils.GetString("PP4_FOLDERS_STEP_FOLDEROPTIONS_TITLEDESC"), "", "", false);
				}
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}

		private void toolComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// The caption and description are refreshed only when ComponentProperties returns
				// true. Unlike the other tools, this one is not blocked by Loading.
				if (Rights.Owner && Folder.Component.ComponentProperties(FindForm()))
				{
					UpdateInformation();
				}
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Docking follows reverse add order, so panelTop docks to the top first and lblDesc sits
		/// below it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.lblDesc = new System.Windows.Forms.Label();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolFolderOptions = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolComponentProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(48)))), ((int)(((byte)(99)))));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(648, 40);
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCaption.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(40, 40);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabStop = false;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(648, 24);
			this.lblDesc.UseMnemonic = false;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
			this.toolNewItem,
			this.toolFolderOptions,
			this.toolSep1,
			this.toolComponentProperties});
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolNewItem
			// 
			this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
			this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolNewItem_Click);
			// 
			// toolFolderOptions
			// 
			this.toolFolderOptions.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderOptions.Image")));
			this.toolFolderOptions.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolFolderOptions_Click);
			// 
			// toolComponentProperties
			// 
			this.toolComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolComponentProperties.Image")));
			this.toolComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolComponentProperties_Click);
			// 
			// ucDefTaskpad
			// 
			this.Controls.Add(this.lblDesc);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(648, 400);
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
