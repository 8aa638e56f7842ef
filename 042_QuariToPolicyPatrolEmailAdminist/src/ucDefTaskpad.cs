/*
 * A taskpad user control that shows the current folder's name and description, offers New Folder
 * and Component Properties commands, and opens a fields dialog. The tools and menu items sit on a
 * toolbar and menu bar that are never shown here; UpdateToolbar and UpdateContextMenu copy those
 * items into the host's own toolbar and context menu, and each tool shares its click handler with
 * the matching menu item. UpdateSecurity loads the folder rights into Rights, which
 * PoppingContextMenu and the click handlers read later, so it has to run before they do. The
 * constructor and every override catch exceptions and show them in frmException instead of passing
 * them on.
 */
using System;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    using Microsoft.Win32;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using Xceed.Editors;
    using Xceed.SmartUI;
    using Xceed.SmartUI.Controls.ToolBar;
    using Xceed.SmartUI.Controls.MenuBar;
    using Resources;
    using Utils;

    /// <summary>
    /// Default taskpad built on ucBaseTaskpad, which supplies Folder, Rights and StatusBarEvent.
    /// </summary>
    public class ucDefTaskpad : ucBaseTaskpad
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelTop;
        internal System.Windows.Forms.Label lblCaption;
        internal System.Windows.Forms.PictureBox picCaption;
        /// <summary>
        /// Hidden toolbar that only holds toolNewFolder and toolFolderProperties until
        /// UpdateToolbar copies them to the host.
        /// </summary>
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolNewFolder;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
        /// <summary>
        /// Hidden menu bar whose contextMenuParent holds the items that UpdateContextMenu copies
        /// into the host's popup menu.
        /// </summary>
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewFolder;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
        private System.Windows.Forms.Panel panelLeft2;
        private System.Windows.Forms.Panel panelTopLine;
        private System.Windows.Forms.Label lblDesc;
        private Xceed.Editors.WinPanel winPanel1;
        private System.Windows.Forms.LinkLabel linkFields;
        private Xceed.Editors.WinButton btnFields;
        private System.Windows.Forms.Panel panel1;
        private Xceed.Editors.WinPanel panelGroupOptions;
        private Xceed.Editors.WinPanel panelOptionsMain;
        private Xceed.Editors.WinPanel panelFields;
        private System.Windows.Forms.Label lblGroupOptions;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// StatusbarEventHandler is stored in StatusBarEvent for use by the base taskpad.
        /// </summary>
        public ucDefTaskpad(PP_StatusBarUpdateExEventHandler StatusbarEventHandler)
        {
            try
            {
                // Must run first, because every following line reads or sets controls that it
                // creates.
                InitializeComponent();
                // PP5.0 Caption using custom font
                ResourceUtils.UpdateFont(this);
                // Restores a saved control size; Dispose writes it back through SaveControlSize.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                StatusBarEvent = StatusbarEventHandler;

                // resource strings
                lblCaption.Text = ResourceUtils.GetString("PP4_TEMPLATES_TASKPAD_LBLCAPTION");
                lblGroupOptions.Text = ResourceUtils.GetString("PP4_TEMPLATES_TASKPAD_GROUPOPTIONS");
                linkFields.Text = ResourceUtils.GetString("PP4_TEMPLATES_TASKPAD_LINKFIELD");

                contextMenuNewFolder.Text = ResourceUtils.GetString("ALLFORMS_MENU_NEWFOLDER");
                contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
                toolNewFolder.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_NEWFOLDER");
                toolFolderProperties.ToolTipText = ResourceUtils.GetString("ALLFORMS_TOOLTIP_COMPONENTPROPERTIES");
            }
            catch (Exception error)
            {
                // This handler passes no component to frmException, unlike the others, which pass
                // Folder.Component.
                frmException FormException = new frmException(error);
                FormException.ShowDialog();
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
                    // The size is saved only on an explicit dispose, while the controls still
                    // exist, and before the container is disposed.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

                    if(components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception error)
            {
                frmException FormException = new frmException(error, this.Folder.Component);
                FormException.ShowDialog();
            }
        }

        /// <summary>
        /// Updates the security permissions.
        /// </summary>
        public override void UpdateSecurity()
        {
            try
            {
                // Rights is refreshed from the folder here; Owner controls whether the two tools
                // show, and Edit enables the fields link and button.
                this.Rights = Folder.GetFolderRights();

                toolNewFolder.Visible = Rights.Owner;
                toolFolderProperties.Visible = Rights.Owner;

                linkFields.Enabled = Rights.Edit;
                btnFields.Enabled = Rights.Edit;
            }
            catch (Exception error)
            {
                frmException FormException = new frmException(error, this.Folder.Component);
                FormException.ShowDialog();
            }
        }

        /// <summary>
        /// Updates the associated toolbar instance.
        /// </summary>
        /// <param name="toolbar">The toolbar to add our tools to.</param>
        public override void UpdateToolbar( Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
        {
            try
            {
                // add toolbar items from the default taskpad
                for (int i = 0; i < smartToolBar1.Items.Count; i++)
                {
                    toolbar.Items.Add(smartToolBar1.Items[i]);
                }
            }
            catch (Exception error)
            {
                frmException FormException = new frmException(error, this.Folder.Component);
                FormException.ShowDialog();
            }

        }

        /// <summary>
        /// Updates the associated ContextMenu instance.
        /// </summary>
        /// <param name="contextMenu">The context menu to add the context menu options to.</param>
        public override void UpdateContextMenu( Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
        {
            try
            {
                // Clearing first leaves the host menu with only this taskpad's items, whatever an
                // earlier taskpad put there.
                contextMenu.Items.Clear();

                for (int i = 0; i < contextMenuParent.Items.Count; i++)
                {
                    contextMenu.Items.Add(contextMenuParent.Items[i]);
                }
            }
            catch (Exception error)
            {
                frmException FormException = new frmException(error, this.Folder.Component);
                FormException.ShowDialog();
            }
        }

        /// <summary>
        /// The context menu is about to popup. This is an opportunity for the derived class to update the context menu state prior to display.
        /// </summary>
        public override void PoppingContextMenu()
        {
            try
            {
                // Uses the Rights loaded by the last UpdateSecurity call; that call did not change
                // these menu items, so visibility is set here just before display.
                contextMenuNewFolder.Visible = Rights.Owner;
                contextMenuComponentProperties.Visible = Rights.Owner;
            }
            catch (Exception error)
            {
                frmException FormException = new frmException(error, this.Folder.Component);
                FormException.ShowDialog();
            }
        }

        /// <summary>
        /// Updates the display with information from the associated Folder.
        /// </summary>
        public override void UpdateInformation()
        {
            try
            {
                // Replaces the resource caption set in the constructor with the folder's own name.
                lblCaption.Text = this.Folder.Name;
                lblDesc.Text = this.Folder.Description;
            }
            catch (Exception error)
            {
                frmException FormException = new frmException(error, this.Folder.Component);
                FormException.ShowDialog();
            }
        }


        private void contextMenuNewFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                // Both toolNewFolder and contextMenuNewFolder route here, so ownership is checked
                // again at click time.
                if (Rights.Owner)
                {
                    Utils.PP_Folder newfolder = null;

                    // Focus is moved only when CreateSubFolder reports success; otherwise
                    // newfolder is not used.
                    if (Folder.CreateSubFolder(out newfolder))
                    {
                        newfolder.Focus();
                    }
                }
            }
            catch (Exception error)
            {
                frmException FormException = new frmException(error, this.Folder.Component);
                FormException.ShowDialog();
            }
        }

        private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                // The && means the properties dialog opens only for an owner, and the labels are
                // refreshed only when that dialog returns true.
                if (Rights.Owner && Folder.Component.ComponentProperties(FindForm()))
                {
                    lblCaption.Text = this.Folder.Name;
                    lblDesc.Text = this.Folder.Description;
                }
            }
            catch (Exception error)
            {
                frmException FormException = new frmException(error, this.Folder.Component);
                FormException.ShowDialog();
            }
        }

        private void linkFields_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The link and the button share one code path, and both are enabled or disabled
            // together by UpdateSecurity.
            btnFields_Click( sender, new EventArgs());
        }

        private void btnFields_Click(object sender, System.EventArgs e)
        {
            // This handler has no try/catch, unlike the others, so an exception here is not shown
            // in frmException.
            frmFields aForm = new frmFields( Folder);

            // The list is filled before the dialog opens, so it shows the folder's current fields.
            aForm.FillList();

            // Shows the dialog modally, owned by the form that contains this control.
            aForm.ShowDialog(FindForm());

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            aForm.Dispose();
        }

        private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
        }

        private void menuHelp_Click(object sender, System.EventArgs e)
        {
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolNewFolder = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuNewFolder = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewFolder");
            this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelGroupOptions = new Xceed.Editors.WinPanel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.panelOptionsMain = new Xceed.Editors.WinPanel();
            this.panelFields = new Xceed.Editors.WinPanel();
            this.linkFields = new System.Windows.Forms.LinkLabel();
            this.btnFields = new Xceed.Editors.WinButton();
            this.lblGroupOptions = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.panelTopLine.SuspendLayout();
            this.panelGroupOptions.SuspendLayout();
            this.winPanel1.SuspendLayout();
            this.panelOptionsMain.SuspendLayout();
            this.panelFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelTop.Controls.Add(this.lblCaption);
            this.panelTop.Controls.Add(this.picCaption);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 50);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(568, 40);
            this.panelTop.TabIndex = 12;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(40, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(528, 40);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "PP30_FILTERS_TASKPAD_LBLCAPTION";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.UseMnemonic = false;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(40, 40);
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                this.toolNewFolder,
                                                                                this.toolFolderProperties});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(568, 26);
            this.smartToolBar1.TabIndex = 28;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.Visible = false;
            // 
            // toolNewFolder
            // 
            this.toolNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolNewFolder.Image")));
            this.toolNewFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
            // 
            // toolFolderProperties
            // 
            this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
            this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                  this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(568, 24);
            this.contextMenuBar.TabIndex = 30;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.UltraFlat;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                    this.contextMenuNewFolder,
                                                                                    this.contextMenuComponentProperties});
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // contextMenuNewFolder
            // 
            this.contextMenuNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewFolder.Image")));
            this.contextMenuNewFolder.Text = "contextMenuNewFolder";
            this.contextMenuNewFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
            // 
            // contextMenuComponentProperties
            // 
            this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
            this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
            this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // panelLeft2
            // 
            this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point(0, 90);
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size(8, 318);
            this.panelLeft2.TabIndex = 66;
            // 
            // panelTopLine
            // 
            this.panelTopLine.Controls.Add(this.lblDesc);
            this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLine.DockPadding.All = 5;
            this.panelTopLine.Location = new System.Drawing.Point(8, 90);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(552, 52);
            this.panelTopLine.TabIndex = 67;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(5, 5);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(542, 42);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelGroupOptions
            // 
            this.panelGroupOptions.Controls.Add(this.winPanel1);
            this.panelGroupOptions.Controls.Add(this.panel1);
            this.panelGroupOptions.Controls.Add(this.pictureBox1);
            this.panelGroupOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGroupOptions.DockPadding.All = 5;
            this.panelGroupOptions.Location = new System.Drawing.Point(8, 142);
            this.panelGroupOptions.Name = "panelGroupOptions";
            this.panelGroupOptions.Size = new System.Drawing.Size(552, 61);
            this.panelGroupOptions.TabIndex = 91;
            // 
            // winPanel1
            // 
            this.winPanel1.Controls.Add(this.panelOptionsMain);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(5, 12);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(542, 44);
            this.winPanel1.TabIndex = 88;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.UltraFlat;
            // 
            // panelOptionsMain
            // 
            this.panelOptionsMain.Controls.Add(this.panelFields);
            this.panelOptionsMain.Controls.Add(this.lblGroupOptions);
            this.panelOptionsMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOptionsMain.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsMain.Name = "panelOptionsMain";
            this.panelOptionsMain.Size = new System.Drawing.Size(542, 44);
            this.panelOptionsMain.TabIndex = 88;
            // 
            // panelFields
            // 
            this.panelFields.Controls.Add(this.linkFields);
            this.panelFields.Controls.Add(this.btnFields);
            this.panelFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFields.DockPadding.All = 2;
            this.panelFields.Location = new System.Drawing.Point(0, 16);
            this.panelFields.Name = "panelFields";
            this.panelFields.Size = new System.Drawing.Size(542, 26);
            this.panelFields.TabIndex = 7;
            // 
            // linkFields
            // 
            this.linkFields.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkFields.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkFields.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkFields.Location = new System.Drawing.Point(32, 2);
            this.linkFields.Name = "linkFields";
            this.linkFields.Size = new System.Drawing.Size(508, 22);
            this.linkFields.TabIndex = 94;
            this.linkFields.TabStop = true;
            this.linkFields.Text = "directory fields";
            this.linkFields.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkFields.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkFields.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFields_LinkClicked);
            // 
            // btnFields
            // 
            this.btnFields.CanSelect = false;
            this.btnFields.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFields.Image = ((System.Drawing.Image)(resources.GetObject("btnFields.Image")));
            this.btnFields.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFields.Location = new System.Drawing.Point(2, 2);
            this.btnFields.Margins = new Xceed.Editors.Margins(7, 0, 0, 0);
            this.btnFields.Name = "btnFields";
            this.btnFields.Size = new System.Drawing.Size(30, 22);
            this.btnFields.TabIndex = 6;
            this.btnFields.TabStop = false;
            this.btnFields.Click += new System.EventHandler(this.btnFields_Click);
            // 
            // lblGroupOptions
            // 
            this.lblGroupOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGroupOptions.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblGroupOptions.Location = new System.Drawing.Point(0, 0);
            this.lblGroupOptions.Name = "lblGroupOptions";
            this.lblGroupOptions.Size = new System.Drawing.Size(542, 16);
            this.lblGroupOptions.TabIndex = 0;
            this.lblGroupOptions.Text = "options";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(5, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(542, 5);
            this.panel1.TabIndex = 90;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(600, 2);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 89;
            this.pictureBox1.TabStop = false;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(560, 90);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(8, 318);
            this.panelRight.TabIndex = 92;
            // 
            // ucDefTaskpad
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelGroupOptions);
            this.Controls.Add(this.panelTopLine);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucDefTaskpad";
            this.Size = new System.Drawing.Size(568, 408);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.panelTopLine.ResumeLayout(false);
            this.panelGroupOptions.ResumeLayout(false);
            this.winPanel1.ResumeLayout(false);
            this.panelOptionsMain.ResumeLayout(false);
            this.panelFields.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
