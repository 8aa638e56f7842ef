/*
 * Shows a component folder's name and description, offers owner-only actions to add a subfolder or
 * edit component properties, and opens the disclaimer maps property pages. The constructor builds
 * the controls, sets localized text and restores the saved size, which Dispose stores again. The
 * host calls UpdateSecurity to read the folder rights into Rights, and those rights then set which
 * tools, menu items and panels are visible. UpdateToolbar and UpdateContextMenu move the items of
 * the hidden designer bars into the host's own toolbar and context menu.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xceed.SmartUI;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// View of the disclaimer component's node: its name and description, the disclaimer maps it
	/// edits and the folders that hold the disclaimer rules.
	/// </summary>
	public class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		/// <summary>
		/// Owns the toolbar and menu bar created in InitializeComponent and is disposed with this
		/// control.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Never shown itself; its items are what UpdateToolbar hands to the host toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Hidden as well; the items under contextMenuParent are the source for UpdateContextMenu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewFolder;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
		private System.Windows.Forms.Label lblDesc;
		private Xceed.Editors.WinPanel panelGroupOptions;
		private System.Windows.Forms.Label lblGroupOptions;
		private Xceed.Editors.WinPanel panelMaps;
		private System.Windows.Forms.LinkLabel linkMaps;
		private Xceed.Editors.WinButton btnMaps;

		public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
		{
			try
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				// Runs after InitializeComponent so the stored size lands on controls that exist;
				// SaveControlSize in Dispose is its pair.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				StatusBarEvent = StatusbarEventHandler;

				contextMenuNewFolder.Text = ResourceUtils.GetString("ALLFORMS_MENU_NEWFOLDER");
				contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
				lblGroupOptions.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_TASKPAD_GROUPOPTIONS");
				linkMaps.Text = ResourceUtils.GetString("PP4_DISCLAIMERS_TASKPAD_LBLDISCLAIMERMAPS");
				toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex);
				msg.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The size is saved before the components and the base control are disposed.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		#region Taskpad functions

		public override void UpdateSecurity()
		{
			try
			{
				// The rights stored here are what PoppingContextMenu and the click handlers check
				// later.
				Rights = Folder.GetFolderRights();
				this.toolFolderProperties.Visible = Rights.Owner;
				this.panelGroupOptions.Visible = Rights.Edit;
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				// toolFolderProperties is the only item on the hidden bar, so it is the one tool
				// added, and its visibility comes from UpdateSecurity.
				for (int i=0; i<smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				// Clearing first leaves the host menu with only this view's two items.
				contextMenu.Items.Clear();
				for (int i=0; i<contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		public override void PoppingContextMenu()
		{
			try
			{
				// Visibility is set again on each popup, so it follows the rights read by the most
				// recent UpdateSecurity.
				contextMenuNewFolder.Visible = this.Rights.Owner;
				contextMenuComponentProperties.Visible = this.Rights.Owner;
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		public override void UpdateInformation()
		{
			try
			{
				lblCaption.Text = Folder.Name;
				lblDesc.Text = Folder.Description;
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}
		#endregion

		#region Context Menu Events
		/// <summary>
		/// A folder below the component holds disclaimer rules; its view is the rules tasklist.
		/// </summary>
		private void contextMenuNewFolder_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				// Owner rights are checked again here as well, because this handler is reached
				// without going through the menu's visibility rule.
				if (Rights.Owner)
				{
					PP_Folder newFolder = null;
					if (Folder.CreateSubFolder(out newFolder))
					{
						newFolder.Focus();
					}
				}
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		private void contextMenuComponentProperties_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				if (this.Rights.Owner)
				{
					// Caption and description are refreshed only when the properties dialog
					// returns true.
					if (Folder.Component.ComponentProperties(this.FindForm()))
					{
						lblCaption.Text = Folder.Name;
						lblDesc.Text = Folder.Description;
					}
				}
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}
		#endregion

		private void linkMaps_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The link and the button open the same dialog.
			btnMaps_Click(sender, new EventArgs());
		}

		/// <summary>
		/// The disclaimer maps are one property page of their own, followed by who changed them last.
		/// </summary>
		private void btnMaps_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Loading is true while the dialog is open, so a second click during it returns at
				// once.
				if (Loading)
					return;
				Loading = true;
				// The maps page comes first and the modified page second, and the same caption
				// string is passed for both caption arguments.
				Folder.ItemProperties(this.FindForm(), new Control[] { new ucStepDisclaimerMaps(), new ucStepModified() }, "",
					ResourceUtils.GetString("PP4_RULES_STEPDISCLAIMERMAPS_PROPERTIES_CAPTION"),
					ResourceUtils.GetString("PP4_RULES_STEPDISCLAIMERMAPS_PROPERTIES_CAPTION"), "", "", "", false);
				Loading = false;
			}
			catch (Exception ex)
			{
				frmException msg = new frmException(ex, Folder.Component);
				msg.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// toolFolderProperties and contextMenuComponentProperties are wired to one click handler,
		/// so the toolbar tool and the menu item run the same properties action.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuNewFolder = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewFolder");
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelGroupOptions = new Xceed.Editors.WinPanel();
			this.panelMaps = new Xceed.Editors.WinPanel();
			this.linkMaps = new System.Windows.Forms.LinkLabel();
			this.btnMaps = new Xceed.Editors.WinButton();
			this.lblGroupOptions = new System.Windows.Forms.Label();
			this.panelTop.SuspendLayout();
			this.panelGroupOptions.SuspendLayout();
			this.panelMaps.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(568, 40);
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				this.toolFolderProperties});
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				 this.contextMenuParent});
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					this.contextMenuNewFolder,
																					this.contextMenuComponentProperties});
			// 
			// contextMenuNewFolder
			// 
			this.contextMenuNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewFolder.Image")));
			this.contextMenuNewFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
			// 
			// contextMenuComponentProperties
			// 
			this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
			this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(568, 52);
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelGroupOptions
			// 
			this.panelGroupOptions.Controls.Add(this.panelMaps);
			this.panelGroupOptions.Controls.Add(this.lblGroupOptions);
			this.panelGroupOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGroupOptions.DockPadding.All = 5;
			this.panelGroupOptions.Name = "panelGroupOptions";
			this.panelGroupOptions.Size = new System.Drawing.Size(568, 52);
			this.panelGroupOptions.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panelMaps
			// 
			this.panelMaps.Controls.Add(this.linkMaps);
			this.panelMaps.Controls.Add(this.btnMaps);
			this.panelMaps.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMaps.DockPadding.All = 2;
			this.panelMaps.Name = "panelMaps";
			this.panelMaps.Size = new System.Drawing.Size(558, 26);
			// 
			// linkMaps
			// 
			this.linkMaps.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkMaps.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkMaps.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkMaps.LinkColor = System.Drawing.SystemColors.ControlText;
			this.linkMaps.Name = "linkMaps";
			this.linkMaps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkMaps.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
			this.linkMaps.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMaps_LinkClicked);
			// 
			// btnMaps
			// 
			this.btnMaps.CanSelect = false;
			this.btnMaps.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnMaps.Image = ((System.Drawing.Image)(resources.GetObject("btnMaps.Image")));
			this.btnMaps.Name = "btnMaps";
			this.btnMaps.Size = new System.Drawing.Size(30, 22);
			this.btnMaps.TabStop = false;
			this.btnMaps.Click += new System.EventHandler(this.btnMaps_Click);
			// 
			// lblGroupOptions
			// 
			this.lblGroupOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblGroupOptions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGroupOptions.Name = "lblGroupOptions";
			this.lblGroupOptions.Size = new System.Drawing.Size(558, 16);
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelGroupOptions);
			this.Controls.Add(this.lblDesc);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(568, 408);
			this.panelTop.ResumeLayout(false);
			this.panelGroupOptions.ResumeLayout(false);
			this.panelMaps.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
