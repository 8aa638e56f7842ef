/*
 * Edits a rule condition that matches messages against a chosen set of filters. The tree on the
 * left lists filter folders. The middle grid shows the type-3 records of the selected folder, read
 * from the PP4_FILTERS table. The right grid holds the chosen filters. SetData parses a
 * pipe-separated string of flag tokens and filter IDs, fills the chosen grid and then the tree;
 * selecting a node rebuilds the available grid, leaving out anything already chosen. GetData
 * writes the same format back, and GetSelectedIDs reuses it so each refill knows the current
 * choice. Context-menu handlers change filter records in the database directly.
 */
using System;
using System.Collections;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucCondRecipientInFilter.
	/// </summary>
	public partial class ucCondRecipientInFilter : ucBaseRuleDialog
	{
		/// <summary>
		/// Node currently marked with image index 1. The selection handler resets it to 0 when
		/// another node is picked.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.Node LastSelectedItem=null;
		
		/// <summary>
		/// Parent folder of the filters component, set by SetData. Database handlers use it to
		/// reach the Codebase connection, and new-folder creation uses it as the default folder and
		/// as the root when the tree is rebuilt.
		/// </summary>
		private Utils.PP_Folder Folder=null;
		private BaseCondition Condition=null;
		
		/// <summary>
		/// True while FillItemList is adding rows, so the rename and delete handlers ignore events
		/// raised during the fill.
		/// </summary>
		private bool Loading=false;

		public ucCondRecipientInFilter(BaseCondition condition)
		{
			// Any exception here is shown in a dialog and swallowed, so the control can end up
			// only partly set up rather than failing to construct.
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				
				// Restores the size saved by Dispose in the designer part, so the control reopens
				// at the size the user last left it.
				Administration.Resources.ResourceUtils.UpdateFont(this);
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

				Condition=condition;
									
				lblFolders.Text=Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_LBLFOLDERS");
				lblAvail.Text=Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_LBLAVAILABLE");
				
				// The IMAGE column stores an int, which this viewer turns into an icon from
				// imagelistItems; both fill methods write 0, so every row shows the first image.
				colAvailImage.CellViewer = new Xceed.Grid.ImageViewer( imagelistItems );
				colAvailName.Title=Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_COLNAME");
				colAvailDesc.Title=Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_COLDESC");
				
				lblSel.Text=Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_LBLSELECTED");
			
				// The chosen grid uses the same image list as the available grid, so rows moved
				// between them keep their icon.
				colSelImage.CellViewer = new Xceed.Grid.ImageViewer( imagelistItems );
				colSelName.Title=Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_COLNAME");
				colSelDesc.Title=Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_COLDESC");
				
				chkXReceiver.Text=Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_CHKCHECKXRECEIVER");
				chkRfc822.Text=Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_CHKCHECKRFC822HEADERS");
				
				contextMenuItemProperties.Text=Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_EDIT");
				contextMenuItemRename.Text=Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_RENAME");
				contextMenuItemDelete.Text=Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_DELETE");
				contextMenuItemDuplicate.Text=Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_DUPLICATE");
				contextMenuItemMove.Text=Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_MOVE");
				contextMenuItemRefresh.Text=Administration.Resources.ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
				
				btnNew.Text=Administration.Resources.ResourceUtils.GetString("BTN_NEW");
				toolTip.SetToolTip(btnNew,Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_TOOLTIP_NEWITEM"));
				btnNewFolder.Text=Administration.Resources.ResourceUtils.GetString("BTN_NEW");
				toolTip.SetToolTip(btnNewFolder,Administration.Resources.ResourceUtils.GetString("ALLFORMS_TOOLTIP_NEWFOLDER"));
			}
			catch (Exception ex)
			{
				Administration.Utils.frmException frmex=new Administration.Utils.frmException(ex);
				frmex.ShowDialog();
			}
		}
		
		#region Methods

		/// <summary>
		/// Resets both checkboxes first, so a computer without the filters component leaves RFC
		/// off, X-Receiver on and both lists empty. The Folder parameter hides the field of the
		/// same name; the field is set from the component's parent folder instead.
		/// </summary>
		public override void SetData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder,string Data)
		{
			chkRfc822.Checked=false;
			chkXReceiver.Checked=true;

			// Filters are always read from the component loaded from this DLL, whatever folder the
			// rule itself belongs to.
			Utils.PP_Component ComponentFilters=Folder.Component.Computer.GetComponent("PPE_FILTERS.DLL");
			if (ComponentFilters!=null)
			{
				this.Folder=ComponentFilters.ParentFolder;
				// Flags are found by substring search on the whole string: "RFC" anywhere turns
				// RFC checking on, and "NOXREC" anywhere turns X-Receiver checking off.
				chkRfc822.Checked=!(Data.IndexOf("RFC")==-1);
				chkXReceiver.Checked=!(Data.IndexOf("NOXREC")!=-1);
				
				// The chosen grid must be filled before the tree. Loading the available list for a
				// node reads the chosen IDs back from gridSelected, and an empty grid at that
				// point would let chosen filters also appear as available.
				FillSelectedItemList(ComponentFilters.ParentFolder,CreateSelectedIDs(Data));
				FillFolderList(ComponentFilters.ParentFolder);
				
				// Selecting the first node (the root) goes through the tree's selection handler,
				// which calls FillItemList for that node.
				if (treeviewItems.Items.Count>0) treeviewItems.SelectedItem=treeviewItems.Items[0];
			}
		}

		/// <summary>
		/// Builds flags first, then one ID per chosen row. Example: RFC checked, X-Receiver
		/// checked, rows with IDs 12 and 15 named A and B give Data "RFC|12|15" and Description
		/// "A,B". With X-Receiver unchecked the same rows give "RFC|NOXREC|12|15".
		/// </summary>
		public override void GetData(out string Data,out string Description)
		{
			Data="";
			Description="";
			if (chkRfc822.Checked) Data="RFC";
			if (!chkXReceiver.Checked) 
			{
				// The separator goes in only once something is already in the string, so the
				// result never starts with "|".
				if (Data.Length>0) Data+="|";
				Data+="NOXREC";
			}

			foreach (Xceed.Grid.DataRow dataRow in this.gridSelected.DataRows)
			{
				if (Data.Length>0) Data+="|";
				// The ID comes from the PP_FolderItem in the row's Tag, which every fill and move
				// path sets, not from any visible cell.
				Data+=((Utils.PP_FolderItem)dataRow.Tag).ID.ToString();
				
				if (Description.Length>0) Description+=",";
				Description+=dataRow.Cells["NAME"].Value.ToString();
			}
		}
				
		/// <summary>
		/// Two rules must both hold: at least one filter is chosen, and at least one of the two
		/// recipient checkboxes is ticked. The first failing rule decides which message is shown,
		/// and only when ShowMessage is true.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			if (gridSelected.DataRows.Count==0) 
			{
				if (ShowMessage) System.Windows.Forms.MessageBox.Show(
					this.FindForm(),
					Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_VALIDATION_NOOPTIONSPECIFIED"),
					Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}
			if (!chkRfc822.Checked && !chkXReceiver.Checked) 
			{
				if (ShowMessage) System.Windows.Forms.MessageBox.Show(
					this.FindForm(),
					Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_VALIDATION_NORECIPIENTSPECIFIED"),
					Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Every non-empty token is converted with MiscUtils.ToInt32, and only results above zero
		/// are kept as component IDs. Flag tokens such as RFC or NOXREC are dropped only if their
		/// converted value is zero or less.
		/// </summary>
		public override int[] GetComponentIDList(Utils.PP_Folder Folder,string Data)
		{
			System.Collections.ArrayList ids=new System.Collections.ArrayList();
			foreach (string item in Data.Split("|".ToCharArray()))
			{
				if (item.Length>0)
				{
					int id=Utils.MiscUtils.ToInt32(item);
					if (id>0) ids.Add(id);
				}
			}
			return (int[])ids.ToArray(typeof(System.Int32));
		}

		/// <summary>
		/// Rewrites the IDs in OldData through TranslateIDs and keeps the token order. Tokens with
		/// no entry in the map, and non-positive values, are copied unchanged. Example: "RFC|12|15"
		/// with map {12→40} gives "RFC|40|15". Lookup uses the boxed int, so the map's keys must be
		/// boxed ints to match. The method always returns true.
		/// </summary>
		public override bool TranslateData(Utils.PP_Folder Folder,Hashtable TranslateIDs,string OldData,out string NewData)
		{
			NewData="";
			foreach (string item in OldData.Split("|".ToCharArray()))
			{
				if (item.Length>0)
				{
					int id=Utils.MiscUtils.ToInt32(item);
					if (id>0)
					{
						if (TranslateIDs.ContainsKey(id)) 
						{
							if (NewData.Length>0) NewData+="|";
							NewData+=TranslateIDs[id].ToString();
						}
						else
						{
							if (NewData.Length>0) NewData+="|";
							NewData+=item;
						}
					}
					else
					{
						if (NewData.Length>0) NewData+="|";
						NewData+=item;
					}
				}
			}
			return true;
		}
		
		#endregion
		
		#region Private Methods

		/// <summary>
		/// Rebuilds the whole tree under one root node tagged with the component folder. The root
		/// gets image index 2, which FillItemList treats as having no items to list, and which the
		/// selection handler never changes.
		/// </summary>
		private void FillFolderList(Utils.PP_Folder componentFolder)
		{
			treeviewItems.SuspendUpdate();
			treeviewItems.Items.Clear();

			Xceed.SmartUI.Controls.TreeView.Node rootNode=new Xceed.SmartUI.Controls.TreeView.Node();
			rootNode.Text=Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_PREDEFINED_FILTERCAPTION");
			rootNode.Tag=componentFolder;
			rootNode.ImageIndex=2;
			treeviewItems.Items.Add(rootNode);	
			
			// check licensing
			if (componentFolder.Component.Computer.LicenseType==Utils.PP_LicenseTypeEnum.Enterprise
				|| componentFolder.Component.Computer.LicenseType==Utils.PP_LicenseTypeEnum.AntiSpam
				|| componentFolder.Component.Computer.LicenseType==Utils.PP_LicenseTypeEnum.DisclaimersAndAntiSpam
				)
			{
				Xceed.SmartUI.Controls.TreeView.Node childNode=new Xceed.SmartUI.Controls.TreeView.Node();
				childNode.Text=Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMRECIPIENTINFILTER_PREDEFINED_FOLDERNAME");
				childNode.Tag=componentFolder;
				childNode.ImageIndex=0;
				rootNode.Items.Add(childNode);
			}
			
			// Copies the component's own folder tree below the root, so the list of folders
			// matches the main folder view.
			foreach (Xceed.SmartUI.Controls.TreeView.Node node in componentFolder.FolderNode.Items)
			{
				FillSubFolderList(node,rootNode);
			}
			treeviewItems.ResumeUpdate();
		}

		/// <summary>
		/// Recursively clones a node's Text and Tag (its PP_Folder) and all of its children. A null
		/// createUnderNode puts the copy at the top level of the tree.
		/// </summary>
		private void FillSubFolderList(Xceed.SmartUI.Controls.TreeView.Node parentNode,Xceed.SmartUI.Controls.TreeView.Node createUnderNode)
		{
			Xceed.SmartUI.Controls.TreeView.Node newNode=new Xceed.SmartUI.Controls.TreeView.Node();
			
			newNode.Text=parentNode.Text;
			newNode.ImageIndex=0;
			newNode.Tag=parentNode.Tag;

			if (createUnderNode==null)
				treeviewItems.Items.Add(newNode);
			else
				createUnderNode.Items.Add(newNode);
			
			foreach (Xceed.SmartUI.Controls.TreeView.Node node in parentNode.Items)
			{
				FillSubFolderList(node,newNode);
			}
		}

		/// <summary>
		/// Refills the available grid for one folder with type-3 filter records that are not
		/// deleted, not in selectedIDs and not record 1100003. The grid is cleared and disabled
		/// when the user lacks view rights or the selected node's image index is above 1 (the
		/// root).
		/// </summary>
		private void FillItemList(Utils.PP_Folder currentFolder,Utils.PP_SelectedItems selectedIDs)
		{
			try 
			{
				Utils.PP_FolderRights rights=currentFolder.GetFolderRights();
						
				// Creating items needs view and create rights and a folder whose ParentID is not
				// -1.
				btnNew.Enabled=rights.View && rights.Create && currentFolder.ParentID!=-1;
				// The new-folder button needs owner rights, and is off while the selected node's
				// text equals this resource string.
				btnNewFolder.Enabled=rights.Owner && !treeviewItems.SelectedItem.Text.Equals(Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEINFILTER_PREDEFINED_FOLDERNAME"));
			
				if (rights.View==false || treeviewItems.SelectedItem.ImageIndex>1)
				{
					gridAvailable.DataRows.Clear();
					this.gridAvailable.BackColor=System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
					this.gridAvailable.Enabled=false;
				}
				else
				{
					Loading=true;
					this.gridAvailable.ResetBackColor();
					this.gridAvailable.Enabled=true;

					// Opens the table through the component computer's Codebase connection; a
					// non-zero errorCode after opening shows the data-error dialog and stops the
					// fill.
					CodeBase.Data4 table=new CodeBase.Data4(currentFolder.Component.Computer.Codebase,"PP4_FILTERS");
					if (currentFolder.Component.Computer.Codebase.errorCode!=0)
					{
						Utils.frmDataError ferr=new Utils.frmDataError(currentFolder.Component.Computer.Codebase);
						ferr.ShowDialog();
						ferr.Dispose();
						return;
					}
				
					gridAvailable.DataRows.Clear();
					gridAvailable.BeginInit();

					CodeBase.Field4 fldID=new CodeBase.Field4(table,"FLT_ID");
					CodeBase.Field4 fldType=new CodeBase.Field4(table,"TYPE");
					CodeBase.Field4 fldName=new CodeBase.Field4(table,"NAME");
					CodeBase.Field4 fldDescription=new CodeBase.Field4(table,"DESC");
					CodeBase.Field4 fldFolderID=new CodeBase.Field4(table,"FOLDER_ID");
				
					CodeBase.Relate4set relateSet=new CodeBase.Relate4set(table);
					// Query expression for the CodeBase relation: records in this folder with TYPE
					// 3. A folder whose ParentID is -1 is queried as folder 0. Example: folder ID
					// 7 with a real parent gives "FOLDER_ID=7.AND.TYPE=3".
					relateSet.querySet("FOLDER_ID="+((currentFolder.ParentID!=-1)?currentFolder.FolderID.ToString():"0")+".AND.TYPE=3");
					relateSet.top();
				
					while (relateSet.eof()==0)
					{			
						if (table.deleted()==0 && fldID.getInt()!=1100003)
						{
							Xceed.Grid.DataRow row=null;
							// Already chosen filters are left out here. The same filter can then
							// never sit in both grids, which btnDelOne relies on when it puts a
							// row back.
							if (selectedIDs.GetByID(fldID.getInt())==null)
							{
								row=gridAvailable.DataRows.AddNew();
								row.Cells["IMAGE"].Value=0;
								row.Cells["NAME"].Value=fldName.str();
								row.Cells["DESC"].Value=fldDescription.str();
								// Tags the row with the folder that was passed in.
								row.Tag=new Utils.PP_FolderItem(currentFolder,fldID.getInt().ToString());
								row.EndEdit();
							}
						}
						relateSet.skip(1);
					}
					relateSet.free();
					table.close();
				
					gridAvailable.EndInit();
					// Each fill widens the grid by one pixel.
					gridAvailable.Width+=1;
					Loading=false;
				}
			}
			catch (Exception x)
			{
				Utils.frmException ex=new Utils.frmException(x);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Fills the chosen grid from the IDs parsed out of the condition data. It scans the whole
		/// table instead of one folder, because the chosen filters can come from any folder. Each
		/// row is tagged with the record's own folder, looked up by FOLDER_ID, so btnDelOne can
		/// later tell which folder a filter belongs to.
		/// </summary>
		private void FillSelectedItemList(Utils.PP_Folder currentFolder,Utils.PP_SelectedItems selectedIDs)
		{
			try 
			{
				CodeBase.Data4 table=new CodeBase.Data4(currentFolder.Component.Computer.Codebase,"PP4_FILTERS");
				if (currentFolder.Component.Computer.Codebase.errorCode!=0)
				{
					Utils.frmDataError ferr=new Utils.frmDataError(currentFolder.Component.Computer.Codebase);
					ferr.ShowDialog();
					ferr.Dispose();
					return;
				}

				gridSelected.DataRows.Clear();
				gridSelected.BeginInit();
				
				CodeBase.Field4 fldID=new CodeBase.Field4(table,"FLT_ID");
				CodeBase.Field4 fldType=new CodeBase.Field4(table,"TYPE");
				CodeBase.Field4 fldName=new CodeBase.Field4(table,"NAME");
				CodeBase.Field4 fldDescription=new CodeBase.Field4(table,"DESC");
				CodeBase.Field4 fldFolderID=new CodeBase.Field4(table,"FOLDER_ID");
					
				table.top();
				while (table.eof()==0)
				{			
					if (fldType.getInt()==3)
					{
						Xceed.Grid.DataRow row=null;
						if (selectedIDs.GetByID(fldID.getInt())!=null)
						{
							row=gridSelected.DataRows.AddNew();
							row.Cells["IMAGE"].Value=0;
							row.Cells["NAME"].Value=fldName.str();
							row.Cells["DESC"].Value=fldDescription.str();
							row.Tag=new Utils.PP_FolderItem(currentFolder.Component.GetFolder(fldFolderID.getInt()),fldID.getInt().ToString());
							row.EndEdit();
						}
					}
					table.skip(1);
				}

				table.close();
				gridSelected.EndInit();
				gridSelected.Width+=1;
			}
			catch (Exception x)
			{
				Utils.frmException ex=new Utils.frmException(x);
				ex.ShowDialog();
			}

		}

		/// <summary>
		/// Opens the shared popup menu for a grid or a grid cell. The grid is stored in the menu
		/// bar's Tag, which every menu and rename handler reads back, so the menu must have been
		/// opened at least once before those handlers do anything.
		/// </summary>
		private void ShowItemContextMenu(object sender,System.Drawing.Point pt)
		{
			try
			{
				Xceed.Grid.GridControl grid=GetActiveGrid(sender);
				this.contextMenuBarItems.Tag=grid;

				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell dataCell=(Xceed.Grid.DataCell)sender;
					// A right-click on a cell makes that row the only selection, so the menu
					// always acts on the row under the mouse.
					grid.SelectedRows.Clear();
					grid.SelectedRows.Add(dataCell.ParentRow);
					grid.CurrentRow=dataCell.ParentRow;
				
					// The point arrives in the sender's coordinates; it is taken to the screen and
					// then to this control's client area, because the menu bar is placed as a
					// child of this control.
					pt=dataCell.PointToScreen(pt);
					pt=PointToClient(pt);
				}
				else
				{
					pt=grid.PointToScreen(pt);
					pt=PointToClient(pt);
				}
			

				this.contextMenuItemProperties.Visible=grid.SelectedRows.Count>0;
				this.contextMenuItemSep1.Visible=grid.SelectedRows.Count>0;
				// Rows in the chosen grid can only be edited. Rename, delete, duplicate and move
				// appear only for the available grid.
				this.contextMenuItemRename.Visible=grid.SelectedRows.Count>0 && grid!=this.gridSelected;
				this.contextMenuItemDelete.Visible=grid.SelectedRows.Count>0 && grid!=this.gridSelected;
				this.contextMenuItemDuplicate.Visible=grid.SelectedRows.Count>0 && grid!=this.gridSelected;
				this.contextMenuItemMove.Visible=grid.SelectedRows.Count>0 && grid!=this.gridSelected;
				this.contextMenuItemSep2.Visible=grid.SelectedRows.Count>0 && grid!=this.gridSelected;

				// The predefined folder is recognised by the selected node's text. While it is
				// selected only Edit and Refresh remain, whichever grid was clicked.
				if (this.treeviewItems.SelectedItem.Text.Equals(Administration.Resources.ResourceUtils.GetString("FRM_SELECTFILTER_PREDEFINED_FOLDERNAME")))
				{
					this.contextMenuItemRename.Visible=false;
					this.contextMenuItemDelete.Visible=false;
					this.contextMenuItemDuplicate.Visible=false;
					this.contextMenuItemMove.Visible=false;
					this.contextMenuItemSep2.Visible=false;
				}
						
				// The menu bar is shrunk to zero size and moved to the click point, so only the
				// dropped-down popup of its single parent item is seen.
				this.contextMenuBarItems.Parent=this;
				this.contextMenuBarItems.Dock=System.Windows.Forms.DockStyle.None;
				this.contextMenuBarItems.Left=0;
				this.contextMenuBarItems.Top=0;
				this.contextMenuBarItems.Width=0;
				this.contextMenuBarItems.Height=0;
				this.contextMenuItemParent.FitHeightToLayout=false;
				this.contextMenuItemParent.FitWidthToLayout=false;
				this.contextMenuItemParent.Visible=false;
			
				this.contextMenuBarItems.Left=pt.X;
				this.contextMenuBarItems.Top=pt.Y;
				this.contextMenuItemParent.OpenDropDown();
			}
			catch (Exception ex)
			{
				Administration.Utils.frmException frmex=new Administration.Utils.frmException(ex);
				frmex.ShowDialog();
			}
		}

		/// <summary>
		/// Returns the grid for a grid, row or cell sender, and null for any other sender.
		/// </summary>
		private Xceed.Grid.GridControl GetActiveGrid(object sender)
		{
			if (sender is Xceed.Grid.GridControl) return (Xceed.Grid.GridControl)sender;
			else if (sender is Xceed.Grid.DataRow) return ((Xceed.Grid.GridElement)sender as Xceed.Grid.DataRow).GridControl;
			else if (sender is Xceed.Grid.DataCell) return ((Xceed.Grid.GridElement)sender as Xceed.Grid.DataCell).GridControl;
			else return null;
		}
			
		/// <summary>
		/// Round-trips through GetData, so the result reflects what is in gridSelected right now.
		/// The flag tokens RFC and NOXREC fail Convert.ToInt32, and the empty catch drops them, so
		/// only filter IDs end up in the set.
		/// </summary>
		private Utils.PP_SelectedItems GetSelectedIDs()
		{
			Utils.PP_SelectedItems selectedIDs=new Utils.PP_SelectedItems();
			
			string ids="";
			string desc=null;
			
			GetData(out ids,out desc);
			string [] itemsIDs=ids.Split("|".ToCharArray());
			foreach (string id in itemsIDs)
			{
				if (id.Length>0)
				{
					try
					{
						int intid=Convert.ToInt32(id);
						selectedIDs.Add(intid,"","");
					}
					catch
					{}
				}
			}

			return selectedIDs;
		}

		/// <summary>
		/// Same parsing as GetSelectedIDs but from a given string, used by SetData before
		/// gridSelected has any rows. For example, "RFC|12|15" gives the IDs 12 and 15.
		/// </summary>
		private Utils.PP_SelectedItems CreateSelectedIDs(string Data)
		{
			Utils.PP_SelectedItems selectedIDs=new Utils.PP_SelectedItems();
						
			string [] itemsIDs=Data.Split("|".ToCharArray());
			foreach (string id in itemsIDs)
			{
				if (id.Length>0)
				{
					try
					{
						int intid=Convert.ToInt32(id);
						selectedIDs.Add(intid,"","");
					}
					catch
					{}
				}
			}

			return selectedIDs;
		}

		#endregion
		
		#region Event Handlers
		
		private void panelButtons_SizeChanged(object sender, System.EventArgs e)
		{
			// Puts the add and remove buttons near the vertical middle. At the designer height of
			// 272 the spacer becomes 136 − 42 = 94 pixels.
			panelButtonsTop.Height=(panelButtons.Height/2)-42;
		}

		private void ucCondMsgLanguage_Resize(object sender, System.EventArgs e)
		{
			// Shares the width so the two grids come out equal; the Fill-docked chosen panel takes
			// what is left. With the designer widths 264 + 68 + 302 = 634, the available panel
			// gets 634/2 − 68/2 = 283, leaving 634 − 283 − 68 = 283 for the chosen panel.
			panelAvail.Width=(panelAvail.Width + panelButtons.Width + panelSel.Width)/2 - panelButtons.Width/2;
		}
		
		private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
		{
			if (treeviewItems.SelectedItem!=null) 
			{
				// Marks the newly selected node with image 1 and resets the last marked one to 0.
				// Only nodes with an index below 2 are marked or remembered, so the root keeps
				// image 2.
				if (LastSelectedItem!=null) LastSelectedItem.ImageIndex=0;
				if (treeviewItems.SelectedItem.ImageIndex<2)
				{
					treeviewItems.SelectedItem.ImageIndex=1;
					LastSelectedItem=(Xceed.SmartUI.Controls.TreeView.Node)treeviewItems.SelectedItem;
				}
				// Reloads the available grid for the node's folder, excluding what is currently in
				// the chosen grid.
				FillItemList((Utils.PP_Folder)treeviewItems.SelectedItem.Tag,GetSelectedIDs());
			}
			else gridAvailable.DataRows.Clear();
		}

		private void gridAvailable_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			this.btnAddOne.Enabled=gridAvailable.SelectedRows.Count>0;
		}

		private void gridSelected_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			this.btnDelOne.Enabled=gridSelected.SelectedRows.Count>0;
		}

		/// <summary>
		/// Also wired to double-click on any available cell. SelectedRows[0] is taken on each pass
		/// because removing the row shrinks the selection, so the loop ends once every selected row
		/// has moved. Values are copied column by column by field name, and the Tag moves along
		/// with the values.
		/// </summary>
		private void btnAddOne_Click(object sender, System.EventArgs e)
		{
			try
			{
				gridAvailable.BeginInit();
				gridSelected.BeginInit();

				while (gridAvailable.SelectedRows.Count>0)
				{
					Xceed.Grid.DataRow row_Avail=(Xceed.Grid.DataRow)gridAvailable.SelectedRows[0];
					Xceed.Grid.DataRow row_Select=gridSelected.DataRows.AddNew();
					foreach (Xceed.Grid.Column column in gridAvailable.Columns)
					{
						row_Select.Cells[column.FieldName].Value=row_Avail.Cells[column.FieldName].Value;
					}
					row_Select.Tag=row_Avail.Tag;
					row_Select.EndEdit();
					gridAvailable.DataRows.Remove(row_Avail);
				}
				
				gridAvailable.EndInit();
				gridSelected.EndInit();
			}
			catch (Exception x)
			{
				Utils.frmException ex=new Utils.frmException(x);
				ex.ShowDialog();
			}
		}
		
		/// <summary>
		/// Also wired to double-click on any chosen cell. A removed row goes back to the available
		/// grid only if that grid is enabled and shows the filter's own folder. Otherwise it is
		/// just dropped, and it reappears once its folder is loaded again because it is no longer
		/// among the chosen IDs.
		/// </summary>
		private void btnDelOne_Click(object sender, System.EventArgs e)
		{
			try
			{
				gridAvailable.BeginInit();
				gridSelected.BeginInit();
				
				while (gridSelected.SelectedRows.Count>0)
				{
					bool addToAvailable=false;
					
					Xceed.Grid.DataRow row_Select=(Xceed.Grid.DataRow)gridSelected.SelectedRows[0];
					if (gridAvailable.Enabled)
					{
						Utils.PP_FolderItem item=(Utils.PP_FolderItem)row_Select.Tag;
						if (treeviewItems.SelectedItem!=null && item.Folder.FolderID==((Utils.PP_Folder)treeviewItems.SelectedItem.Tag).FolderID)
						{
							addToAvailable=true;
						}
					}
					if (addToAvailable)
					{
						Xceed.Grid.DataRow row_Avail=gridAvailable.DataRows.AddNew();
						foreach (Xceed.Grid.Column column in gridAvailable.Columns)
						{
							row_Avail.Cells[column.FieldName].Value=row_Select.Cells[column.FieldName].Value;
						}
						row_Avail.Tag=row_Select.Tag;
						row_Avail.EndEdit();
					}
					gridSelected.DataRows.Remove(row_Select);
				}
				
				gridAvailable.EndInit();
				gridSelected.EndInit();
			}
			catch (Exception x)
			{
				Utils.frmException ex=new Utils.frmException(x);
				ex.ShowDialog();
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (treeviewItems.SelectedItem!=null)
				{
					Utils.PP_Folder folder=(Utils.PP_Folder)treeviewItems.SelectedItem.Tag;
					if (folder!=null)
					{
						// The list is reloaded only when the wizard reports success, so a
						// cancelled wizard leaves the grid as it is.
						if (folder.NewItemWizard(Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_CAPTION"),"","EMAIL",false))
						{
							FillItemList(folder,GetSelectedIDs());
						}
					}
				}
			}
			catch (Exception x)
			{
				Utils.frmException ex=new Utils.frmException(x);
				ex.ShowDialog();
			}
		}
		
		private void btnNewFolder_Click(object sender, System.EventArgs e)
		{
			// A new subfolder goes under the selected node's folder, or under the component folder
			// when nothing is selected.
			Utils.PP_Folder currentFolder=this.Folder;
			if (treeviewItems.SelectedItem!=null) currentFolder=(Utils.PP_Folder)treeviewItems.SelectedItem.Tag; 
			
			Utils.PP_Folder retFolder=null;
			if (currentFolder.CreateSubFolder(out retFolder))
			{
				// The tree is rebuilt from the component folder rather than patched, and no node
				// is selected again here.
				FillFolderList(this.Folder);
			}
		}
		
		private void gridAvailable_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try 
			{
				// The search helper is created on first keypress and reused, so typed characters
				// build up against the NAME column. Any error while searching is ignored.
				if (gridAvailableSearch==null) gridAvailableSearch=new QuariTo.PolicyPatrol.Email.Administration.Utils.GridSearch(this.gridAvailable,"NAME");
				gridAvailableSearch.DoSearch(e.KeyChar);
			}
			catch
			{}
		}

		Utils.GridSearch gridAvailableSearch=null;
		
		private void gridSelected_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try 
			{
				if (gridSelectedSearch==null) gridSelectedSearch=new QuariTo.PolicyPatrol.Email.Administration.Utils.GridSearch(this.gridSelected,"NAME");
				gridSelectedSearch.DoSearch(e.KeyChar);
			}
			catch
			{}
		}
		
		Utils.GridSearch gridSelectedSearch=null;

		private void gridAvailable_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// The Apps (context menu) key opens the same menu as a right-click, at the grid's
				// Left and Top values.
				if (e.KeyCode==System.Windows.Forms.Keys.Apps)
				{
					Xceed.Grid.GridControl grid=GetActiveGrid(sender);
					ShowItemContextMenu(sender,new System.Drawing.Point(grid.Left,grid.Top));
				}
			}
			catch (Exception ex)
			{
				Administration.Utils.frmException frmex=new Administration.Utils.frmException(ex);
				frmex.ShowDialog();
			}
		}

		private void gridAvailable_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.Button!=System.Windows.Forms.MouseButtons.Right) return;
				ShowItemContextMenu(sender,new System.Drawing.Point(e.X,e.Y));
			}
			catch (Exception ex)
			{
				Administration.Utils.frmException frmex=new Administration.Utils.frmException(ex);
				frmex.ShowDialog();
			}
		}
		
		/// <summary>
		/// Commits an in-place rename started from the menu. It does nothing during a fill or
		/// before the menu has stored a grid. The name must change (compared as object references),
		/// must not be blank, must be at most 100 characters untrimmed, and must not match another
		/// row's name ignoring case. Any rejection cancels the edit.
		/// </summary>
		private void DataCellName_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			try
			{
				if (Loading) return;
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;
				Xceed.Grid.GridControl grid=(Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
				Xceed.Grid.DataCell dataCell=(Xceed.Grid.DataCell)sender;
				Utils.PP_FolderItem item=(Utils.PP_FolderItem)dataCell.ParentRow.Tag;

				// Cell navigation is turned on only for the duration of a rename, and is turned
				// off again here whatever the outcome.
				grid.AllowCellNavigation=false;

				if (e.NewValue==dataCell.Value)
				{
					e.Cancel=true;
					return;
				}

				if (e.NewValue.ToString().Trim().Length==0)
				{
					System.Windows.Forms.MessageBox.Show(
						this.FindForm(),
						Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_NONAMESPECIFIED"),
						Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
					e.Cancel=true;
					return;
				}

				if (e.NewValue.ToString().Length>100)
				{
					System.Windows.Forms.MessageBox.Show(
						this.FindForm(),
						Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_TOOLONG"),
						Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
					e.Cancel=true;
					return;
				}
							
				foreach (Xceed.Grid.DataRow dataRow in grid.DataRows)
				{
					if (((Xceed.Grid.CellRow)dataRow).Cells["NAME"].Equals(sender)==false && dataRow.Cells["NAME"].Value.ToString().ToUpper().Equals(e.NewValue.ToString().ToUpper()))
					{
						System.Windows.Forms.MessageBox.Show(
							this.FindForm(),
							Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_RENAME_ITEM_NAME_EXISTS",e.NewValue.ToString()),
							Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error);
						e.Cancel=true;
						return;
					}
				}

				CodeBase.Data4 table=new CodeBase.Data4(Folder.Component.Computer.Codebase,"PP4_FILTERS");
				if (Folder.Component.Computer.Codebase.errorCode!=0)
				{
					Utils.frmDataError ferr=new Utils.frmDataError(Folder.Component.Computer.Codebase);
					ferr.ShowDialog();
					ferr.Dispose();
					return;
				}
			
				CodeBase.Field4 fldName=new CodeBase.Field4(table,"NAME");
				
				table.select("TAG_PK");
				// The record is found through the TAG_PK index by the item's ID and renamed under
				// a table-wide lock. If it is not found, a message is shown but the edit is not
				// cancelled, so the grid keeps the new text.
				if (table.seek((double)Convert.ToInt32(item.ID))==0) 
				{
					table.lockAll();
					fldName.assignUnicode(e.NewValue.ToString());
					table.unlock();
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(
						this.FindForm(),
						Administration.Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND",dataCell.ParentRow.Cells["NAME"].Value.ToString()),
						Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
				}

				table.close();
			}
			catch (Exception x)
			{
				Utils.frmException ex=new Utils.frmException(x,Folder.Component);
				ex.ShowDialog();
			}
		}
		
		/// <summary>
		/// Shared by the NAME cells of both grids: once an edit has ended, cell navigation on the
		/// menu's grid is switched off again.
		/// </summary>
		private void celldataRowTemplate1column11_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;
			Xceed.Grid.GridControl grid=(Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
			grid.AllowCellNavigation=false;
		}

		private void contextMenuItemProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;
				Xceed.Grid.GridControl grid=(Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;
				
				if (grid.SelectedRows.Count>0) 
				{
					// The property pages come from the folder of the selected tree node, and the
					// list is reloaded only when the property dialog reports a change.
					Utils.PP_Folder folder=(Utils.PP_Folder)treeviewItems.SelectedItem.Tag;
					System.Windows.Forms.Control [] ctrl=folder.Component.ComponentDescriptor.GetItemPropertyPages("EMAIL");
					Utils.PP_FolderItem item=(Utils.PP_FolderItem)((Xceed.Grid.GridElement)grid.SelectedRows[0]).Tag;
					if (ctrl!=null)
					{
						if (folder.ItemProperties(
							this.FindForm(),
							ctrl,item.ID,
							Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_CAPTION",((Xceed.Grid.DataRow)grid.SelectedRows[0]).Cells["NAME"].Value.ToString()),
							Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLE"),
							Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_PROPERTIES_LBLTITLEDESC"),"","",false))
						{
							FillItemList(folder,GetSelectedIDs());
						}					
					}
				}
			}
			catch (Exception x)
			{
				Utils.frmException ex=new Utils.frmException(x,Folder.Component);
				ex.ShowDialog();
			}
		}
	
		private void contextMenuItemRename_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;
				Xceed.Grid.GridControl grid=(Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				if (grid.SelectedRows.Count>0) 
				{
					// Navigation and the NAME cell's read-only flag are opened up just for this
					// edit. DataCellName_LeavingEdit saves the new name to the database, and the
					// EditLeft handler closes navigation again.
					grid.AllowCellNavigation=true;
					Xceed.Grid.DataRow dataRow=(Xceed.Grid.DataRow)grid.SelectedRows[0];
					dataRow.Cells["NAME"].ReadOnly=false;
					dataRow.Cells["NAME"].EnterEdit();
				}
			}
			catch (Exception x)
			{
				Utils.frmException ex=new Utils.frmException(x,Folder.Component);
				ex.ShowDialog();
			}

		}
		
		private void contextMenuItemDuplicate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;
				Xceed.Grid.GridControl grid=(Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				if (grid.SelectedRows.Count>0) 
				{
					Utils.PP_FolderItem item=(Utils.PP_FolderItem)((Xceed.Grid.GridElement)grid.SelectedRows[0]).Tag;
					
					// Looks for a free name: first the plain duplicate name, then the alternate
					// pattern with 1, 2, 3 and so on until RowExistsInTable reports no match.
					// Example: if the first two candidates both exist, the name with idx 2 is
					// used.
					int idx=1;
					string items_name=Administration.Resources.ResourceUtils.GetString("ALLFORMS_DUPLICATE_NAME",((Xceed.Grid.DataRow)grid.SelectedRows[0]).Cells["NAME"].Value.ToString());
					while (Utils.DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase,"PP4_FILTERS","NAME",items_name,true))
					{
						items_name=Administration.Resources.ResourceUtils.GetString("ALLFORMS_DUPLICATE_ALT_NAME",((Xceed.Grid.DataRow)grid.SelectedRows[0]).Cells["NAME"].Value.ToString(),idx.ToString());
						idx++;
					}

					Utils.ProgressFormEx progress=new Utils.ProgressFormEx(Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"),false);
					int newFilterID=Utils.DataUtils.GetNextPKEx(Folder.Component.Computer.Codebase,"PP4_FILTERS","FLT_ID");
					// Copies the filter row under the next free FLT_ID with the new name and fresh
					// create and modify stamps (yyyyMMddHHmmss, current user). Its element rows
					// are copied only if that succeeds, and they point at the new ID.
					if (Utils.DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase,"PP4_FILTERS","FLT_ID="+item.ID,"FLT_ID",newFilterID.ToString(),"NAME",items_name,"C_DATE",System.DateTime.Now.ToString("yyyyMMddHHmmss"),"C_USER",Folder.Component.Computer.User.Username,"LM_DATE",System.DateTime.Now.ToString("yyyyMMddHHmmss"),"LM_USER",Folder.Component.Computer.User.Username))
					{
						Utils.DataUtils.DuplicateRecord(Folder.Component.Computer.Codebase,"PP4_FILTER_ELEMS","FLT_ID="+item.ID,"FLT_ID",newFilterID.ToString());
					}
					else
					{
						progress.CloseIt();
						System.Windows.Forms.MessageBox.Show(
							this.FindForm(),
							Administration.Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING","Failed to write filter entry"),
							Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error);
						return;
					}
					progress.CloseIt();
					if (treeviewItems.SelectedItem.Tag!=null && treeviewItems.SelectedItem.Tag is Utils.PP_Folder)
					{
						FillItemList((Utils.PP_Folder)treeviewItems.SelectedItem.Tag,GetSelectedIDs());
					}
				}
			}
			catch (Exception x)
			{
				Utils.frmException ex=new Utils.frmException(x,Folder.Component);
				ex.ShowDialog();
			}
		}

		private void contextMenuItemMove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;
				Xceed.Grid.GridControl grid=(Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				if (grid.SelectedRows.Count>0) 
				{
					// Only the first selected row is moved. A name already used in the destination
					// folder aborts the move before the database is touched.
					Administration.Utils.frmMoveToFolder frm=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmMoveToFolder(Folder,true);
					if (frm.ShowDialog(this.FindForm())==System.Windows.Forms.DialogResult.OK)
					{
						Xceed.Grid.DataRow dataRow=(Xceed.Grid.DataRow)grid.SelectedRows[0];
						Utils.PP_FolderItem item=(Utils.PP_FolderItem)dataRow.Tag;
						
						if (Administration.Utils.DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase,"PP4_FILTERS","NAME",dataRow.Cells["NAME"].Value.ToString(),true,"FOLDER_ID",frm.DestinationFolder.FolderID))
						{
							System.Windows.Forms.MessageBox.Show(
								this.FindForm(),
								Administration.Resources.ResourceUtils.GetString("FRM_MAINFORM_DRAGDROP_ERROR_ITEMEXISTSINFOLDER",dataRow.Cells["NAME"].Value.ToString(),frm.DestinationFolder.Name),
								Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								System.Windows.Forms.MessageBoxButtons.OK,
								System.Windows.Forms.MessageBoxIcon.Error);
							return;
						}

						CodeBase.Data4 table=new CodeBase.Data4(Folder.Component.Computer.Codebase,"PP4_FILTERS");
						if (Folder.Component.Computer.Codebase.errorCode!=0)
						{
							Utils.frmDataError ferr=new Utils.frmDataError(Folder.Component.Computer.Codebase);
							ferr.ShowDialog();
							ferr.Dispose();
							return;
						}
				
						CodeBase.Field4 fldFolderID=new CodeBase.Field4(table,"FOLDER_ID");
				
						table.select("TAG_PK");
						if (table.seek((double)Convert.ToInt32(item.ID))==0) 
						{
							table.lockAll();
							// Only FOLDER_ID is rewritten, and the row leaves the grid because it
							// no longer belongs to the folder being shown.
							fldFolderID.assignInt(frm.DestinationFolder.FolderID);
							table.unlock();

							dataRow.Remove();
						}
						else
						{
							System.Windows.Forms.MessageBox.Show(
								this.FindForm(),
								Administration.Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_ITEMNOTFOUND",dataRow.Cells["NAME"].Value.ToString()),
								Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								System.Windows.Forms.MessageBoxButtons.OK,
								System.Windows.Forms.MessageBoxIcon.Error);
						}

						table.close();
					}
				}
			}
			catch (Exception x)
			{
				Utils.frmException ex=new Utils.frmException(x,Folder.Component);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Ignored while a fill is running. After a yes answer, rows with the item's ID are deleted
		/// from the filters table and from the element table, both through the TAG_PK index, and
		/// the row is taken out of the grid.
		/// </summary>
		private void contextMenuItemDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (Loading) return;
				if (!(this.contextMenuBarItems.Tag is Xceed.Grid.GridControl)) return;
				Xceed.Grid.GridControl grid=(Xceed.Grid.GridControl)this.contextMenuBarItems.Tag;

				if (grid.SelectedRows.Count>0) 
				{
					Xceed.Grid.DataRow dataRow=(Xceed.Grid.DataRow)grid.SelectedRows[0];
					Utils.PP_FolderItem item=(Utils.PP_FolderItem)dataRow.Tag;
					if (System.Windows.Forms.MessageBox.Show(
						this.FindForm(),
						Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_TASKLIST_DELETE_CONFIRM",dataRow.Cells["NAME"].Value.ToString()),
						Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
						System.Windows.Forms.MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Question)==System.Windows.Forms.DialogResult.Yes) 
					{
						Utils.ProgressFormEx progress=new Utils.ProgressFormEx(this.FindForm(),Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_DELETING"),false);

						Utils.DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase,"PP4_FILTERS","TAG_PK",Convert.ToInt32(item.ID));
						Utils.DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase,"PP4_FILTER_ELEMS","TAG_PK",Convert.ToInt32(item.ID));
						
						dataRow.Remove();
						progress.CloseIt();
					}
				}
			}
			catch (Exception x)
			{
				Utils.frmException ex=new Utils.frmException(x,Folder.Component);
				ex.ShowDialog();
			}
		}
		
		private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Refresh reloads only the available grid for the selected folder; the chosen grid
				// is kept as it is.
				if (treeviewItems.SelectedItem.Tag!=null && treeviewItems.SelectedItem.Tag is Utils.PP_Folder)
				{
					
					FillItemList((Utils.PP_Folder)treeviewItems.SelectedItem.Tag,GetSelectedIDs());
				}
			}
			catch (Exception x)
			{
				Utils.frmException ex=new Utils.frmException(x,Folder.Component);
				ex.ShowDialog();
			}
		}
		#endregion
	}
}
