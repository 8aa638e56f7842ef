/*
 * Provides one wizard step and properties page for editing a list of IP addresses and ranges with
 * a check scope chosen from a combo box. The grid shows START and END text columns plus hidden
 * REC_NO, NEW_ROW, CHANGED_ROW and DEL_ROW columns, which record where each row came from and what
 * happened to it. ItemDataList is the state shared with the other steps: LoadPropertyData fills
 * the grid and ItemDataList from the PP4_IP_ACTIONS and PP4_IP_RANGES tables, Init restores scope
 * and rows from it, and ValidateData writes them back. SavePropertyData then replays the row flags
 * against PP4_IP_RANGES, appending, updating or deleting records by record number. The grid event
 * handlers set those flags as the user inserts, edits or deletes rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// IP address range editor usercontrol with ability to add,edit and delete entries
	/// </summary>
	public class ucStep1_IPRNG : BaseUCWizard
	{
		/// <summary>
		/// Holds the editable rows; each row carries START/END text plus four hidden bookkeeping
		/// cells that SavePropertyData reads to decide between append, update, delete or no
		/// database action.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		/// <summary>
		/// Header row where new entries are typed; its EndingEdit handler rejects entries without a
		/// START value and stamps the bookkeeping cells of accepted ones.
		/// </summary>
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1START;
		private Xceed.Grid.InsertionCell cellinsertionRow1END;
		private System.Windows.Forms.Label lblIPRanges;
		private Xceed.Grid.Column colStart;
		private Xceed.Grid.Column colEnd;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblScope;
		private Xceed.Editors.WinComboBox comboScope;
		private Xceed.Editors.WinButton btnScope;
		private System.Windows.Forms.Panel panelScopeSep;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.InsertionCell cellinsertionRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		/// <summary>
		/// Hidden bool column; true only for rows typed into the insertion row, which makes
		/// SavePropertyData append them instead of updating.
		/// </summary>
		private Xceed.Grid.Column colNewRow;
		/// <summary>
		/// Hidden int column holding the PP4_IP_RANGES record number a row was read from; rows
		/// typed in by the user get 0, and the save code touches an existing record only when this
		/// is greater than 0.
		/// </summary>
		private Xceed.Grid.Column colRecNo;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.InsertionCell cellinsertionRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		/// <summary>
		/// Hidden bool column set when a START or END cell is edited to a different text;
		/// SavePropertyData rewrites the record only for such rows.
		/// </summary>
		private Xceed.Grid.Column colChangedRow;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.InsertionCell cellinsertionRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		/// <summary>
		/// Hidden bool column set by the Delete key; marked rows stay in the grid, are skipped by
		/// validation and are removed from the database on save.
		/// </summary>
		private Xceed.Grid.Column colDelRow;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.InsertionCell cellinsertionRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;

		private System.Windows.Forms.PictureBox picPropertiesBlacklist;
		private System.Windows.Forms.PictureBox picPropertiesWhitelist;
		private System.Windows.Forms.Panel panel1;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public ucStep1_IPRNG()
		{
			// Any failure while building the control is shown in an exception dialog instead of
			// being thrown, so construction still completes.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				// update fonts based on user selected language
				ResourceUtils.UpdateFont(this);					
				// load control size
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				
				// Labels and column titles are replaced by localized strings after the designer
				// code has set placeholder texts.
				lblScope.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_LBLSCOPE");
				
				// Items are added in a fixed order, and their positions are what CHECK_SCOPE
				// stores: index 0 for the ALL item, 1 for SENDER, 2 for HEADER; user lists persist
				// this index plus one in the TYPE field.
				this.comboScope.Items.Add(new object[] 
				{ 
									  
					    ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_COMBOSCOPE_ALL"),
				});
				this.comboScope.Items.Add(new object[]
				{
										  
					    ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_COMBOSCOPE_SENDER"),
				});
				this.comboScope.Items.Add(new object[]
				{
										  
					    ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_COMBOSCOPE_HEADER"),
				});
			
				// The grid header captions come from resources as well, so the designer titles are
				// never shown.
				lblIPRanges.Text	= ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_LBLIPRANGES");
				colStart.Title		= ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_COLRANGESTART");
				colEnd.Title		= ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_COLRANGEEND");
				
				// The grid cells for IP are of type string, so we need ip comparer to deal
				// sorting properly

				colStart.DataComparer = new IPComparer();
				colEnd.DataComparer   = new IPComparer();

			}
			catch (Exception ex)
			{
				// Shows the exception without a component argument, unlike the other handlers in
				// this class, which pass Folder.Component.
				frmException frmEX = new frmException(ex);
				frmEX.ShowDialog();
			}
		}
		/// <summary>
		/// Cleanup
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Control size is saved only on an explicit Dispose, not on a finalizer pass, so
				// the layout is stored while the control is still valid.
				if( disposing )
				{
					// save control size
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				// Base disposal runs for both disposing values; an exception from any of the steps
				// is reported in a dialog, not rethrown.
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frmEX = new frmException(ex, Folder.Component);
				frmEX.ShowDialog();
			}
		}
		#region IWizardEngine methods a custom wizards must implement

		/// <summary>
		/// Initializes this step - show titles, logos and define if back and/or next button shall be displayed
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// This control is step 1 of 3, so Back is disabled and Next is enabled below.
			StepIndex = 1;
			StepCount = 3;
			Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_TITLE");
					
			// ADDITIONALINFO picks the description text and properties image; a missing value
			// (default "") or any value other than the two list names falls to the generic text
			// and the caption image.
			switch (ItemDataList.GetItemValueStr("ADDITIONALINFO", ""))
			{
				case "IPWHITELIST":
					TitleDesc		= ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_WHITELIST_TITLEDESC");
					PropertiesImage	= picPropertiesWhitelist.Image;
					break;
				case "IPBLACKLIST":
					TitleDesc		= ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_BLACKLIST_TITLEDESC");
					PropertiesImage	= picPropertiesBlacklist.Image;
					break;
				default:
					TitleDesc		= ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_TITLEDESC");
					PropertiesImage	= picCaption.Image;
					break;
			}

			// No information text is shown for this step, and the wizard image is always the
			// caption picture whatever list is edited.
			InformationText	= "";
			WizardImage		= picCaption.Image;
			EnableBack = false;
			EnableNext = true;
			
			// scale to given resolution (ucStep disables scaling)
			MinSize = new Size(400, 300);

			try
			{
				// CHECK_SCOPE is the combo index saved by ValidateData or LoadPropertyData; when
				// absent, 0 selects the first item.
				comboScope.SelectedIndex = ItemDataList.GetItemValueInt("CHECK_SCOPE",0);
								
				// Selection is collapsed to the start and scrolled there, so the read-only text
				// area shows the chosen item without highlighted text.
				comboScope.TextBoxArea.SelectionStart	= 0;
				comboScope.TextBoxArea.SelectionLength	= 0;
				comboScope.TextBoxArea.ScrollToCaret();
				
				// reload ranges as well
				if(ItemDataList.ValueExists("RANGES") && !PropertiesMode)
				{
					// In properties mode LoadPropertyData has already put the rows into the grid,
					// so they are reloaded from RANGES only in wizard mode, where RANGES was
					// written by ValidateData before leaving the step.
					foreach (DataRow oItem in (DataRowList)ItemDataList.GetItemValue("RANGES"))
					{
						// Add new row to grid
						DataRow rowAdd	= gridItems.DataRows.AddNew();
						// Cells are copied by field name, so each restored row keeps its REC_NO,
						// NEW_ROW, CHANGED_ROW and DEL_ROW values and the save logic still sees
						// the same state.
						foreach (Cell oCell in oItem.Cells)
						{
							rowAdd.Cells[oCell.FieldName].Value = oCell.Value;
						}
						// Ending the edit commits the new row to the grid's DataRows collection.
						rowAdd.EndEdit();
					}
				}
				

			}
			catch(Exception ex)
			{
				frmException frmEX = new frmException(ex, Folder.Component);
				frmEX.ShowDialog();
			}
		}

		/// <summary>
		/// Validates step input data
		/// </summary>
		public override bool ValidateData(bool ShowMessages) 
		{
			// Exceptions are reported and then the method falls through to return true, so an
			// error during validation does not block the step.
			try
			{
				// if currently in edit mode, end the edit
				if (insertionRow1.IsBeingEdited)
				{
					// Commits a partly typed new entry first, so it goes through
					// insertionRow1_EndingEdit and, if accepted, is included in the rows saved and
					// checked below.
					insertionRow1.EndEdit();
				}
									
				// Save ranges
				ItemDataList.UpdateItem("RANGES", gridItems.DataRows);
				//Save scope
				ItemDataList.UpdateItem("CHECK_SCOPE",comboScope.SelectedIndex);
				
				// Make sure the user has selected a scope combo
				if(comboScope.SelectedIndex == -1)
				{
					if (ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_VALIDATION_NOIPSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				// If row data list is empty
				if (gridItems.DataRows.Count==0)
				{
					// An empty list needs confirmation: Yes continues to the remaining checks, any
					// other answer stops; with ShowMessages false the empty list is accepted
					// without asking.
					if (ShowMessages && MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_VALIDATION_NOIPRANGESSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Information)!=DialogResult.Yes)
						return false;
				}

				// Make sure user has entered valid IP Addresses

				foreach (DataRow oItem in gridItems.DataRows)
				{
					// only valid rows
					if (!((bool)oItem.Cells["DEL_ROW"].Value))
					{

						// An empty START passes here; otherwise the trimmed text must be a valid
						// address according to MiscUtils.IsValidIPAddress, and the first invalid
						// value stops the loop.
						if(oItem.Cells["START"].Value.ToString().Trim().Length > 0 && !MiscUtils.IsValidIPAddress(oItem.Cells["START"].Value.ToString().Trim()))
						{
							if (ShowMessages)
								MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_VALIDATION_IPINVALID",oItem.Cells["START"].Value.ToString().Trim()), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							return false;
						}

						// END is checked the same way; an empty END is allowed and means a single
						// address.
						if (oItem.Cells["END"].Value.ToString().Trim().Length > 0 && !MiscUtils.IsValidIPAddress(oItem.Cells["END"].Value.ToString().Trim()))
						{
							if (ShowMessages)
								MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_VALIDATION_IPINVALID",oItem.Cells["END"].Value.ToString().Trim()), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							return false;
						}

						// When both ends are set, each is turned by MiscUtils.FormatDBIP into a
						// number-like string and compared as Int64; a start greater than the end
						// is rejected, and an equal start and end is accepted.
						if (oItem.Cells["START"].Value.ToString().Length > 0 && oItem.Cells["END"].Value.ToString().Length > 0 && Convert.ToInt64(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()))>Convert.ToInt64(MiscUtils.FormatDBIP(oItem.Cells["END"].Value.ToString().Trim())))
						{
							if (ShowMessages)
								MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_VALIDATION_STARTIPLESSTHANEND",oItem.Cells["START"].Value.ToString().Trim(), oItem.Cells["END"].Value.ToString().Trim()), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							return false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmEX = new frmException(ex, Folder.Component);
				frmEX.ShowDialog();
			}
			// Reached when every check passed, and also after an exception was reported above.
			return true;
			
		}
		/// <summary>
		/// Gets wizard user control for next step
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// The next wizard step is always ucStep2_IPRNG; null is returned only when
				// creating it throws.
				return new ucStep2_IPRNG();
			}
			catch(Exception ex)
			{
				frmException frmEX = new frmException(ex, Folder.Component);
				frmEX.ShowDialog();
			}
			return null;
		}
		/// <summary>
		/// Loads property data from database into local controls
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			// Three branches read different sources, but each ends by putting the grid rows into
			// RANGES; PKID is then stored for all of them so SavePropertyData can pick the same
			// branch.
			try
			{
				// The progress window is closed explicitly on each early return below and at the
				// end of the try block.
				ProgressFormEx	oProgressWindow = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				//The 1000003 identifier refers to the Default IP rng list
				if (ItemIdentifier.Equals("1000003"))
				{
					// For this identifier the scope comes from a system parameter rather than a
					// PP4_IP_ACTIONS record, defaulting to index 0.
					ItemDataList.UpdateItem("CHECK_SCOPE",DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,"$SYS_IPRANGE_BLACKLIST_SCOPE",0));

					CodeBase.Data4 oData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");

					// The codebase error code is checked right after opening the table; on failure
					// the progress window closes, a data error dialog is shown and the method
					// returns false.
					if(Folder.Component.Computer.Codebase.errorCode != 0)
					{
						oProgressWindow.CloseIt();
						frmDataError dlg	= new frmDataError(Folder.Component.Computer.Codebase);
						dlg.ShowDialog();
						dlg.Dispose();
						return false;
					}

					CodeBase.Field4 fIPACT_ID	    = new CodeBase.Field4(oData, "IPACT_ID");
					CodeBase.Field4 fSTART		    = new CodeBase.Field4(oData, "START");
					CodeBase.Field4 fEND			= new CodeBase.Field4(oData, "END");

					// Orders the table by the TAG_PK tag so seek and seekNext below find the
					// records matching the identifier.
					oData.select("TAG_PK");
					// select all entries related to default rng list
					if (oData.seek(Convert.ToInt32(ItemIdentifier)) == 0)
					{
						gridItems.BeginInit();
						// A do/while is used because seek has already positioned on the first
						// match; seekNext keeps returning 0 while further records match the same
						// key.
						do 
						{
							// Records flagged as deleted and records with an empty START are left
							// out of the grid.
							if (oData.deleted() == 0 && fSTART.str().Length > 0)
							{
								// Add new row to grid
								DataRow rowAdd	= gridItems.DataRows.AddNew();
								rowAdd.Cells["START"].Value	= fSTART.str();
								rowAdd.Cells["END"].Value	= fEND.str();
								// The record number is kept so SavePropertyData can go straight
								// back to this record for update or delete.
								rowAdd.Cells["REC_NO"].Value= oData.recNo();
								// Rows read from the database start with all flags false, so
								// SavePropertyData leaves them alone unless the user later edits
								// or deletes them.
								rowAdd.Cells["NEW_ROW"].Value	= false;
								rowAdd.Cells["CHANGED_ROW"].Value	= false;
								rowAdd.Cells["DEL_ROW"].Value	= false;
								rowAdd.EndEdit();
							}
						} while (oData.seekNext(Convert.ToInt32(ItemIdentifier))==0);
						// BeginInit/EndInit bracket the bulk insert so the grid settles once after
						// all rows are added.
						gridItems.EndInit();
					}
					oData.close();
					
					// Stores the loaded rows in ItemDataList as well as showing them in the grid.
					ItemDataList.UpdateItem("RANGES",gridItems.DataRows);
					
				}
				//The 100001 identifier refers to the Default IP rng list
				else if (ItemIdentifier.Equals("100001"))
				{
					// This identifier also loads creation and last-modification date and user from
					// system parameters; a missing user falls back to the localized unknown text,
					// a missing date to "".
					ItemDataList.UpdateItem("C_DATE",DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_IPRANGE_WHITELIST_CDATE",""));
					ItemDataList.UpdateItem("C_USER",DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_IPRANGE_WHITELIST_CUSER",ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN")));
					ItemDataList.UpdateItem("LM_DATE",DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_IPRANGE_WHITELIST_LMDATE",""));
					ItemDataList.UpdateItem("LM_USER",DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_IPRANGE_WHITELIST_LMUSER",ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN")));
					ItemDataList.UpdateItem("CHECK_SCOPE",DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,"$SYS_IPRANGE_WHITELIST_SCOPE",0));

					// read data from database
					CodeBase.Data4 oData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
					
					if(Folder.Component.Computer.Codebase.errorCode != 0)
					{
						oProgressWindow.CloseIt();
						frmDataError dlg	= new frmDataError(Folder.Component.Computer.Codebase);
						dlg.ShowDialog();
						dlg.Dispose();
						return false;
					}

					CodeBase.Field4 fIPACT_ID	    = new CodeBase.Field4(oData, "IPACT_ID");
					CodeBase.Field4 fSTART		    = new CodeBase.Field4(oData, "START");
					CodeBase.Field4 fEND			= new CodeBase.Field4(oData, "END");

					oData.select("TAG_PK");
					// select all entries related to default rng list
					if (oData.seek(Convert.ToInt32(ItemIdentifier)) == 0)
					{
						gridItems.BeginInit();
						do 
						{
							if (oData.deleted() == 0 && fSTART.str().Length > 0)
							{
								// Add new row to grid
								DataRow rowAdd	= gridItems.DataRows.AddNew();
								rowAdd.Cells["START"].Value	= fSTART.str();
								rowAdd.Cells["END"].Value	= fEND.str();
								rowAdd.Cells["REC_NO"].Value= oData.recNo();
								rowAdd.Cells["NEW_ROW"].Value	= false;
								rowAdd.Cells["CHANGED_ROW"].Value	= false;
								rowAdd.Cells["DEL_ROW"].Value	= false;
								rowAdd.EndEdit();
							}
						} while (oData.seekNext(Convert.ToInt32(ItemIdentifier))==0);
						gridItems.EndInit();
					}
					oData.close();
					
					ItemDataList.UpdateItem("RANGES",gridItems.DataRows);
				}

                //The non-default identifiers refers to USER IP List
                else
                {
                    // Defaults used only if the header record is read; when it is not found the
                    // method returns before they are stored.
                    string name        = "";
                    string desc        = "";
                    bool   enabled     = false;
                    string cDate       = "";
                    string cUser       = "";
                    string lmDate      = "";
                    string lmUser      = "";

                    // User lists keep their header data in PP4_IP_ACTIONS and their address rows
                    // in PP4_IP_RANGES, so two tables are read in turn.
                    CodeBase.Data4 oData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_ACTIONS");
					
                    if(Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        oProgressWindow.CloseIt();
                        frmDataError dlg = new frmDataError(Folder.Component.Computer.Codebase);
                        dlg.ShowDialog();
                        dlg.Dispose();
                        return false;
                    }

                    CodeBase.Field4 fNAME		    = new CodeBase.Field4(oData, "NAME");
                    CodeBase.Field4 fDESC		    = new CodeBase.Field4(oData, "DESC");
                    CodeBase.Field4 fENABLE         = new CodeBase.Field4(oData, "ENABLE");
                    CodeBase.Field4 fTYPE           = new CodeBase.Field4(oData, "TYPE");
                    CodeBase.Field4 fPROC_NEXT      = new CodeBase.Field4(oData, "PROC_NEXT");
                    CodeBase.Field4 fORDER_ID       = new CodeBase.Field4(oData, "ORDER_ID");
                    CodeBase.Field4 fARCHIVE_ID     = new CodeBase.Field4(oData, "ARCHIVE_ID");
                    CodeBase.Field4 fFOLDER_ID      = new CodeBase.Field4(oData, "FOLDER_ID");
                    CodeBase.Field4 fC_DATE		    = new CodeBase.Field4(oData, "C_DATE");
                    CodeBase.Field4 fC_USER		    = new CodeBase.Field4(oData, "C_USER");
                    CodeBase.Field4 fLM_DATE		= new CodeBase.Field4(oData, "LM_DATE");
                    CodeBase.Field4 fLM_USER		= new CodeBase.Field4(oData, "LM_USER");

                    // The header record is located with the same TAG_PK tag and the identifier
                    // converted to an int; a non-numeric identifier throws and ends in the catch
                    // block.
                    oData.select("TAG_PK");

                    // Seek using ItemIdentifier
                    if (oData.seek(Convert.ToInt32(ItemIdentifier)) == 0)
                    {
                        name        = fNAME.str();
                        desc	    = fDESC.str();
                        // ENABLE is treated as a flag: only the value 1 counts as enabled.
                        enabled     = fENABLE.getInt() == 1;
                        cDate	    = fC_DATE.str();
                        cUser	    = fC_USER.str();
                        lmDate	    = fLM_DATE.str();
                        lmUser	    = fLM_USER.str();
                        // TYPE is stored one higher than the combo index, so TYPE 1 selects index
                        // 0 and TYPE 3 selects index 2; SavePropertyData adds the 1 back.
                        ItemDataList.UpdateItem("CHECK_SCOPE", fTYPE.getInt() - 1);
                        // ARCHIVE_ID is passed on as CAT_ID so it survives the round trip;
                        // SavePropertyData writes CAT_ID back into ARCHIVE_ID.
                        ItemDataList.UpdateItem("CAT_ID", fARCHIVE_ID.getInt());
                    }
                    else
                    {
                        // A missing header record ends the load with an error message and false
                        // before any range is read.
                        oData.close();
                        oProgressWindow.CloseIt();
                        MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // The header table is closed before the same variable is reused for the ranges
                    // table.
                    oData.close();

                    // read data from database
                    oData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
					
                    if(Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        oProgressWindow.CloseIt();
                        frmDataError dlg	= new frmDataError(Folder.Component.Computer.Codebase);
                        dlg.ShowDialog();
                        dlg.Dispose();
                        return false;
                    }

                    CodeBase.Field4 fIPACT_ID	    = new CodeBase.Field4(oData, "IPACT_ID");
                    CodeBase.Field4 fSTART		    = new CodeBase.Field4(oData, "START");
                    CodeBase.Field4 fEND			= new CodeBase.Field4(oData, "END");

                    // The ranges are found by seeking the same identifier value used for the
                    // header record.
                    oData.select("TAG_PK");
                    // select all entries related to this rng list
                    if (oData.seek(Convert.ToInt32(ItemIdentifier)) == 0)
                    {
                        gridItems.BeginInit();
                        do 
                        {
                            if (oData.deleted() == 0 && fSTART.str().Length > 0)
                            {
                                // Add new row to grid
                                DataRow rowAdd	= gridItems.DataRows.AddNew();
                                rowAdd.Cells["START"].Value	= fSTART.str();
                                rowAdd.Cells["END"].Value	= fEND.str();
                                rowAdd.Cells["REC_NO"].Value= oData.recNo();
                                rowAdd.Cells["NEW_ROW"].Value	= false;
                                rowAdd.Cells["CHANGED_ROW"].Value	= false;
                                rowAdd.Cells["DEL_ROW"].Value	= false;
                                rowAdd.EndEdit();
                            }
                        } while (oData.seekNext(Convert.ToInt32(ItemIdentifier))==0);
                        gridItems.EndInit();
                    }
                    oData.close();

                    // Header values are stored only after both tables were read without error.
                    ItemDataList.UpdateItem("NAME",		name);
                    ItemDataList.UpdateItem("DESC",		desc);
                    ItemDataList.UpdateItem("ENABLED",  enabled);
                    ItemDataList.UpdateItem("C_DATE",	cDate);
                    ItemDataList.UpdateItem("C_USER",	cUser);
                    ItemDataList.UpdateItem("LM_DATE",	lmDate);
                    ItemDataList.UpdateItem("LM_USER",	lmUser);
                    ItemDataList.UpdateItem("RANGES",gridItems.DataRows);
                }
                // PKID is stored as an int; SavePropertyData reads it back as a string and
                // compares it with the same identifier literals.
                ItemDataList.UpdateItem("PKID",Convert.ToInt32(ItemIdentifier));
				
                oProgressWindow.CloseIt();
			}
			catch(Exception ex)
			{
				frmException frmEX = new frmException(ex, Folder.Component);
				frmEX.ShowDialog();
				// Unlike ValidateData and SavePropertyData, a failure here returns false.
				return false;
			}
			return true;
		}
		/// <summary>
		/// Save properties data from local controls to database
		/// </summary>
		public override bool SavePropertyData()
		{
			// Each branch writes the scope (and, for lists other than 1000003, modification data),
			// then replays the RANGES rows against PP4_IP_RANGES by their flags.
			try
			{
				// Unlike the loading window, this progress window is created with the owning form.
				ProgressFormEx	oProgressWindow = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				// PKID decides which storage layout is written, matching the branch
				// LoadPropertyData took when it stored PKID.
				if (ItemDataList.GetItemValueStr("PKID","").Equals("1000003"))
				{

					// For this list the scope goes into a system parameter, not into a
					// PP4_IP_ACTIONS record.
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_IPRANGE_BLACKLIST_SCOPE",ItemDataList.GetItemValueInt("CHECK_SCOPE",0));

					// Without RANGES no range record is changed; only the scope is saved.
					if (ItemDataList.ValueExists("RANGES"))
					{
						// Save new and changed ip ranges to database
						CodeBase.Data4 oData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
						
						if(Folder.Component.Computer.Codebase.errorCode != 0)
						{
							oProgressWindow.CloseIt();
							frmDataError dlg	= new frmDataError(Folder.Component.Computer.Codebase);
							dlg.ShowDialog();
							dlg.Dispose();
							return false;
						}

						CodeBase.Field4 fIPACT_ID	= new CodeBase.Field4(oData, "IPACT_ID");
						CodeBase.Field4 fSTART		= new CodeBase.Field4(oData, "START");
						CodeBase.Field4 fSTART_HELP	= new CodeBase.Field4(oData, "START_HELP");
						CodeBase.Field4 fEND		= new CodeBase.Field4(oData, "END");
						CodeBase.Field4 fEND_HELP	= new CodeBase.Field4(oData, "END_HELP");
						CodeBase.Field4 fIS_RANGE	= new CodeBase.Field4(oData, "IS_RANGE");
						
						// The whole table stays locked for the entire loop and is unlocked only
						// after every row is processed.
						oData.lockAll();
						
						// Branch order matters: DEL_ROW is tested first, so a row typed in and
						// then deleted (REC_NO 0) touches no record, and NEW_ROW is tested before
						// CHANGED_ROW because new rows also carry CHANGED_ROW true.
						foreach (DataRow oItem in (DataRowList)ItemDataList.GetItemValue("RANGES"))
						{
							// Deleted rows
							if((bool)oItem.Cells["DEL_ROW"].Value)
							{
								// Only rows that came from the database have a record to delete;
								// REC_NO 0 marks rows that were never stored.
								if(Convert.ToInt32(oItem.Cells["REC_NO"].Value)>0)
								{
									oData.go(Convert.ToInt32(oItem.Cells["REC_NO"].Value));
									oData.deleteRec();
								}
							}
							// New rows
							else if ((bool)oItem.Cells["NEW_ROW"].Value)
							{
								// A new record is blanked, filled field by field, then appended;
								// each string gets a trailing "\0" before assignment.
								oData.appendStart();
								oData.blank();
								// IPACT_ID links the range to its list through PKID, which is the
								// same value LoadPropertyData seeks with.
								fIPACT_ID.assignInt(ItemDataList.GetItemValueInt("PKID",0));
								fSTART.assign(oItem.Cells["START"].Value.ToString().Trim() + "\0");
								// START_HELP stores the FormatDBIP form of the address next to the
								// readable text in START.
								fSTART_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()) + "\0");
								fEND.assign(oItem.Cells["END"].Value.ToString().Trim() + "\0");
								if (oItem.Cells["END"].Value.ToString().Length>0)
								{
									fEND_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["END"].Value.ToString().Trim()) + "\0");
								}
								else 
								{
									fEND_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()) + "\0");
								}
								// IS_RANGE is 1 only when a trimmed END exists, so a single
								// address is stored as 0.
								fIS_RANGE.assignInt(oItem.Cells["END"].Value.ToString().Trim().Length>0?1:0);
								oData.append();
							} 
							else if (((bool)oItem.Cells["CHANGED_ROW"].Value) && (Convert.ToInt32(oItem.Cells["REC_NO"].Value)>0))
							{
								// Positions on the stored record before the field assignments
								// below, which therefore change that record.
								oData.go(Convert.ToInt32(oItem.Cells["REC_NO"].Value));
								// Delete ip entry if start address was emptied
								if (oItem.Cells["START"].Value.ToString().Trim().Length==0)
								{
									// Clearing START in an existing row removes its record instead
									// of storing an empty address.
									oData.deleteRec();
								}
								else 
								{
									fSTART.assign(oItem.Cells["START"].Value.ToString().Trim() + "\0");
									fSTART_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()) + "\0");
									fEND.assign(oItem.Cells["END"].Value.ToString().Trim() + "\0");
									if (oItem.Cells["END"].Value.ToString().Length>0)
									{
										fEND_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["END"].Value.ToString().Trim()) + "\0");
									}
									else 
									{
										fEND_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()) + "\0");
									}
									fIS_RANGE.assignInt(oItem.Cells["END"].Value.ToString().Trim().Length>0?1:0);
								}
							}
						}
						// Unlock is reached only after all rows are processed; the table is then
						// closed.
						oData.unlock();
						oData.close();
					}
				}
				else if (ItemDataList.GetItemValueStr("PKID","").Equals("100001"))
				{

					// This list records its modification time as yyyyMMddHHmmss text and the
					// current user name in system parameters before the ranges are written.
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_IPRANGE_WHITELIST_LMDATE",DateTime.Now.ToString("yyyyMMddHHmmss"));
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_IPRANGE_WHITELIST_LMUSER",Folder.Component.Computer.User.Username);
					DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_IPRANGE_WHITELIST_SCOPE",ItemDataList.GetItemValueInt("CHECK_SCOPE",0));

					if (ItemDataList.ValueExists("RANGES"))
					{
						// Save new and changed ip ranges to database
						CodeBase.Data4 oData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
						
						if(Folder.Component.Computer.Codebase.errorCode != 0)
						{
							oProgressWindow.CloseIt();
							frmDataError dlg	= new frmDataError(Folder.Component.Computer.Codebase);
							dlg.ShowDialog();
							dlg.Dispose();
							return false;
						}

						CodeBase.Field4 fIPACT_ID	= new CodeBase.Field4(oData, "IPACT_ID");
						CodeBase.Field4 fSTART		= new CodeBase.Field4(oData, "START");
						CodeBase.Field4 fSTART_HELP	= new CodeBase.Field4(oData, "START_HELP");
						CodeBase.Field4 fEND		= new CodeBase.Field4(oData, "END");
						CodeBase.Field4 fEND_HELP	= new CodeBase.Field4(oData, "END_HELP");
						CodeBase.Field4 fIS_RANGE	= new CodeBase.Field4(oData, "IS_RANGE");
						
						oData.lockAll();
						
						// Same flag handling as in the first branch: delete by record number,
						// append new rows, rewrite changed stored rows.
						foreach (DataRow oItem in (DataRowList)ItemDataList.GetItemValue("RANGES"))
						{
							// Deleted rows
							if((bool)oItem.Cells["DEL_ROW"].Value)
							{
								if(Convert.ToInt32(oItem.Cells["REC_NO"].Value)>0)
								{
									oData.go(Convert.ToInt32(oItem.Cells["REC_NO"].Value));
									oData.deleteRec();
								}
							}
							// New rows
							else if ((bool)oItem.Cells["NEW_ROW"].Value)
							{
								oData.appendStart();
								oData.blank();
								fIPACT_ID.assignInt(ItemDataList.GetItemValueInt("PKID",0));
								fSTART.assign(oItem.Cells["START"].Value.ToString().Trim() + "\0");
								fSTART_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()) + "\0");
								fEND.assign(oItem.Cells["END"].Value.ToString().Trim() + "\0");
								if (oItem.Cells["END"].Value.ToString().Length>0)
								{
									fEND_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["END"].Value.ToString().Trim()) + "\0");
								}
								else 
								{
									fEND_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()) + "\0");
								}
								fIS_RANGE.assignInt(oItem.Cells["END"].Value.ToString().Trim().Length>0?1:0);
								oData.append();
							} 
							else if (((bool)oItem.Cells["CHANGED_ROW"].Value) && (Convert.ToInt32(oItem.Cells["REC_NO"].Value)>0))
							{
								oData.go(Convert.ToInt32(oItem.Cells["REC_NO"].Value));
								// Delete ip entry if start address was emptied
								if (oItem.Cells["START"].Value.ToString().Trim().Length==0)
								{
									oData.deleteRec();
								}
								else 
								{
									fSTART.assign(oItem.Cells["START"].Value.ToString().Trim() + "\0");
									fSTART_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()) + "\0");
									fEND.assign(oItem.Cells["END"].Value.ToString().Trim() + "\0");
									if (oItem.Cells["END"].Value.ToString().Length>0)
									{
										fEND_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["END"].Value.ToString().Trim()) + "\0");
									}
									else 
									{
										fEND_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()) + "\0");
									}
									fIS_RANGE.assignInt(oItem.Cells["END"].Value.ToString().Trim().Length>0?1:0);
								}
							}
						}
						oData.unlock();
						oData.close();
					}
				}
				else
				{
						// Any other PKID is a user list: its PP4_IP_ACTIONS header record is
						// updated first, then the ranges.
						CodeBase.Data4 oData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_ACTIONS");
						
						if(Folder.Component.Computer.Codebase.errorCode != 0)
						{
						    oProgressWindow.CloseIt();
						    frmDataError dlg = new frmDataError(Folder.Component.Computer.Codebase);
						    dlg.ShowDialog();
						    dlg.Dispose();
						    return false;
						}

						CodeBase.Field4 fIPACT_ID	    = new CodeBase.Field4(oData, "IPACT_ID");
						CodeBase.Field4 fDESC		    = new CodeBase.Field4(oData, "DESC");
						CodeBase.Field4 fTYPE           = new CodeBase.Field4(oData, "TYPE");
						CodeBase.Field4 fENABLE	        = new CodeBase.Field4(oData, "ENABLE");
						CodeBase.Field4 fPROC_NEXT      = new CodeBase.Field4(oData, "PROC_NEXT");
						CodeBase.Field4 fARCHIVE_ID     = new CodeBase.Field4(oData, "ARCHIVE_ID");						
						CodeBase.Field4 fLM_DATE		= new CodeBase.Field4(oData, "LM_DATE");
						CodeBase.Field4 fLM_USER		= new CodeBase.Field4(oData, "LM_USER");

					    oData.select("TAG_PK");
					    // The header record must exist; if it does not, nothing is written and the
					    // method reports a write error and returns false.
					    if (oData.seek(ItemDataList.GetItemValueInt("PKID",0))==0)
					    {
						    // Only the header fields listed here are changed; the name and
						    // creation fields read by LoadPropertyData are not written back.
						    oData.lockAll();
						    fDESC.assignUnicode(ItemDataList.GetItemValueStr("DESC",""));
						    fENABLE.assignInt(ItemDataList.GetItemValueBool("ENABLED",true)?1:0);
                            // Adds 1 to the combo index, the inverse of the TYPE - 1 used in
                            // LoadPropertyData; index 0 is stored as TYPE 1.
                            fTYPE.assignInt(1+ItemDataList.GetItemValueInt("CHECK_SCOPE",0));
                            // PROC_NEXT is written as 1 on every save, whatever the record held
                            // before.
                            fPROC_NEXT.assignInt(1);
                            fARCHIVE_ID.assignInt(ItemDataList.GetItemValueInt("CAT_ID",0));
						    // Modification time is stored as a 14-character yyyyMMddHHmmss text
						    // with the same trailing "\0" as the range fields.
						    fLM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
						    fLM_USER.assignUnicode(Folder.Component.Computer.User.Username);

						    // The header table is unlocked before the ranges are written, but it
						    // stays open until after the ranges table is closed.
						    oData.unlock();

						    if (ItemDataList.ValueExists("RANGES"))
						    {
							    // Save new and changed ip ranges to database
							    CodeBase.Data4 oRanges = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
						
							    if(Folder.Component.Computer.Codebase.errorCode != 0)
							    {
								    oProgressWindow.CloseIt();
								    frmDataError dlg	= new frmDataError(Folder.Component.Computer.Codebase);
								    dlg.ShowDialog();
								    dlg.Dispose();
								    return false;
							    }

							    CodeBase.Field4 fIPACT_ID_R	= new CodeBase.Field4(oRanges, "IPACT_ID");
							    CodeBase.Field4 fSTART		= new CodeBase.Field4(oRanges, "START");
							    CodeBase.Field4 fSTART_HELP	= new CodeBase.Field4(oRanges, "START_HELP");
							    CodeBase.Field4 fEND		= new CodeBase.Field4(oRanges, "END");
							    CodeBase.Field4 fEND_HELP	= new CodeBase.Field4(oRanges, "END_HELP");
							    CodeBase.Field4 fIS_RANGE	= new CodeBase.Field4(oRanges, "IS_RANGE");
						
							    oRanges.lockAll();
						
							    foreach (DataRow oItem in (DataRowList)ItemDataList.GetItemValue("RANGES"))
							    {
								    // Deleted rows
								    if((bool)oItem.Cells["DEL_ROW"].Value)
								    {
									    if(Convert.ToInt32(oItem.Cells["REC_NO"].Value)>0)
									    {
										    oRanges.go(Convert.ToInt32(oItem.Cells["REC_NO"].Value));
										    oRanges.deleteRec();
									    }
								    }
								    // New rows
								    else if ((bool)oItem.Cells["NEW_ROW"].Value)
								    {
									    oRanges.appendStart();
									    oRanges.blank();
									    // A separate IPACT_ID field object is bound to the ranges
									    // table, because fIPACT_ID above belongs to the header
									    // table.
									    fIPACT_ID_R.assignInt(ItemDataList.GetItemValueInt("PKID",0));
									    fSTART.assign(oItem.Cells["START"].Value.ToString().Trim() + "\0");
									    fSTART_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()) + "\0");
									    fEND.assign(oItem.Cells["END"].Value.ToString().Trim() + "\0");
									    if (oItem.Cells["END"].Value.ToString().Length>0)
									    {
										    fEND_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["END"].Value.ToString().Trim()) + "\0");
									    }
									    else 
									    {
										    fEND_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()) + "\0");
									    }
									    fIS_RANGE.assignInt(oItem.Cells["END"].Value.ToString().Trim().Length>0?1:0);
									    oRanges.append();
								    } 
								    else if (((bool)oItem.Cells["CHANGED_ROW"].Value) && (Convert.ToInt32(oItem.Cells["REC_NO"].Value)>0))
								    {
									    oRanges.go(Convert.ToInt32(oItem.Cells["REC_NO"].Value));
									    // Delete ip entry if start address was emptied
									    if (oItem.Cells["START"].Value.ToString().Trim().Length==0)
									    {
										    oRanges.deleteRec();
									    }
									    else 
									    {
										    fSTART.assign(oItem.Cells["START"].Value.ToString().Trim() + "\0");
										    fSTART_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()) + "\0");
										    fEND.assign(oItem.Cells["END"].Value.ToString().Trim() + "\0");
										    if (oItem.Cells["END"].Value.ToString().Length>0)
										    {
											    fEND_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["END"].Value.ToString().Trim()) + "\0");
										    }
										    else 
										    {
											    fEND_HELP.assign(MiscUtils.FormatDBIP(oItem.Cells["START"].Value.ToString().Trim()) + "\0");
										    }
										    fIS_RANGE.assignInt(oItem.Cells["END"].Value.ToString().Trim().Length>0?1:0);
									    }
								    }
							    }
							    oRanges.unlock();
							    oRanges.close();
						    }
					    }
					    else 
					    {
						    // No header record for PKID: the table is closed, the progress window
						    // removed, and false returned.
						    oData.close();
						    oProgressWindow.CloseIt();
						    MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						    return false;
					    }
					    oData.close();
				}


				// Reached after any branch completes; the method then returns true, as it also
				// does after a reported exception.
				oProgressWindow.CloseIt();
			}
			catch(Exception ex)
			{
				frmException frmEX = new frmException(ex, Folder.Component);
				frmEX.ShowDialog();
			}
			return true;
		}

		#endregion
		/// <summary>
		/// Runs when a new entry in the insertion row is being committed; setting Cancel keeps it
		/// out of the grid.
		/// </summary>
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// The handler only acts when raised by an insertion row.
				if(sender is InsertionRow)
				{
					// get insert row
					InsertionRow oInsertRow = (InsertionRow)sender;
					
					// Do not add if no ip address has been entered
					if (oInsertRow.Cells["START"].Value==null)
					{
						// A null START rejects the entry; an empty string is rejected below, while
						// an untrimmed value of spaces passes.
						e.Cancel = true;
						return;
					}
					if (oInsertRow.Cells["START"].Value.ToString().Length==0)
					{
						e.Cancel = true;
						return;
					}
					// END is made "" when missing, because later code calls ToString on it and
					// treats "" as a single address.
					if (oInsertRow.Cells["END"].Value==null)
					{
						oInsertRow.Cells["END"].Value = "";
					}

					// initiate default values
					oInsertRow.Cells["REC_NO"].Value	= 0;
					// New rows carry REC_NO 0, NEW_ROW true, CHANGED_ROW true and DEL_ROW false,
					// which steers them into the append branch of SavePropertyData.
					oInsertRow.Cells["NEW_ROW"].Value	= true;
					oInsertRow.Cells["CHANGED_ROW"].Value	= true;
					oInsertRow.Cells["DEL_ROW"].Value	= false;
				}
			}
			catch(Exception ex)
			{
				frmException frmEX = new frmException(ex, Folder.Component);
				frmEX.ShowDialog();
			}
		}

		/// <summary>
		/// The Delete key marks rows instead of removing them, so the save can still find their
		/// record numbers and delete the stored records.
		/// </summary>
		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// While the insertion row is being edited the key belongs to that editor, so rows
				// are not marked.
				if (insertionRow1.IsBeingEdited)
					return;
				if (e.KeyData==Keys.Delete )
				{
					// mark as deleted
					foreach (DataRow oItem in gridItems.SelectedRows)
					{
						// set read-only in any case
						oItem.ReadOnly	= true;
						// Read-only and strikeout show the deletion and stop further edits; the
						// mark has no undo in this control.
						oItem.Font		= new Font(oItem.Font, FontStyle.Strikeout);
						oItem.Cells["DEL_ROW"].Value = true;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmEX = new frmException(ex, Folder.Component);
				frmEX.ShowDialog();
			}
			
		}

		/// <summary>
		/// Attached to both the START and END data cells; compares the old and new text and marks
		/// the row changed only when they differ, so re-entering the same value sets no flag.
		/// </summary>
		private void celldataRowTemplate1column1_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			if (((Cell)(sender as DataCell)).Value.ToString() != e.NewValue.ToString())
			{
				(sender as DataCell).ParentRow.Cells["CHANGED_ROW"].Value = true;
			}
		}

        /// <summary>
        /// The text area is read-only with no caret, so a click on it opens or closes the list in
        /// place of typing.
        /// </summary>
        private void comboScope_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // toggles 
            comboScope.DroppedDown = !comboScope.DroppedDown;
        }

        /// <summary>
        /// Keeps the drop-down as wide as the combo box while keeping its height.
        /// </summary>
        private void comboScope_SizeChanged(object sender, System.EventArgs e)
        {
            // Only the width follows the combo; the height stays as set in the designer code.
            comboScope.DropDownSize	= new Size(comboScope.Width, comboScope.DropDownSize.Height);
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1_IPRNG));
			this.lblIPRanges = new System.Windows.Forms.Label();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colStart = new Xceed.Grid.Column();
			this.colEnd = new Xceed.Grid.Column();
			this.colNewRow = new Xceed.Grid.Column();
			this.colRecNo = new Xceed.Grid.Column();
			this.colChangedRow = new Xceed.Grid.Column();
			this.colDelRow = new Xceed.Grid.Column();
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
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1START = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1END = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column1 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column11 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column12 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column13 = new Xceed.Grid.InsertionCell();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panel1 = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.lblScope = new System.Windows.Forms.Label();
			this.comboScope = new Xceed.Editors.WinComboBox();
			this.btnScope = new Xceed.Editors.WinButton();
			this.panelScopeSep = new System.Windows.Forms.Panel();
			this.picPropertiesBlacklist = new System.Windows.Forms.PictureBox();
			this.picPropertiesWhitelist = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboScope)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboScope.DropDownControl)).BeginInit();
			this.comboScope.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblIPRanges
			// 
			this.lblIPRanges.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblIPRanges.Location = new System.Drawing.Point(0, 40);
			this.lblIPRanges.Name = "lblIPRanges";
			this.lblIPRanges.Size = new System.Drawing.Size(480, 16);
			this.lblIPRanges.TabIndex = 12;
			this.lblIPRanges.Text = "ip ranges:";
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colStart);
			this.gridItems.Columns.Add(this.colEnd);
			this.gridItems.Columns.Add(this.colNewRow);
			this.gridItems.Columns.Add(this.colRecNo);
			this.gridItems.Columns.Add(this.colChangedRow);
			this.gridItems.Columns.Add(this.colDelRow);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.HeaderRows.Add(this.insertionRow1);
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(478, 266);
			this.gridItems.TabIndex = 13;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colStart
			// 
			this.colStart.SortDirection = Xceed.Grid.SortDirection.None;
			this.colStart.VisibleIndex = 0;
			this.colStart.Initialize("START", typeof(string));
			// 
			// colEnd
			// 
			this.colEnd.SortDirection = Xceed.Grid.SortDirection.None;
			this.colEnd.VisibleIndex = 1;
			this.colEnd.Width = 100;
			this.colEnd.Initialize("END", typeof(string));
			// 
			// colNewRow
			// 
			this.colNewRow.Visible = false;
			this.colNewRow.VisibleIndex = 3;
			this.colNewRow.Initialize("NEW_ROW", typeof(bool));
			// 
			// colRecNo
			// 
			this.colRecNo.Visible = false;
			this.colRecNo.VisibleIndex = 2;
			this.colRecNo.Initialize("REC_NO", typeof(int));
			// 
			// colChangedRow
			// 
			this.colChangedRow.Visible = false;
			this.colChangedRow.VisibleIndex = 4;
			this.colChangedRow.Initialize("CHANGED_ROW", typeof(bool));
			// 
			// colDelRow
			// 
			this.colDelRow.Visible = false;
			this.colDelRow.VisibleIndex = 5;
			this.colDelRow.Initialize("DEL_ROW", typeof(bool));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.celldataRowTemplate1column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.celldataRowTemplate1column1_LeavingEdit);
			this.celldataRowTemplate1column1.Initialize("START");
			this.celldataRowTemplate1column11.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.celldataRowTemplate1column1_LeavingEdit);
			this.celldataRowTemplate1column11.Initialize("END");
			this.celldataRowTemplate1column12.Initialize("NEW_ROW");
			this.celldataRowTemplate1column13.Initialize("REC_NO");
			this.celldataRowTemplate1column14.Initialize("CHANGED_ROW");
			this.celldataRowTemplate1column15.Initialize("DEL_ROW");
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
			this.cellcolumnManagerRow1column1.Initialize("START");
			this.cellcolumnManagerRow1column11.Initialize("END");
			this.cellcolumnManagerRow1column12.Initialize("NEW_ROW");
			this.cellcolumnManagerRow1column13.Initialize("REC_NO");
			this.cellcolumnManagerRow1column14.Initialize("CHANGED_ROW");
			this.cellcolumnManagerRow1column15.Initialize("DEL_ROW");
			// 
			// insertionRow1
			// 
			this.insertionRow1.BackColor = System.Drawing.Color.White;
			this.insertionRow1.Cells.Add(this.cellinsertionRow1START);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1END);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column1);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column11);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column12);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column13);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			this.cellinsertionRow1START.Initialize("START");
			this.cellinsertionRow1END.Initialize("END");
			this.cellinsertionRow1column1.Initialize("NEW_ROW");
			this.cellinsertionRow1column11.Initialize("REC_NO");
			this.cellinsertionRow1column12.Initialize("CHANGED_ROW");
			this.cellinsertionRow1column13.Initialize("DEL_ROW");
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 324);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 4);
			this.panel1.TabIndex = 14;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 56);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(480, 268);
			this.winPanel1.TabIndex = 1;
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
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(432, 100);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 16;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// lblScope
			// 
			this.lblScope.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblScope.Location = new System.Drawing.Point(0, 0);
			this.lblScope.Name = "lblScope";
			this.lblScope.Size = new System.Drawing.Size(480, 16);
			this.lblScope.TabIndex = 17;
			this.lblScope.Text = "scope:";
			// 
			// comboScope
			// 
			this.comboScope.AllowFreeText = false;
			this.comboScope.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
																				new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboScope.Controls.Add(this.comboScope.TextBoxArea);
			this.comboScope.Controls.Add(this.btnScope);
			this.comboScope.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboScope.DropDownButton = this.btnScope;
			this.comboScope.DropDownControl.Size = new System.Drawing.Size(438, 48);
			this.comboScope.DropDownControl.TabIndex = 0;
			this.comboScope.DropDownResizable = false;
			this.comboScope.Location = new System.Drawing.Point(0, 16);
			this.comboScope.Name = "comboScope";
			this.comboScope.Size = new System.Drawing.Size(480, 20);
			this.comboScope.TabIndex = 0;
			this.comboScope.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboScope.TextBoxArea.HideCaret = true;
			this.comboScope.TextBoxArea.Name = "";
			this.comboScope.TextBoxArea.ReadOnly = true;
			this.comboScope.TextBoxArea.SelectOnFocus = true;
			this.comboScope.TextBoxArea.TabIndex = 0;
			this.comboScope.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboScope_TextBoxArea_MouseDown);
			this.comboScope.UIStyle = Xceed.UI.UIStyle.System;
			this.comboScope.SizeChanged += new System.EventHandler(this.comboScope_SizeChanged);
			// 
			// btnScope
			// 
			this.btnScope.BackColor = System.Drawing.SystemColors.Control;
			this.btnScope.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
			this.btnScope.CanSelect = false;
			this.btnScope.CausesValidation = false;
			this.btnScope.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnScope.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnScope.Location = new System.Drawing.Point(462, 0);
			this.btnScope.Name = "btnScope";
			this.btnScope.Size = new System.Drawing.Size(16, 18);
			this.btnScope.TabIndex = 1;
			// 
			// panelScopeSep
			// 
			this.panelScopeSep.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelScopeSep.Location = new System.Drawing.Point(0, 36);
			this.panelScopeSep.Name = "panelScopeSep";
			this.panelScopeSep.Size = new System.Drawing.Size(480, 4);
			this.panelScopeSep.TabIndex = 19;
			// 
			// picPropertiesBlacklist
			// 
			this.picPropertiesBlacklist.Image = ((System.Drawing.Image)(resources.GetObject("picPropertiesBlacklist.Image")));
			this.picPropertiesBlacklist.Location = new System.Drawing.Point(240, 146);
			this.picPropertiesBlacklist.Name = "picPropertiesBlacklist";
			this.picPropertiesBlacklist.Size = new System.Drawing.Size(28, 32);
			this.picPropertiesBlacklist.TabIndex = 21;
			this.picPropertiesBlacklist.TabStop = false;
			this.picPropertiesBlacklist.Visible = false;
			// 
			// picPropertiesWhitelist
			// 
			this.picPropertiesWhitelist.Image = ((System.Drawing.Image)(resources.GetObject("picPropertiesWhitelist.Image")));
			this.picPropertiesWhitelist.Location = new System.Drawing.Point(212, 150);
			this.picPropertiesWhitelist.Name = "picPropertiesWhitelist";
			this.picPropertiesWhitelist.Size = new System.Drawing.Size(28, 32);
			this.picPropertiesWhitelist.TabIndex = 20;
			this.picPropertiesWhitelist.TabStop = false;
			this.picPropertiesWhitelist.Visible = false;
			// 
			// ucStep1_IPRNG
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.picPropertiesBlacklist);
			this.Controls.Add(this.picPropertiesWhitelist);
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.lblIPRanges);
			this.Controls.Add(this.panelScopeSep);
			this.Controls.Add(this.comboScope);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblScope);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1_IPRNG";
			this.Size = new System.Drawing.Size(480, 328);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboScope.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboScope)).EndInit();
			this.comboScope.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
    }
}
