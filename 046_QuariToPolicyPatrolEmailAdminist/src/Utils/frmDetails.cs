/*
 * Shows one or more XML documents as a tree, and lists the attributes of the selected element in a
 * two-column name/value grid. The constructor sets the localized captions. It then walks each
 * document's root recursively through CreateChildNodes, which builds tree nodes that keep their
 * XmlElement in Tag. It also joins every root's OuterXml into the copy button's Tag. Selecting a
 * node refills the grid from that element's attributes, and resizing the grid splits its width
 * evenly between the two columns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    /// <summary>
    /// Dialog form whose tree lists every element of the given documents and whose grid lists the
    /// attributes of the chosen element.
    /// </summary>
    public class frmDetails : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelDesc;
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelCaption_sep1;
        private System.Windows.Forms.Panel panelCaption_sep2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelBottom_Sep1;
        private System.Windows.Forms.Panel panelBottom_Sep3;
        private System.Windows.Forms.Panel panelBottom_Sep2;
        private Xceed.Grid.GridControl gridItems;
        private Xceed.Grid.Column colName;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.DataCell celldataRowTemplate1column11;
        private Xceed.Grid.DataCell celldataRowTemplate1column12;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle4;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
        private Xceed.Grid.Column colValue;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imageListItems;
        private System.Windows.Forms.Label lblTitleDesc;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Holds gridItems, so the grid fills the area to the right of the splitter.
        /// </summary>
        private WinPanel winPanel1;
        private Xceed.Grid.Editors.TextEditor textEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor2;
        private Xceed.Editors.WinButton btnClose;
        /// <summary>
        /// Copies the combined XML of all shown documents, which the constructor stores in this
        /// button's Tag.
        /// </summary>
        private WinButton btnCopy;
        private System.Windows.Forms.MenuItem menuItemCopy;
        private System.Windows.Forms.ContextMenu menuItems;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A null array skips filling entirely, which leaves the tree and grid empty and
        /// btnCopy.Tag unset.
        /// </summary>
        public frmDetails(XmlDocument [] xmlDocs)
        {
            InitializeComponent();

            //localize screen
            ResourceUtils.UpdateFont(this);

            // Runs after InitializeComponent, so these localized strings replace the designer
            // placeholders such as "[description]".
            this.Text = ResourceUtils.GetString("FRMDETAILS_CAPTION");
            lblTitle.Text = ResourceUtils.GetString("FRMDETAILS_TITLE");
            lblTitleDesc.Text = ResourceUtils.GetString("FRMDETAILS_TITLEDESC");
            btnClose.Text = ResourceUtils.GetString("BTN_CLOSE");

            if (xmlDocs != null)
            {
                // Layout stays suspended while every document's nodes are added, so the tree is
                // laid out once at the end.
                treeviewItems.SuspendLayout();

                // Roots are joined with no separator or enclosing element; two documents give text
                // such as "<MESSAGE ...>...</MESSAGE><MESSAGE ...>...</MESSAGE>".
                string strProperties = "";
                foreach (XmlDocument xmlDoc in xmlDocs)
                {
                    // Each document's root becomes its own top-level tree node, in array order.
                    FillTreelist(xmlDoc);

                    strProperties += xmlDoc.DocumentElement.OuterXml;
                }

                treeviewItems.ResumeLayout();

                // btnCopy_Click reads this Tag, so the copied text is fixed at construction.
                btnCopy.Tag = strProperties;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only a call through Dispose() passes true. The components container owns the tree
            // view and image list created with it in InitializeComponent.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Besides layout, this makes gridItems sort ascending on colName, so rows appear in name
        /// order rather than attribute order. It also attaches menuItems as the grid's context menu
        /// and wires the resize, selection, click and popup handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDetails));
            this.panelDesc = new System.Windows.Forms.Panel();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_sep2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colName = new Xceed.Grid.Column();
            this.colValue = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.imageListItems = new System.Windows.Forms.ImageList(this.components);
            this.panelButtons = new System.Windows.Forms.Panel();
            this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
            this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
            this.lblTitleDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
            this.btnClose = new Xceed.Editors.WinButton();
            this.btnCopy = new Xceed.Editors.WinButton();
            this.menuItems = new System.Windows.Forms.ContextMenu();
            this.menuItemCopy = new System.Windows.Forms.MenuItem();
            this.panelDesc.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelBottom_Sep1.SuspendLayout();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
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
            this.panelDesc.Size = new System.Drawing.Size(708, 40);
            this.panelDesc.TabIndex = 6;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(40, 38);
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
            this.panelCaption_sep1.Size = new System.Drawing.Size(708, 1);
            this.panelCaption_sep1.TabIndex = 2;
            // 
            // panelCaption_sep2
            // 
            this.panelCaption_sep2.BackColor = System.Drawing.Color.White;
            this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep2.Location = new System.Drawing.Point(0, 39);
            this.panelCaption_sep2.Name = "panelCaption_sep2";
            this.panelCaption_sep2.Size = new System.Drawing.Size(708, 1);
            this.panelCaption_sep2.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.winPanel1);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.treeviewItems);
            this.panel1.Controls.Add(this.panelButtons);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.DockPadding.Left = 5;
            this.panel1.DockPadding.Right = 5;
            this.panel1.DockPadding.Top = 5;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(708, 418);
            this.panel1.TabIndex = 7;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colValue);
            this.gridItems.ContextMenu = this.menuItems;
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedColumnSplitter.Visible = false;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
            this.gridItems.HideSelection = true;
            this.gridItems.Location = new System.Drawing.Point(0, 0);
            this.gridItems.Name = "gridItems";
            this.gridItems.RowSelectorPane.Visible = false;
            this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridItems.ShowFocusRectangle = false;
            this.gridItems.Size = new System.Drawing.Size(437, 383);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
                                                                               this.colName});
            this.gridItems.TabIndex = 59;
            this.gridItems.UIStyle = Xceed.UI.UIStyle.System;
            this.gridItems.Resize += new System.EventHandler(this.gridItems_Resize);
            // 
            // colName
            // 
            this.colName.FormatSpecifier = "";
            this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 150;
            this.colName.Initialize("NAME", typeof(string));
            // 
            // colValue
            // 
            this.colValue.SortDirection = Xceed.Grid.SortDirection.None;
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 150;
            this.colValue.Initialize("VALUE", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.celldataRowTemplate1column11.Initialize("NAME");
            this.celldataRowTemplate1column12.Initialize("VALUE");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Height = 16;
            this.cellcolumnManagerRow1column11.Initialize("NAME");
            this.cellcolumnManagerRow1column12.Initialize("VALUE");
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(260, 5);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 385);
            this.splitter1.TabIndex = 61;
            this.splitter1.TabStop = false;
            // 
            // treeviewItems
            // 
            this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeviewItems.Location = new System.Drawing.Point(5, 5);
            this.treeviewItems.Name = "treeviewItems";
            this.treeviewItems.Size = new System.Drawing.Size(255, 385);
            this.treeviewItems.TabIndex = 60;
            this.treeviewItems.Text = "treeviewItems";
            this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
            // 
            // imageListItems
            // 
            this.imageListItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListItems.ImageStream")));
            this.imageListItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnCopy);
            this.panelButtons.Controls.Add(this.btnClose);
            this.panelButtons.Controls.Add(this.panelBottom_Sep1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(5, 390);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(698, 28);
            this.panelButtons.TabIndex = 4;
            // 
            // panelBottom_Sep1
            // 
            this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
            this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
            this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep1.Name = "panelBottom_Sep1";
            this.panelBottom_Sep1.Size = new System.Drawing.Size(698, 4);
            this.panelBottom_Sep1.TabIndex = 4;
            // 
            // panelBottom_Sep3
            // 
            this.panelBottom_Sep3.BackColor = System.Drawing.Color.White;
            this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
            this.panelBottom_Sep3.Name = "panelBottom_Sep3";
            this.panelBottom_Sep3.Size = new System.Drawing.Size(698, 1);
            this.panelBottom_Sep3.TabIndex = 1;
            // 
            // panelBottom_Sep2
            // 
            this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep2.Name = "panelBottom_Sep2";
            this.panelBottom_Sep2.Size = new System.Drawing.Size(698, 1);
            this.panelBottom_Sep2.TabIndex = 0;
            // 
            // visualGridElementStyle3
            // 
            this.visualGridElementStyle3.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle4
            // 
            this.visualGridElementStyle4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            // 
            // lblTitleDesc
            // 
            this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
            this.lblTitleDesc.Location = new System.Drawing.Point(40, 20);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(668, 16);
            this.lblTitleDesc.TabIndex = 38;
            this.lblTitleDesc.Text = "[description]";
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(40, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(668, 20);
            this.lblTitle.TabIndex = 39;
            this.lblTitle.Text = "[PROPERTIES CAPTION]";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.UseMnemonic = false;
            // 
            // winPanel1
            // 
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Themed;
            this.winPanel1.Controls.Add(this.gridItems);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(264, 5);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(439, 385);
            this.winPanel1.TabIndex = 62;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // textEditor1
            // 
            this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor1.TemplateControl.Controls.Add(this.textEditor1.TemplateControl.TextBoxArea);
            this.textEditor1.TemplateControl.DropDownButton = null;
            this.textEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor1.TemplateControl.Name = "";
            this.textEditor1.TemplateControl.TabIndex = 0;
            this.textEditor1.TemplateControl.TextBoxArea.Name = "";
            this.textEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // textEditor2
            // 
            this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor2.TemplateControl.Controls.Add(this.textEditor2.TemplateControl.TextBoxArea);
            this.textEditor2.TemplateControl.DropDownButton = null;
            this.textEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor2.TemplateControl.Name = "";
            this.textEditor2.TemplateControl.TabIndex = 0;
            this.textEditor2.TemplateControl.TextBoxArea.Name = "";
            this.textEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Location = new System.Drawing.Point(598, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 24);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "close";
            this.btnClose.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // btnCopy
            // 
            this.btnCopy.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(0, 4);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(28, 24);
            this.btnCopy.TabIndex = 12;
            this.btnCopy.UIStyle = Xceed.UI.UIStyle.System;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // menuItems
            // 
            this.menuItems.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menuItemCopy});
            this.menuItems.Popup += new System.EventHandler(this.menuItems_Popup);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Index = 0;
            this.menuItemCopy.Text = "Copy";
            this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
            // 
            // frmDetails
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(708, 473);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelDesc);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MinimizeBox = false;
            this.Name = "frmDetails";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "details";
            this.panelDesc.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelBottom_Sep1.ResumeLayout(false);
            this.winPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            // Puts the concatenated OuterXml text built in the constructor on the clipboard.
            Clipboard.SetDataObject(btnCopy.Tag);
        }

        private void menuItems_Popup(object sender, System.EventArgs e)
        {
        }

        private void menuItemCopy_Click(object sender, System.EventArgs e)
        {
            // SelectionMode.One allows at most one selected row, so only index 0 is read.
            if (gridItems.SelectedRows.Count > 0)
            {
                // A row with NAME "size" and VALUE "10" is copied as "size:10".
                string strProp = (gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString() + ":" + (gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["VALUE"].Value.ToString();
                Clipboard.SetDataObject(strProp);
            }
		}


        /// <summary>
        /// Builds the tree for one document starting at its root with no parent node.
        /// </summary>
        private void FillTreelist(XmlDocument xmlDoc)
        {
            CreateChildNodes(xmlDoc.DocumentElement, null);

            // Changing the width by one pixel raises the grid's Resize event, so gridItems_Resize
            // recomputes the column widths.
            gridItems.Width += 1;
        }

        /// <summary>
        /// Depth-first recursion: creates a node for parentElem, attaches it under parentNode or at
        /// the tree root, then recurses into each child element. The node label is the element
        /// name, and the image index is chosen from a fixed set of names.
        /// </summary>
        private void CreateChildNodes(XmlElement parentElem, Node parentNode)
        {
            Node newNode = new Node();
            switch (parentElem.Name)
            {
                case "MESSAGE":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 0;
                    break;
                case "SENDER":
                case "RECIPIENT":
                    // SENDER and RECIPIENT elements must carry an email attribute, because reading
                    // Value on a missing attribute throws a NullReferenceException.
                    newNode.Text = parentElem.Name + " (" + parentElem.Attributes["email"].Value + ")"; ;
                    newNode.ImageIndex = 1;
                    break;
                case "ANTISPAM":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 2;
                    break;
                case "ANTIVIRUS":
                case "VIRUS":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 3;
                    break;
                case "NOTIFICATIONS":
                case "FOLDER_NOTIFICATIONS":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 4;
                    break;
                case "RULES":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 5;
                    break;
                case "RULE":
                    // A RULE element needs a name attribute; for example, <RULE name="Block"> is
                    // labelled "RULE (Block)".
                    newNode.Text = parentElem.Name + " (" + parentElem.Attributes["name"].Value + ")"; ;
                    newNode.ImageIndex = 5;
                    break;
                case "AUTOREPLIES":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 6;
                    break;
                case "WHITELIST":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 7;
                    break;
                case "BLACKLIST":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 8;
                    break;
                case "SPF":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 9;
                    break;
                case "BAYESIAN":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 10;
                    break;
                case "DNSBLS":
                case "DNSBLHEADERS":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 11;
                    break;
                case "DNSBL":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 12;
                    break;
                case "SURBL":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 13;
                    break;
                case "URL":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 14;
                    break;
                case "CHARACTERICTICS":
                case "COMPONENT":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 15;
                    break;
                case "IPRANGESHEADERS":
                case "IPRANGES":
                case "IPRANGE":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 16;
                    break;
                case "LANGUAGES":
                case "LANGUAGE":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 17;
                    break;
                case "FILTER":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 18;
                    break;
                case "EMAIL":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 19;
                    break;
                case "WORDPHRASE":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 20;
                    break;
                case "ATTACH":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 21;
                    break;
                case "CONDITIONS":
                case "EXCEPTIONS":
                case "CONDITION":
                case "EXCEPTION":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 22;
                    break;
                case "SEC_ACTIONS":
                case "SEC_ACTION":
                case "ACTION":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 23;
                    break;
                case "SCHEDULE":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 24;
                    break;
                case "MEMBERS":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 25;
                    break;
                case "ARCHIVE":
                case "ARCHIVING":
                case "MAILBACKUP":
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = 26;
                    break;
                // Any other element name is shown with image index -1, meaning no image.
                default:
                    newNode.Text = parentElem.Name;
                    newNode.ImageIndex = -1;
                    break;

            }

            // The selection handler reads the element's attributes back from this Tag.
            newNode.Tag = parentElem;

            // A null parent marks a document root, which goes straight into the tree; nested nodes
            // start collapsed.
            if (parentNode == null)
            {
                this.treeviewItems.Items.Add(newNode);
            }
            else
            {
                parentNode.Items.Add(newNode);
                newNode.Expanded = false;
            }



            // The foreach casts every child node to XmlElement, so text, comment or whitespace
            // children would throw an InvalidCastException; element content must be child elements
            // only.
            foreach(XmlElement childElem in parentElem.ChildNodes)
                this.CreateChildNodes(childElem, newNode);
        }

        private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
        {
            // Clearing first keeps the grid limited to the current selection, and a null selection
            // leaves it empty.
            this.gridItems.DataRows.Clear();
            if (treeviewItems.SelectedItem != null)
            {
                XmlElement elem = (XmlElement)treeviewItems.SelectedItem.Tag;

                // One row is added per attribute; an element without attributes leaves the grid
                // empty.
                foreach (XmlAttribute attr in elem.Attributes)
                {
                    Xceed.Grid.DataRow newRow = this.gridItems.DataRows.AddNew();
                    newRow.Cells["NAME"].Value = attr.Name;
                    newRow.Cells["VALUE"].Value = attr.Value;
                    // EndEdit commits the new row to the grid before the next one is added.
                    newRow.EndEdit();
                }
            }

            gridItems.Scroll(ScrollDirection.Down);
        }

        private void gridItems_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // Reserves 25 pixels of the client width before splitting it. For example, a width
                // of 437 leaves 412, so each column gets 206; with 438 the odd pixel is dropped by
                // integer division and each column still gets 206.
                int width = gridItems.ClientSize.Width - 25;

                colName.Width = width/2;
                colValue.Width = width/2;
            }
            catch {}
        }
    }
}
