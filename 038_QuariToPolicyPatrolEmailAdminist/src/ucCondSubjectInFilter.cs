/*
 * Lets a rule condition pick one or more filters of TYPE 1 from the PP4_FILTERS table, and saves
 * the choice as a pipe-separated list of filter IDs. SetData finds the PPE_FILTERS.DLL component,
 * fills the right-hand grid from the saved IDs, rebuilds the folder tree and selects its first
 * node. Selecting that node runs SelectedItemChanged, which lists the node's filters minus those
 * already chosen. The add and remove buttons, and double-clicks on cells, move rows between the
 * two grids, each row carrying a PP_FolderItem in its Tag; GetData then reads IDs and names back
 * out of the selected grid. A context menu, whose target grid is kept in the menu bar's Tag,
 * edits, renames, duplicates, moves or deletes filters directly in the CodeBase tables.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using System.Resources;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

using CodeBase;

using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Graphics;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.UI;
using Xceed.Utils;
using Xceed.Utils.Threading;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Joins the rule dialog through the overridden members of ucBaseRuleDialog: SetData loads,
	/// ValidateSelection and GetData save, and GetComponentIDList and TranslateData work on a saved
	/// data string without touching the UI.
	/// </summary>
	public class ucCondSubjectInFilter : ucBaseRuleDialog
	{
		#region Designer code
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelAvail;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colAvailName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.Column colAvailDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.GridControl gridAvailable;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.DataRow dataRowTemplate2;
		private Xceed.Grid.Column colSelName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRowTemplate2column1;
		private Xceed.Grid.Column colSelDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
		private Xceed.Grid.DataCell celldataRowTemplate2column11;
		private System.Windows.Forms.Panel panelSel;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtonsTop;
		private System.Windows.Forms.Panel panelButtonsLeft;
		private System.Windows.Forms.Panel panelButtonsRight;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Grid.GridControl gridSelected;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colSelImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell celldataRowTemplate2column12;
		private Xceed.Grid.Column colAvailImage;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
		private System.Windows.Forms.Panel panel4;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colAvailThreshold;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column13;
		private Xceed.Grid.DataCell celldataRowTemplate2column13;
		private Xceed.Grid.Column colSelThreshold;
		private System.Windows.Forms.Splitter splitter1;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Grid.Viewers.NumericViewer numericViewer3;
		private Xceed.Grid.Editors.NumericEditor numericEditor3;
		private Xceed.Grid.Viewers.NumericViewer numericViewer4;
		private Xceed.Grid.Editors.NumericEditor numericEditor4;
		private Xceed.Editors.WinPanel winPanel3;
		private System.Windows.Forms.Label lblFolders;
		private Xceed.Editors.WinButton btnNewFolder;
		private Xceed.Editors.WinPanel winPanel4;
		private System.Windows.Forms.Label lblAvail;
		private Xceed.Editors.WinButton btnNew;
		private Xceed.Editors.WinPanel winPanel5;
		private System.Windows.Forms.Label lblSel;
		private Xceed.Editors.WinButton btnAddOne;
		private Xceed.Editors.WinButton btnDelOne;
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.ImageList imagelistTree;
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
		private System.Windows.Forms.ToolTip toolTip;
		
		#endregion

		#region Fields
		private BaseCondition Condition = null;
		/// <summary>
		/// Tree node whose icon was switched to the open-folder image 1, remembered so the icon can
		/// be set back to 0 when another node is selected.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.Node LastSelectedItem = null;
		/// <summary>
		/// Parent folder of the filters component, set by SetData. It is the root for rebuilding
		/// the tree, the default parent for new folders and the source of the Codebase used by
		/// rename, move, duplicate and delete.
		/// </summary>
		private PP_Folder Folder = null;
		/// <summary>
		/// Type-ahead search helpers, created on the first key press in their grid and reused
		/// afterwards.
		/// </summary>
		private GridSearch gridAvailableSearch = null;
		private GridSearch gridSelectedSearch = null;
		/// <summary>
		/// True while FillItemList adds rows to the available grid; the rename commit and the
		/// delete handler return at once while it is set.
		/// </summary>
		private bool Loading = false;
		#endregion

		#region Constructor
		public ucCondSubjectInFilter(BaseCondition condition)
			: base()
		{
			try
			{
				// Must run first, because the font, layout and translation steps below all use the
				// controls it creates.
				InitializeComponent();

				#region Set WinControl fonts
				ResourceUtils.UpdateFont(this);
				#endregion
				
				#region Load position and size
				// Restores the size that Dispose stored through LayoutUtils.SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				#endregion

				this.Condition = condition;

				#region Translate
				lblFolders.Text = ResourceUtils.GetString(
				  "PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_LBLFOLDERS");
				lblAvail.Text = ResourceUtils.GetString(
				  "PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_LBLAVAILABLE");

				// The image column draws its integer cell value as an index into imagelistItems;
				// every fill path writes 0, so each row shows the first image.
				colAvailImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colAvailName.Title = ResourceUtils.GetString(
				  "PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_COLNAME");
				colAvailDesc.Title = ResourceUtils.GetString(
				  "PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_COLDESC");
				colAvailThreshold.Title = ResourceUtils.GetString(
				  "PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_COLTHRESHOLD");
				// Shown in place of a threshold in rows whose THRESHOLD cell stays null, which the
				// fill methods leave so whenever USE_SCORE is not 1.
				colAvailThreshold.NullText = ResourceUtils.GetString(
				  "PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_NOTHRESHOLD");


				lblSel.Text = ResourceUtils.GetString(
				  "PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_LBLSELECTED");

				colSelImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colSelName.Title = ResourceUtils.GetString(
				  "PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_COLNAME");
				colSelDesc.Title = ResourceUtils.GetString(
				  "PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_COLDESC");
				colSelThreshold.Title = ResourceUtils.GetString(
				  "PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_COLTHRESHOLD");
				colSelThreshold.NullText = ResourceUtils.GetString(
				  "PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_NOTHRESHOLD");


				contextMenuItemProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				contextMenuItemRename.Text = ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				contextMenuItemDelete.Text = ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				contextMenuItemDuplicate.Text = ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
				contextMenuItemMove.Text = ResourceUtils.GetString("ALLFORMS_MENU_MOVE");
				contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

				btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				// Both buttons get the same caption; the tooltips set below tell them apart.
				btnNewFolder.Text = ResourceUtils.GetString("BTN_NEW");


				toolTip.SetToolTip(btnNew, ResourceUtils.GetString(
				  "PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_TOOLTIP_NEWITEM"));
				toolTip.SetToolTip(btnNewFolder, ResourceUtils.GetString(
				  "ALLFORMS_TOOLTIP_NEWFOLDER"));
				#endregion
			}
			catch (Exception ex)
			{
				// A failure is shown in a dialog rather than thrown, so the caller still receives
				// a control, possibly with some controls untranslated.
				frmException dlg = new frmException(ex);
				dlg.ShowDialog();
			}
		}
		#endregion

		#region Properties
		public override Image CaptionImage
		{
			get { return picCaption.Image; }
		}
		public override Image CategoryImage
		{
			get { return picCategory.Image; }
		}
		public override Size MinimumSize
		{
			// Fixed floor of 700 by 400 pixels, which is taller than the 716 by 340 design size.
			get { return new Size(700, 400); }
		}
		#endregion

		#region Interface
		/// <summary>
		/// Loads a saved data string: the chosen filters go to gridSelected, the folder tree is
		/// rebuilt and its first node is selected.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			// Filters are stored under the component named PPE_FILTERS.DLL on the same computer;
			// when it is missing nothing is filled and this.Folder stays null.
			PP_Component ppcFilters = Folder.Component.Computer.GetComponent("PPE_FILTERS.DLL");
			if (ppcFilters != null)
			{
				this.Folder = ppcFilters.ParentFolder;

				// The selected grid is filled before the tree, because the tree selection below
				// reads gridSelected through GetSelectedIDs to decide which filters to leave out
				// of the available list.
				FillSelectedItemList(ppcFilters.ParentFolder,
					this.CreateSelectedIDs(Data));
				FillFolderList(ppcFilters.ParentFolder);

				// Setting SelectedItem raises SelectedItemChanged, which fills the available grid
				// for that node.
				if (treeviewItems.Items.Count > 0)
					treeviewItems.SelectedItem = treeviewItems.Items[0];
			}
		}
		/// <summary>
		/// Joins the IDs of the selected rows with "|" and their names with ",", in grid order. For
		/// rows with IDs 5 and 12 named Spam and Adult, Data is "5|12" and Description is
		/// "Spam,Adult"; with no rows both are empty strings.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			foreach (Xceed.Grid.DataRow r in gridSelected.DataRows)
			{
				if (Data.Length > 0)
					Data = Data + "|";

				// The ID comes from the row Tag, so every row in gridSelected must carry a
				// PP_FolderItem; FillSelectedItemList and btnAddOne_Click both set it.
				Data = Data + ((r.Tag as PP_FolderItem).ID).ToString();

				if (Description.Length > 0)
					Description = Description + ",";

				Description = Description + ((r.Cells["NAME"].Value).ToString());
			}
		}
		/// <summary>
		/// A condition needs at least one selected filter; when ShowMessage is false the check
		/// fails without a message box.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			// Must contain at least one filter
			if (gridSelected.DataRows.Count == 0)
			{
				if (ShowMessage)
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString(
						"PP4_RULES_CONDITIONS_FRMSUBJECTWORDPHRASE_VALIDATION_NOOPTIONSPECIFIED"),
						ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
						MessageBoxButtons.OK, MessageBoxIcon.Information);

				return false;
			}

			return true;
		}
		/// <summary>
		/// Parses a saved data string into filter IDs without using the grids. Empty parts are
		/// skipped and values that convert to zero or less are dropped, so "5||-3|12" gives { 5, 12
		/// }.
		/// </summary>
		public override int[] GetComponentIDList(PP_Folder Folder, string Data)
		{
			ArrayList list = new ArrayList();

			foreach (string strID in Data.Split("|".ToCharArray()))
			{
				if (strID.Length > 0)
				{
					int nID = MiscUtils.ToInt32(strID);

					if (nID > 0)
						list.Add(nID);
				}
			}

			// Passing Int32 as the element type makes ToArray return an int[] rather than
			// object[], so the cast succeeds; an empty list gives an empty array.
			return (int[])(list.ToArray(Type.GetType("System.Int32")));
		}
		/// <summary>
		/// Rewrites the IDs in a saved data string through TranslateIDs and always returns true.
		/// With OldData "5|7" and a table mapping 5 to 20, NewData is "20|7"; IDs without an entry
		/// keep their original text.
		/// </summary>
		public override bool TranslateData(PP_Folder Folder, Hashtable TranslateIDs, string OldData,
			out string NewData)
		{
			NewData = "";

			foreach (string strID in OldData.Split("|".ToCharArray()))
			{
				if (strID.Length > 0)
				{
					int nID = MiscUtils.ToInt32(strID);

					if (nID > 0)
					{
						// The lookup key is a boxed int, so TranslateIDs must use Int32 keys to
						// match; a boxed long or a string with the same number is not an equal
						// key.
						if (TranslateIDs.ContainsKey(nID))
						{
							if (NewData.Length > 0)
								NewData = NewData + "|";

							NewData = NewData + TranslateIDs[nID].ToString();
						}
						else
						{
							if (NewData.Length > 0)
								NewData = NewData + "|";

							NewData = NewData + strID;
						}
					}
					else
					{
						// Parts that convert to zero or less are copied unchanged as well; only
						// empty parts are left out of NewData.
						if (NewData.Length > 0)
							NewData = NewData + "|";

						NewData = NewData + strID;
					}
				}
			}

			return true;
		}
		#endregion
		/// <summary>
		/// Saves the control size before the child components are disposed; any exception is shown
		/// in a dialog and not rethrown.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					#region Save position and size
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					#endregion

					if (components != null)
						components.Dispose();
				}

				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex);
				dlg.ShowDialog();
			}
		}

		#region Internal methods
		/// <summary>
		/// Rebuilds the tree as a single root caption node holding an optional predefined folder
		/// and a copy of every folder under the component's FolderNode.
		/// </summary>
		private void FillFolderList(PP_Folder componentFolder)
		{
			// Redraw is suspended while nodes are cleared and added, and resumed at the end of the
			// method.
			this.treeviewItems.SuspendUpdate();
			this.treeviewItems.Items.Clear();
			
			// Add PREDEFINED FILTER tree item
			Xceed.SmartUI.Controls.TreeView.Node predefinedFilter = new Xceed.SmartUI.Controls.TreeView.Node();
			predefinedFilter.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_PREDEFINED_FILTERCAPTION");
			predefinedFilter.Tag = componentFolder;
			// Image index 2 marks the root as a caption node: FillItemList disables the available
			// grid for it, and the selection handler never gives it the open-folder icon.
			predefinedFilter.ImageIndex = 2;
			this.treeviewItems.Items.Add(predefinedFilter);

			// Add PREDEFINED FOLDER tree item
			if (componentFolder.Component.Computer.LicenseType == PP_LicenseTypeEnum.AntiSpam ||
				componentFolder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise ||
				componentFolder.Component.Computer.LicenseType == PP_LicenseTypeEnum.DisclaimersAndAntiSpam)
			{
				// Only the AntiSpam, Enterprise and DisclaimersAndAntiSpam license types get this
				// child, which is tagged with the same component folder as the root.
				Xceed.SmartUI.Controls.TreeView.Node predefinedFolder = new Xceed.SmartUI.Controls.TreeView.Node();
				predefinedFolder.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMBODYWORDPHRASE_PREDEFINED_FOLDERNAME");
				predefinedFolder.Tag = componentFolder;
				predefinedFolder.ImageIndex = 0;
				predefinedFilter.Items.Add(predefinedFolder);
			}

			// Add PP Filters tree items
			foreach (Xceed.SmartUI.Controls.TreeView.Node item in
			  componentFolder.FolderNode.Items)
			{
				// Each top-level folder node of the component is copied, with its whole subtree,
				// beneath the root caption node.
				FillSubFolderList(item, predefinedFilter);
			}

			this.treeviewItems.ResumeUpdate();
		}
		/// <summary>
		/// Copies one node of the component's folder tree, keeping its text and its Tag, then
		/// recurses depth-first into its children. Copying the Tag is what lets the selection
		/// handler cast it to PP_Folder.
		/// </summary>
		private void FillSubFolderList(Xceed.SmartUI.Controls.TreeView.Node parentNode,
			Xceed.SmartUI.Controls.TreeView.Node createUnderNode)
		{
			Xceed.SmartUI.Controls.TreeView.Node node =
				new Xceed.SmartUI.Controls.TreeView.Node();

			node.Text = parentNode.Text;
			node.ImageIndex = 0;
			node.Tag = parentNode.Tag;

			// A null target puts the copy at the top level of the tree.
			if (createUnderNode == null)
				this.treeviewItems.Items.Add(node);
			else
				createUnderNode.Items.Add(node);

			foreach (Xceed.SmartUI.Controls.TreeView.Node subItem in parentNode.Items)
			{
				FillSubFolderList(subItem, node);
			}
		}
		/// <summary>
		/// Lists the filters of one folder in gridAvailable, leaving out any ID present in
		/// selectedIDs, and sets the two New buttons from the folder's rights.
		/// </summary>
		private void FillItemList(PP_Folder currentFolder, PP_SelectedItems selectedIDs)
		{
			try
			{
				PP_FolderRights rights = currentFolder.GetFolderRights();

				// New filter needs View and Create rights and a folder that is not the root,
				// meaning its ParentID is not -1.
				this.btnNew.Enabled = rights.View && rights.Create && !(currentFolder.ParentID == -1);
				// New folder needs Owner rights and is switched off when the selected node's text
				// equals the predefined folder name resource.
				this.btnNewFolder.Enabled = rights.Owner &&
					!this.treeviewItems.SelectedItem.Text.Equals(ResourceUtils.GetString(
					"PP4_RULES_CONDITIONS_FRMFILEINFILTER_PREDEFINED_FOLDERNAME"));

				// Without View rights, or for the root caption node with image index 2 or more,
				// the grid is emptied and disabled; btnDelOne_Click relies on the Enabled state to
				// know whether a folder is listed.
				if (!rights.View || this.treeviewItems.SelectedItem.ImageIndex >= 2)
				{
					this.gridAvailable.DataRows.Clear();

					this.gridAvailable.BackColor =
						Color.FromKnownColor(KnownColor.Window);
					this.gridAvailable.Enabled = false;
				}
				else
				{
					// Set before the grid is reset and filled, and cleared only after EndInit at
					// the end of the else branch.
					this.Loading = true;

					this.gridAvailable.ResetBackColor();
					this.gridAvailable.Enabled = true;

					// Opening the table reports failure through the Codebase errorCode rather than
					// an exception, so the code checks that code before it reads any field.
					Data4 codeBaseData = new Data4(currentFolder.Component.Computer.Codebase, "PP4_FILTERS");

					if (currentFolder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError dlg = new frmDataError(currentFolder.Component.Computer.Codebase);
						dlg.ShowDialog();
						dlg.Dispose();
						return;
					}

					this.gridAvailable.DataRows.Clear();
					this.gridAvailable.BeginInit();

					Field4 fieldID = new Field4(codeBaseData, "FLT_ID");
					Field4 fieldType = new Field4(codeBaseData, "TYPE");
					Field4 fieldName = new Field4(codeBaseData, "NAME");
					Field4 fieldDesc = new Field4(codeBaseData, "DESC");
					Field4 fieldUseScore = new Field4(codeBaseData, "USE_SCORE");
					Field4 fieldThreshold = new Field4(codeBaseData, "THRESHOLD");
					Field4 fieldFolderID = new Field4(codeBaseData, "FOLDER_ID");

					Relate4set relSet = new Relate4set(codeBaseData);

					// For a folder with FolderID 7 the query is FOLDER_ID=7.AND.TYPE=1; a folder
					// whose ParentID is -1 is queried with FOLDER_ID=0 instead.
					relSet.querySet("FOLDER_ID=" + ((currentFolder.ParentID != -1)
						? "" + currentFolder.FolderID + ""
						: "0") + ".AND.TYPE=1");

					relSet.top();

					while (relSet.eof() == 0)
					{
						// Records marked deleted in the table are still visited by the relation,
						// so they are skipped here.
						if (codeBaseData.deleted() == 0)
						{
							Xceed.Grid.DataRow r = null;
							// Filters already in the selection stay out of this list, so the same
							// ID never shows in both grids.
							if ((selectedIDs.GetByID(fieldID.getInt()) == null))
							{
								r = this.gridAvailable.DataRows.AddNew();

								r.Cells["IMAGE"].Value = 0;
								r.Cells["NAME"].Value = fieldName.str();
								r.Cells["DESC"].Value = fieldDesc.str();

								// The threshold is filled only when USE_SCORE is 1; otherwise the
								// cell stays null and shows the NullText set in the constructor.
								if (fieldUseScore.getInt() == 1)
									r.Cells["THRESHOLD"].Value = fieldThreshold.getInt();
								
								// The Tag links the row to its folder and ID as a string; move,
								// rename, delete and GetData all read it back.
								r.Tag = new PP_FolderItem(currentFolder, fieldID.getInt().ToString());

								r.EndEdit();
							}
						}

						relSet.skip(1);
					}

					relSet.free();

					codeBaseData.close();

					this.gridAvailable.EndInit();
					// A one-pixel width change after the bulk load makes the grid lay itself out
					// again.
					this.gridAvailable.Width += 1;

					this.Loading = false;
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Fills gridSelected with every TYPE 1 filter whose ID is in selectedIDs, in table order
		/// rather than the order of the saved string.
		/// </summary>
		private void FillSelectedItemList(PP_Folder currentFolder, PP_SelectedItems selectedIDs)
		{
			try
			{
				Data4 codeBaseData = new Data4(currentFolder.Component.Computer.Codebase, "PP4_FILTERS");

				if (currentFolder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dlg = new frmDataError(currentFolder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return;
				}

				this.gridSelected.DataRows.Clear();
				this.gridSelected.BeginInit();

				Field4 fieldID = new Field4(codeBaseData, "FLT_ID");
				Field4 fieldType = new Field4(codeBaseData, "TYPE");
				Field4 fieldName = new Field4(codeBaseData, "NAME");
				Field4 fieldDesc = new Field4(codeBaseData, "DESC");
				Field4 fieldUseScore = new Field4(codeBaseData, "USE_SCORE");
				Field4 fieldThreshold = new Field4(codeBaseData, "THRESHOLD");
				Field4 fieldFolderID = new Field4(codeBaseData, "FOLDER_ID");

				// Walks the whole table rather than one folder, because the chosen filters may
				// come from any folder.
				codeBaseData.top();

				while (codeBaseData.eof() == 0)
				{
					if (fieldType.getInt() == 1)
					{
						Xceed.Grid.DataRow r = null;
						
						if ((selectedIDs.GetByID(fieldID.getInt()) != null))
						{
							r = this.gridSelected.DataRows.AddNew();

							r.Cells["IMAGE"].Value = 0;
							r.Cells["NAME"].Value = fieldName.str();
							r.Cells["DESC"].Value = fieldDesc.str();

							if (fieldUseScore.getInt() == 1)
								r.Cells["THRESHOLD"].Value = fieldThreshold.getInt();

							// The row's folder is resolved from the record's FOLDER_ID, so
							// btnDelOne_Click can later tell whether the filter belongs to the
							// folder on show.
							r.Tag = new PP_FolderItem(
								currentFolder.Component.GetFolder(fieldFolderID.getInt()),
								fieldID.getInt().ToString());

							r.EndEdit();
						}
					}

					codeBaseData.skip(1);
				}

				codeBaseData.close();

				this.gridSelected.EndInit();
				this.gridSelected.Width += 1;
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Shows the filter context menu for a grid or one of its cells, with sender being the
		/// control that got the mouse or key event and pt relative to it.
		/// </summary>
		private void ShowItemContextMenu(object sender, Point pt)
		{
			try
			{
				Xceed.Grid.GridControl activeGrid = this.GetActiveGrid(sender);
				// The menu handlers have no sender grid of their own, so they read the target grid
				// back from this Tag.
				this.contextMenuBarItems.Tag = activeGrid;

				if (sender is Xceed.Grid.DataCell)
				{
					DataCell cell = (DataCell)sender;

					activeGrid.SelectedRows.Clear();
					// A right-click on a cell replaces the selection with just that cell's row and
					// makes it current, so the menu acts on that row.
					activeGrid.SelectedRows.Add(((Xceed.Grid.Cell)cell).ParentRow);
					activeGrid.CurrentRow = ((Xceed.Grid.Cell)cell).ParentRow;

					// The point is converted from the sender's coordinates to screen and then to
					// this control's coordinates, where the menu bar is placed.
					pt = ((VisualGridElement)cell).PointToScreen(pt);
					pt = this.PointToClient(pt);
				}
				else
				{
					pt = activeGrid.PointToScreen(pt);
					pt = this.PointToClient(pt);
				}

				this.contextMenuItemProperties.Visible = (activeGrid.SelectedRows.Count > 0);
				this.contextMenuItemSep1.Visible = (activeGrid.SelectedRows.Count > 0);
				// Rename, delete, duplicate and move apply only to the available grid; on the
				// selected grid the menu offers just properties and refresh.
				this.contextMenuItemRename.Visible = (activeGrid.SelectedRows.Count > 0) &&
					!(activeGrid == this.gridSelected);
				this.contextMenuItemDelete.Visible = (activeGrid.SelectedRows.Count > 0) &&
					!(activeGrid == this.gridSelected);
				this.contextMenuItemDuplicate.Visible = (activeGrid.SelectedRows.Count > 0) &&
					!(activeGrid == this.gridSelected);
				this.contextMenuItemMove.Visible = (activeGrid.SelectedRows.Count > 0) &&
					!(activeGrid == this.gridSelected);
				this.contextMenuItemSep2.Visible = (activeGrid.SelectedRows.Count > 0) &&
					!(activeGrid == this.gridSelected);

				//If selected folder is the predefined folder apply certain restrictions
				//on user actions.
				if (this.treeviewItems.SelectedItem.Text.Equals(ResourceUtils.GetString(
					"FRM_SELECTFILTER_PREDEFINED_FOLDERNAME")))
				{
					this.contextMenuItemRename.Visible = false;
					this.contextMenuItemDelete.Visible = false;
					this.contextMenuItemDuplicate.Visible = false;
					this.contextMenuItemMove.Visible = false;
					this.contextMenuItemSep2.Visible = false;
				}

				//Position context menu at last mouse location and show it
				this.contextMenuBarItems.Parent = this;
				// The menu bar is shrunk to zero size and its popup parent item hidden, then moved
				// to the point, so only the opened dropdown appears, anchored there.
				this.contextMenuBarItems.Dock = DockStyle.None;
				this.contextMenuBarItems.Left = 0;
				this.contextMenuBarItems.Top = 0;
				this.contextMenuBarItems.Width = 0;
				this.contextMenuBarItems.Height = 0;
				this.contextMenuItemParent.FitHeightToLayout = false;
				this.contextMenuItemParent.FitWidthToLayout = false;
				this.contextMenuItemParent.Visible = false;

				this.contextMenuBarItems.Left = pt.X;
				this.contextMenuBarItems.Top = pt.Y;

				this.contextMenuItemParent.OpenDropDown();
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Maps a grid, data row or data cell sender to its grid; any other sender gives null.
		/// </summary>
		private Xceed.Grid.GridControl GetActiveGrid(object sender)
		{
			if (sender is Xceed.Grid.GridControl)
			{
				return (Xceed.Grid.GridControl)sender;
			}
			else if (sender is Xceed.Grid.DataRow)
			{
				return (sender as Xceed.Grid.DataRow).GridControl;
			}
			else if (sender is Xceed.Grid.DataCell)
			{
				return (sender as Xceed.Grid.DataCell).GridControl;
			}
			else
				return null;
		}
		#endregion

		#region Private methodes
		/// <summary>
		/// Builds the ID set from the rows now in gridSelected by way of GetData; the description
		/// is not used.
		/// </summary>
		private PP_SelectedItems GetSelectedIDs()
		{
			PP_SelectedItems selectedIDs = new PP_SelectedItems();
			string IDs = "";
			string Description = null;

			this.GetData(out IDs, out Description);

			foreach (string strID in IDs.Split("|".ToCharArray()))
			{
				if (strID.Length != 0)
				{
					try
					{
						int ID = System.Convert.ToInt32(strID);

						// Only the ID matters for the GetByID lookups in the fill methods, so the
						// other two values are left empty.
						selectedIDs.Add(ID, "", "");
					}
					catch {}
				}
			}

			return selectedIDs;
		}

		/// <summary>
		/// Same parsing as GetSelectedIDs, but from a saved data string; SetData uses it before any
		/// grid is filled.
		/// </summary>
		private PP_SelectedItems CreateSelectedIDs(string Data)
		{
			PP_SelectedItems selectedIDs = new PP_SelectedItems();

			foreach (string strID in Data.Split("|".ToCharArray()))
			{
				if (strID.Length != 0)
				{
					// Convert.ToInt32 throws for text that is not a number or is outside the Int32
					// range; such parts are skipped.
					try
					{
						int ID = System.Convert.ToInt32(strID);

						selectedIDs.Add(ID, "", "");
					}
					catch {}
				}
			}

			return selectedIDs;
		}
		#endregion
		#region Private events
		/// <summary>
		/// Pushes the add and remove buttons down to about the middle of the column. At a height of
		/// 316 the spacer is 158 - 42 = 116, so the buttons occupy 116 to 180.
		/// </summary>
		private void panelButtons_SizeChanged(object sender, System.EventArgs e)
		{
			this.panelButtonsTop.Height = this.panelButtons.Height / 2 - 42;
		}
		/// <summary>
		/// Gives the available and selected panels about equal widths around the button column.
		/// With widths 264, 68 and 233 the sum is 565, so panelAvail becomes 282 - 34 = 248 and
		/// panelSel, which fills the rest, gets 249.
		/// </summary>
		private void ucCondMsgLanguage_Resize(object sender, System.EventArgs e)
		{
			this.panelAvail.Width = (this.panelAvail.Width +
				this.panelButtons.Width + this.panelSel.Width) / 2 - this.panelButtons.Width / 2;
		}

		/// <summary>
		/// Swaps the open-folder icon to the newly selected node and lists that node's filters;
		/// with no selection the available grid is simply cleared.
		/// </summary>
		private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
		{
			//We only want one open folder icon to be visible at a time
			if (this.treeviewItems.SelectedItem != null)
			{
				// The previous node goes back to the closed icon before the new one is marked.
				if (this.LastSelectedItem != null)
					this.LastSelectedItem.ImageIndex = 0;

				// Nodes with image index 2 or more keep their own icon and are not remembered, so
				// they are never reset to 0 later.
				if (this.treeviewItems.SelectedItem.ImageIndex < 2)
				{
					this.treeviewItems.SelectedItem.ImageIndex = 1;

					this.LastSelectedItem = (Xceed.SmartUI.Controls.TreeView.Node)this.treeviewItems.SelectedItem;
				}

				//Get all items in the selected folder
				this.FillItemList(
					(PP_Folder)this.treeviewItems.SelectedItem.Tag, this.GetSelectedIDs());
			}
			else
				this.gridAvailable.DataRows.Clear();
		}
		/// <summary>
		/// Add is available only while at least one row is selected in the available grid.
		/// </summary>
		private void gridAvailable_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			this.btnAddOne.Enabled = (this.gridAvailable.SelectedRows.Count > 0);
		}
		private void gridSelected_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			this.btnDelOne.Enabled = (this.gridSelected.SelectedRows.Count > 0);
		}
		/// <summary>
		/// Moves every selected available row into gridSelected; it also handles double-clicks on
		/// any available cell.
		/// </summary>
		private void btnAddOne_Click(object sender, System.EventArgs e)
		{
			try
			{
				Xceed.Grid.DataRow avail, sel;

				this.gridAvailable.BeginInit();
				this.gridSelected.BeginInit();

				// The loop always takes the first selected row and relies on removing that row
				// from the grid to drop it from SelectedRows; otherwise it would never end.
				while (this.gridAvailable.SelectedRows.Count > 0)
				{
					avail = (Xceed.Grid.DataRow)this.gridAvailable.SelectedRows[0];

					sel = this.gridSelected.DataRows.AddNew();

					// Values are copied by field name, which works because both grids define the
					// same NAME, DESC, IMAGE and THRESHOLD columns.
					foreach (Xceed.Grid.Column col in this.gridAvailable.Columns)
						sel.Cells[col.FieldName].Value = avail.Cells[col.FieldName].Value;

					sel.Tag = avail.Tag;

					sel.EndEdit();

					this.gridAvailable.DataRows.Remove(avail);
				}

				this.gridAvailable.EndInit();
				this.gridSelected.EndInit();
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Removes every selected row from gridSelected, putting it back into gridAvailable only
		/// when it belongs to the folder now listed; it also handles double-clicks on selected
		/// cells.
		/// </summary>
		private void btnDelOne_Click(object sender, System.EventArgs e)
		{
			try
			{
				Xceed.Grid.DataRow sel, avail;
				PP_FolderItem item;

				this.gridAvailable.BeginInit();
				this.gridSelected.BeginInit();

				while (this.gridSelected.SelectedRows.Count > 0)
				{
					bool visible = true;
					sel = (Xceed.Grid.DataRow)this.gridSelected.SelectedRows[0];

					// Only a filter of the current folder goes back to the avail filters
					if (this.gridAvailable.Enabled)
					{
						// A filter from another folder is only dropped from the selection; it
						// reappears once its own folder is listed, since FillItemList leaves out
						// only selected IDs.
						item = (PP_FolderItem)sel.Tag;
						if ((this.treeviewItems.SelectedItem != null) &&
							(item.Folder.FolderID == (this.treeviewItems.SelectedItem.Tag as PP_Folder).FolderID))
						{
							visible = false;
						}
					}

					if (visible == false)
						avail = this.gridAvailable.DataRows.AddNew();
					else
						avail = null;

					if (avail != null)
					{
						foreach (Xceed.Grid.Column col in this.gridAvailable.Columns)
							avail.Cells[col.FieldName].Value = sel.Cells[col.FieldName].Value;

						avail.Tag = sel.Tag;

						avail.EndEdit();
					}

					this.gridSelected.DataRows.Remove(sel);
				}

				this.gridAvailable.EndInit();
				this.gridSelected.EndInit();
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Runs the new-item wizard for a WORD item in the selected folder and, when the wizard
		/// reports success, reloads that folder's list.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.treeviewItems.SelectedItem != null)
				{
					PP_Folder currentFolder = this.treeviewItems.SelectedItem.Tag as PP_Folder;
					if (currentFolder != null)
					{
						if (currentFolder.NewItemWizard(
							ResourceUtils.GetString("PP4_FILTERS_WIZARD_CAPTION"),
							"", "WORD", false))
						{
							this.FillItemList(currentFolder, this.GetSelectedIDs());
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex);
				dlg.ShowDialog();
			}

		}
		/// <summary>
		/// Creates a subfolder under the selected node's folder, or under this.Folder when nothing
		/// is selected, and on success rebuilds the whole tree from this.Folder.
		/// </summary>
		private void btnNewFolder_Click(object sender, System.EventArgs e)
		{
			PP_Folder parentFolder = this.Folder;
			PP_Folder newFolder;

			if (this.treeviewItems.SelectedItem != null)
				parentFolder = this.treeviewItems.SelectedItem.Tag as PP_Folder;

			if (parentFolder.CreateSubFolder(out newFolder))
				this.FillFolderList(this.Folder);
		}


		/// <summary>
		/// Forwards each typed character to a search on the NAME column; any error during the
		/// search is ignored.
		/// </summary>
		private void gridAvailable_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (this.gridAvailableSearch == null)
					this.gridAvailableSearch = new GridSearch(this.gridAvailable, "NAME");

				this.gridAvailableSearch.DoSearch(e.KeyChar);
			}
			catch { }
		}
		private void gridSelected_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (this.gridSelectedSearch == null)
					this.gridSelectedSearch = new GridSearch(this.gridSelected, "NAME");

				this.gridSelectedSearch.DoSearch(e.KeyChar);
			}
			catch { }
		}
		/// <summary>
		/// Opens the context menu from the keyboard's Apps key; both grids and all their cells
		/// route here.
		/// </summary>
		private void gridAvailable_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode != Keys.Apps)
					return;

				Xceed.Grid.GridControl grid = this.GetActiveGrid(sender);

				// The grid's Left and Top are passed as the point, so the menu opens near the
				// grid's corner rather than at a row.
				ShowItemContextMenu(sender, new Point(grid.Left, grid.Top));
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Only the right mouse button opens the menu, at the click position relative to the
		/// sender.
		/// </summary>
		private void gridAvailable_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button != MouseButtons.Right)
					return;

				ShowItemContextMenu(sender, new Point(e.X, e.Y));
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Checks a new filter name typed into a NAME cell and writes it to PP4_FILTERS; setting
		/// e.Cancel rejects the edit.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, LeavingEditEventArgs e)
		{
			try
			{
				if (this.Loading)
					return;

				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
					return;

				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
				Xceed.Grid.DataCell cell = (Xceed.Grid.DataCell)sender;
				PP_FolderItem renameItem;

				renameItem = (PP_FolderItem)cell.ParentRow.Tag;
				// Cell navigation, turned on by the rename command, is switched off again whether
				// the edit is accepted or not.
				grid.AllowCellNavigation = false;

				//Cancel if no change
				if ((e.NewValue == cell.Value))
				{
					e.Cancel = true; return;
				}

				//Check if name is valid
				if ((e.NewValue).ToString().Trim().Length == 0)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_NONAMESPECIFIED"),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true; return;
				}
				// Names longer than 100 characters are refused; length is counted before trimming.
				if ((e.NewValue).ToString().Length > 100)
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_TOOLONG"),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true; return;
				}

				//Check if it exists
				foreach (Xceed.Grid.DataRow r in grid.DataRows)
				{
					// A clash is any other row in the same grid whose name matches ignoring case;
					// rows of other folders are not checked.
					if (!(r.Cells["NAME"]).Equals(sender) &&
						(r.Cells["NAME"].Value).ToString().ToUpper().Equals(
						(e.NewValue).ToString().ToUpper()))
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_EXISTS",
							(e.NewValue).ToString()),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true; return;
					}
				}

				//Rename
				Data4 codeBaseData = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dlg = new frmDataError(Folder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return;
				}

				Field4 fieldName = new Field4(codeBaseData, "NAME");

				// The record is found by ID through the TAG_PK index, where a seek result of 0
				// means found.
				codeBaseData.select("TAG_PK");

				if (codeBaseData.seek(System.Convert.ToInt32(renameItem.ID)) == 0)
				{
					// The table is locked only around the name assignment.
					codeBaseData.lockAll();
					fieldName.assignUnicode((e.NewValue).ToString());
					codeBaseData.unlock();
				}
				else
				{
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString(
						"ALLFORMS_ERR_DB_ITEMNOTFOUND", cell.ParentRow.Cells["NAME"].Value.ToString()),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				codeBaseData.close();
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Turns cell navigation back off when an edit ends, so the grid is again navigated only by
		/// whole rows.
		/// </summary>
		private void celldataRowTemplate1column11_EditLeft(object sender, EditLeftEventArgs e)
		{
			if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
				return;

			Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
			grid.AllowCellNavigation = false;
		}

		/// <summary>
		/// Opens the property pages for the first selected filter and reloads the list when the
		/// dialog reports a change.
		/// </summary>
		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				//Open filter properties
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
					return;

				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				if (grid.SelectedRows.Count > 0)
				{
					PP_Folder folder = (PP_Folder)this.treeviewItems.SelectedItem.Tag;
					// Property pages are those the component describes for WORD items; with none,
					// nothing opens.
					Control[] pg = folder.Component.ComponentDescriptor.GetItemPropertyPages("WORD");
					PP_FolderItem foldItem = (PP_FolderItem)((Xceed.Grid.DataRow)grid.SelectedRows[0]).Tag;

					if ((pg != null) &&
						folder.ItemProperties(this.FindForm(), pg, foldItem.ID,
						ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_CAPTION",
						((Xceed.Grid.DataRow)grid.SelectedRows[0]).Cells["NAME"].Value.ToString()),
						ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLE"),
						ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLEDESC"),
						"", "", false))
					{
						FillItemList(folder, this.GetSelectedIDs());
					}
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Makes the NAME cell of the first selected row editable and starts editing it;
		/// DataCellName_LeavingEdit then checks and saves the new name.
		/// </summary>
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
					return;

				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				if (grid.SelectedRows.Count > 0)
				{
					grid.AllowCellNavigation = true;

					Xceed.Grid.DataRow r = (Xceed.Grid.DataRow)grid.SelectedRows[0];

					((Xceed.Grid.DataCell)r.Cells["NAME"]).ReadOnly = false;
					r.Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Copies the first selected filter under a new ID and a free name, copies its element
		/// rows, then reloads the list.
		/// </summary>
		private void contextMenuItemDuplicate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				//Duplicate filter
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
					return;

				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				if (grid.SelectedRows.Count > 0)
				{
					PP_FolderItem foldItem = (PP_FolderItem)((Xceed.Grid.DataRow)grid.SelectedRows[0]).Tag;
					int Count = 1;
					string strName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME",
						((Xceed.Grid.DataRow)grid.SelectedRows[0]).Cells["NAME"].Value.ToString());

					// Each pass tries the alternate-name template with the counter 1, 2, 3 and so
					// on until no PP4_FILTERS record has that name, so the loop can run many times
					// in a crowded table.
					while (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "NAME", strName, true))
					{
						strName = ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME",
							((Xceed.Grid.DataRow)grid.SelectedRows[0]).Cells["NAME"].Value.ToString(), Count.ToString());
						Count++;
					}

					ProgressFormEx savingProgress = new ProgressFormEx(
						ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
					// The new key is taken from PP4_FILTERS' FLT_ID column and used for both the
					// filter record and its element rows.
					int PK = DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID");

					// The copy receives the new ID and name, and creation and last-modified stamps
					// in yyyyMMddHHmmss format for the current user.
					if (!DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase, "PP4_FILTERS",
						"FLT_ID=" + foldItem.ID, "FLT_ID", PK.ToString(),
						"NAME", strName,
						"C_DATE", System.DateTime.Now.ToString("yyyyMMddHHmmss"),
						"C_USER", Folder.Component.Computer.User.Username,
						"LM_DATE", System.DateTime.Now.ToString("yyyyMMddHHmmss"),
						"LM_USER", Folder.Component.Computer.User.Username))
					{
						savingProgress.CloseIt();
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString(
							"ALLFORMS_ERR_DB_WRITING", "Failed to write filter entry"),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
					{
						// Element rows are copied only after the filter record was written, and
						// the result of this second copy is not checked.
						DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS",
							"FLT_ID=" + foldItem.ID, "FLT_ID", PK.ToString());
					}

					savingProgress.CloseIt();

					if ((this.treeviewItems.SelectedItem.Tag != null) && (this.treeviewItems.SelectedItem.Tag is PP_Folder))
					{
						FillItemList((PP_Folder)this.treeviewItems.SelectedItem.Tag, this.GetSelectedIDs());
					}
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Moves the first selected filter to a folder chosen in a dialog by rewriting its
		/// FOLDER_ID, then drops the row from the grid.
		/// </summary>
		private void contextMenuItemMove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				//Move
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
					return;

				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				if (grid.SelectedRows.Count > 0)
				{
					frmMoveToFolder dlg = new frmMoveToFolder(this.Folder, true);

					if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						Xceed.Grid.DataRow r = (Xceed.Grid.DataRow)grid.SelectedRows[0];
						// The name check that follows looks only inside dlg.DestinationFolder; a
						// filter of the same name in another folder is allowed.
						PP_FolderItem item = (PP_FolderItem)r.Tag;

						// Check if exists in target...
						if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase,
							"PP4_FILTERS", "NAME",
							((Xceed.Grid.CellRow)r).Cells["NAME"].Value.ToString(),
							true, "FOLDER_ID", dlg.DestinationFolder.FolderID))
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString(
								"FRM_MAINFORM_DRAGDROP_ERROR_ITEMEXISTSINFOLDER",
								((Xceed.Grid.CellRow)r).Cells["NAME"].Value.ToString(), dlg.DestinationFolder.Name),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						Data4 codeBaseData = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTERS");
						if (Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError fderr = new frmDataError(Folder.Component.Computer.Codebase);
							fderr.ShowDialog();
							fderr.Dispose();
							return;
						}

						Field4 fieldFolderID = new Field4(codeBaseData, "FOLDER_ID");

						codeBaseData.select("TAG_PK");

						if (codeBaseData.seek(System.Convert.ToInt32(item.ID)) == 0)
						{
							codeBaseData.lockAll();
							// Only FOLDER_ID is rewritten; the filter keeps its ID, and its row
							// leaves this grid because it no longer belongs to the listed folder.
							fieldFolderID.assignInt(dlg.DestinationFolder.FolderID);
							codeBaseData.unlock();

							r.Remove();
						}
						else
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString(
								"ALLFORMS_ERR_DB_ITEMNOTFOUND", ((Xceed.Grid.CellRow)r).Cells["NAME"].Value.ToString()),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						codeBaseData.close();
					}
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Deletes the first selected filter and its elements from the tables after a Yes answer,
		/// then removes its row from the grid.
		/// </summary>
		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				//Delete
				if (this.Loading)
					return;

				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl))
					return;

				DialogResult Response;
				Xceed.Grid.DataRow r;
				PP_FolderItem item;
				ProgressFormEx progress;
				Xceed.Grid.GridControl grid = (Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				if (grid.SelectedRows.Count > 0)
				{
					r = (Xceed.Grid.DataRow)grid.SelectedRows[0];
					item = (PP_FolderItem)r.Tag;

					//Confirm deletion
					Response = MessageBox.Show(this.FindForm(), ResourceUtils.GetString(
						"PP4_FILTERS_TASKLIST_DELETE_CONFIRM", ((Xceed.Grid.CellRow)r).Cells["NAME"].Value.ToString()),
						ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

					if (Response != DialogResult.Yes)
					{
						return;
					}

					//Delete
					progress = new ProgressFormEx((Control)this.FindForm(),
						ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"), false);

					// Both tables are cleared through their TAG_PK index by the same ID, first the
					// filter record and then its elements.
					DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_FILTERS", "TAG_PK", System.Convert.ToInt32(item.ID));
					DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS", "TAG_PK", System.Convert.ToInt32(item.ID));

					r.Remove();

					progress.CloseIt();
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}
		/// <summary>
		/// Reloads the available list for the selected node, keeping the current selection out of
		/// it.
		/// </summary>
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if ((this.treeviewItems.SelectedItem.Tag != null) && (this.treeviewItems.SelectedItem.Tag is PP_Folder))
				{
					FillItemList((PP_Folder)this.treeviewItems.SelectedItem.Tag, this.GetSelectedIDs());
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}
		#endregion
		#region InitializeComponent
		/// <summary>
		/// Builds the layout from left to right: folder tree, splitter, available panel, button
		/// column and the selected panel filling the rest. Both grids use the same NAME, DESC,
		/// IMAGE and THRESHOLD field names, which the row-copy loops rely on. Double-clicking an
		/// available cell adds its row, and double-clicking a selected cell removes it. Both grids,
		/// and every cell, share the MouseUp and KeyUp handlers that open the context menu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondSubjectInFilter));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelAvail = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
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
			this.winPanel4 = new Xceed.Editors.WinPanel();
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
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.winPanel5 = new Xceed.Editors.WinPanel();
			this.lblSel = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnDelOne = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnAddOne = new Xceed.Editors.WinButton();
			this.panelButtonsTop = new System.Windows.Forms.Panel();
			this.panelButtonsLeft = new System.Windows.Forms.Panel();
			this.panelButtonsRight = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.imagelistTree = new System.Windows.Forms.ImageList(this.components);
			this.winPanel3 = new Xceed.Editors.WinPanel();
			this.lblFolders = new System.Windows.Forms.Label();
			this.btnNewFolder = new Xceed.Editors.WinButton();
			this.splitter1 = new System.Windows.Forms.Splitter();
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
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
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
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelAvail.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.winPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			this.panelSel.SuspendLayout();
			this.winPanel2.SuspendLayout();
			this.winPanel5.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
			this.winPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor4.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(20, 264);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(24, 232);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelAvail
			// 
			this.panelAvail.Controls.Add(this.winPanel1);
			this.panelAvail.Controls.Add(this.winPanel4);
			this.panelAvail.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAvail.Location = new System.Drawing.Point(151, 24);
			this.panelAvail.Name = "panelAvail";
			this.panelAvail.Size = new System.Drawing.Size(264, 316);
			this.panelAvail.TabIndex = 18;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedThin;
			this.winPanel1.Controls.Add(this.gridAvailable);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 20);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(264, 296);
			this.winPanel1.TabIndex = 20;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.gridAvailable.Size = new System.Drawing.Size(262, 294);
			this.gridAvailable.TabIndex = 19;
			this.gridAvailable.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridAvailable.SelectedRowsChanged += new System.EventHandler(this.gridAvailable_SelectedRowsChanged);
			this.gridAvailable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.gridAvailable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.gridAvailable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridAvailable_KeyPress);
			// 
			// colAvailName
			// 
			this.colAvailName.VisibleIndex = 1;
			this.colAvailName.Initialize("NAME", typeof(string));
			// 
			// colAvailDesc
			// 
			this.colAvailDesc.VisibleIndex = 2;
			this.colAvailDesc.Width = 200;
			this.colAvailDesc.Initialize("DESC", typeof(string));
			// 
			// colAvailImage
			// 
			this.colAvailImage.CanBeSorted = false;
			this.colAvailImage.Title = "";
			this.colAvailImage.VisibleIndex = 0;
			this.colAvailImage.Width = 18;
			this.colAvailImage.Initialize("IMAGE", typeof(int));
			// 
			// colAvailThreshold
			// 
			this.colAvailThreshold.VisibleIndex = 3;
			this.colAvailThreshold.Width = 75;
			this.colAvailThreshold.Initialize("THRESHOLD", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.celldataRowTemplate1column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column1.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column11.Initialize("DESC");
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column12.Initialize("IMAGE");
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate1column13.Initialize("THRESHOLD");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column11.Initialize("DESC");
			this.cellcolumnManagerRow1column12.Initialize("IMAGE");
			this.cellcolumnManagerRow1column13.Initialize("THRESHOLD");
			// 
			// winPanel4
			// 
			this.winPanel4.Controls.Add(this.lblAvail);
			this.winPanel4.Controls.Add(this.btnNew);
			this.winPanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel4.Location = new System.Drawing.Point(0, 0);
			this.winPanel4.Name = "winPanel4";
			this.winPanel4.Size = new System.Drawing.Size(264, 20);
			this.winPanel4.TabIndex = 23;
			this.winPanel4.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.gridSelected.Size = new System.Drawing.Size(231, 294);
			this.gridSelected.TabIndex = 19;
			this.gridSelected.SelectedRowsChanged += new System.EventHandler(this.gridSelected_SelectedRowsChanged);
			this.gridSelected.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.gridSelected.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.gridSelected.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridSelected_KeyPress);
			// 
			// colSelName
			// 
			this.colSelName.VisibleIndex = 1;
			this.colSelName.Initialize("NAME", typeof(string));
			// 
			// colSelDesc
			// 
			this.colSelDesc.VisibleIndex = 2;
			this.colSelDesc.Width = 200;
			this.colSelDesc.Initialize("DESC", typeof(string));
			// 
			// colSelImage
			// 
			this.colSelImage.CanBeSorted = false;
			this.colSelImage.Title = "";
			this.colSelImage.VisibleIndex = 0;
			this.colSelImage.Width = 18;
			this.colSelImage.Initialize("IMAGE", typeof(int));
			// 
			// colSelThreshold
			// 
			this.colSelThreshold.VisibleIndex = 3;
			this.colSelThreshold.Width = 75;
			this.colSelThreshold.Initialize("THRESHOLD", typeof(int));
			// 
			// dataRowTemplate2
			// 
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column11);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column12);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column13);
			this.celldataRowTemplate2column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.DataCellName_LeavingEdit);
			this.celldataRowTemplate2column1.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column1.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.celldataRowTemplate1column11_EditLeft);
			this.celldataRowTemplate2column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column1.Initialize("NAME");
			this.celldataRowTemplate2column11.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column11.Initialize("DESC");
			this.celldataRowTemplate2column12.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column12.Initialize("IMAGE");
			this.celldataRowTemplate2column13.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridAvailable_KeyUp);
			this.celldataRowTemplate2column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridAvailable_MouseUp);
			this.celldataRowTemplate2column13.Initialize("THRESHOLD");
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.AllowColumnReorder = false;
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column13);
			this.columnManagerRow2.Height = 16;
			this.cellcolumnManagerRow2column1.Initialize("NAME");
			this.cellcolumnManagerRow2column11.Initialize("DESC");
			this.cellcolumnManagerRow2column12.Initialize("IMAGE");
			this.cellcolumnManagerRow2column13.Initialize("THRESHOLD");
			// 
			// panelSel
			// 
			this.panelSel.Controls.Add(this.winPanel2);
			this.panelSel.Controls.Add(this.winPanel5);
			this.panelSel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSel.Location = new System.Drawing.Point(483, 24);
			this.panelSel.Name = "panelSel";
			this.panelSel.Size = new System.Drawing.Size(233, 316);
			this.panelSel.TabIndex = 20;
			// 
			// winPanel2
			// 
			this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedThin;
			this.winPanel2.Controls.Add(this.gridSelected);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(0, 20);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(233, 296);
			this.winPanel2.TabIndex = 20;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// winPanel5
			// 
			this.winPanel5.Controls.Add(this.lblSel);
			this.winPanel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel5.Location = new System.Drawing.Point(0, 0);
			this.winPanel5.Name = "winPanel5";
			this.winPanel5.Size = new System.Drawing.Size(233, 20);
			this.winPanel5.TabIndex = 29;
			this.winPanel5.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblSel
			// 
			this.lblSel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSel.Location = new System.Drawing.Point(0, 0);
			this.lblSel.Name = "lblSel";
			this.lblSel.Size = new System.Drawing.Size(233, 20);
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
			this.panelButtons.Controls.Add(this.picCaption);
			this.panelButtons.Controls.Add(this.picCategory);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtons.Location = new System.Drawing.Point(415, 24);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(68, 316);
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
			this.btnDelOne.TabIndex = 20;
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
			this.btnAddOne.TabIndex = 19;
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
			this.panelButtonsLeft.Size = new System.Drawing.Size(4, 316);
			this.panelButtonsLeft.TabIndex = 2;
			// 
			// panelButtonsRight
			// 
			this.panelButtonsRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsRight.Location = new System.Drawing.Point(64, 0);
			this.panelButtonsRight.Name = "panelButtonsRight";
			this.panelButtonsRight.Size = new System.Drawing.Size(4, 316);
			this.panelButtonsRight.TabIndex = 3;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.treeviewItems);
			this.panel4.Controls.Add(this.winPanel3);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 24);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(148, 316);
			this.panel4.TabIndex = 22;
			// 
			// treeviewItems
			// 
			this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeviewItems.ItemsImageList = this.imagelistTree;
			this.treeviewItems.Location = new System.Drawing.Point(0, 20);
			this.treeviewItems.Name = "treeviewItems";
			this.treeviewItems.Size = new System.Drawing.Size(148, 296);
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
			// winPanel3
			// 
			this.winPanel3.Controls.Add(this.lblFolders);
			this.winPanel3.Controls.Add(this.btnNewFolder);
			this.winPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel3.Location = new System.Drawing.Point(0, 0);
			this.winPanel3.Name = "winPanel3";
			this.winPanel3.Size = new System.Drawing.Size(148, 20);
			this.winPanel3.TabIndex = 28;
			this.winPanel3.UIStyle = Xceed.UI.UIStyle.Office2003;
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
			this.splitter1.Size = new System.Drawing.Size(3, 316);
			this.splitter1.TabIndex = 23;
			this.splitter1.TabStop = false;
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
			// numericEditor1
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
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																																							this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(716, 24);
			this.contextMenuBarItems.TabIndex = 108;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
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
			// ucCondSubjectInFilter
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelSel);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelAvail);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucCondSubjectInFilter";
			this.Size = new System.Drawing.Size(716, 340);
			this.Resize += new System.EventHandler(this.ucCondMsgLanguage_Resize);
			this.panelAvail.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.winPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			this.panelSel.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			this.winPanel5.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
			this.winPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor4.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
