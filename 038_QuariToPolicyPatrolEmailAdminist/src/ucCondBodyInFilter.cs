/*
 * A rule-condition editor in which the user picks filter definitions of type 1 from folders and
 * collects them in a selected list. The condition value is a "|"-separated list of filter IDs,
 * with an optional leading RAW token that mirrors the check box. SetData fills the selected grid
 * from that string, then rebuilds the folder tree and selects its first node. Each tree selection
 * reloads the available grid, leaving out every ID already selected. Add and remove move rows
 * between the two grids, and GetData writes the string back. The context menu edits filter records
 * in the table directly; it finds its target grid through the menu bar's Tag, and the Loading flag
 * suppresses handlers during fills.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

using PP_Folder = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder;
using PP_FolderItem = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_FolderItem;
using PP_FolderRights = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_FolderRights;
using PP_Component = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Component;
using PP_LicenseTypeEnum = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum;
using PP_SelectedItems = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_SelectedItems;
using frmException = QuariTo.PolicyPatrol.Email.Administration.Utils.frmException;
using frmDataError = QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError;
using frmMoveToFolder = QuariTo.PolicyPatrol.Email.Administration.Utils.frmMoveToFolder;
using MiscUtils = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils;
using LayoutUtils = QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils;
using DataUtils = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils;
using GridSearch = QuariTo.PolicyPatrol.Email.Administration.Utils.GridSearch;
using ProgressFormEx = QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx;
using ResourceUtils = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Two-grid picker built on the base rule dialog. It overrides data load/save, validation, ID
	/// listing and ID translation for the condition string.
	/// </summary>
	public class ucCondBodyInFilter : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		/// <summary>
		/// Hidden picture boxes that exist only to carry the images returned by CategoryImage and
		/// CaptionImage.
		/// </summary>
		private System.Windows.Forms.PictureBox		picCategory;
		private System.Windows.Forms.PictureBox		picCaption;
		private System.ComponentModel.IContainer	components;

		private System.Windows.Forms.Panel								panelAvail;
		private Xceed.Grid.ColumnManagerRow								columnManagerRow1;
		private Xceed.Grid.DataRow										dataRowTemplate1;
		private Xceed.Grid.Column										colAvailName;
		private Xceed.Grid.ColumnManagerCell							cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell										celldataRowTemplate1column1;
		private Xceed.Grid.Column										column2;
		private Xceed.Grid.Column										colAvailDesc;
		private Xceed.Grid.ColumnManagerCell							cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell										celldataRowTemplate1column11;
		private Xceed.Grid.GridControl									gridAvailable;
		private Xceed.Grid.ColumnManagerRow								columnManagerRow2;
		private Xceed.Grid.DataRow										dataRowTemplate2;
		private Xceed.Grid.Column										colSelName;
		private Xceed.Grid.ColumnManagerCell							cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell										celldataRowTemplate2column1;
		private Xceed.Grid.Column										colSelDesc;
		private Xceed.Grid.ColumnManagerCell							cellcolumnManagerRow2column11;
		private Xceed.Grid.DataCell										celldataRowTemplate2column11;	
		private System.Windows.Forms.Panel								panelSel;
		private System.Windows.Forms.Panel								panelButtons;
		private System.Windows.Forms.Panel								panelButtonsTop;
		private System.Windows.Forms.Panel								panelButtonsLeft;
		private System.Windows.Forms.Panel								panelButtonsRight;
		private System.Windows.Forms.Panel								panelButtonsSep1;
		private Xceed.Grid.GridControl									gridSelected;
		private Xceed.Grid.ColumnManagerCell							cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell										celldataRowTemplate1column12;
		private Xceed.Grid.Column										colSelImage;
		private Xceed.Grid.ColumnManagerCell							cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell										celldataRowTemplate2column12;
		private Xceed.Grid.Column										colAvailImage;
		/// <summary>
		/// Image list for the IMAGE column of both grids; every row in this code is given index 0.
		/// </summary>
		private System.Windows.Forms.ImageList							imagelistItems;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView			treeviewItems;
		private System.Windows.Forms.Panel								panel4;
		/// <summary>
		/// Tree images as this code uses them: 0 for a normal folder node, 1 for the currently
		/// selected folder, 2 for the root filter-definitions node.
		/// </summary>
		private System.Windows.Forms.ImageList							imagelistTree;
		
		private Xceed.Grid.ColumnManagerCell							cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell										celldataRowTemplate1column13;
		private Xceed.Grid.Column										colAvailThreshold;
		private Xceed.Grid.ColumnManagerCell							cellcolumnManagerRow2column13;
		private Xceed.Grid.DataCell										celldataRowTemplate2column13;
		private Xceed.Grid.Column										colSelThreshold;
		private System.Windows.Forms.Splitter							splitter1;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Label lblAvail;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinPanel winPanel3;
		private System.Windows.Forms.Label lblSel;
		private Xceed.Editors.WinButton btnAddOne;
		private Xceed.Editors.WinButton btnDelOne;
		private System.Windows.Forms.Label lblFolders;
		private Xceed.Editors.WinButton btnNewFolder;

		/// <summary>
		/// Tree node whose image was last switched to index 1, so the next selection change can set
		/// it back to 0.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.Node LastSelectedItem = null;
		/// <summary>
		/// Condition passed to the constructor.
		/// </summary>
		private BaseCondition Condition = null;
		/// <summary>
		/// Parent folder of the filters component, set by SetData. The rename, move, delete,
		/// duplicate and new-folder actions reach the database and the tree root through it.
		/// </summary>
		private PP_Folder Folder = null;

		/// <summary>
		/// Incremental name searchers, created on the first key press in each grid and reused
		/// afterwards.
		/// </summary>
		private GridSearch	gridAvailableSearch = null;
		private GridSearch	gridSelectedSearch = null;

		/// <summary>
		/// True while FillItemList fills the available grid; the rename and delete handlers return
		/// at once while it is set.
		/// </summary>
		private bool Loading = false;
		/// <summary>
		/// Hidden menu bar that hosts the item context menu. Its Tag holds the grid the menu was
		/// last opened on, and the menu and edit handlers read the grid from there.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBarItems;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenuItemParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemProperties;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep1;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRename;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDuplicate;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemMove;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemDelete;
		private Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem contextMenuItemSep2;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
		private Xceed.Editors.WinPanel winPanel4;
		private Xceed.Editors.WinPanel winPanel5;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private System.Windows.Forms.Panel panel5;
		private Xceed.Editors.WinCheckBox chkRaw;
		private System.Windows.Forms.Panel panel7;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private System.Windows.Forms.ToolTip toolTip;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Grid.Viewers.NumericViewer numericViewer3;
		private Xceed.Grid.Editors.NumericEditor numericEditor3;
		private Xceed.Grid.Viewers.NumericViewer numericViewer4;
		private Xceed.Grid.Editors.NumericEditor numericEditor4;

		/// <summary>
		/// Builds the controls and restores the saved size before any caption is set, since the
		/// labels, columns and buttons only exist after InitializeComponent. Any exception is shown
		/// in an error dialog, and the control is still returned to the caller.
		/// </summary>
		public ucCondBodyInFilter(BaseCondition condition) 
		{
			try
			{
				this.InitializeComponent();

				ResourceUtils.UpdateFont(this);

				// set size and location of form
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

				// save condition
				this.Condition = condition;

				// setup labels / controls
				// commands
				this.lblFolders.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_LBLFOLDERS");
				// trees
				this.lblAvail.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_LBLAVAILABLE");
				// grids
				this.colAvailImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);		
				// Available-grid column titles; the THRESHOLD column shows the null text for
				// filters that store no threshold.
				this.colAvailName.Title = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_COLNAME");
				this.colAvailDesc.Title = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_COLDESC");
				this.colAvailThreshold.Title = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_COLTHRESHOLD");
				// null text
				this.colAvailThreshold.NullText = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_NOTHRESHOLD");
				this.lblSel.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_LBLSELECTED");
				// grids
				this.colSelImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);				
				// Selected-grid titles. The NAME and DESC titles are read from their own resource
				// keys.
				this.colSelName.Title = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_COLNAME");
				this.colSelDesc.Title = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_COLDESC");
				this.colSelThreshold.Title = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_COLTHRESHOLD");
				// null text
				this.colSelThreshold.NullText = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_NOTHRESHOLD");
				// editors
				this.chkRaw.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_CHKRAWHTML");
				// menu
				this.contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				// Context menu captions come from shared resource keys.
				this.contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				this.contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				this.contextMenuItemDuplicate.Text = ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
				this.contextMenuItemMove.Text = ResourceUtils.GetString("ALLFORMS_MENU_MOVE");
				this.contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
				// buttons
				this.btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				// Both the new-item and the new-folder buttons carry the same caption; the
				// tooltips below tell them apart.
				this.btnNewFolder.Text = ResourceUtils.GetString("BTN_NEW");
				// tooltips
				this.toolTip.SetToolTip(this.btnNew, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_TOOLTIP_NEWITEM"));
				this.toolTip.SetToolTip(this.btnNewFolder, ResourceUtils.GetString("ALLFORMS_TOOLTIP_NEWFOLDER"));
			}
			catch (Exception eX) 
			{
				// Constructor failures are reported to the user, not thrown.
				frmException errorForm = new frmException(eX);
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Saves the control size before the components are disposed; the constructor reads it back
		/// through LoadControlSize. Errors are shown in a dialog and not rethrown.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			try
			{
				if( disposing ) 
				{
					// Runs only on an explicit dispose, while the control still has its current
					// size.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if( this.components != null )
					{
						this.components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception eX) 
			{
				frmException errorForm = new frmException(eX);
				errorForm.ShowDialog();
			}
		}
		/// <summary>
		/// Image for the dialog caption, taken from the hidden picture box.
		/// </summary>
		public override System.Drawing.Image CaptionImage 
		{
			get { return this.picCaption.Image; }
		}

		public override System.Drawing.Image CategoryImage 
		{
			get { return this.picCategory.Image; }
		}

		/// <summary>
		/// The host is given a fixed minimum of 700 by 400 pixels.
		/// </summary>
		public override System.Drawing.Size MinimumSize 
		{
			get { return new System.Drawing.Size(700, 400); }
		}

		/// <summary>
		/// Loads the condition string into the editor. It finds the filters component on the
		/// folder's computer; if that component is missing, nothing is loaded and the tree stays
		/// empty.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			// The filters are looked up by component file name on the same computer as the passed
			// folder.
			PP_Component Component = Folder.Component.Computer.GetComponent(@"PPE_FILTERS.DLL");
			if (Component != null)
			{
				// The selected grid must be filled before the tree. Selecting the first tree node
				// runs the selection handler, which reads the selected grid through GetSelectedIDs
				// to decide which rows to leave out of the available grid. The RAW flag is set
				// when "RAW" appears anywhere in Data.
				this.Folder = Component.ParentFolder;	
			
				// raw html?
				this.chkRaw.Checked = !(Data.IndexOf("RAW") == -1);
		
				// add all existing words in a stack
				this.FillSelectedItemList(Component.ParentFolder, this.CreateSelectedIDs(Data));

				// fill data lists
				this.FillFolderList(Component.ParentFolder);

				// select first in list
				if (this.treeviewItems.Items.Count > 0)
					this.treeviewItems.SelectedItem = this.treeviewItems.Items[0];
			}
		}

		/// <summary>
		/// Rebuilds the condition string from the selected grid in its current row order. With the
		/// check box ticked and rows for IDs 12 and 15 named A and B, Data is "RAW|12|15" and
		/// Description is "A,B". Without the check box, Data is "12|15". With no rows, both strings
		/// are empty apart from a possible "RAW".
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
            
			// raw?
			if (this.chkRaw.Checked) Data = "RAW";
			// add words
			foreach (Xceed.Grid.DataRow row in this.gridSelected.DataRows)
			{
				// A separator is only written once something precedes it, so the string never
				// starts with "|".
				if (Data.Length > 0) Data += "|";
				// Every selected row carries a folder item in its Tag; both fill methods and the
				// add button set it.
				Data += (row.Tag as PP_FolderItem).ID.ToString();
				if (Description.Length > 0) Description += ",";
				Description += row.Cells["NAME"].Value.ToString();
			}
		}

		/// <summary>
		/// Accepts the condition only when at least one filter is selected. The message box appears
		/// only when ShowMessage is true.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			// at least one element...
			if (this.gridSelected.DataRows.Count == 0)
			{
				if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}

			// everything seems fine
			return true;
		}

		/// <summary>
		/// Returns the filter IDs referenced by Data. Empty tokens are skipped, and so are tokens
		/// that MiscUtils.ToInt32 turns into zero or less. For "12||15" the result is {12, 15}.
		/// </summary>
		public override int[] GetComponentIDList(PP_Folder Folder, string Data)
		{
			System.Collections.ArrayList IDs = new System.Collections.ArrayList();

			// The split yields an empty token for each doubled or trailing "|"; the length check
			// below skips those tokens.
			string[] SelectedIDs = Data.Split("|".ToCharArray());
			foreach (string SelectedID in SelectedIDs)
			{
				if (SelectedID.Length > 0)
				{
					int IntID = MiscUtils.ToInt32(SelectedID);
					if (IntID > 0)
					{
						IDs.Add(IntID);
					}
				}
			}

			// The list holds boxed ints, so ToArray with typeof(int) produces a typed int array.
			return (int[])IDs.ToArray(typeof(int));
		}

		/// <summary>
		/// Rewrites the IDs in OldData through the TranslateIDs map; order and all other tokens are
		/// kept. With OldData "12|15" and a map of 12 to 40, NewData becomes "40|15". Tokens that
		/// convert to zero or less are copied unchanged, and empty tokens are dropped. It always
		/// returns true.
		/// </summary>
		public override bool TranslateData(PP_Folder Folder, Hashtable TranslateIDs, string OldData, out string NewData)
		{
			NewData = "";

			string[] SelectedIDs = OldData.Split("|".ToCharArray());
			foreach (string SelectedID in SelectedIDs)
			{
				if (SelectedID.Length > 0)
				{
					int ID = MiscUtils.ToInt32(SelectedID);
					if (ID > 0)
					{
						// The lookup uses a boxed int key, so it only matches maps whose keys are
						// ints.
						if (TranslateIDs.ContainsKey(ID))
						{	
							if (NewData.Length > 0) NewData += "|";
							NewData += TranslateIDs[ID].ToString();
						}
						else
						{
							if (NewData.Length > 0) NewData += "|";
							NewData += SelectedID;
						}
					}
					else
					{
						if (NewData.Length > 0) NewData += "|";
						NewData += SelectedID;
					}
				}
			}

			return true;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondBodyInFilter));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelAvail = new System.Windows.Forms.Panel();
			this.winPanel4 = new Xceed.Editors.WinPanel();
			this.gridAvailable = new Xceed.Grid.GridControl();
			this.colAvailName = new Xceed.Grid.Column();
			this.colAvailDesc = new Xceed.Grid.Column();
			this.colAvailImage = new Xceed.Grid.Column();
			this.colAvailThreshold = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.lblAvail = new System.Windows.Forms.Label();
			this.btnNew = new Xceed.Editors.WinButton();
			this.column2 = new Xceed.Grid.Column();
			this.gridSelected = new Xceed.Grid.GridControl();
			this.colSelName = new Xceed.Grid.Column();
			this.colSelDesc = new Xceed.Grid.Column();
			this.colSelImage = new Xceed.Grid.Column();
			this.colSelThreshold = new Xceed.Grid.Column();
			this.dataRowTemplate2 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column13 = new Xceed.Grid.DataCell();
			this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column13 = new Xceed.Grid.ColumnManagerCell();
			this.panelSel = new System.Windows.Forms.Panel();
			this.winPanel5 = new Xceed.Editors.WinPanel();
			this.winPanel3 = new Xceed.Editors.WinPanel();
			this.lblSel = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnDelOne = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnAddOne = new Xceed.Editors.WinButton();
			this.panelButtonsTop = new System.Windows.Forms.Panel();
			this.panelButtonsLeft = new System.Windows.Forms.Panel();
			this.panelButtonsRight = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panel4 = new System.Windows.Forms.Panel();
			this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.imagelistTree = new System.Windows.Forms.ImageList(this.components);
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.lblFolders = new System.Windows.Forms.Label();
			this.btnNewFolder = new Xceed.Editors.WinButton();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemProperties");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRename = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRename");
			this.contextMenuItemDuplicate = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDuplicate");
			this.contextMenuItemMove = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemMove");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer3 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor3 = new Xceed.Grid.Editors.NumericEditor();
			this.numericViewer4 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor4 = new Xceed.Grid.Editors.NumericEditor();
			this.panel5 = new System.Windows.Forms.Panel();
			this.chkRaw = new Xceed.Editors.WinCheckBox();
			this.panel7 = new System.Windows.Forms.Panel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelAvail.SuspendLayout();
			this.winPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.winPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			this.panelSel.SuspendLayout();
			this.winPanel5.SuspendLayout();
			this.winPanel3.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor4.TemplateControl)).BeginInit();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(48, 0);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(68, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelAvail
			// 
			this.panelAvail.Controls.Add(this.winPanel4);
			this.panelAvail.Controls.Add(this.winPanel2);
			this.panelAvail.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAvail.Location = new System.Drawing.Point(150, 24);
			this.panelAvail.Name = "panelAvail";
			this.panelAvail.Size = new System.Drawing.Size(264, 292);
			this.panelAvail.TabIndex = 18;
			// 
			// winPanel4
			// 
			this.winPanel4.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SingleOuter;
			this.winPanel4.Controls.Add(this.gridAvailable);
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel4.Location = new System.Drawing.Point(0, 20);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(264, 272);
			this.winPanel4.TabIndex = 21;
			this.winPanel4.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridAvailable
			// 
			this.gridAvailable.AllowCellNavigation = false;
			this.gridAvailable.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridAvailable.Columns.Add(this.colAvailName);
			this.gridAvailable.Columns.Add(this.colAvailDesc);
			this.gridAvailable.Columns.Add(this.colAvailImage);
			this.gridAvailable.Columns.Add(this.colAvailThreshold);
			this.gridAvailable.DataRowTemplate = this.dataRowTemplate1;
			this.gridAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAvailable.FixedColumnSplitter.Visible = false;
			this.gridAvailable.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridAvailable.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridAvailable.GridLineColor = System.Drawing.Color.Transparent;
			this.gridAvailable.Location = new System.Drawing.Point(0, 0);
			this.gridAvailable.Name = "gridAvailable";
			this.gridAvailable.ReadOnly = true;
			this.gridAvailable.RowSelectorPane.Visible = false;
			this.gridAvailable.ShowFocusRectangle = false;
			this.gridAvailable.Size = new System.Drawing.Size(262, 270);
			this.gridAvailable.TabIndex = 19;
			this.gridAvailable.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridAvailable.SelectedRowsChanged += new System.EventHandler(this.gridAvailable_SelectedRowsChanged);
			this.gridAvailable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.gridAvailable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.gridAvailable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridAvailable_KeyPress);
			// colAvailName
			// 
			this.colAvailName.VisibleIndex = 1;
			this.colAvailName.Initialize("NAME", typeof(string));
			// colAvailDesc
			// 
			this.colAvailDesc.VisibleIndex = 2;
			this.colAvailDesc.Width = 200;
			this.colAvailDesc.Initialize("DESC", typeof(string));
			// colAvailImage
			// 
			this.colAvailImage.CanBeSorted = false;
			this.colAvailImage.Title = "";
			this.colAvailImage.VisibleIndex = 0;
			this.colAvailImage.Width = 18;
			this.colAvailImage.Initialize("IMAGE", typeof(int));
			// colAvailThreshold
			// 
			this.colAvailThreshold.VisibleIndex = 3;
			this.colAvailThreshold.Width = 75;
			this.colAvailThreshold.Initialize("THRESHOLD", typeof(int));
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column1.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column1.Initialize("NAME");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column11.Initialize("DESC");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column12.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column13.Initialize("THRESHOLD");
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Height = 16;
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("DESC");
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("IMAGE");
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("THRESHOLD");
			// winPanel2
			// 
			this.winPanel2.Controls.Add(this.lblAvail);
			this.winPanel2.Controls.Add(this.btnNew);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(0, 0);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(264, 20);
			this.winPanel2.TabIndex = 20;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblAvail
			// 
			this.lblAvail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAvail.Location = new System.Drawing.Point(0, 0);
			this.lblAvail.Name = "lblAvail";
			this.lblAvail.Size = new System.Drawing.Size(184, 20);
			this.lblAvail.TabIndex = 11;
			this.lblAvail.Text = "avail items:";
			this.lblAvail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(184, 0);
			this.btnNew.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(80, 20);
			this.btnNew.TabIndex = 1;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// column2
			// 
			this.column2.VisibleIndex = 2147483647;
			this.column2.Initialize("column2", typeof(string));
			// 
			// gridSelected
			// 
			this.gridSelected.AllowCellNavigation = false;
			this.gridSelected.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridSelected.Columns.Add(this.colSelName);
			this.gridSelected.Columns.Add(this.colSelDesc);
			this.gridSelected.Columns.Add(this.colSelImage);
			this.gridSelected.Columns.Add(this.colSelThreshold);
			this.gridSelected.DataRowTemplate = this.dataRowTemplate2;
			this.gridSelected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSelected.FixedColumnSplitter.Visible = false;
			this.gridSelected.FixedHeaderRows.Add(this.columnManagerRow2);
			this.gridSelected.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridSelected.GridLineColor = System.Drawing.Color.Transparent;
			this.gridSelected.Location = new System.Drawing.Point(0, 0);
			this.gridSelected.Name = "gridSelected";
			this.gridSelected.ReadOnly = true;
			this.gridSelected.RowSelectorPane.Visible = false;
			this.gridSelected.ShowFocusRectangle = false;
			this.gridSelected.Size = new System.Drawing.Size(300, 270);
			this.gridSelected.TabIndex = 19;
			this.gridSelected.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridSelected.SelectedRowsChanged += new System.EventHandler(this.gridSelected_SelectedRowsChanged);
			this.gridSelected.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.gridSelected.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.gridSelected.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridSelected_KeyPress);
			// colSelName
			// 
			this.colSelName.VisibleIndex = 1;
			this.colSelName.Initialize("NAME", typeof(string));
			// colSelDesc
			// 
			this.colSelDesc.VisibleIndex = 2;
			this.colSelDesc.Width = 200;
			this.colSelDesc.Initialize("DESC", typeof(string));
			// colSelImage
			// 
			this.colSelImage.CanBeSorted = false;
			this.colSelImage.Title = "";
			this.colSelImage.VisibleIndex = 0;
			this.colSelImage.Width = 18;
			this.colSelImage.Initialize("IMAGE", typeof(int));
			// colSelThreshold
			// 
			this.colSelThreshold.VisibleIndex = 3;
			this.colSelThreshold.Width = 75;
			this.colSelThreshold.Initialize("THRESHOLD", typeof(int));
			// dataRowTemplate2
			// 
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column11);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column12);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column13);
			// celldataRowTemplate2column1
			// 
			this.celldataRowTemplate2column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate2column1.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column1.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate2column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column1.Initialize("NAME");
			// 
			// celldataRowTemplate2column11
			// 
			this.celldataRowTemplate2column11.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column11.Initialize("DESC");
			// 
			// celldataRowTemplate2column12
			// 
			this.celldataRowTemplate2column12.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column12.Initialize("IMAGE");
			// 
			// celldataRowTemplate2column13
			// 
			this.celldataRowTemplate2column13.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column13.Initialize("THRESHOLD");
			// columnManagerRow2
			// 
			this.columnManagerRow2.AllowColumnReorder = false;
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column13);
			this.columnManagerRow2.Height = 16;
			// cellcolumnManagerRow2column1
			// 
			this.cellcolumnManagerRow2column1.Initialize("NAME");
			// cellcolumnManagerRow2column11
			// 
			this.cellcolumnManagerRow2column11.Initialize("DESC");
			// cellcolumnManagerRow2column12
			// 
			this.cellcolumnManagerRow2column12.Initialize("IMAGE");
			// cellcolumnManagerRow2column13
			// 
			this.cellcolumnManagerRow2column13.Initialize("THRESHOLD");
			// panelSel
			// 
			this.panelSel.Controls.Add(this.winPanel5);
			this.panelSel.Controls.Add(this.winPanel3);
			this.panelSel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSel.Location = new System.Drawing.Point(482, 24);
			this.panelSel.Name = "panelSel";
			this.panelSel.Size = new System.Drawing.Size(302, 292);
			this.panelSel.TabIndex = 20;
			// 
			// winPanel5
			// 
			this.winPanel5.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SingleOuter;
			this.winPanel5.Controls.Add(this.gridSelected);
			this.winPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel5.Location = new System.Drawing.Point(0, 20);
			this.winPanel5.Name = "winPanel5";
			this.winPanel5.Size = new System.Drawing.Size(302, 272);
			this.winPanel5.TabIndex = 27;
			this.winPanel5.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// winPanel3
			// 
			this.winPanel3.Controls.Add(this.lblSel);
			this.winPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel3.Location = new System.Drawing.Point(0, 0);
			this.winPanel3.Name = "winPanel3";
			this.winPanel3.Size = new System.Drawing.Size(302, 20);
			this.winPanel3.TabIndex = 26;
			this.winPanel3.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblSel
			// 
			this.lblSel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSel.Location = new System.Drawing.Point(0, 0);
			this.lblSel.Name = "lblSel";
			this.lblSel.Size = new System.Drawing.Size(302, 20);
			this.lblSel.TabIndex = 11;
			this.lblSel.Text = "sel items:";
			this.lblSel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnDelOne);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnAddOne);
			this.panelButtons.Controls.Add(this.panelButtonsTop);
			this.panelButtons.Controls.Add(this.panelButtonsLeft);
			this.panelButtons.Controls.Add(this.panelButtonsRight);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtons.Location = new System.Drawing.Point(414, 24);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(68, 292);
			this.panelButtons.TabIndex = 21;
			this.panelButtons.SizeChanged += new System.EventHandler(this.panelButtons_SizeChanged);
			// 
			// btnDelOne
			// 
			this.btnDelOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDelOne.Enabled = false;
			this.btnDelOne.Image = ((System.Drawing.Image)(resources.GetObject("btnDelOne.Image")));
			this.btnDelOne.Location = new System.Drawing.Point(4, 102);
			this.btnDelOne.Margins = new Xceed.Editors.Margins(0, 0, 1, 0);
			this.btnDelOne.Name = "btnDelOne";
			this.btnDelOne.Size = new System.Drawing.Size(60, 30);
			this.btnDelOne.TabIndex = 10;
			this.btnDelOne.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnDelOne.Click += new System.EventHandler(this.btnDelOne_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsSep1.Location = new System.Drawing.Point(4, 98);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(60, 4);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnAddOne
			// 
			this.btnAddOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAddOne.Enabled = false;
			this.btnAddOne.Image = ((System.Drawing.Image)(resources.GetObject("btnAddOne.Image")));
			this.btnAddOne.Location = new System.Drawing.Point(4, 68);
			this.btnAddOne.Margins = new Xceed.Editors.Margins(0, 0, 1, 0);
			this.btnAddOne.Name = "btnAddOne";
			this.btnAddOne.Size = new System.Drawing.Size(60, 30);
			this.btnAddOne.TabIndex = 9;
			this.btnAddOne.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnAddOne.Click += new System.EventHandler(this.btnAddOne_Click);
			// 
			// panelButtonsTop
			// 
			this.panelButtonsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop.Location = new System.Drawing.Point(4, 0);
			this.panelButtonsTop.Name = "panelButtonsTop";
			this.panelButtonsTop.Size = new System.Drawing.Size(60, 68);
			this.panelButtonsTop.TabIndex = 0;
			// 
			// panelButtonsLeft
			// 
			this.panelButtonsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonsLeft.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsLeft.Name = "panelButtonsLeft";
			this.panelButtonsLeft.Size = new System.Drawing.Size(4, 292);
			this.panelButtonsLeft.TabIndex = 2;
			// 
			// panelButtonsRight
			// 
			this.panelButtonsRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsRight.Location = new System.Drawing.Point(64, 0);
			this.panelButtonsRight.Name = "panelButtonsRight";
			this.panelButtonsRight.Size = new System.Drawing.Size(4, 292);
			this.panelButtonsRight.TabIndex = 3;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.treeviewItems);
			this.panel4.Controls.Add(this.winPanel1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 24);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(148, 292);
			this.panel4.TabIndex = 22;
			// 
			// treeviewItems
			// 
			this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeviewItems.ItemsImageList = this.imagelistTree;
			this.treeviewItems.Location = new System.Drawing.Point(0, 20);
			this.treeviewItems.Name = "treeviewItems";
			this.treeviewItems.Size = new System.Drawing.Size(148, 272);
			this.treeviewItems.TabIndex = 0;
			this.treeviewItems.Text = "treeviewItems";
			this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
			// 
			// imagelistTree
			// 
			this.imagelistTree.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistTree.ImageStream")));
			this.imagelistTree.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.picCaption);
			this.winPanel1.Controls.Add(this.picCategory);
			this.winPanel1.Controls.Add(this.lblFolders);
			this.winPanel1.Controls.Add(this.btnNewFolder);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(148, 20);
			this.winPanel1.TabIndex = 25;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblFolders
			// 
			this.lblFolders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFolders.Location = new System.Drawing.Point(0, 0);
			this.lblFolders.Name = "lblFolders";
			this.lblFolders.Size = new System.Drawing.Size(68, 20);
			this.lblFolders.TabIndex = 12;
			this.lblFolders.Text = "folders:";
			this.lblFolders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnNewFolder
			// 
			this.btnNewFolder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnNewFolder.Image")));
			this.btnNewFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNewFolder.Location = new System.Drawing.Point(68, 0);
			this.btnNewFolder.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
			this.btnNewFolder.Name = "btnNewFolder";
			this.btnNewFolder.Size = new System.Drawing.Size(80, 20);
			this.btnNewFolder.TabIndex = 0;
			this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(148, 24);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(2, 292);
			this.splitter1.TabIndex = 23;
			this.splitter1.TabStop = false;
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new object[] {
																	 this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(784, 24);
			this.contextMenuBarItems.TabIndex = 107;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new object[] {
																	   this.contextMenuItemProperties,
																	   this.contextMenuItemSep1,
																	   this.contextMenuItemRename,
																	   this.contextMenuItemDuplicate,
																	   this.contextMenuItemMove,
																	   this.contextMenuItemDelete,
																	   this.contextMenuItemSep2,
																	   this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemProperties
			// 
			this.contextMenuItemProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemProperties.Image")));
			this.contextMenuItemProperties.Text = "contextMenuItemProperties";
			this.contextMenuItemProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemProperties_Click);
			// 
			// contextMenuItemRename
			// 
			this.contextMenuItemRename.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRename.Image")));
			this.contextMenuItemRename.Text = "contextMenuItemRename";
			this.contextMenuItemRename.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRename_Click);
			// 
			// contextMenuItemDuplicate
			// 
			this.contextMenuItemDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDuplicate.Image")));
			this.contextMenuItemDuplicate.Text = "contextMenuItemDuplicate";
			this.contextMenuItemDuplicate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDuplicate_Click);
			// 
			// contextMenuItemMove
			// 
			this.contextMenuItemMove.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemMove.Image")));
			this.contextMenuItemMove.Text = "contextMenuItemMove";
			this.contextMenuItemMove.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemMove_Click);
			// 
			// contextMenuItemDelete
			// 
			this.contextMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDelete.Image")));
			this.contextMenuItemDelete.Text = "contextMenuItemDelete";
			this.contextMenuItemDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDelete_Click);
			// 
			// contextMenuItemRefresh
			// 
			this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
			this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// textEditor1
			// 
			// 
			// textEditor1.TemplateControl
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
			// 
			// textEditor2.TemplateControl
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
			// numericEditor1
			// 
			// 
			// numericEditor1.TemplateControl
			// 
			this.numericEditor1.TemplateControl.AllowDropDown = false;
			this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor1.TemplateControl.Controls.Add(this.numericEditor1.TemplateControl.TextBoxArea);
			this.numericEditor1.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor1.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor1.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor1.TemplateControl.Name = "";
			this.numericEditor1.TemplateControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// numericEditor2
			// 
			// 
			// numericEditor2.TemplateControl
			// 
			this.numericEditor2.TemplateControl.AllowDropDown = false;
			this.numericEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor2.TemplateControl.Controls.Add(this.numericEditor2.TemplateControl.TextBoxArea);
			this.numericEditor2.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor2.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor2.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor2.TemplateControl.Name = "";
			this.numericEditor2.TemplateControl.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor3
			// 
			// 
			// textEditor3.TemplateControl
			// 
			this.textEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor3.TemplateControl.Controls.Add(this.textEditor3.TemplateControl.TextBoxArea);
			this.textEditor3.TemplateControl.DropDownButton = null;
			this.textEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor3.TemplateControl.Name = "";
			this.textEditor3.TemplateControl.TabIndex = 0;
			this.textEditor3.TemplateControl.TextBoxArea.Name = "";
			this.textEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor4
			// 
			// 
			// textEditor4.TemplateControl
			// 
			this.textEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor4.TemplateControl.Controls.Add(this.textEditor4.TemplateControl.TextBoxArea);
			this.textEditor4.TemplateControl.DropDownButton = null;
			this.textEditor4.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor4.TemplateControl.Name = "";
			this.textEditor4.TemplateControl.TabIndex = 0;
			this.textEditor4.TemplateControl.TextBoxArea.Name = "";
			this.textEditor4.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor4.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// numericEditor3
			// 
			// 
			// numericEditor3.TemplateControl
			// 
			this.numericEditor3.TemplateControl.AllowDropDown = false;
			this.numericEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor3.TemplateControl.Controls.Add(this.numericEditor3.TemplateControl.TextBoxArea);
			this.numericEditor3.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor3.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor3.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor3.TemplateControl.Name = "";
			this.numericEditor3.TemplateControl.TabIndex = 0;
			this.numericEditor3.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// numericEditor4
			// 
			// 
			// numericEditor4.TemplateControl
			// 
			this.numericEditor4.TemplateControl.AllowDropDown = false;
			this.numericEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor4.TemplateControl.Controls.Add(this.numericEditor4.TemplateControl.TextBoxArea);
			this.numericEditor4.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor4.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor4.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor4.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor4.TemplateControl.Name = "";
			this.numericEditor4.TemplateControl.TabIndex = 0;
			this.numericEditor4.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor4.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor4.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.chkRaw);
			this.panel5.Controls.Add(this.panel7);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(0, 316);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(784, 24);
			this.panel5.TabIndex = 108;
			// 
			// chkRaw
			// 
			this.chkRaw.Checked = false;
			this.chkRaw.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkRaw.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkRaw.Location = new System.Drawing.Point(0, 4);
			this.chkRaw.Name = "chkRaw";
			this.chkRaw.Size = new System.Drawing.Size(784, 20);
			this.chkRaw.TabIndex = 13;
			this.chkRaw.Text = "check html tags";
			this.chkRaw.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(784, 4);
			this.panel7.TabIndex = 9;
			// 
			// ucCondBodyInFilter
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelSel);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelAvail);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.contextMenuBarItems);
			this.Controls.Add(this.panel5);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucCondBodyInFilter";
			this.Size = new System.Drawing.Size(784, 340);
			this.Resize += new System.EventHandler(this.ucCondMsgLanguage_Resize);
			this.panelAvail.ResumeLayout(false);
			this.winPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.winPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			this.panelSel.ResumeLayout(false);
			this.winPanel5.ResumeLayout(false);
			this.winPanel3.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor4.TemplateControl)).EndInit();
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Component Events
		/// <summary>
		/// Rebuilds the whole tree from scratch. The root node is tagged with the component folder
		/// and uses image 2, so FillItemList shows no items for it. A global node may follow, and
		/// then a copy of every folder subtree of the component folder.
		/// </summary>
		private void FillFolderList(PP_Folder componentFolder)
		{
			// Updates are suspended so the tree is redrawn once, at ResumeUpdate.
			this.treeviewItems.SuspendUpdate();
			this.treeviewItems.Items.Clear();

			// filter definitions
			Xceed.SmartUI.Controls.TreeView.Node FilterDefFolder = new Xceed.SmartUI.Controls.TreeView.Node();
			FilterDefFolder.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_PREDEFINED_FILTERCAPTION");
			FilterDefFolder.Tag = componentFolder;
			// Image index 2 marks the root. The selection handler does not highlight it, and
			// FillItemList disables the available grid for it.
			FilterDefFolder.ImageIndex = 2;	// -> offset 2
			this.treeviewItems.Items.Add(FilterDefFolder);
				
			// global folder
			if (componentFolder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise || componentFolder.Component.Computer.LicenseType == PP_LicenseTypeEnum.AntiSpam || componentFolder.Component.Computer.LicenseType == PP_LicenseTypeEnum.DisclaimersAndAntiSpam)	
			{
				// Shown only for the three listed license types. It carries the component folder
				// itself, so its items are those FillItemList finds for that folder.
				Xceed.SmartUI.Controls.TreeView.Node GlobalFolder = new Xceed.SmartUI.Controls.TreeView.Node();
				GlobalFolder.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_PREDEFINED_FOLDERNAME");
				GlobalFolder.Tag = componentFolder;
				GlobalFolder.ImageIndex = 0;

				FilterDefFolder.Items.Add(GlobalFolder);
			}

			// The tree is copied from the folder's own node hierarchy, not read from the database.
			foreach (Xceed.SmartUI.Controls.TreeView.Node node	in componentFolder.FolderNode.Items)
			{
                this.FillSubFolderList(node, FilterDefFolder);
			}

			this.treeviewItems.ResumeUpdate();
		}

		/// <summary>
		/// Recursively copies one node and its descendants. Each copy keeps the source text and
		/// folder Tag but starts with image 0. A null createUnderNode places the copy at the top
		/// level of the tree.
		/// </summary>
		private void FillSubFolderList(Xceed.SmartUI.Controls.TreeView.Node parentNode, Xceed.SmartUI.Controls.TreeView.Node createUnderNode)
		{
			Xceed.SmartUI.Controls.TreeView.Node FolderNode = new Xceed.SmartUI.Controls.TreeView.Node();
			FolderNode.Text = parentNode.Text;
			FolderNode.ImageIndex = 0;		// tree image index
			FolderNode.Tag = parentNode.Tag;

			// add item
			if (createUnderNode == null) 
			{
                this.treeviewItems.Items.Add(FolderNode);
			}
			else 
			{
				createUnderNode.Items.Add(FolderNode);
			}

			// check if this node has child nodes
			foreach (Xceed.SmartUI.Controls.TreeView.Node currentNode in parentNode.Items)
			{
				this.FillSubFolderList(currentNode, FolderNode);
			}

		}

		/// <summary>
		/// Lists the filters of one folder in the available grid, leaving out any whose ID is in
		/// selectedIDs. The buttons follow the folder rights. When the user may not view the
		/// folder, or the root node (image above 1) is selected, the grid is cleared and disabled.
		/// </summary>
		private void FillItemList(PP_Folder currentFolder, PP_SelectedItems selectedIDs)
		{
			try
			{
				// update command buttons
                PP_FolderRights FolderRights = currentFolder.GetFolderRights();
				// No new items can be created in a folder whose ParentID is -1.
				this.btnNew.Enabled = (FolderRights.View && FolderRights.Create && currentFolder.ParentID != -1);
				// New folders need owner rights, and the selected node's caption must differ from
				// the resource string named here.
				this.btnNewFolder.Enabled = (FolderRights.Owner && !((this.treeviewItems.SelectedItem.Text).Equals(ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEINFILTER_PREDEFINED_FOLDERNAME"))));

				// folder rights
				if (!FolderRights.View || this.treeviewItems.SelectedItem.ImageIndex > 1)
				{
					// The grid is emptied and greyed out, but the folder tree stays usable.
					this.gridAvailable.DataRows.Clear();
					this.gridAvailable.BackColor = Color.FromKnownColor(KnownColor.Window);
					this.gridAvailable.Enabled = false;
				}
				else
				{
					// Set before any row is added, so the rename handler ignores edits raised
					// while the grid fills.
					this.Loading = true;
					this.gridAvailable.ResetBackColor();
					this.gridAvailable.Enabled = true;

					// open codebase item table
					CodeBase.Data4 FilterTable = new CodeBase.Data4(currentFolder.Component.Computer.Codebase, "PP4_FILTERS");
					// The table open reports failure through the shared error code. The data error
					// dialog is shown and the fill ends, leaving the grid unchanged.
					if (currentFolder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError errorForm = new frmDataError(currentFolder.Component.Computer.Codebase);
						errorForm.ShowDialog();
						errorForm.Dispose();
						return;
					}

					// fill list
					this.gridAvailable.DataRows.Clear();
					// BeginInit batches the row inserts until EndInit.
					this.gridAvailable.BeginInit();

					CodeBase.Field4 fieldFLT_ID = new CodeBase.Field4(FilterTable, "FLT_ID");
					CodeBase.Field4 fieldFF_TYPE = new CodeBase.Field4(FilterTable, "TYPE");
					CodeBase.Field4 fieldNAME = new CodeBase.Field4(FilterTable, "NAME");
					CodeBase.Field4 fieldDESC = new CodeBase.Field4(FilterTable, "DESC");
					CodeBase.Field4 fieldUSE_SCORE = new CodeBase.Field4(FilterTable, "USE_SCORE");
					CodeBase.Field4 fieldTHRESHOLD = new CodeBase.Field4(FilterTable, "THRESHOLD");
					CodeBase.Field4 fieldFOLDER_ID = new CodeBase.Field4(FilterTable, "FOLDER_ID");

					CodeBase.Relate4set rs = new CodeBase.Relate4set(FilterTable);
					// A folder with ParentID -1 is queried as FOLDER_ID 0. Only type-1 filters are
					// kept; for folder 7 the expression reads FOLDER_ID=7.AND.TYPE=1.
					rs.querySet("FOLDER_ID=" + (currentFolder.ParentID != -1 ? currentFolder.FolderID.ToString() : "0") + ".AND.TYPE=1" );

					rs.top();
					while (rs.eof() == 0)
					{
						// Records flagged as deleted still satisfy the query, so they are skipped
						// here.
						if (FilterTable.deleted() == 0)
						{
							// Only add new row if the item is not already selected
							Xceed.Grid.DataRow DataRow = null;
							// Rows already in the selected grid are not repeated here.
							if (selectedIDs.GetByID(fieldFLT_ID.getInt()) == null)
							{
								DataRow = this.gridAvailable.DataRows.AddNew();
								DataRow.Cells["IMAGE"].Value = 0;
								DataRow.Cells["NAME"].Value = fieldNAME.str();
								DataRow.Cells["DESC"].Value = fieldDESC.str();
								// The threshold is filled only when USE_SCORE is 1; otherwise the
								// cell stays null and shows the no-threshold text.
								if (fieldUSE_SCORE.getInt() == 1) DataRow.Cells["THRESHOLD"].Value = fieldTHRESHOLD.getInt();
								// The row's folder is the folder being listed, which
								// btnDelOne_Click later compares with the tree selection.
								DataRow.Tag = new PP_FolderItem(currentFolder, fieldFLT_ID.getInt().ToString());
								DataRow.EndEdit();
							}
						}

						rs.skip(1);
					}

					rs.free();
					FilterTable.close();

					this.gridAvailable.EndInit();
					this.gridAvailable.Width = this.gridAvailable.Width + 1;
					// Reset only on the success path.
					this.Loading = false;
				}
			}
			catch (Exception eX)
			{
				frmException errorForm = new frmException(eX);
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Fills the selected grid with the type-1 filters whose IDs appear in selectedIDs. It
		/// walks the whole table in table order, so the rows do not follow the order of the IDs in
		/// the condition string. IDs with no matching record are left out.
		/// </summary>
		private void FillSelectedItemList(PP_Folder currentFolder, PP_SelectedItems selectedIDs)
		{
			try
			{
				// open codebase item table
				CodeBase.Data4 FilterTable = new CodeBase.Data4(currentFolder.Component.Computer.Codebase, "PP4_FILTERS");
				if (currentFolder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError errorForm = new frmDataError(currentFolder.Component.Computer.Codebase);
					errorForm.ShowDialog();
					errorForm.Dispose();
					return;
				}

				// Clear
				this.gridSelected.DataRows.Clear();
				
				// fill list
				this.gridSelected.BeginInit();
        
				CodeBase.Field4 fieldFLT_ID = new CodeBase.Field4(FilterTable, "FLT_ID");
				CodeBase.Field4 fieldFF_TYPE = new CodeBase.Field4(FilterTable, "TYPE");
				CodeBase.Field4 fieldNAME = new CodeBase.Field4(FilterTable, "NAME");
				CodeBase.Field4 fieldDESC = new CodeBase.Field4(FilterTable, "DESC");
				CodeBase.Field4 fieldUSE_SCORE = new CodeBase.Field4(FilterTable, "USE_SCORE");
				CodeBase.Field4 fieldTHRESHOLD = new CodeBase.Field4(FilterTable, "THRESHOLD");
				CodeBase.Field4 fieldFOLDER_ID = new CodeBase.Field4(FilterTable, "FOLDER_ID");

				// A full scan without a query, so records from every folder can appear.
				FilterTable.top();
				while (FilterTable.eof() == 0)
				{
					// Only type-1 records are considered, as in FillItemList.
					if (fieldFF_TYPE.getInt() == 1)
					{
						// Only add new row if the item is already selected
						Xceed.Grid.DataRow DataRow = null;
						// This is the reverse of the test in FillItemList, so one ID never appears
						// in both grids.
						if (selectedIDs.GetByID(fieldFLT_ID.getInt()) != null)
						{
							DataRow = this.gridSelected.DataRows.AddNew();
							DataRow.Cells["IMAGE"].Value = 0;
							DataRow.Cells["NAME"].Value = fieldNAME.str();
							DataRow.Cells["DESC"].Value = fieldDESC.str();
							if (fieldUSE_SCORE.getInt() == 1) DataRow.Cells["THRESHOLD"].Value = fieldTHRESHOLD.getInt();
							// The Tag gets the record's own folder, found through FOLDER_ID,
							// because selected rows can come from any folder.
							DataRow.Tag = new PP_FolderItem(currentFolder.Component.GetFolder(fieldFOLDER_ID.getInt()), fieldFLT_ID.getInt().ToString());
							DataRow.EndEdit();
						}
					}

					FilterTable.skip(1);
				}
					
				// The table is closed before the grid's EndInit.
				FilterTable.close();

				this.gridSelected.EndInit();
				this.gridSelected.Width = this.gridSelected.Width + 1;
			}
			catch (Exception eX)
			{
				frmException errorForm = new frmException(eX);
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the item menu at pt, given in the sender's coordinates. It records the target grid
		/// in the menu bar's Tag for the menu handlers. The items shown depend on the grid and the
		/// tree selection.
		/// </summary>
		private void ShowItemContextMenu(object sender, System.Drawing.Point pt)
		{
			try
			{
				// For any other sender this is null, and the next grid access throws into the
				// catch below.
				Xceed.Grid.GridControl grid = GetActiveGrid(sender);
				// Recorded before the menu opens, so every menu handler and the rename edit
				// handlers act on this grid.
				this.contextMenuBarItems.Tag = grid;

				// A click on a cell first makes that cell's row the only selected and current row,
				// so the menu acts on the row under the mouse.
				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell dc = (Xceed.Grid.DataCell)sender;
					grid.SelectedRows.Clear();
					grid.SelectedRows.Add(dc.ParentRow);
					grid.CurrentRow = dc.ParentRow;
					// Cell coordinates go to the screen and then to this control, because the menu
					// bar is positioned in this control's coordinates.
					pt = dc.PointToScreen(pt);
					pt = this.PointToClient(pt);
				} 
				else 
				{
					pt = grid.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}

				// Edit shows only when a row is selected. Refresh is never hidden, so it still
				// shows on empty space.
				this.contextMenuItemProperties.Visible = grid.SelectedRows.Count > 0;
				this.contextMenuItemSep1.Visible = grid.SelectedRows.Count > 0;
				// The selected grid gets only Edit; rename, delete, duplicate and move act on the
				// table and are offered only for the available grid.
				this.contextMenuItemRename.Visible = grid.SelectedRows.Count > 0 && grid != this.gridSelected;
				this.contextMenuItemDelete.Visible = grid.SelectedRows.Count > 0 && grid != this.gridSelected;
				this.contextMenuItemDuplicate.Visible = grid.SelectedRows.Count > 0 && grid != this.gridSelected;
				this.contextMenuItemMove.Visible = grid.SelectedRows.Count > 0 && grid != this.gridSelected;
				this.contextMenuItemSep2.Visible = grid.SelectedRows.Count > 0 && grid != this.gridSelected;

				// if global selected
				if ((this.treeviewItems.SelectedItem.Text).Equals(ResourceUtils.GetString("FRM_SELECTFILTER_PREDEFINED_FOLDERNAME")))
				{
					// Item changes are hidden when the tree selection's caption matches the
					// resource string checked above.
					this.contextMenuItemRename.Visible = false;
					this.contextMenuItemDelete.Visible = false;
					this.contextMenuItemDuplicate.Visible = false;
					this.contextMenuItemMove.Visible = false;
					this.contextMenuItemSep2.Visible = false;
				}

				// Make the menu a direct child of the form.
				this.contextMenuBarItems.Parent = this;

				// Dock the menu bar to none.
				this.contextMenuBarItems.Dock = DockStyle.None;

				// Set size to zero, so that nothing shows
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;

				// Tell the drop down menu not to exist
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				// The parent item stays hidden; OpenDropDown below still shows its items at the
				// bar's position.
				this.contextMenuItemParent.Visible = false;

				// Place the menu bar at the mouse position.
				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;
	
				// Open the drop down
				this.contextMenuItemParent.OpenDropDown();

			}
			catch (Exception eX) 
			{
				frmException errorForm = new frmException(eX);
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Finds the grid that owns the event sender, whether the sender is a grid, a row or a
		/// cell. Any other sender gives null.
		/// </summary>
		private Xceed.Grid.GridControl GetActiveGrid(object sender)
		{
			if (sender is Xceed.Grid.GridControl) return (sender as Xceed.Grid.GridControl);
			else if (sender is Xceed.Grid.DataRow) return (sender as Xceed.Grid.DataRow).GridControl;
			else if (sender is Xceed.Grid.DataCell) return (sender as Xceed.Grid.DataCell).GridControl;
			else return null;
		}

		#endregion
		#region Helper Methods

		/// <summary>
		/// Builds the ID set from the selected grid's current content by running GetData and
		/// parsing the result. It is used before every reload of the available grid, so newly added
		/// or removed rows are respected.
		/// </summary>
		private PP_SelectedItems GetSelectedIDs()
		{
			PP_SelectedItems SelectedIDs = new PP_SelectedItems();

			string Data = "";
			string Description = null;

			// The description is not needed here.
			this.GetData(out Data, out Description);
            
			string[] sIDs = Data.Split("|".ToCharArray());
			foreach (string sID in sIDs)
			{
				if (sID.Length > 0)
				{
					try
					{
						// The "RAW" token makes Convert.ToInt32 throw a FormatException; the empty
						// catch skips it, as it does any other non-number.
						int ItemID = Convert.ToInt32(sID);
						SelectedIDs.Add(ItemID, "", "");
					}
					catch {}
				}
			}

			return SelectedIDs;
		}

		/// <summary>
		/// Parses a stored condition string into an ID set, as GetSelectedIDs does, but from the
		/// given string and not from the grid. For "RAW|12|15" the set holds 12 and 15.
		/// </summary>
		private PP_SelectedItems CreateSelectedIDs(string Data)
		{
			PP_SelectedItems SelectedIDs = new PP_SelectedItems();

			string[] sIDs = Data.Split("|".ToCharArray());
			foreach (string sID in sIDs)
			{
				if (sID.Length > 0)
				{
					try
					{
						// Numbers only; the RAW flag and any bad token are dropped by the catch.
						int ItemID = Convert.ToInt32(sID);
						SelectedIDs.Add(ItemID, "", "");
					}
					catch {}
				}
			}

			return SelectedIDs;
		}

		#endregion
		#region Event handling for controls

		/// <summary>
		/// Keeps the two move buttons near the vertical middle of the button column.
		/// </summary>
		private void panelButtons_SizeChanged(object sender, System.EventArgs e)
		{
			// With a 292-pixel panel the top spacer is 292 / 2 - 30 = 116, and the 30-pixel add
			// button, 4-pixel gap and remove button follow below it.
			this.panelButtonsTop.Height = this.panelButtons.Height / 2 - 30;
		}

		/// <summary>
		/// Splits the width between the two grids evenly around the button column.
		/// </summary>
		private void ucCondMsgLanguage_Resize(object sender, System.EventArgs e)
		{
			// With widths 264, 68 and 302, the total is 634, so panelAvail becomes 634 / 2 - 34 =
			// 283. The Fill-docked selected panel then takes the remaining 283.
			this.panelAvail.Width = (this.panelAvail.Width + this.panelButtons.Width + this.panelSel.Width) / 2 - (this.panelButtons.Width / 2);
		}

		#endregion
		#region Control event handling

		/// <summary>
		/// Marks the newly selected folder and reloads the available grid for it. A cleared
		/// selection empties the available grid.
		/// </summary>
		private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
		{
			if (this.treeviewItems.SelectedItem != null) 
			{
				// The previously marked node goes back to image 0 before the new one is marked.
				if (this.LastSelectedItem != null) this.LastSelectedItem.ImageIndex = 0;	// tree image index
				// The root node (image 2) keeps its image and is not remembered as
				// LastSelectedItem.
				if (this.treeviewItems.SelectedItem.ImageIndex < 2)
				{
					this.treeviewItems.SelectedItem.ImageIndex = 1;						// tree image index
					this.LastSelectedItem = (Xceed.SmartUI.Controls.TreeView.Node)this.treeviewItems.SelectedItem;
				}
				// The exclusion set comes from the selected grid as it is now, not from the string
				// given to SetData.
				this.FillItemList((PP_Folder)this.treeviewItems.SelectedItem.Tag, this.GetSelectedIDs());
			}
			else
			{
				// With no node selected, only the rows are cleared; the buttons keep their current
				// state.
				this.gridAvailable.DataRows.Clear();
			}
		}

		/// <summary>
		/// Add is enabled only while the available grid has a selection; the remove button follows
		/// the selected grid the same way.
		/// </summary>
		private void gridAvailable_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			this.btnAddOne.Enabled = this.gridAvailable.SelectedRows.Count > 0;
		}

		private void gridSelected_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			this.btnDelOne.Enabled = this.gridSelected.SelectedRows.Count > 0;
		}

		/// <summary>
		/// Moves every selected row of the available grid to the selected grid, copying the cell
		/// values and the Tag. It also handles double clicks on available-grid cells.
		/// </summary>
		private void btnAddOne_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Both grids batch their changes until the EndInit calls.
				this.gridAvailable.BeginInit();
				this.gridSelected.BeginInit();

				// move selected rows to "sel" grid
				while (this.gridAvailable.SelectedRows.Count > 0)
				{
					// The first selected row is taken each time; the loop ends only because
					// removing a row also takes it out of SelectedRows.
					Xceed.Grid.DataRow previousRow = (Xceed.Grid.DataRow) this.gridAvailable.SelectedRows[0];
					Xceed.Grid.DataRow newRow = this.gridSelected.DataRows.AddNew();
					foreach (Xceed.Grid.Column column in this.gridAvailable.Columns)
					{
						// Values are copied by field name, which works because both grids use the
						// same field names NAME, DESC, IMAGE and THRESHOLD.
						newRow.Cells[column.FieldName].Value = previousRow.Cells[column.FieldName].Value;
					}
					newRow.Tag = previousRow.Tag;
					newRow.EndEdit();
	
					// The source row is removed after the copy, so the item is never listed in
					// both grids.
					this.gridAvailable.DataRows.Remove(previousRow);
				}

				this.gridAvailable.EndInit();
				this.gridSelected.EndInit();				
			}
			catch (Exception eX)
			{
				frmException errorForm = new frmException(eX);
				errorForm.ShowDialog();
			}	
		}

		/// <summary>
		/// Removes every selected row from the selected grid. A row goes back into the available
		/// grid only if that grid is enabled and its item belongs to the folder shown in the tree.
		/// Any other row is just dropped; it reappears when its folder is shown again, since
		/// FillItemList excludes only selected IDs.
		/// </summary>
		private void btnDelOne_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.gridAvailable.BeginInit();
				this.gridSelected.BeginInit();

				// move selected rows to "available" grid
				while (this.gridSelected.SelectedRows.Count > 0)
				{
					bool RowVisible = true;
					Xceed.Grid.DataRow previousRow = (Xceed.Grid.DataRow) this.gridSelected.SelectedRows[0];
					// A disabled available grid is showing no folder, so nothing is copied back
					// into it.
					if (this.gridAvailable.Enabled)
					{
						PP_FolderItem itemID = (PP_FolderItem)previousRow.Tag;
						// Folders are matched by FolderID and not by reference.
						if(this.treeviewItems.SelectedItem != null && itemID.Folder.FolderID == (this.treeviewItems.SelectedItem.Tag as PP_Folder).FolderID)
						{
							RowVisible = false;
						}
					}
					
					if (!RowVisible)
					{
						Xceed.Grid.DataRow newRow = this.gridAvailable.DataRows.AddNew();
						foreach (Xceed.Grid.Column column in this.gridAvailable.Columns)
						{
							newRow.Cells[column.FieldName].Value = previousRow.Cells[column.FieldName].Value;
						}
						newRow.Tag = previousRow.Tag;
						newRow.EndEdit();
					}
					
					// The row leaves the selected grid whether or not it was copied back.
					this.gridSelected.DataRows.Remove(previousRow);
				}

				this.gridAvailable.EndInit();
				this.gridSelected.EndInit();				
			}
			catch (Exception eX)
			{
				frmException errorForm = new frmException(eX);
				errorForm.ShowDialog();
			}	
		}

		/// <summary>
		/// Runs the new-item wizard for the selected folder with item type "WORD". The available
		/// grid is reloaded only if the wizard reports success.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.treeviewItems.SelectedItem != null)
				{
					PP_Folder currentFolder = (this.treeviewItems.SelectedItem.Tag as PP_Folder);
					if (currentFolder != null)
					{
						// create new item
						if (currentFolder.NewItemWizard(ResourceUtils.GetString("PP4_FILTERS_WIZARD_CAPTION"), "", "WORD", false))
						{
							// The reload keeps the current selections excluded.
							FillItemList(currentFolder, this.GetSelectedIDs());
						}
					}
				}
			} 
			catch (Exception eX) 
			{
				frmException errorForm = new frmException(eX);
				errorForm.ShowDialog();
			}
		}
		
		/// <summary>
		/// Creates a subfolder under the selected folder, or under the component folder when
		/// nothing is selected. On success the whole tree is rebuilt from the component folder.
		/// </summary>
		private void btnNewFolder_Click(object sender, System.EventArgs e)
		{
			PP_Folder currentFolder = this.Folder;
			if (this.treeviewItems.SelectedItem != null)
			{
                currentFolder = (this.treeviewItems.SelectedItem.Tag as PP_Folder);
			}

			PP_Folder newFolder = null;
			// CreateSubFolder works on the folder's own hierarchy, and FillFolderList then reads
			// that hierarchy to rebuild the tree.
			if (currentFolder.CreateSubFolder(out newFolder))
			{
                this.FillFolderList(this.Folder);
			}
		}

		/// <summary>
		/// Passes each typed character to a name search on the available grid. Errors from the
		/// search are ignored.
		/// </summary>
		private void gridAvailable_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				// Created on first use and kept, so the searcher can carry state from one key
				// press to the next.
				if (this.gridAvailableSearch == null) 
				{
					this.gridAvailableSearch = new GridSearch(this.gridAvailable, "NAME");
				}

				gridAvailableSearch.DoSearch(e.KeyChar);
			}
			catch {}
		}

		/// <summary>
		/// Same incremental name search, for the selected grid.
		/// </summary>
		private void gridSelected_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (this.gridSelectedSearch == null) 
				{
					this.gridSelectedSearch = new GridSearch(this.gridSelected, "NAME");
				}

				gridSelectedSearch.DoSearch(e.KeyChar);
			}
			catch {}
		}

		/// <summary>
		/// Opens the item context menu from the keyboard context-menu key. It is shared by both
		/// grids and by their cells.
		/// </summary>
		private void gridAvailable_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try 
			{
				// Every other key is ignored.
				if (e.KeyCode != Keys.Apps) 
				{
					return;
				}

				Xceed.Grid.GridControl grid = this.GetActiveGrid(sender);
				// Opened at the grid's left and top position, because there is no mouse point.
				this.ShowItemContextMenu(sender, new System.Drawing.Point(grid.Left, grid.Top));
			}
			catch (Exception eX) 
			{
				frmException errorForm = new frmException(eX);
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the item context menu on a right-button release over either grid or its cells, at
		/// the mouse point.
		/// </summary>
		private void gridAvailable_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try 
			{
				if (e.Button != MouseButtons.Right) 
				{
					return;
				}

				this.ShowItemContextMenu(sender, new System.Drawing.Point(e.X, e.Y));
			}
			catch (Exception eX) 
			{
				frmException errorForm = new frmException(eX);
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Checks a renamed item name and saves it to the filter table. The new name must not be
		/// blank, must be at most 100 characters, and must not match another row's name in the same
		/// grid, ignoring case. The grid is taken from the menu bar Tag, which Rename sets through
		/// the context menu.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try 
			{
				// Skipped during FillItemList.
				if (this.Loading) return;
				// If no menu has been opened yet there is no target grid, so nothing is checked or
				// saved.
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;

				// find head cell's item name at which the user has entered name for this cell
				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
				Xceed.Grid.DataCell DataCell = (Xceed.Grid.DataCell)sender;
				PP_FolderItem itemID = (PP_FolderItem)DataCell.ParentRow.Tag;

				// Cell navigation was turned on only for the rename; it is turned off again.
				grid.AllowCellNavigation = false;

				// skip all checks if value wasn't changed..
				if (e.NewValue == DataCell.Value)
				{
					// When the new value object is the cell's current value, nothing is checked or
					// written.
					e.Cancel = true;
					return;
				}

				// check if we have a valid new item name
				if (e.NewValue.ToString().Trim().Length == 0)
				{
					// A blank or whitespace-only name is rejected and e.Cancel is set.
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}

				// check if we have a valid new item name
				if (e.NewValue.ToString().Length > 100)
				{
					// For example, a 101-character name is rejected here.
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_TOOLONG"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}

				// check if we have a duplicate item name
				foreach (Xceed.Grid.DataRow row in grid.DataRows)
				{
					// Names are compared in upper case and the edited cell is skipped, so a change
					// only in letter case passes; "Spam" against another row's "SPAM" fails.
					if (!row.Cells["NAME"].Equals(sender) && row.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_EXISTS", e.NewValue.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}
				}


				// open codebase component table
				CodeBase.Data4 FilterTable = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError errorForm = new frmDataError(Folder.Component.Computer.Codebase);
					errorForm.ShowDialog();
					errorForm.Dispose();
					return;
				}

				// find corresponding folder item
				CodeBase.Field4 fieldName = new CodeBase.Field4(FilterTable, "NAME");
				// The primary-key tag is selected so that seek looks up the item ID.
				FilterTable.select("TAG_PK");
				// A seek result of 0 means the record was found; any other value leads to the
				// not-found message.
				if (FilterTable.seek(Convert.ToInt32(itemID.ID)) == 0)
				{
					// set new name
					FilterTable.lockAll();
					// The name is written under a table lock.
					fieldName.assignUnicode(e.NewValue.ToString());
					FilterTable.unlock();
				}
				else
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", DataCell.ParentRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				FilterTable.close();
			}
			catch (Exception eX) 
			{
				frmException errorForm = new frmException(eX, Folder.Component);
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// After an edit ends, cell navigation on the menu's grid is turned off again, for both
		/// grids' name cells.
		/// </summary>
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;
			Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
			// Rename turns navigation on only for the edit.
			grid.AllowCellNavigation = false;
		}

		#endregion

		#region Context Menu

		/// <summary>
		/// Opens the "WORD" property pages for the first selected row, using the folder selected in
		/// the tree. The available grid is reloaded when the dialog reports a change.
		/// </summary>
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try 
			{
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;

				// find grid
				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				// Only the first selected row is edited.
				if (grid.SelectedRows.Count > 0)
				{			
					// get folder
					PP_Folder currentFolder = (PP_Folder)this.treeviewItems.SelectedItem.Tag;

					// get property pages (dynamic)
					System.Windows.Forms.Control[] propertyPages = currentFolder.Component.ComponentDescriptor.GetItemPropertyPages("WORD");

					// find selected item
					PP_FolderItem currentItem = (PP_FolderItem)(grid.SelectedRows[0] as Xceed.Grid.DataRow).Tag;

					// show item wizard
					if (propertyPages != null && currentFolder.ItemProperties(this.FindForm(), propertyPages, currentItem.ID, ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_CAPTION", (grid.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLE"), ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLEDESC"), "", "", false))
					{
						// Reloaded with the current selections excluded.
						this.FillItemList(currentFolder, this.GetSelectedIDs());
					}
				}
			}
			catch (Exception eX) 
			{
				frmException errorForm = new frmException(eX, Folder.Component);
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Starts an in-place edit of the first selected row's name. The change is checked and
		/// saved by DataCellName_LeavingEdit when the edit is left.
		/// </summary>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try 
			{
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;

				// find grid
				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				if (grid.SelectedRows.Count > 0)
				{			
					// Navigation must be on for the cell to enter edit mode; the edit handlers
					// turn it off again.
					grid.AllowCellNavigation = true;

					// get row
					Xceed.Grid.DataRow dataRow = (Xceed.Grid.DataRow)grid.SelectedRows[0];
					
					// start edit
					dataRow.Cells["NAME"].ReadOnly = false;
					// The cell becomes writable only for this edit, although the grid itself is
					// read-only.
					dataRow.Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception eX) 
			{
				frmException errorForm = new frmException(eX, Folder.Component);
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Copies the first selected filter under a new unique name and new ID, then copies its
		/// element records. Creation and modification stamps are set to now and to the current
		/// user, and the available grid is reloaded.
		/// </summary>
		private void contextMenuItemDuplicate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try 
			{
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;

				// find grid
				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				if (grid.SelectedRows.Count > 0)
				{			
					// give item new name
					Xceed.Grid.DataRow dataRow = (Xceed.Grid.DataRow)grid.SelectedRows[0];
					PP_FolderItem itemID = (PP_FolderItem)dataRow.Tag;
					// Counter for the alternative names tried after the first duplicate name is
					// taken.
					int nCounter = 1;
					// The first candidate is the duplicate-name pattern built from the original
					// name.
					string NewFilterName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME", (grid.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString());
					// Each taken candidate is replaced by the alternative pattern with counter 1,
					// 2, 3 and so on, until no record in the filter table has that name.
					while (DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "NAME", NewFilterName, true))
					{
						NewFilterName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME", (grid.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value.ToString(), nCounter.ToString());
						nCounter++;
					}

					// show progress form
					ProgressFormEx progressForm = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

					// get next id
					int NewFilterID = DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID");

					// duplicate to new id
					if (DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + itemID.ID, "FLT_ID", NewFilterID.ToString(), "NAME", NewFilterName, "C_DATE", System.DateTime.Now.ToString("yyyyMMddHHmmss"),"C_USER",this.Folder.Component.Computer.User.Username, "LM_DATE",System.DateTime.Now.ToString("yyyyMMddHHmmss"), "LM_USER", this.Folder.Component.Computer.User.Username))
					{
						// also duplicate all entries
						DataUtils.DuplicateRecord(this.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS", "FLT_ID=" + itemID.ID, "FLT_ID", NewFilterID.ToString());
					}
					else
					{
						// On a failed copy the progress form is closed before the error message is
						// shown.
						progressForm.CloseIt();

						// show error message
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write filter entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						// When the main record was not copied, the element records are not copied
						// and the list is not reloaded.
						return;
					}

					// close progress form
					progressForm.CloseIt();

					// refresh list
					if ((this.treeviewItems.SelectedItem.Tag != null)&&(this.treeviewItems.SelectedItem.Tag is PP_Folder))
					{
						// The copy belongs to the source row's folder, so a reload of the shown
						// folder makes it visible there.
						this.FillItemList((PP_Folder)this.treeviewItems.SelectedItem.Tag, this.GetSelectedIDs());
					}
				}
			}
			catch (Exception eX) 
			{
				frmException errorForm = new frmException(eX, Folder.Component);
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Moves the first selected filter to a folder picked in a dialog, by rewriting its
		/// FOLDER_ID, and drops its row from the grid. A filter whose name already exists in the
		/// destination is not moved.
		/// </summary>
		private void contextMenuItemMove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try 
			{
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;

				// find grid
				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				if (grid.SelectedRows.Count > 0)
				{			
					// find item
					frmMoveToFolder moveForm = new frmMoveToFolder(this.Folder, true);
					// Nothing happens unless the dialog returns OK.
					if (moveForm.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
                        // The row is read after the dialog closes, from the grid that was recorded
                        // when the menu opened.
                        Xceed.Grid.DataRow dataRow = (Xceed.Grid.DataRow)grid.SelectedRows[0];
						PP_FolderItem itemID = (PP_FolderItem)dataRow.Tag;
						// check if we have a duplicate item name in destination folder
						if (DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "NAME", dataRow.Cells["NAME"].Value.ToString(), true, "FOLDER_ID", moveForm.DestinationFolder.FolderID))
						{
							// The name check is limited to the destination folder, so the same
							// name in other folders does not block the move.
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("FRM_MAINFORM_DRAGDROP_ERROR_ITEMEXISTSINFOLDER", dataRow.Cells["NAME"].Value.ToString(), moveForm.DestinationFolder.Name), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						// open codebase component table
						CodeBase.Data4 FilterTable = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
						if (Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError errorForm = new frmDataError(Folder.Component.Computer.Codebase);
							errorForm.ShowDialog();
							errorForm.Dispose();
							return;
						}

						// find corresponding folder item
						CodeBase.Field4 fieldFolderID = new CodeBase.Field4(FilterTable, "FOLDER_ID");
						// The item is looked up by its ID through the primary-key tag.
						FilterTable.select("TAG_PK");
						// A seek result of 0 means found; otherwise the not-found message is shown
						// and nothing changes.
						if (FilterTable.seek(Convert.ToInt32(itemID.ID)) == 0)
						{
							// set new folder
							FilterTable.lockAll();
							// The new folder ID is written under a table lock.
							fieldFolderID.assignInt(moveForm.DestinationFolder.FolderID);
							FilterTable.unlock();

							// remove item
							dataRow.Remove();
						}
						else
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND", dataRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						// The table is closed on both paths.
						FilterTable.close();
					}
				}
			}
			catch (Exception eX) 
			{
				frmException errorForm = new frmException(eX, Folder.Component);
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// After a confirmation, deletes the first selected filter from the filter table and its
		/// elements from the element table by item ID, then removes its row. Nothing runs while the
		/// grid is filling.
		/// </summary>
		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try 
			{
				if (this.Loading) return;
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;

				// find grid
				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				// Only the first selected row is deleted, even when more are selected.
				if (grid.SelectedRows.Count > 0)
				{			
					// get source item
					Xceed.Grid.DataRow dataRow = (Xceed.Grid.DataRow)grid.SelectedRows[0];
					// The item ID is parsed to an int for both deletes.
					PP_FolderItem itemID = (PP_FolderItem)dataRow.Tag;

					// confirm delete
					if (System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FILTERS_TASKLIST_DELETE_CONFIRM", dataRow.Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// show progress form
						ProgressFormEx progressForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"), false);

						// delete from table
						DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "TAG_PK", Convert.ToInt32(itemID.ID));

						// delete from table
						DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS", "TAG_PK", Convert.ToInt32(itemID.ID));

						// remove from grid
						dataRow.Remove();

						// close progress form
						progressForm.CloseIt();
					}
				}
			}
			catch (Exception eX) 
			{
				frmException errorForm = new frmException(eX, Folder.Component);
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Reloads the available grid for the folder selected in the tree, keeping the current
		/// selections excluded.
		/// </summary>
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try 
			{
				// The reload runs only when the selected node carries a folder; an exception here
				// is shown in the error dialog.
				if (this.treeviewItems.SelectedItem.Tag != null && this.treeviewItems.SelectedItem.Tag is PP_Folder)
				{
                    this.FillItemList((PP_Folder)this.treeviewItems.SelectedItem.Tag, this.GetSelectedIDs());
				}
			}
			catch (Exception eX) 
			{
				frmException errorForm = new frmException(eX, Folder.Component);
				errorForm.ShowDialog();
			}
		}

		#endregion
	}
}
