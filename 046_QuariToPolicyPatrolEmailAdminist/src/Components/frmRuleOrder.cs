/*
 * Shows the rules stored in the PP4_RULES table in a grid, lets the user reorder them, and writes
 * the new order back to the table's ORDER_ID field when OK is pressed. The constructor localizes
 * the captions and calls FillRuleList. FillRuleList reads each undeleted rule that the licence
 * allows into a grid row, putting ORDER_ID in the hidden SORT cell and RULE_ID in the row Tag. The
 * grid is sorted ascending on SORT, so the four move buttons reorder rows only by swapping SORT
 * values with neighbours found by FindSortRow. btnOK_Click then finds each row's Tag in the table
 * and stores the row's SORT value there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Windows.Forms;
using CDO;
using Microsoft.Win32;
using ADODB;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using CodeBase;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmRuleOrder : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelClient;
		public System.Windows.Forms.Panel panelUCClient;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		/// <summary>
		/// Hidden column bound to SORT and set as the grid's sorted column, so changing a row's
		/// SORT value moves that row on screen.
		/// </summary>
		private Xceed.Grid.Column colSort;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.GridControl gridItems;
		private System.Windows.Forms.Panel panelUpDown;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Grid.Column colProcessNext;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private Xceed.Editors.WinButton btnUp;
		private Xceed.Editors.WinButton btnDown;
		private Xceed.Editors.WinButton btnTop;
		private Xceed.Editors.WinButton btnBottom;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer3;
		private Xceed.Grid.Editors.NumericEditor numericEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ToolTip toolTip;

		/// <summary>
		/// Supplies the CodeBase connection, the licence type and the component used for layout
		/// keys and error dialogs; the layout calls in the constructor and Dispose read
		/// Folder.Component, so it must not be null.
		/// </summary>
		private PP_Folder Folder = null;

		public frmRuleOrder(PP_Folder Folder)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);

				this.Folder = Folder;
			
				this.Text = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_CAPTION");
				this.lblTitle.Text = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_TITLE");
				this.lblTitleDesc.Text = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_TITLEDESC");

				// Restores the saved size under a key taken from the component descriptor name;
				// Dispose saves under the same key, so the two calls must stay in step.
				LayoutUtils.LoadControlSizeEx(Folder.Component.ComponentDescriptor.Name, this);

				// IMAGE and NEXT share imagelistItems, so both columns' cell values are indexes
				// into the same list.
				this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
			
				this.colName.Title = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_COLNAME");
				this.colType.Title = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_COLTYPE");
				this.colDesc.Title = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_COLDESC");
				this.colProcessNext.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				this.colProcessNext.Title = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_COLPROCESSNEXT");

				this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

				this.toolTip.SetToolTip(this.btnTop, ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_TOOLTIP_MOVETOTOP"));
				this.toolTip.SetToolTip(this.btnUp, ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_TOOLTIP_MOVEUP"));
				this.toolTip.SetToolTip(this.btnBottom, ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_TOOLTIP_MOVETOBOTTOM"));
				this.toolTip.SetToolTip(this.btnDown, ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_TOOLTIP_MOVEDOWN"));

				this.FillRuleList();
			}
			catch(Exception eX)
			{
				// A failure while building the dialog is shown here rather than thrown, so the
				// caller still gets a form, possibly with an empty grid.
				frmException frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
		}

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// Saves the window size only on an explicit dispose, under the key the
					// constructor loaded it from.
					LayoutUtils.SaveControlSizeEx(Folder.Component.ComponentDescriptor.Name, this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
		}

		#endregion

		#region evt btnOK_Click

		/// <summary>
		/// Writes each grid row's SORT value into ORDER_ID of the PP4_RULES record whose RULE_ID
		/// matches the row Tag; rows whose RULE_ID is not found are skipped.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Data4 datRule;
			Field4 fldOrderID;
			Relate4set r4set;
			frmException frmExceptionTmp;
		
			try
			{
				datRule = new Data4(this.Folder.Component.Computer.Codebase, "PP4_RULES");
				// CodeBase reports an open failure through errorCode rather than an exception, so
				// the code checks errorCode right after opening.
				if(this.Folder.Component.Computer.Codebase.errorCode != 0) 
				{
					frmDataError frmDataErrorTmp = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataErrorTmp.ShowDialog();
					frmDataErrorTmp.Dispose();
					return;
				}
				fldOrderID = new Field4(datRule, "ORDER_ID");
				r4set = new Relate4set(datRule);

				foreach (DataRow drowCurrentItem in gridItems.DataRows)
				{
					// Tag holds the integer RULE_ID set in FillRuleList; querying and moving to
					// the top of the set positions datRule on the matching record before ORDER_ID
					// is written.
					r4set.querySet("RULE_ID=" + drowCurrentItem.Tag.ToString());
					r4set.top();
					// eof() is 0 only when a matching record exists.
					if(r4set.eof() == 0)
					{
						// The table is locked only around the single field write for this row.
						datRule.lockAll();
						fldOrderID.assignInt(Convert.ToInt32(drowCurrentItem.Cells["SORT"].Value));
						datRule.unlock();
					}
				}
				
				// The relation is freed before the table it was built on is closed.
				r4set.free();
				datRule.close();
			}
			catch(Exception eX)
			{
				frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
		}

		#endregion

		#region evt gridItems_SelectedRowsChanged

		/// <summary>
		/// SelectionMode is One, so the count is 0 or 1, and the four move buttons are enabled only
		/// while a row is selected.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.btnTop.Enabled = (this.gridItems.SelectedRows.Count > 0);
				this.btnUp.Enabled = (this.gridItems.SelectedRows.Count > 0);
				this.btnDown.Enabled = (this.gridItems.SelectedRows.Count > 0);
				this.btnBottom.Enabled = (this.gridItems.SelectedRows.Count > 0);
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
		}

		#endregion

		#region evt btnUp_Click

		/// <summary>
		/// Moves the selected row up one place by swapping its SORT value with the row that holds
		/// the next smaller value. For example, if the selected row has 30 and its neighbour has
		/// 20, the selected row becomes 20 and the neighbour 30, and the ascending sort redraws
		/// them swapped. The first row has no smaller neighbour, so nothing changes.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			DataRow drowSelected, drowNext;
		
			try
			{
				if(this.gridItems.SelectedRows.Count > 0)
				{
					drowSelected = (DataRow) this.gridItems.SelectedRows[0];
					drowNext = this.FindSortRow(Convert.ToInt32(drowSelected.Cells["SORT"].Value), true);
					if(drowNext != null)
					{
						int intTempSortValue;
						intTempSortValue = (int) drowNext.Cells["SORT"].Value;
						drowNext.Cells["SORT"].Value = drowSelected.Cells["SORT"].Value;
						drowSelected.Cells["SORT"].Value = intTempSortValue;

						// Keeps the moved row visible and current after the grid re-sorts.
						drowSelected.BringIntoView();
						this.gridItems.CurrentRow = drowSelected;
					}
				}
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}		
		}

		#endregion

		#region evt btnDown_Click

		/// <summary>
		/// Mirror of btnUp_Click: swaps SORT with the row that holds the next larger value, and
		/// does nothing for the last row.
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			DataRow drowSelected, drowNext = null;
			int intTempSortValue;
		
			try
			{
				if(this.gridItems.SelectedRows.Count > 0)
				{
					drowSelected = (DataRow) this.gridItems.SelectedRows[0];
					drowNext = this.FindSortRow(Convert.ToInt32(drowSelected.Cells["SORT"].Value), false);
					if(drowNext != null)
					{
						intTempSortValue = (int) drowNext.Cells["SORT"].Value;
						drowNext.Cells["SORT"].Value = drowSelected.Cells["SORT"].Value;
						drowSelected.Cells["SORT"].Value = intTempSortValue;

						drowSelected.BringIntoView();
						this.gridItems.CurrentRow = drowSelected;
					}
				}
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}		
		}

		#endregion

		#region evt btnTop_Click

		/// <summary>
		/// Moves the selected row to the top by swapping it repeatedly with the next smaller row,
		/// so each row above it shifts down one place and the set of SORT values stays the same.
		/// With rows at 10, 20 and 30 and 30 selected, the first pass gives the selected row 20 and
		/// the old 20 row 30; the second gives it 10 and the old 10 row 20.
		/// </summary>
		private void btnTop_Click(object sender, System.EventArgs e)
		{
			DataRow drowSelected, drowNext = null;
			int intTempSortValue;
		
			try
			{
				if(this.gridItems.SelectedRows.Count > 0)
				{
					drowSelected = (DataRow) this.gridItems.SelectedRows[0];
					drowNext = this.FindSortRow(Convert.ToInt32(drowSelected.Cells["SORT"].Value), true);
					if(drowNext != null)
					{
						do
						{
							intTempSortValue = (int) drowNext.Cells["SORT"].Value;
							drowNext.Cells["SORT"].Value = drowSelected.Cells["SORT"].Value;

							drowSelected.BeginEdit();
							drowSelected.Cells["SORT"].Value = intTempSortValue;
							drowSelected.EndEdit();
						
							// The search restarts from the selected row's new value, so the loop
							// ends once no row has a smaller SORT.
							drowNext = this.FindSortRow(Convert.ToInt32(drowSelected.Cells["SORT"].Value), true);
						}
						while(drowNext != null);

						drowSelected.BringIntoView();
						this.gridItems.CurrentRow = drowSelected;
					}
				}
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}		
		}

		#endregion

		#region evt btnBottom_Click

		/// <summary>
		/// Same as btnTop_Click in the other direction: the selected row ends with the largest SORT
		/// value, and each row that was below it shifts up one place.
		/// </summary>
		private void btnBottom_Click(object sender, System.EventArgs e)
		{
			DataRow drowSelected, drowNext = null;
			int intTempSortValue;
		
			try
			{
				if(this.gridItems.SelectedRows.Count > 0)
				{
					drowSelected = (DataRow) this.gridItems.SelectedRows[0];
					drowNext = this.FindSortRow(Convert.ToInt32(drowSelected.Cells["SORT"].Value), false);
					if(drowNext != null)
					{
						do
						{
							intTempSortValue = (int) drowNext.Cells["SORT"].Value;
							drowNext.Cells["SORT"].Value = drowSelected.Cells["SORT"].Value;

							drowSelected.BeginEdit();
							drowSelected.Cells["SORT"].Value = intTempSortValue;
							drowSelected.EndEdit();
						
							drowNext = this.FindSortRow(Convert.ToInt32(drowSelected.Cells["SORT"].Value), false);
						}
						while(drowNext != null);

						drowSelected.BringIntoView();
						this.gridItems.CurrentRow = drowSelected;
					}
				}
			}
			catch(Exception eX)
			{
				frmException frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}		
		}

		#endregion

		#region evt btnHelp_Click

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the RuleOrder.htm topic for this dialog.
			HelpUtils.ShowHelp(this, "RuleOrder.htm");
		}

		#endregion

		#region FillRuleList

		/// <summary>
		/// Loads each undeleted PP4_RULES record whose type the current licence allows into the
		/// grid, then sorts on SORT and leaves no row selected.
		/// </summary>
		private void FillRuleList() 
		{
			Data4 datRules;
			Field4 fldRuleID, fldName, fldType, fldDesc, fldEnable, 
				fldGlobal, fldOrderID, fldProcNext;
			DataRow drowNew;
		
			string strType = "";
			bool bHidden;
			frmException frmExceptionTmp;
		
			try 
			{
				datRules = new Data4(this.Folder.Component.Computer.Codebase, "PP4_RULES");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0) 
				{
					frmDataError frmDataErrorTmp = new frmDataError(this.Folder.Component.Computer.Codebase);
					frmDataErrorTmp.ShowDialog();
					frmDataErrorTmp.Dispose();
					return;
				}
				fldRuleID = new Field4(datRules, "RULE_ID");
				fldName = new Field4(datRules, "NAME");
				fldType = new Field4(datRules, "TYPE");
				fldDesc = new Field4(datRules, "DESC");
				fldEnable = new Field4(datRules, "ENABLE");
				fldGlobal = new Field4(datRules, "GLOBAL");
				fldOrderID = new Field4(datRules, "ORDER_ID");
				fldProcNext = new Field4(datRules, "PROC_NEXT");

				datRules.top();
				while(datRules.eof() == 0) 
				{
					// deleted() is nonzero for records that are marked deleted but still in the
					// table; these are skipped.
					if(datRules.deleted() == 0) 
					{
						bHidden = false;
						// Types 0 to 2 are shown only under the Enterprise licence, type 3 under
						// Enterprise or any of the three disclaimer licences, and type 4 under
						// Enterprise or Zip; unknown types are always hidden.
						switch(fldType.getInt()) 
						{
							case 0:
								strType = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_GENRAL");
								if(this.Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise)
								{
									bHidden = true;
								}
								break;
							case 1:
								strType = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_CONTENT");
								if(this.Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise)
								{
									bHidden = true;
								}
								break;
							case 2:
								strType = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_FILE");
								if(this.Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise)
								{
									bHidden = true;
								}
								break;
							case 3:
								strType = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_DISCLAIMER");
								if(this.Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise &&
									this.Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Disclaimers &&
									this.Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.DisclaimersAndAntiSpam && 
									this.Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.DisclaimersAndArchiving)
								{
									bHidden = true;
								}
								break;
							case 4:
								strType = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_COMPRESSION");
								if(this.Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise && 
									this.Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Zip)
								{
									bHidden = true;
								}
								break;
							default:
								bHidden = true;
								break;
						}

						if(!bHidden)
						{
							// AddNew starts a row that is committed by the EndEdit call below.
							drowNew = this.gridItems.DataRows.AddNew();
							drowNew.Cells["TYPE"].Value = strType;
							drowNew.Cells["NAME"].Value = fldName.str();
							drowNew.Cells["DESC"].Value = fldDesc.str();
							// Picks the state icon: 0 for GLOBAL 2 and enabled, 1 for any other
							// GLOBAL value and enabled, 2 for GLOBAL 2 and ENABLE 0, and 3 for
							// everything else, such as a non-global rule with ENABLE 0 or any
							// ENABLE value other than 0 and 1.
							if((fldGlobal.getInt() == 2) && (fldEnable.getInt() == 1)) 
							{
								drowNew.Cells["IMAGE"].Value = 0;
							} 
							else if((fldGlobal.getInt() != 2) && (fldEnable.getInt() == 1)) 
							{
								drowNew.Cells["IMAGE"].Value = 1;
							} 
							else if((fldGlobal.getInt() == 2) && (fldEnable.getInt() == 0)) 
							{
								drowNew.Cells["IMAGE"].Value = 2;
							} 
							else 
							{
								drowNew.Cells["IMAGE"].Value = 3;
							}
							drowNew.Cells["SORT"].Value = fldOrderID.getInt();
							// The NEXT cell gets image 4 only when PROC_NEXT is 1; otherwise it is
							// left empty.
							if(fldProcNext.getInt() == 1)
							{
								drowNew.Cells["NEXT"].Value = 4;
							}
							// RULE_ID is kept in the row Tag because btnOK_Click uses it to find
							// the record to update.
							drowNew.Tag = fldRuleID.getInt();
							drowNew.EndEdit();
						}
					}
					datRules.skip(1);
				}
				// Reapplies the ascending sort so the rows appear in ORDER_ID order.
				this.colSort.SortDirection = Xceed.Grid.SortDirection.Ascending;

				// Clearing the current row and the selection leaves nothing selected, so the user
				// must click a row before moving it.
				this.gridItems.CurrentRow = null;
				this.gridItems.SelectedRows.Clear();
				this.gridItems.Scroll(Xceed.Grid.ScrollDirection.Top);

				datRules.close();
			}
			catch(Exception eX)
			{
				frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
		}
		
		/// <summary>
		/// Returns the row whose SORT is the closest value strictly below SortID when FindSmaller
		/// is true, or strictly above it otherwise, or null when there is none. For SORT values 10,
		/// 20 and 40 with SortID 40 and FindSmaller, both 10 and 20 qualify and the row with 20 is
		/// returned. Rows with the same SORT as SortID are never returned, and among rows tied for
		/// the closest value the first in DataRows order wins.
		/// </summary>
		private DataRow FindSortRow(int SortID, bool FindSmaller)
		{
			DataRow retRow = null;
		
			try
			{
				if(FindSmaller)
				{
					foreach (DataRow drowCurrentItem in this.gridItems.DataRows)
					{
						if(SortID > Convert.ToInt32(drowCurrentItem.Cells["SORT"].Value))
						{
							if(retRow != null)
							{
								if(Convert.ToInt32(drowCurrentItem.Cells["SORT"].Value) > Convert.ToInt32(retRow.Cells["SORT"].Value))
								{
									retRow = drowCurrentItem;
								}
							}
							else
							{
								retRow = drowCurrentItem;
							}
						}
					}
				}
				else
				{
					foreach (DataRow drowCurrentItem in this.gridItems.DataRows)
					{
						if(SortID < Convert.ToInt32(drowCurrentItem.Cells["SORT"].Value))
						{
							if(retRow != null)
							{
								if(Convert.ToInt32(drowCurrentItem.Cells["SORT"].Value) < Convert.ToInt32(retRow.Cells["SORT"].Value))
								{
									retRow = drowCurrentItem;
								}
							}
							else
							{
								retRow = drowCurrentItem;
							}
						}
					}				
				}
			}
			catch(Exception eX)
			{
				// After an error, the row found so far, possibly null, is still returned.
				frmException frmExceptionTmp = new frmException(eX, this.Folder.Component);
				frmExceptionTmp.ShowDialog();
			}
			return retRow;
		}
		#endregion
		
		#region Auto-Generated Code

		/// <summary>
		/// Designer-generated layout: a header panel, the grid with its hidden SORT column as the
		/// sort key, the strip of move buttons on the right, and the OK, Cancel and Help bar at the
		/// bottom. AcceptButton and CancelButton map Enter and Escape to OK and Cancel, and both of
		/// those buttons set DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRuleOrder));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelUCClient = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colSort = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colProcessNext = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.panelUpDown = new System.Windows.Forms.Panel();
			this.btnDown = new Xceed.Editors.WinButton();
			this.btnUp = new Xceed.Editors.WinButton();
			this.btnTop = new Xceed.Editors.WinButton();
			this.btnBottom = new Xceed.Editors.WinButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer3 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor3 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelClient.SuspendLayout();
			this.panelUCClient.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelUpDown.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelDesc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelUCClient);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(548, 278);
			this.panelClient.TabIndex = 5;
			// 
			// panelUCClient
			// 
			this.panelUCClient.Controls.Add(this.winPanel1);
			this.panelUCClient.Controls.Add(this.panelUpDown);
			this.panelUCClient.Controls.Add(this.panel2);
			this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUCClient.Location = new System.Drawing.Point(10, 10);
			this.panelUCClient.Name = "panelUCClient";
			this.panelUCClient.Size = new System.Drawing.Size(528, 239);
			this.panelUCClient.TabIndex = 0;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Fixed3D;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(496, 235);
			this.winPanel1.TabIndex = 3;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colSort);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.Columns.Add(this.colProcessNext);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size(494, 233);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colSort});
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 1;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colSort
			// 
			this.colSort.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colSort.Title = "";
			this.colSort.Visible = false;
			this.colSort.VisibleIndex = 0;
			this.colSort.Width = 30;
			this.colSort.Initialize("SORT", typeof(int));
			// 
			// colName
			// 
			this.colName.CanBeSorted = false;
			this.colName.VisibleIndex = 2;
			this.colName.Width = 150;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colDesc
			// 
			this.colDesc.CanBeSorted = false;
			this.colDesc.VisibleIndex = 4;
			this.colDesc.Width = 150;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colProcessNext
			// 
			this.colProcessNext.CanBeSorted = false;
			this.colProcessNext.VisibleIndex = 5;
			this.colProcessNext.Initialize("NEXT", typeof(int));
			// 
			// colType
			// 
			this.colType.CanBeSorted = false;
			this.colType.VisibleIndex = 3;
			this.colType.Initialize("TYPE", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			this.celldataRowTemplate1column11.Initialize("SORT");
			this.celldataRowTemplate1column12.Initialize("NAME");
			this.celldataRowTemplate1column13.Initialize("DESC");
			this.celldataRowTemplate1column14.Initialize("NEXT");
			this.celldataRowTemplate1column15.Initialize("TYPE");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("SORT");
			this.cellcolumnManagerRow1column12.Initialize("NAME");
			this.cellcolumnManagerRow1column13.Initialize("DESC");
			this.cellcolumnManagerRow1column14.Initialize("NEXT");
			this.cellcolumnManagerRow1column15.Initialize("TYPE");
			// 
			// panelUpDown
			// 
			this.panelUpDown.Controls.Add(this.btnDown);
			this.panelUpDown.Controls.Add(this.btnUp);
			this.panelUpDown.Controls.Add(this.btnTop);
			this.panelUpDown.Controls.Add(this.btnBottom);
			this.panelUpDown.Controls.Add(this.panel1);
			this.panelUpDown.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelUpDown.Location = new System.Drawing.Point(496, 0);
			this.panelUpDown.Name = "panelUpDown";
			this.panelUpDown.Size = new System.Drawing.Size(32, 235);
			this.panelUpDown.TabIndex = 1;
			// 
			// btnDown
			// 
			this.btnDown.CanSelect = false;
			this.btnDown.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
			this.btnDown.Location = new System.Drawing.Point(4, 171);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(28, 32);
			this.btnDown.TabIndex = 6;
			this.btnDown.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.CanSelect = false;
			this.btnUp.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
			this.btnUp.Location = new System.Drawing.Point(4, 32);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(28, 32);
			this.btnUp.TabIndex = 5;
			this.btnUp.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnTop
			// 
			this.btnTop.CanSelect = false;
			this.btnTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnTop.Image = ((System.Drawing.Image)(resources.GetObject("btnTop.Image")));
			this.btnTop.Location = new System.Drawing.Point(4, 0);
			this.btnTop.Name = "btnTop";
			this.btnTop.Size = new System.Drawing.Size(28, 32);
			this.btnTop.TabIndex = 7;
			this.btnTop.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
			// 
			// btnBottom
			// 
			this.btnBottom.CanSelect = false;
			this.btnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnBottom.Image = ((System.Drawing.Image)(resources.GetObject("btnBottom.Image")));
			this.btnBottom.Location = new System.Drawing.Point(4, 203);
			this.btnBottom.Name = "btnBottom";
			this.btnBottom.Size = new System.Drawing.Size(28, 32);
			this.btnBottom.TabIndex = 8;
			this.btnBottom.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 235);
			this.panel1.TabIndex = 4;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 235);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(528, 4);
			this.panel2.TabIndex = 2;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 249);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(528, 29);
			this.panelButtons.TabIndex = 101;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(340, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(432, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(436, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(528, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(528, 1);
			this.panelButtonsTop2.TabIndex = 1;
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
			this.panelDesc.Size = new System.Drawing.Size(548, 40);
			this.panelDesc.TabIndex = 6;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(516, 16);
			this.lblTitleDesc.TabIndex = 8;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(516, 20);
			this.lblTitle.TabIndex = 9;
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
			this.panelCaption_sep2.Size = new System.Drawing.Size(548, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(548, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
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
			// frmRuleOrder
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(548, 333);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.Name = "frmRuleOrder";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "rule ordering";
			this.panelClient.ResumeLayout(false);
			this.panelUCClient.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelUpDown.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelDesc.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
