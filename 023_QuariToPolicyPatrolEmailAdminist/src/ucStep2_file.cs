/*
 * Shows a grid of file names as one step of a filter wizard and stores them as element records of
 * a filter. Each grid row carries four hidden columns (REC_NO, NEW_ROW, CHANGED_ROW, DEL_ROW) that
 * the grid event handlers set as the user adds, edits or strikes out rows. LoadPropertyData fills
 * the grid from the PP4_FILTERS and PP4_FILTER_ELEMS tables and places the header values and rows
 * in ItemDataList, while Init in wizard mode copies rows back from its "FILES" entry.
 * SavePropertyData reads the rows from that "FILES" entry, not from the grid, and uses the flags
 * to append, update or delete records. ValidateData is what commits pending grid edits and stores
 * the rows there.
 */
#region Using directives

using System;
using System.Text;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;

using Xceed;
using Xceed.Editors;
using Xceed.UI;
using Xceed.Utils.Collections;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.SimpleCalendar;
using Xceed.SmartUI.Controls.ButtonGroup;
using Xceed.SmartUI.Controls.MonthCalendar;
using Xceed.SmartUI.Controls.ToolBar;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using PPOps = QuariTo.PolicyPatrol.Email.Administration.Operations;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region ucStep2_file

	/// <summary>
	/// Summary description for ucStep2_file.
	/// </summary>
	public class ucStep2_file : BaseUCWizard
	{
		#region Private data

		/// <summary>
		/// Toolbar holding the import, export and pack buttons; their tooltips are set in the
		/// constructor and their Click handlers are wired in InitializeComponent.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar tbMain;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolImport;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolExport;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep2;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPack;

		#endregion

		#region Designer generated code

		/// <summary>
		/// Container handed to the toolbar when it is created; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public ucStep2_file()
		{
			// InitializeComponent must run first because every later step touches controls it
			// creates. Any exception is shown in a dialog instead of being thrown, so the control
			// can end up only partly set up. After the texts are set, the file column is sized to
			// the grid width minus 50; for example, a 566-pixel grid gives a 516-pixel file
			// column.
			try
			{
				// This call is required by the SmartUI Designer.
				this.InitializeComponent();

				// Install custom Tahoma 8pt or Microsoft Sans Serif 8.25pt font if needed
				ResourceUtils.UpdateFont( this );

				// Load all controls sizes from where they have been saved
				LayoutUtils.LoadControlSize( Assembly.GetExecutingAssembly(), this );

				// Set GUI text
				toolImport.ToolTipText = ResourceUtils.GetString( "PP4_FILTERS_WIZARD_STEP2_FILE_BTNIMPORT" );
				toolExport.ToolTipText = ResourceUtils.GetString( "PP4_FILTERS_WIZARD_STEP2_FILE_BTNEXPORT" );
				toolPack.ToolTipText = ResourceUtils.GetString( "PP4_FILTERS_WIZARD_STEP2_FILE_BTNPACK" );
				this.colFile.Title = ResourceUtils.GetString( "PP4_FILTERS_WIZARD_STEP2_FILE_COLFILENAME" );

				// Resize columns
				this.colFile.Width = this.gridItems.Width - 50;
			}
			catch( Exception ex )
			{
				frmException dlg = new frmException( ex );
				dlg.ShowDialog();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The control sizes are saved before the child components are disposed, so the next
			// instance of this step reopens at the size the user left.
			try
			{
				// Sizes and the container are handled only for an explicit dispose, not a
				// finalizer call; base.Dispose runs in both cases.
				if( disposing )
				{
					// Save all controls sizes so next time control is recreated the size will be as user want
					LayoutUtils.SaveControlSize( Assembly.GetExecutingAssembly(), this );

					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch( Exception ex )
			{
				frmException dlg = new frmException( ex, Folder.Component );
				dlg.ShowDialog();
			}
		}


		#region UI Initialization

		/// <summary>
		/// Init UI from stored data
		/// </summary>
		public override void Init( out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext )
		{
			// Reports this step as step 2 of 3 with both Back and Next enabled.
			StepIndex = 2;
			StepCount = 3;
			Title = ResourceUtils.GetString( "PP4_FILTERS_WIZARD_STEP2_FILE_TITLE" );
			TitleDesc = ResourceUtils.GetString( "PP4_FILTERS_WIZARD_STEP2_FILE_TITLEDESC" );
			InformationText = "";
			// The two picture boxes are hidden and serve only to carry the step images that the
			// wizard frame shows.
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picProperties.Image;
			EnableBack = true;
			EnableNext = true;

			// Outside properties mode, rows saved earlier under "FILES" are copied back cell by
			// cell and matched by field name, so the stored rows must use the same field names as
			// this grid's columns. EndEdit commits each copied row.
			try
			{
				// Populate from ItemDataList
				if( this.ItemDataList.ValueExists( "FILES" ) && this.PropertiesMode == false )
				{
					foreach( DataRow originalRow in (DataRowList)(this.ItemDataList.GetItemValue( "FILES" )) )
					{
						DataRow newRow = this.gridItems.DataRows.AddNew();
						foreach( Cell cell in originalRow.Cells )
						{
							newRow.Cells[cell.FieldName].Value = cell.Value;
						}
						newRow.EndEdit();
					}
				}
			}
			catch( Exception ex )
			{
				frmException dlg = new frmException( ex, Folder.Component );
				dlg.ShowDialog();
			}
		}

		#endregion

		#region Validation

		/// <summary>
		/// Validate user data
		/// </summary>
		/// <param name="ShowMessages">If true allow to display validation error, if false just return validation status without confirmation</param>
		public override bool ValidateData( bool ShowMessages )
		{
			// Pending edits in the insertion row and in any data row are committed first, so their
			// EndingEdit handlers set the row flags and the latest text is part of the rows stored
			// under "FILES".
			try
			{
				// End editing if needed
				if( this.insertionRow1.IsBeingEdited )
					this.insertionRow1.EndEdit();
				foreach( Xceed.Grid.DataRow row in this.gridItems.DataRows )
				{
					if( row.IsBeingEdited )
						row.EndEdit();
				}
				// Save data
				this.ItemDataList.UpdateItem( "FILES", this.gridItems.DataRows, null );

				// An empty list asks a Yes/No question. No returns false and keeps the user on
				// this step. Yes, or running with ShowMessages false, accepts the empty list.
				if( this.gridItems.DataRows.Count == 0 )
				{
					if( ShowMessages )
					{
						DialogResult dr = MessageBox.Show( this.FindForm(), ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_VALIDATION_NOFILENAMESPECIFIED"), ResourceUtils.GetString( "MSGBOX_CONFIRM_CAPTION" ), MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
						if( dr == DialogResult.No )
							return false;
					}
				}
			}
			catch( Exception ex )
			{
				frmException dlg = new frmException( ex, Folder.Component );
				dlg.ShowDialog();
			}
			// Also reached after a caught exception, so a failure while saving the rows still
			// reports the data as valid.
			return( true );
		}

		#endregion

		#region Navigation

		/// <summary>
		/// Get next wizard step
		/// </summary>
		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetNextStep()
		{
			// Always moves on to ucStep3; null comes back only if building that step throws.
			try
			{
				return( new ucStep3() );
			}
			catch( Exception ex )
			{
				frmException dlg = new frmException( ex, Folder.Component );
				dlg.ShowDialog();
			}
			return( null );
		}

		/// <summary>
		/// Get prev wizard step
		/// </summary>
		public override QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard GetPrevStep()
		{
			// Always goes back to ucStep1; null comes back only if building that step throws.
			try
			{
				return( new ucStep1() );
			}
			catch( Exception ex )
			{
				frmException dlg = new frmException( ex, Folder.Component );
				dlg.ShowDialog();
			}
			return( null );
		}


		#endregion

		#region DB operations

		/// <summary>
		/// Load specified item from database
		/// </summary>
		/// <param name="ItemIdentifier">Item identifier</param>
		/// <returns>Returns true if item loaded, false otherwise</returns>
		public override bool LoadPropertyData( string ItemIdentifier )
		{
			// ItemIdentifier is parsed with Convert.ToInt32, so a non-numeric value throws. That
			// exception, like any other here, is shown in a dialog and the method still returns
			// true.
			try
			{
				ProgressFormEx dlg = new ProgressFormEx( ResourceUtils.GetString( "PROGRESSFORM_DEFAULT_LOADING" ), false );
				string s_Name = "";
				string s_Desc = "";
				string s_CDate = "";
				string s_CUser = "";
				string s_LMDate = "";
				string s_LMUser = "";

				// After each table is opened, the shared Codebase errorCode is checked. A non-zero
				// code shows the data-error dialog and returns false.
				CodeBase.Data4 tbl = new CodeBase.Data4( this.Folder.Component.Computer.Codebase, "PP4_FILTERS" );
				if( this.Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError dialog = new frmDataError( this.Folder.Component.Computer.Codebase );
					dialog.ShowDialog();
					dialog.Dispose();
					return( false );
				}
				CodeBase.Field4 fld_flt_id = new CodeBase.Field4( tbl, "FLT_ID" );
				CodeBase.Field4 fld_name = new CodeBase.Field4( tbl, "NAME" );
				CodeBase.Field4 fld_desc = new CodeBase.Field4( tbl, "DESC" );
				CodeBase.Field4 fld_cdate = new CodeBase.Field4( tbl, "C_DATE" );
				CodeBase.Field4 fld_cuser = new CodeBase.Field4( tbl, "C_USER" );
				CodeBase.Field4 fld_lmdate = new CodeBase.Field4( tbl, "LM_DATE" );
				CodeBase.Field4 fld_lmuser = new CodeBase.Field4( tbl, "LM_USER" );

				// Locate template record
				tbl.select( "TAG_PK" );
				// A zero result from seek means a record with this key was found on the TAG_PK
				// tag. Its header fields are copied into locals. A miss closes the progress form,
				// shows an error and returns false.
				if( tbl.seek( Convert.ToInt32( ItemIdentifier ) ) == 0 )
				{
					s_Name = fld_name.str();
					s_Desc = fld_desc.str();
					s_CDate = fld_cdate.str();
					s_CUser = fld_cuser.str();
					s_LMDate = fld_lmdate.str();
					s_LMUser = fld_lmuser.str();
				}
				else
				{
					dlg.CloseIt();
					MessageBox.Show( this.FindForm(),
						ResourceUtils.GetString( "ALLFORMS_ERR_DB_READING", "Failed to read template entry" ),
						ResourceUtils.GetString( "MSGBOX_ERROR_CAPTION" ),
						MessageBoxButtons.OK, MessageBoxIcon.Error );
					return( false );
				}
				// The header table is closed before the elements table is opened.
				tbl.close();

				CodeBase.Data4 tblElems = new CodeBase.Data4( this.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS" );
				if( this.Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError dialog = new frmDataError( this.Folder.Component.Computer.Codebase );
					dialog.ShowDialog();
					dialog.Dispose();
					return( false );
				}
				CodeBase.Field4 fld_flt_id2 = new CodeBase.Field4( tblElems, "FLT_ID" );
				CodeBase.Field4 fld_data = new CodeBase.Field4( tblElems, "DATA" );
                // Load filter elements
                tblElems.select("TAG_PK");
				// Seeks the first element record with the same key, then seekNext walks the
				// following records with that key until it stops returning zero. Records whose
				// deleted flag is set are skipped.
				if( tblElems.seek( Convert.ToInt32( ItemIdentifier ) ) == 0 )
				{
					do
					{
						if( tblElems.deleted() == 0 )
						{
							DataRow newRow = this.gridItems.DataRows.AddNew();
							newRow.Cells["FILE"].Value = fld_data.str();
							// REC_NO keeps the physical record number so SavePropertyData can go
							// straight back to this record. All three flags start false, so an
							// untouched row is left alone on save.
							newRow.Cells["REC_NO"].Value = tblElems.recNo();
							newRow.Cells["NEW_ROW"].Value = false;
							newRow.Cells["CHANGED_ROW"].Value = false;
							newRow.Cells["DEL_ROW"].Value = false;
							newRow.EndEdit();
						}
					} while( tblElems.seekNext( Convert.ToInt32( ItemIdentifier ) ) == 0 );
				}
				tblElems.close();

				// The header values and the grid rows are stored in ItemDataList, where
				// SavePropertyData later reads PKID and "FILES".
				this.ItemDataList.UpdateItem( "PKID", Convert.ToInt32( ItemIdentifier ) );
				this.ItemDataList.UpdateItem( "NAME", s_Name );
				this.ItemDataList.UpdateItem( "DESC", s_Desc );
				this.ItemDataList.UpdateItem( "C_DATE", s_CDate );
				this.ItemDataList.UpdateItem( "C_USER", s_CUser );
				this.ItemDataList.UpdateItem( "LM_DATE", s_LMDate );
				this.ItemDataList.UpdateItem( "LM_USER", s_LMUser );
				this.ItemDataList.UpdateItem( "FILES", this.gridItems.DataRows );

				dlg.CloseIt();
			}
			catch( Exception ex )
			{
				frmException dlg2 = new frmException( ex, Folder.Component );
				dlg2.ShowDialog();
			}
			// Also returned after a caught exception.
			return( true );
		}

		/// <summary>
		/// Save item data to database
		/// </summary>
		/// <returns>Returns true if item saved, false otherwise</returns>
		public override bool SavePropertyData()
		{
			// The tables are declared outside the try block so the catch block can close whichever
			// of them was opened.
			ProgressFormEx dlg = new ProgressFormEx( this.FindForm(), ResourceUtils.GetString( "PROGRESSFORM_DEFAULT_SAVING" ), false );
			CodeBase.Data4 tbl = null, tblElems = null;

			try
			{
				// Save data to database
				tbl = new CodeBase.Data4( this.Folder.Component.Computer.Codebase, "PP4_FILTERS" );
				if( this.Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError dialog = new frmDataError( this.Folder.Component.Computer.Codebase );
					dialog.ShowDialog();
					dialog.Dispose();
					return( false );
				}
				CodeBase.Field4 fld_desc = new CodeBase.Field4( tbl, "DESC" );
				CodeBase.Field4 fld_lmdate = new CodeBase.Field4( tbl, "LM_DATE" );
				CodeBase.Field4 fld_lmuser = new CodeBase.Field4( tbl, "LM_USER" );
				// Locate and update filter properties
				tbl.select( "TAG_PK" );
				// Only DESC, LM_DATE and LM_USER are rewritten; NAME and the creation fields stay
				// as stored. DESC gets two trailing NUL characters and LM_DATE gets one. LM_DATE
				// is written as a 14-digit local timestamp in year, month, day, hour, minute,
				// second order.
				if( tbl.seek( this.ItemDataList.GetItemValueInt( "PKID", 0 ) ) == 0 )
				{
					tbl.lockAll();
					fld_desc.assignUnicode(this.ItemDataList.GetItemValueStr("DESC","")+"\0\0");
					fld_lmdate.assign(DateTime.Now.ToString("yyyyMMddHHmmss")+"\0");
					fld_lmuser.assignUnicode(this.Folder.Component.Computer.User.Username);
					tbl.unlock();
				}
				else
				{
					dlg.CloseIt();
					MessageBox.Show( this.FindForm(),
						ResourceUtils.GetString( "ALLFORMS_ERR_DB_WRITING", "Failed to write template entry" ),
						ResourceUtils.GetString( "MSGBOX_ERROR_CAPTION" ),
						MessageBoxButtons.OK, MessageBoxIcon.Error );
					return( false );
				}
				// The header table is closed before the element records are processed.
				tbl.close();

				tblElems = new CodeBase.Data4( this.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS" );
				if( this.Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					frmDataError dialog = new frmDataError( this.Folder.Component.Computer.Codebase );
					dialog.ShowDialog();
					dialog.Dispose();
					return( false );
				}
				CodeBase.Field4 fld_flt_id = new CodeBase.Field4( tblElems, "FLT_ID" );
				CodeBase.Field4 fld_data = new CodeBase.Field4( tblElems, "DATA" );
				CodeBase.Field4 fld_data2 = new CodeBase.Field4( tblElems, "DATA2" );
				CodeBase.Field4 fld_data_hash = new CodeBase.Field4( tblElems, "DATA_HASH" );
				CodeBase.Field4 fld_data_hash2 = new CodeBase.Field4( tblElems, "DATA_HASH2" );
				CodeBase.Field4 fld_alt_hash = new CodeBase.Field4( tblElems, "ALT_HASH" );
				CodeBase.Field4 fld_alt_hash2 = new CodeBase.Field4( tblElems, "ALT_HASH2" );
				CodeBase.Field4 fld_data_regex = new CodeBase.Field4( tblElems, "DATA_REGEX" );
				CodeBase.Field4 fld_is_regex = new CodeBase.Field4( tblElems, "IS_REGEX" );
				CodeBase.Field4 fld_has_wldcrd = new CodeBase.Field4( tblElems, "HAS_WLDCRD" );
				CodeBase.Field4 fld_case_sens = new CodeBase.Field4( tblElems, "CASE_SENS" );
				CodeBase.Field4 fld_multi_cnt = new CodeBase.Field4( tblElems, "MULTI_CNT" );
				CodeBase.Field4 fld_score = new CodeBase.Field4( tblElems, "SCORE" );

				// Without a "FILES" entry no element record changes, but the table is still
				// closed.
				if( this.ItemDataList.ValueExists("FILES") )
				{
					// The progress bar gets one step per stored row. StepStatus advances it for
					// every row, including skipped ones.
					dlg.ShowStatus( (this.ItemDataList.GetItemValue( "FILES" ) as DataRowList).Count );
					
					// Append/Update/Delete records
					tblElems.lockAll();
					foreach( DataRow originalRow in (DataRowList)(this.ItemDataList.GetItemValue( "FILES" )) )
					{
						// A row whose FILE cell is null is skipped and no record is touched. An
						// empty string instead goes to the delete branch below.
						if( originalRow.Cells["FILE"].Value != null )
						{
							if( originalRow.Cells["FILE"].Value.ToString().Length > 0 )
							{
                                // in case of [Blank AE] and [Blank AT], abort the IO init if the file name is invalid
                                if (!(bool)originalRow.Cells["DEL_ROW"].Value && PPOps::FilterOps.StringSideCheck(originalRow.Cells["FILE"].Value.ToString(), this.ItemDataList.GetItemValueInt("TYPE", 0)) == false)
								{
									// Rows not marked deleted must pass StringSideCheck for the
									// filter TYPE. On the first failure the save stops and returns
									// false. Changes already made for earlier rows in this loop
									// remain in the table.
									tblElems.unlock();
									tblElems.close();
									dlg.CloseIt();
									return( false );
								}

								// The flags are tested in this order: delete, then new, then
								// changed. A new row that was later struck out has REC_NO 0 and
								// writes nothing. A new row also has CHANGED_ROW set, but it takes
								// the append branch.
								if( (bool)originalRow.Cells["DEL_ROW"].Value == true )
								{
									// Delete record if needed
									if( Convert.ToInt32( originalRow.Cells["REC_NO"].Value ) > 0 )
									{
										// The load loop skips records whose deleted() flag is set,
										// so the removed file no longer shows up the next time the
										// filter is loaded.
										tblElems.go( Convert.ToInt32( originalRow.Cells["REC_NO"].Value ) );
										tblElems.deleteRec();
									}
								}
								else if( (bool)originalRow.Cells["NEW_ROW"].Value == true )
								{
									// Append record
									tblElems.appendStart();
									// blank() clears every field of the pending record, so
									// anything not assigned here is stored empty. append() at the
									// end commits the record.
									tblElems.blank();
									fld_flt_id.assignInt( this.ItemDataList.GetItemValueInt( "PKID", 0 ) );
									fld_data.assignUnicode( originalRow.Cells["FILE"].Value.ToString() );
							
									// Each name is stored as typed and in lower case, each with a
									// .NET string hash and a MiscUtils alternate hash; for
									// example, "Report.DOC" also stores "report.doc". The
									// alternate hashes get a trailing NUL.
									fld_data2.assign( originalRow.Cells["FILE"].Value.ToString().ToLower() );
									fld_data_hash.assignInt( originalRow.Cells["FILE"].Value.ToString().GetHashCode() );
									fld_data_hash2.assignInt( originalRow.Cells["FILE"].Value.ToString().ToLower().GetHashCode() );
									fld_alt_hash.assign( MiscUtils.GetAltHashCode( originalRow.Cells["FILE"].Value.ToString() ) + "\0" );
									fld_alt_hash2.assign( MiscUtils.GetAltHashCode( originalRow.Cells["FILE"].Value.ToString().ToLower() ) + "\0" );
									// This step always writes zero into CASE_SENS, MULTI_CNT,
									// IS_REGEX and SCORE.
									fld_case_sens.assignInt( 0 );
									fld_multi_cnt.assignInt( 0 );
									fld_is_regex.assignInt( 0 );
									fld_score.assignInt( 0 );

									// Calculate & save has_wldcrd flag
									bool b_has_wildcard = MiscUtils.StringHasWildcard( originalRow.Cells["FILE"].Value.ToString() );
									fld_has_wldcrd.assignInt( ( b_has_wildcard ) ? ( 1 ) : ( 0 ) );
									if( b_has_wildcard )
									{
										// Calculate & save regex field
										string s_regex = MiscUtils.CreateAttachEmailRegexMask( originalRow.Cells["FILE"].Value.ToString() );
										fld_data_regex.assignUnicode( s_regex );
									}
									else
									{
										fld_data_regex.assignUnicode( "" );
									}

									tblElems.append();
								}
								else if( (bool)originalRow.Cells["CHANGED_ROW"].Value == true )
								{
									// An existing record is rewritten only when the row has a real
									// record number. A changed row with REC_NO 0 and NEW_ROW false
									// changes nothing. FLT_ID is not reassigned, so the record
									// stays with its filter.
									if( Convert.ToInt32( originalRow.Cells["REC_NO"].Value ) > 0 )
									{
										// Update existing record
										tblElems.go( Convert.ToInt32( originalRow.Cells["REC_NO"].Value ) );
										fld_data.assignUnicode( originalRow.Cells["FILE"].Value.ToString() );
										fld_data2.assign( originalRow.Cells["FILE"].Value.ToString().ToLower() );
										fld_data_hash.assignInt( originalRow.Cells["FILE"].Value.ToString().GetHashCode() );
										fld_data_hash2.assignInt( originalRow.Cells["FILE"].Value.ToString().ToLower().GetHashCode() );
										fld_alt_hash.assign( MiscUtils.GetAltHashCode( originalRow.Cells["FILE"].Value.ToString() ) + "\0" );
										fld_alt_hash2.assign( MiscUtils.GetAltHashCode( originalRow.Cells["FILE"].Value.ToString().ToLower() ) + "\0" );
										fld_case_sens.assignInt( 0 );
										fld_multi_cnt.assignInt( 0 );
										fld_is_regex.assignInt( 0 );
										fld_score.assignInt( 0 );

										// Calculate & save has_wldcrd flag
										bool b_has_wildcard = MiscUtils.StringHasWildcard( originalRow.Cells["FILE"].Value.ToString() );
										fld_has_wldcrd.assignInt( ( b_has_wildcard ) ? ( 1 ) : ( 0 ) );
										if( b_has_wildcard )
										{
											// Calculate & save regex field
											string s_regex = MiscUtils.CreateAttachEmailRegexMask(originalRow.Cells["FILE"].Value.ToString());
											fld_data_regex.assignUnicode( s_regex );
										}
										else
										{
											// Clearing DATA_REGEX here drops a mask left by an
											// earlier name that had a wildcard.
											fld_data_regex.assignUnicode( "" );
										}
									}
								}
							}
							else
							{
								// Clearing the text of an existing row deletes its record. A blank
								// row with no record number is simply ignored.
								if( Convert.ToInt32( originalRow.Cells["REC_NO"].Value ) > 0 )
								{
									// Delete record if needed
									tblElems.go( Convert.ToInt32( originalRow.Cells["REC_NO"].Value ) );
									tblElems.deleteRec();
								}
							}
						}
						dlg.StepStatus();
					}
					// Unlocked only when rows were processed, because the table was locked only
					// inside this branch.
					tblElems.unlock();
				}
				tblElems.close();

				dlg.CloseIt();
			}
			catch( Exception ex )
			{
				// Any failure closes the opened tables and the progress form, shows the error and
				// returns false. Records already written by then stay as they are.
				if( tbl != null )
					tbl.close();
				if( tblElems != null )
					tblElems.close();
				dlg.CloseIt();
				frmException dlg2 = new frmException( ex, Folder.Component );
				dlg2.ShowDialog();
				return( false );
			}

			return( true );
		}

		#endregion

		/// <summary>
		/// A half-typed entry in the insertion row is committed before the import, so it becomes a
		/// row of its own. BeginInit and EndInit bracket the bulk change to the rows.
		/// </summary>
		private void toolImport_Click( object sender, Xceed.SmartUI.SmartItemClickEventArgs e )
		{
			try
			{
				if( this.insertionRow1.IsBeingEdited )
					this.insertionRow1.EndEdit();

				gridItems.BeginInit();
				ImportExport.ImportFileNamesFromFile( this.FindForm(), this.gridItems.DataRows );
				gridItems.EndInit();
				this.gridItems.Width++;
				this.Focus();
			}
			catch( Exception ex )
			{
				frmException dlg2 = new frmException( ex, Folder.Component );
				dlg2.ShowDialog();
			}
		}

		/// <summary>
		/// A typed but uncommitted entry is committed first, so the export sees it as one of the
		/// data rows.
		/// </summary>
		private void toolExport_Click( object sender, Xceed.SmartUI.SmartItemClickEventArgs e )
		{
			try
			{
				if( this.insertionRow1.IsBeingEdited )
					this.insertionRow1.EndEdit();

				ImportExport.ExportFileNamesToFile( this.FindForm(), this.gridItems.DataRows );
				this.Focus();
			}
			catch( Exception ex )
			{
				frmException dlg2 = new frmException( ex, Folder.Component );
				dlg2.ShowDialog();
			}
		}

		/// <summary>
		/// Same pattern as import: the insertion row is committed, then the rows are changed inside
		/// BeginInit and EndInit.
		/// </summary>
		private void toolPack_Click( object sender, Xceed.SmartUI.SmartItemClickEventArgs e )
		{
			try
			{
				if( this.insertionRow1.IsBeingEdited )
					this.insertionRow1.EndEdit();

				gridItems.BeginInit();
				ImportExport.PackFileNames( this.FindForm(), this.gridItems.DataRows );
				gridItems.EndInit();
				this.gridItems.Width++;
				this.Focus();
			}
			catch( Exception ex )
			{
				frmException dlg2 = new frmException( ex, Folder.Component );
				dlg2.ShowDialog();
			}
		}

		/// <summary>
		/// An empty or null file name cancels the insertion, so blank rows never reach the grid. An
		/// accepted row gets REC_NO 0 and NEW_ROW true, which later makes SavePropertyData append a
		/// record.
		/// </summary>
		private void insertionRow1_EndingEdit( object sender, System.ComponentModel.CancelEventArgs e )
		{
			try
			{
				if( sender is Xceed.Grid.InsertionRow )
				{
					Xceed.Grid.InsertionRow ir = (Xceed.Grid.InsertionRow)sender;
					if( ir.Cells["FILE"].Value == null )
						e.Cancel = true;
					else if( ir.Cells["FILE"].Value.ToString().Length == 0 )
						e.Cancel = true;
					else
					{
						ir.Cells["REC_NO"].Value = 0;
						ir.Cells["NEW_ROW"].Value = true;
						ir.Cells["CHANGED_ROW"].Value = true;
						ir.Cells["DEL_ROW"].Value = false;
					}
				}
			}
			catch( Exception ex )
			{
				frmException dlg2 = new frmException( ex, Folder.Component );
				dlg2.ShowDialog();
			}
		}

		/// <summary>
		/// KeyData includes modifier keys, so only a plain Delete press counts. It is ignored while
		/// the insertion row is being edited, so Delete still edits the typed text there.
		/// </summary>
		private void gridItems_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			try
			{
				if( e.KeyData == Keys.Delete )
				{
					if( this.insertionRow1.IsBeingEdited == false )
					{
						if( this.gridItems.SelectedRows.Count > 0 )
						{
							// Selected rows are not removed. They become read-only, are drawn
							// struck out and get DEL_ROW set, so the save can delete each stored
							// record by its REC_NO.
							foreach( DataRow row in this.gridItems.SelectedRows )
							{
								row.ReadOnly = true;
								row.Font = new Font( row.Font, FontStyle.Strikeout );
								row.Cells["DEL_ROW"].Value = true;
							}
						}
					}
				}
			}
			catch( Exception ex )
			{
				frmException dlg2 = new frmException( ex, Folder.Component );
				dlg2.ShowDialog();
			}
		}

		/// <summary>
		/// Any committed edit of a data row sets CHANGED_ROW. SavePropertyData rewrites the record
		/// only when the row also has REC_NO above zero.
		/// </summary>
		private void dataRowTemplate1_EndingEdit( object sender, System.ComponentModel.CancelEventArgs e )
		{
			if( sender is Xceed.Grid.DataRow )
			{
				(sender as Xceed.Grid.DataRow).Cells["CHANGED_ROW"].Value = true;
			}
		}

		/// <summary>
		/// The grid has five columns: FILE is the only visible one, and the other four hold the
		/// hidden record number and state flags.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colFile;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		/// <summary>
		/// Header row where new names are typed; its EndingEdit handler fills the flag cells of the
		/// new row.
		/// </summary>
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.Column colRecNo;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.InsertionCell cellinsertionRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colNewRow;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.InsertionCell cellinsertionRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colChangedRow;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.InsertionCell cellinsertionRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colDelRow;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.InsertionCell cellinsertionRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer2;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor2;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer3;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor3;
		/// <summary>
		/// Both picture boxes are hidden and act only as image holders for Init.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picProperties;
		private Xceed.Grid.InsertionCell cellinsertionRow1FILE;

		/// <summary>
		/// Builds the toolbar, the panel and the grid. It wires the three tool Click handlers, the
		/// EndingEdit handlers of the data row template and the insertion row, and the grid KeyDown
		/// handler. The insertion cell names do not match their fields: cellinsertionRow1column1 is
		/// REC_NO, and each later suffix maps to the next field in order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_file));
			this.tbMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar( this.components );
			this.toolImport = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolExport = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolPack = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.picProperties = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colFile = new Xceed.Grid.Column();
			this.colRecNo = new Xceed.Grid.Column();
			this.colNewRow = new Xceed.Grid.Column();
			this.colChangedRow = new Xceed.Grid.Column();
			this.colDelRow = new Xceed.Grid.Column();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1FILE = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column1 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column11 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column12 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column13 = new Xceed.Grid.InsertionCell();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.checkBoxViewer2 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor2 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.checkBoxViewer3 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor3 = new Xceed.Grid.Editors.CheckBoxEditor();

			((System.ComponentModel.ISupportInitialize)(this.tbMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// tbMain
			// 
			this.tbMain.BackColor = System.Drawing.SystemColors.Window;
			this.tbMain.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																		 this.toolImport,
																		 this.toolExport,
																		 this.toolSep2,
																		 this.toolPack});
			this.tbMain.Location = new System.Drawing.Point(0, 0);
			this.tbMain.Name = "tbMain";
			this.tbMain.Size = new System.Drawing.Size(568, 26);
			this.tbMain.TabIndex = 11;
			// 
			// toolImport
			// 
			this.toolImport.Image = ((System.Drawing.Image)(resources.GetObject("toolImport.Image")));
			this.toolImport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolImport_Click);
			// 
			// toolExport
			// 
			this.toolExport.Image = ((System.Drawing.Image)(resources.GetObject("toolExport.Image")));
			this.toolExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolExport_Click);
			// 
			// toolPack
			// 
			this.toolPack.Image = ((System.Drawing.Image)(resources.GetObject("toolPack.Image")));
			this.toolPack.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPack_Click);
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("FILE");
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.dataRowTemplate1_EndingEdit);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("FILE");
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
			this.winPanel1.Controls.Add(this.picProperties);
			this.winPanel1.Controls.Add(this.picCaption);
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 26);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(568, 366);
			this.winPanel1.TabIndex = 14;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// picProperties
			// 
			this.picProperties.Image = ((System.Drawing.Image)(resources.GetObject("picProperties.Image")));
			this.picProperties.Location = new System.Drawing.Point(308, 164);
			this.picProperties.Name = "picProperties";
			this.picProperties.Size = new System.Drawing.Size(28, 32);
			this.picProperties.TabIndex = 15;
			this.picProperties.TabStop = false;
			this.picProperties.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(269, 166);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 14;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colFile);
			this.gridItems.Columns.Add(this.colRecNo);
			this.gridItems.Columns.Add(this.colNewRow);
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
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(566, 364);
			this.gridItems.TabIndex = 13;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colFile
			// 
			this.colFile.SortDirection = Xceed.Grid.SortDirection.None;
			this.colFile.VisibleIndex = 0;
			this.colFile.Width = 300;
			this.colFile.Initialize("FILE", typeof(string));
			// 
			// colRecNo
			// 
			this.colRecNo.Visible = false;
			this.colRecNo.VisibleIndex = 1;
			this.colRecNo.Initialize("REC_NO", typeof(int));
			// 
			// colNewRow
			// 
			this.colNewRow.Visible = false;
			this.colNewRow.VisibleIndex = 2;
			this.colNewRow.Initialize("NEW_ROW", typeof(bool));
			// 
			// colChangedRow
			// 
			this.colChangedRow.Visible = false;
			this.colChangedRow.VisibleIndex = 3;
			this.colChangedRow.Initialize("CHANGED_ROW", typeof(bool));
			// 
			// colDelRow
			// 
			this.colDelRow.Visible = false;
			this.colDelRow.VisibleIndex = 4;
			this.colDelRow.Initialize("DEL_ROW", typeof(bool));
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("REC_NO");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("NEW_ROW");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("CHANGED_ROW");
			// 
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("DEL_ROW");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.Initialize("REC_NO");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.Initialize("NEW_ROW");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.Initialize("CHANGED_ROW");
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.Initialize("DEL_ROW");
			// 
			// insertionRow1
			// 
			this.insertionRow1.BackColor = System.Drawing.Color.White;
			this.insertionRow1.Cells.Add(this.cellinsertionRow1FILE);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column1);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column11);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column12);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column13);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			// 
			// cellinsertionRow1FILE
			// 
			this.cellinsertionRow1FILE.Initialize("FILE");
			// 
			// cellinsertionRow1column1
			// 
			this.cellinsertionRow1column1.Initialize("REC_NO");
			// 
			// cellinsertionRow1column11
			// 
			this.cellinsertionRow1column11.Initialize("NEW_ROW");
			// 
			// cellinsertionRow1column12
			// 
			this.cellinsertionRow1column12.Initialize("CHANGED_ROW");
			// 
			// cellinsertionRow1column13
			// 
			this.cellinsertionRow1column13.Initialize("DEL_ROW");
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
			// checkBoxEditor1.TemplateControl
			// 
			this.checkBoxEditor1.TemplateControl.Checked = false;
			this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor1.TemplateControl.Name = "";
			this.checkBoxEditor1.TemplateControl.TabIndex = 0;
			// 
			// checkBoxEditor2.TemplateControl
			// 
			this.checkBoxEditor2.TemplateControl.Checked = false;
			this.checkBoxEditor2.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor2.TemplateControl.Name = "";
			this.checkBoxEditor2.TemplateControl.TabIndex = 0;
			// 
			// checkBoxEditor3.TemplateControl
			// 
			this.checkBoxEditor3.TemplateControl.Checked = false;
			this.checkBoxEditor3.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor3.TemplateControl.Name = "";
			this.checkBoxEditor3.TemplateControl.TabIndex = 0;
			// 
			// ucStep2_file
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.tbMain);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_file";
			this.Size = new System.Drawing.Size(568, 392);
			((System.ComponentModel.ISupportInitialize)(this.tbMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			this.ResumeLayout(false);
		}
	}

	#endregion
}
