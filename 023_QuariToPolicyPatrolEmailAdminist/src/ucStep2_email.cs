/*
 * Presents and edits the email-address list of a filter in a grid, both as step 2 of a three-step
 * wizard and as a properties page. In the wizard, Init refills the grid from the shared
 * ItemDataList value EMAILS and ValidateData writes the rows back there, because GetNextStep and
 * GetPrevStep build new page objects. As a properties page, LoadPropertyData reads the filter and
 * its elements from the database and SavePropertyData writes them back. Edits only set hidden
 * per-row flags (NEW_ROW, CHANGED_ROW, DEL_ROW) next to the record number REC_NO, and
 * SavePropertyData turns those flags into appends, updates and deletes.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Microsoft.Win32;
	using Xceed.Grid;
	using Xceed.Grid.Collections;
	using Xceed.SmartUI; 
	using Xceed.SmartUI.UIStyle.Office2000;
	using Xceed.SmartUI.Controls.ToolBar;
	using CodeBase;
	
	
	/// <summary>
	/// Wizard step that edits the email addresses of a filter.
	/// </summary>
	public class ucStep2_email : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar tbMain;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolImport;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolExport;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep2;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPack;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		/// <summary>
		/// The only visible column, bound to the EMAIL field; the other four columns are hidden
		/// bookkeeping fields carried by every row.
		/// </summary>
		private Xceed.Grid.Column colFile;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		/// <summary>
		/// Header row where new addresses are typed; its EndingEdit handler rejects empty input and
		/// sets the new row's flags.
		/// </summary>
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolGroupByDomain;
		/// <summary>
		/// True for rows entered through the insertion row; SavePropertyData appends such rows as
		/// new records.
		/// </summary>
		private Xceed.Grid.Column colNewRow;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.InsertionCell cellinsertionRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		/// <summary>
		/// Set by the cell LeavingEdit handler when the address text differs from its old value;
		/// for rows with a record number it selects the update branch in SavePropertyData.
		/// </summary>
		private Xceed.Grid.Column colChanged;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.InsertionCell cellinsertionRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		/// <summary>
		/// Set by the Delete key handler; SavePropertyData then deletes the stored record instead
		/// of writing the row.
		/// </summary>
		private Xceed.Grid.Column colDelRow;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.InsertionCell cellinsertionRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		/// <summary>
		/// Record number in PP4_FILTER_ELEMS that the row was loaded from, or 0 for rows entered
		/// here; only values above 0 lead to go() on an existing record.
		/// </summary>
		private Xceed.Grid.Column colRecNo;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.InsertionCell cellinsertionRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolImportAD;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer2;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor2;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer3;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor3;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		/// <summary>
		/// These hidden picture boxes only hold images; Init hands their images to the wizard
		/// frame.
		/// </summary>
		private PictureBox picCaption;
		private PictureBox picProperties;
		private Tool toolImportMailbox;
		private PictureBox picPropertiesWhitelist;
		private PictureBox picPropertiesBlacklist;

		private Xceed.Grid.InsertionCell cellinsertionRow1FILE;

		public ucStep2_email()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this); 
				// Restores the size that Dispose stored through SaveControlSize for this assembly.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				toolImport.ToolTipText = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_BTNIMPORT");
				toolImportAD.ToolTipText = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_BTNIMPORTAD");
				toolImportMailbox.ToolTipText = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_BTNIMPORTMAILBOX");
				toolExport.ToolTipText = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_BTNEXPORT");
				toolPack.ToolTipText = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_BTNPACK");
				toolGroupByDomain.ToolTipText = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_BTGROUPBYDOMAIN");
				
				colFile.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_COLFILENAME");
				// Leaves 50 pixels of the grid's current width for the rest, e.g. a grid 566
				// pixels wide gives a 516-pixel column.
				colFile.Width = gridItems.Width - 50;
			}
			catch(Exception _exp)
			{
				// A failure during setup is shown in the error dialog instead of propagating, so
				// the control is still created, possibly without its texts.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp);
				_frmException.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// The size is stored only on explicit disposal, so the next instance's
					// constructor can restore it.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception _exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
			}
		}


		//wird vor dem Anzeigen aufgerufen
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) 
		{
			//order of the steps
			StepIndex = 2;
			// Step 2 of 3; GetPrevStep and GetNextStep lead to steps 1 and 3.
			StepCount = 3;

			//texts for this page
			Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_TITLE");
			// The ADDITIONALINFO value picks the description text and properties image; when the
			// key is missing, the fallback matches no case and the default text and image are
			// used.
			switch(base.ItemDataList.GetItemValueStr("ADDITIONALINFO",""))
			{
				case "WHITELISTEXCLUDE":
					TitleDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_WHITELIST_EXCLUDE_TITLEDESC");
					PropertiesImage = picPropertiesWhitelist.Image;
					break;
				case "EMAILWHITELIST":
					TitleDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_WHITELIST_TITLEDESC");
					PropertiesImage = picPropertiesWhitelist.Image;
					break;
				case "EMAILBLACKLIST":
					TitleDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_BLACKLIST_TITLEDESC");
					PropertiesImage = picPropertiesBlacklist.Image;
					// Only the blacklist variant hides the two contact-import buttons; no code in
					// this class makes them visible again, so they stay hidden for this instance.
					toolImportAD.Visible = false;
					toolImportMailbox.Visible = false;
					break;
				default:
					TitleDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_TITLEDESC");
					PropertiesImage = picProperties.Image;
					break;
			}
			InformationText = "";
			WizardImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			//fill data
			try
			{
				//generate addresses
				if((base.ItemDataList.ValueExists("EMAILS")) && (!base.PropertiesMode))
				{
					// Skipped in properties mode, where LoadPropertyData fills the grid. Each
					// stored row is copied cell by cell by field name, so the hidden flags and the
					// record number survive moving between steps.
					foreach(DataRow _dr in (DataRowList)base.ItemDataList.GetItemValue("EMAILS"))
					{
						Xceed.Grid.DataRow _newRow = gridItems.DataRows.AddNew();
						foreach(Xceed.Grid.Cell _cell in _dr.Cells)
						{
							_newRow.Cells[_cell.FieldName].Value = _cell.Value;
						}
						// Copying the font keeps the strikeout that the Delete key set on rows
						// already marked for deletion.
						_newRow.Font = _dr.Font;
						// Commits the row started by AddNew after all its cells are set.
						_newRow.EndEdit();
					}
				}

			}
			catch(Exception _exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
			}
		}

		/// <summary>
		/// Commits pending edits, stores the grid rows as EMAILS, and returns false only when the
		/// grid is empty and the user answers No; an exception is shown and the method still
		/// returns true.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			//warning if no data was entered
			try
			{
				// Ending the insertion-row edit runs insertionRow1_EndingEdit, which flags a typed
				// row and cancels an empty one, before the rows are stored.
				if(insertionRow1.IsBeingEdited) insertionRow1.EndEdit();
				foreach(Xceed.Grid.DataRow _dr in gridItems.DataRows)
				{
					if(_dr.IsBeingEdited)
					{
						_dr.EndEdit();
					}
				}

				// Runs before the empty check, so EMAILS is updated even when the page then
				// refuses to continue.
				base.ItemDataList.UpdateItem("EMAILS", gridItems.DataRows, null);

				// The count includes rows marked deleted, so a grid whose rows are all struck out
				// passes without a prompt.
				if(gridItems.DataRows.Count == 0)
				{
					if(ShowMessages)
					{
						if(MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_VALIDATION_NOFILENAMESPECIFIED"),
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.No)
						{
							return false;
						}
					}
				}


			}
			catch(Exception _exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
			}

			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// A new page object is built on every call, so data crosses steps only through
				// ItemDataList.
				return new ucStep3();
			}
			catch(Exception _exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
			}

			// Reached only when building the page throws; the caller then gets null.
			return null;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep1();
			}
			catch(Exception _exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Loads one filter by its numeric id string: it reads the header fields from PP4_FILTERS,
		/// fills the grid from the matching PP4_FILTER_ELEMS records and publishes both to
		/// ItemDataList. It returns false on a table-open error or a missing header; an exception,
		/// such as a non-numeric id reaching Convert.ToInt32, is shown and still yields true.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				//load Information
				QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx _progress = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				//exception for the blacklist
				if(ItemIdentifier.Equals("1000001"))
				{
					// Does the same button hiding as the blacklist case in Init, keyed on the id
					// because ADDITIONALINFO is not read in this path.
					toolImportAD.Visible = false;
					toolImportMailbox.Visible = false;
				}
				
				string _name = "";
				string _desc = "";
				string _cdate = "";
				string _cuser = "";
				string _lmdate = "";
				string _lmuser = "";
				// Only a stored value of exactly 1 turns duplicate display on; a missing parameter
				// gives the default 0 and hides duplicates.
				bool _showduplicates = (QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(base.Folder.Component.Computer.Codebase,"SYS_FILTER_EMAIL_SHOW_DUPLICATES",0) == 1);

				//read PP4_FILTERS
				Data4 _tablepp4fltr = new Data4(base.Folder.Component.Computer.Codebase, "PP4_FILTERS");
				// The open result is read from the shared codebase error code right after the
				// table object is built.
				if(base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError _dataerror = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					_dataerror.ShowDialog();
					_dataerror.Dispose();
					return false;
				}
				Field4 _f_fltruid = new Field4(_tablepp4fltr,"FLT_ID");	
				Field4 _f_fltruname = new Field4(_tablepp4fltr,"NAME");	
				Field4 _f_fltrdesc = new Field4(_tablepp4fltr,"DESC");	
				Field4 _f_fltrcdate = new Field4(_tablepp4fltr,"C_DATE");	
				Field4 _f_fltrcuser = new Field4(_tablepp4fltr,"C_USER");	
				Field4 _f_fltrlmdate = new Field4(_tablepp4fltr,"LM_DATE");	
				Field4 _f_fltrlmuser = new Field4(_tablepp4fltr,"LM_USER");	
				// Seeks use the TAG_PK tag; the code treats a seek result of 0 as a record with
				// this id being found.
				_tablepp4fltr.select("TAG_PK");

				if(_tablepp4fltr.seek(Convert.ToInt32(ItemIdentifier)) == 0)
				{
					_name = _f_fltruname.str();
					_desc = _f_fltrdesc.str();
					_cdate = _f_fltrcdate.str();
					_cuser = _f_fltrcuser.str();
					_lmdate = _f_fltrlmdate.str();
					_lmuser = _f_fltrlmuser.str();
				}
				else
				{
					_progress.CloseIt();
					MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_READING","Failed to read template entry"),
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				_tablepp4fltr.close();

				//get filter elements
				gridItems.BeginInit();
				Data4 _tablepp4_fltrelems= new Data4(base.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
				if(base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError _dataerror = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					_dataerror.ShowDialog();
					_dataerror.Dispose();
					return false;
				}

				Field4 _f_fltruid1 = new Field4(_tablepp4_fltrelems,"FLT_ID");	
				Field4 _f_data = new Field4(_tablepp4_fltrelems,"DATA");	
				Field4 _f_data_hash2 = new Field4(_tablepp4_fltrelems,"DATA_HASH2");
				// Keys are the exact DATA strings, so duplicate matching is case-sensitive here,
				// unlike the lowercased key used when saving.
				Hashtable _hashtableForDuplicateRows = new Hashtable();

				_tablepp4_fltrelems.select("TAG_PK");
				// seek lands on the first element of this filter, and seekNext with the same key
				// keeps returning 0 while further elements share it, so the loop visits each
				// element of the filter once.
				if(_tablepp4_fltrelems.seek(Convert.ToInt32(ItemIdentifier)) == 0)
				{
					do
					{
						// Records flagged deleted in the table are skipped. With duplicates
						// hidden, two records holding the same text yield one grid row, which
						// keeps the first record's number.
						if((_tablepp4_fltrelems.deleted() == 0) && (!_hashtableForDuplicateRows.ContainsKey(_f_data.str()) ))
						{
							Xceed.Grid.DataRow _newRow = gridItems.DataRows.AddNew();
							_newRow.Cells["EMAIL"].Value = _f_data.str();
							// The record number lets SavePropertyData return to this exact record
							// with go() to update or delete it.
							_newRow.Cells["REC_NO"].Value = _tablepp4_fltrelems.recNo();
							// All flags start false, so a loaded row that is never edited causes
							// no write on save.
							_newRow.Cells["NEW_ROW"].Value = false;
							_newRow.Cells["CHANGED_ROW"].Value = false;
							_newRow.Cells["DEL_ROW"].Value = false;
							_newRow.EndEdit();
							if(!_showduplicates)
							{
								// When duplicates are shown the table stays empty, so every
								// non-deleted element appears.
								_hashtableForDuplicateRows.Add(_f_data.str(), null);
							}
						}
					}while(_tablepp4_fltrelems.seekNext(Convert.ToInt32(ItemIdentifier)) == 0);
				}
				_tablepp4_fltrelems.close();
				gridItems.EndInit();

				// SavePropertyData reads PKID, DESC and EMAILS back from these entries.
				base.ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
				base.ItemDataList.UpdateItem("NAME", _name);
				base.ItemDataList.UpdateItem("DESC", _desc);
				base.ItemDataList.UpdateItem("C_DATE", _cdate);
				base.ItemDataList.UpdateItem("C_USER", _cuser);
				base.ItemDataList.UpdateItem("LM_DATE", _lmdate);
				base.ItemDataList.UpdateItem("LM_USER", _lmuser);
				base.ItemDataList.UpdateItem("EMAILS", gridItems.DataRows);

				_progress.CloseIt();
			}
			catch(Exception _exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
			}

			return true;
		}
	
		/// <summary>
		/// Writes the header's description and last-modified fields, then replays the flagged rows
		/// stored as EMAILS onto PP4_FILTER_ELEMS while holding a lock on each table. It returns
		/// false on an open error, a missing header or any exception; the exception path closes the
		/// element table and the progress form first.
		/// </summary>
		public override bool SavePropertyData()
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx _progress = null;
			// Declared outside the try block so the catch block can close the table.
			Data4 _tablepp4_fltrelems = null;
			try
			{
				//Save Information
				_progress = new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				//sink into database
				//Qry Filter
				Data4 _tablepp4fltr = new Data4(base.Folder.Component.Computer.Codebase, "PP4_FILTERS");
				if(base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError _dataerror = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					_dataerror.ShowDialog();
					_dataerror.Dispose();
					return false;
				}

				Field4 _f_fltrdesc = new Field4(_tablepp4fltr,"DESC");	
				Field4 _f_fltrlmdate = new Field4(_tablepp4fltr,"LM_DATE");	
				Field4 _f_fltrlmuser = new Field4(_tablepp4fltr,"LM_USER");	
				_tablepp4fltr.select("TAG_PK");
				if(_tablepp4fltr.seek(base.ItemDataList.GetItemValueInt("PKID",0)) == 0)
				{
					// Header changes run between lockAll and unlock; only DESC, LM_DATE and
					// LM_USER are changed.
					_tablepp4fltr.lockAll();
					_f_fltrdesc.assignUnicode(base.ItemDataList.GetItemValueStr("DESC","") + "\0\0");
					// LM_DATE gets a 14-digit local timestamp ordered from year down to seconds,
					// so a save at 12:30:05 ends in 123005.
					_f_fltrlmdate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					_f_fltrlmuser.assignUnicode(base.Folder.Component.Computer.User.Username);
					_tablepp4fltr.unlock();
				}
				else
				{
					_progress.CloseIt();
					MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING","Failed to write template entry"),
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				_tablepp4fltr.close();

				//Filter Elements
				_tablepp4_fltrelems= new Data4(base.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
				if(base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError _dataerror = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					_dataerror.ShowDialog();
					_dataerror.Dispose();
					return false;
				}

				Field4 _f_fltruid = new Field4(_tablepp4_fltrelems,"FLT_ID");	
				Field4 _f_data = new Field4(_tablepp4_fltrelems,"DATA");	
				Field4 _f_data2 = new Field4(_tablepp4_fltrelems,"DATA2");	
				Field4 _f_datahash = new Field4(_tablepp4_fltrelems,"DATA_HASH");
				Field4 _f_datahash2 = new Field4(_tablepp4_fltrelems,"DATA_HASH2");
				Field4 _f_althash = new Field4(_tablepp4_fltrelems,"ALT_HASH");
				Field4 _f_althash2 = new Field4(_tablepp4_fltrelems,"ALT_HASH2");
				Field4 _f_dataregex = new Field4(_tablepp4_fltrelems,"DATA_REGEX");
				Field4 _f_isregex = new Field4(_tablepp4_fltrelems,"IS_REGEX");
				Field4 _f_haswildcard = new Field4(_tablepp4_fltrelems,"HAS_WLDCRD");
				Field4 _f_casesens = new Field4(_tablepp4_fltrelems,"CASE_SENS");
				Field4 _f_multicnt = new Field4(_tablepp4_fltrelems,"MULTI_CNT");
				Field4 _f_score = new Field4(_tablepp4_fltrelems,"SCORE");
				
				// Keys are lowercased addresses. Only the first row for each address, in grid
				// order, is acted on, and later rows with the same address in any letter case are
				// skipped entirely, including their delete or update flags.
				Hashtable _hashtableForDuplicateRows = new Hashtable();

				if(base.ItemDataList.ValueExists("EMAILS"))
				{
					// The progress bar is sized to the total row count; StepStatus below advances
					// once per row, including rows whose address is null.
					_progress.ShowStatus(((DataRowList)base.ItemDataList.GetItemValue("EMAILS")).Count);
					_tablepp4_fltrelems.lockAll();
					foreach(DataRow _r in ((DataRowList)base.ItemDataList.GetItemValue("EMAILS")))
					{
						if(_r.Cells["EMAIL"].Value != null)
						{
							if(_r.Cells["EMAIL"].Value.ToString().Length > 0)
							{
								String _dupKey = _r.Cells["EMAIL"].Value.ToString().ToLower();
								if(!_hashtableForDuplicateRows.ContainsKey(_dupKey))
								{
									//deleted?
									if((bool)_r.Cells["DEL_ROW"].Value)
									{
										// A row deleted before it was ever saved has REC_NO 0 and
										// needs no database action.
										if(Convert.ToInt32(_r.Cells["REC_NO"].Value) > 0)
										{
											_tablepp4_fltrelems.go(Convert.ToInt32(_r.Cells["REC_NO"].Value));
											_tablepp4_fltrelems.deleteRec();
										}
									}
									else if((bool)_r.Cells["NEW_ROW"].Value)
									{
										//no special filters, license restrictions
										bool _usernotfiltered = false;
										// For the two special filter ids, a new address is first
										// checked against the licensed users; answering Yes to the
										// prompt leaves that address out of the table.
										if(base.ItemDataList.GetItemValueInt("PKID",0).Equals(1000003))
										{
											//whitelist, don't create an entry if email is added to licensed user
											if(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.UserIsLicensed(base.Folder.Component.Computer.Codebase, _r.Cells["EMAIL"].Value.ToString().ToLower()) == true)
											{
												// The progress form is hidden while the question is
												// shown and then shown again.
												if(_progress != null) _progress.Hide();
												if(MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_WHITELISTLICENSEDUSER_CONFIRM",_r.Cells["EMAIL"].Value.ToString()),
													QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
												{
													_usernotfiltered = true;
												}
												if(_progress != null) _progress.Show();
											}
										}
										else if(base.ItemDataList.GetItemValueInt("PKID",0).Equals(1000001))
										{
											//blacklist, don't create an entry if email is added to licensed user
											if(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.UserIsLicensed(base.Folder.Component.Computer.Codebase, _r.Cells["EMAIL"].Value.ToString().ToLower()) == true)
											{
												if(_progress != null) _progress.Hide();
												if(MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_BLACKLISTLICENSEDUSER_CONFIRM",_r.Cells["EMAIL"].Value.ToString()),
													QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
												{
													_usernotfiltered = true;
												}
												if(_progress != null) _progress.Show();
											}
										}
										// Rows from the insertion row carry both NEW_ROW and
										// CHANGED_ROW; because NEW_ROW is tested first, they are
										// appended and never sent to the update branch.
										if(!_usernotfiltered)
										{
											//add new one
											_tablepp4_fltrelems.appendStart();
											// blank() clears the record begun by appendStart, so
											// fields not assigned below start empty.
											_tablepp4_fltrelems.blank();
											_f_fltruid.assignInt(base.ItemDataList.GetItemValueInt("PKID",0));
											// DATA and DATA2 hold the lowercased address, while
											// DATA_HASH hashes the address as typed and DATA_HASH2
											// its lowercased form; the ALT_HASH pair follows the
											// same split.
											_f_data.assignUnicode(_r.Cells["EMAIL"].Value.ToString().ToLower());
											_f_data2.assign(_r.Cells["EMAIL"].Value.ToString().ToLower());
											_f_datahash.assignInt(_r.Cells["EMAIL"].Value.ToString().GetHashCode());
											_f_datahash2.assignInt(_r.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode());
											_f_althash.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GetAltHashCode(_r.Cells["EMAIL"].Value.ToString()) + "\0");
											_f_althash2.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GetAltHashCode(_r.Cells["EMAIL"].Value.ToString().ToLower()) + "\0");
											// The case-sensitivity, multi-count, regex and score
											// fields are always written as 0 for addresses.
											_f_casesens.assignInt(0);
											_f_multicnt.assignInt(0);
											_f_isregex.assignInt(0);
											_f_score.assignInt(0);
											// With a wildcard, DATA_REGEX receives the mask built
											// from the address as typed; otherwise it is set to
											// empty.
											bool _hasWildcard = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.StringHasWildcard(_r.Cells["EMAIL"].Value.ToString());
											_f_haswildcard.assignInt(((_hasWildcard) ? 1 : 0));
											if(_hasWildcard)
											{
												string _regexmask = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.CreateAttachEmailRegexMask(_r.Cells["EMAIL"].Value.ToString());
												_f_dataregex.assignUnicode(_regexmask);
											}
											else
											{
												_f_dataregex.assignUnicode("");
											}
											// append() writes the record begun by appendStart()
											// with the fields assigned above.
											_tablepp4_fltrelems.append();
										}
									}
										//data changed
									else if((bool)_r.Cells["CHANGED_ROW"].Value)
									{
										//edit old one
										if(Convert.ToInt32(_r.Cells["REC_NO"].Value) > 0)
										{
											//no special filters, license restrictions
											bool _usernotfiltered = false;
											// Updated rows get the same licensed-user check as new
											// rows; a Yes here leaves the stored record unchanged.
											if(base.ItemDataList.GetItemValueInt("PKID",0).Equals(1000003))
											{
												//whitelist, don't create an entry if email is added to licensed user
												if(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.UserIsLicensed(base.Folder.Component.Computer.Codebase, _r.Cells["EMAIL"].Value.ToString().ToLower()) == true)
												{
													if(_progress != null) _progress.Hide();
													if(MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_WHITELISTLICENSEDUSER_CONFIRM",_r.Cells["EMAIL"].Value.ToString()),
														QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
													{
														_usernotfiltered = true;
													}
													if(_progress != null) _progress.Show();
												}
											}
											else if(base.ItemDataList.GetItemValueInt("PKID",0).Equals(1000001))
											{
												//blacklist, don't create an entry if email is added to licensed user
												if(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.UserIsLicensed(base.Folder.Component.Computer.Codebase, _r.Cells["EMAIL"].Value.ToString().ToLower()) == true)
												{
													if(_progress != null) _progress.Hide();
													if(MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_BLACKLISTLICENSEDUSER_CONFIRM",_r.Cells["EMAIL"].Value.ToString()),
														QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
													{
														_usernotfiltered = true;
													}
													if(_progress != null) _progress.Show();
												}
											}
											if(!_usernotfiltered)
											{
												//no special filters
												//edit
												_tablepp4_fltrelems.go(Convert.ToInt32(_r.Cells["REC_NO"].Value));
												// These assignments apply to the record positioned
												// by go() just above. They write the same field
												// values as an append, except FLT_ID, which keeps
												// its stored value.
												_f_data.assignUnicode(_r.Cells["EMAIL"].Value.ToString().ToLower());
												_f_data2.assign(_r.Cells["EMAIL"].Value.ToString().ToLower());
												_f_datahash.assignInt(_r.Cells["EMAIL"].Value.ToString().GetHashCode());
												_f_datahash2.assignInt(_r.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode());
												_f_althash.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GetAltHashCode(_r.Cells["EMAIL"].Value.ToString()) + "\0");
												_f_althash2.assign(QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.GetAltHashCode(_r.Cells["EMAIL"].Value.ToString().ToLower()) + "\0");
												_f_casesens.assignInt(0);
												_f_multicnt.assignInt(0);
												_f_isregex.assignInt(0);
												_f_score.assignInt(0);
												bool _hasWildcard = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.StringHasWildcard(_r.Cells["EMAIL"].Value.ToString());
												_f_haswildcard.assignInt(((_hasWildcard) ? 1 : 0));
												if(_hasWildcard)
												{
													string _regexmask = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.CreateAttachEmailRegexMask(_r.Cells["EMAIL"].Value.ToString());
													_f_dataregex.assignUnicode(_regexmask);
												}
												else
												{
													// Clears any mask stored earlier, e.g. when an edit
													// removes the wildcard from an address.
													_f_dataregex.assignUnicode("");
												}
											}
										}
									}
									// The address is registered after its row is handled,
									// whichever branch ran, so the first occurrence decides what
									// happens.
									_hashtableForDuplicateRows.Add(_dupKey, null);
								}
							}
							else
							{
								// A saved row whose address was cleared to empty text deletes its
								// stored record; rows with a null address are left alone.
								if(Convert.ToInt32(_r.Cells["REC_NO"].Value) > 0)
								{
									_tablepp4_fltrelems.go(Convert.ToInt32(_r.Cells["REC_NO"].Value));
									_tablepp4_fltrelems.deleteRec();
								}
									
							}
						}
						_progress.StepStatus();
					}
					// The table is unlocked only after every row has been processed; an exception
					// before this point goes to the catch block, which closes the table.
					_tablepp4_fltrelems.unlock();
				}

				_tablepp4_fltrelems.close();
				_progress.CloseIt();
			}
			catch(Exception _exp)
			{
				if(_tablepp4_fltrelems != null) _tablepp4_fltrelems.close();
				if(_progress != null) _progress.CloseIt();
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
				return false;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_email));
			this.tbMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolImport = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolImportAD = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolImportMailbox = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolExport = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolPack = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolGroupByDomain = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colFile = new Xceed.Grid.Column();
			this.colNewRow = new Xceed.Grid.Column();
			this.colChanged = new Xceed.Grid.Column();
			this.colDelRow = new Xceed.Grid.Column();
			this.colRecNo = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1FILE = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column1 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column11 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column13 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column14 = new Xceed.Grid.InsertionCell();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.picProperties = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.checkBoxViewer2 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor2 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.checkBoxViewer3 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor3 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.picPropertiesWhitelist = new System.Windows.Forms.PictureBox();
			this.picPropertiesBlacklist = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.tbMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// tbMain
			// 
			this.tbMain.BackColor = System.Drawing.SystemColors.Window;
			this.tbMain.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																		 this.toolImport,
																		 this.toolImportAD,
																		 this.toolImportMailbox,
																		 this.toolExport,
																		 this.toolSep2,
																		 this.toolPack,
																		 this.separatorTool1,
																		 this.toolGroupByDomain});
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
			// toolImportAD
			// 
			this.toolImportAD.Image = ((System.Drawing.Image)(resources.GetObject("toolImportAD.Image")));
			this.toolImportAD.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolImportAD_Click);
			// 
			// toolImportMailbox
			// 
			this.toolImportMailbox.Image = ((System.Drawing.Image)(resources.GetObject("toolImportMailbox.Image")));
			this.toolImportMailbox.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolImportMailbox_Click);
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
			// toolGroupByDomain
			// 
			this.toolGroupByDomain.Image = ((System.Drawing.Image)(resources.GetObject("toolGroupByDomain.Image")));
			this.toolGroupByDomain.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolGroupByDomain_Click);
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colFile);
			this.gridItems.Columns.Add(this.colNewRow);
			this.gridItems.Columns.Add(this.colChanged);
			this.gridItems.Columns.Add(this.colDelRow);
			this.gridItems.Columns.Add(this.colRecNo);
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
			this.colFile.Initialize("EMAIL", typeof(System.String));
			// 
			// colNewRow
			// 
			this.colNewRow.Visible = false;
			this.colNewRow.VisibleIndex = 2;
			this.colNewRow.Initialize("NEW_ROW", typeof(System.Boolean));
			// 
			// colChanged
			// 
			this.colChanged.Visible = false;
			this.colChanged.VisibleIndex = 3;
			this.colChanged.Initialize("CHANGED_ROW", typeof(System.Boolean));
			// 
			// colDelRow
			// 
			this.colDelRow.Visible = false;
			this.colDelRow.VisibleIndex = 4;
			this.colDelRow.Initialize("DEL_ROW", typeof(System.Boolean));
			// 
			// colRecNo
			// 
			this.colRecNo.Visible = false;
			this.colRecNo.VisibleIndex = 1;
			this.colRecNo.Initialize("REC_NO", typeof(System.Int32));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.celldataRowTemplate1column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.celldataRowTemplate1column1_LeavingEdit);
			this.celldataRowTemplate1column1.Initialize("EMAIL");
			this.celldataRowTemplate1column11.Initialize("NEW_ROW");
			this.celldataRowTemplate1column12.Initialize("CHANGED_ROW");
			this.celldataRowTemplate1column14.Initialize("DEL_ROW");
			this.celldataRowTemplate1column15.Initialize("REC_NO");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("EMAIL");
			this.cellcolumnManagerRow1column11.Initialize("NEW_ROW");
			this.cellcolumnManagerRow1column12.Initialize("CHANGED_ROW");
			this.cellcolumnManagerRow1column14.Initialize("DEL_ROW");
			this.cellcolumnManagerRow1column15.Initialize("REC_NO");
			// 
			// insertionRow1
			// 
			this.insertionRow1.BackColor = System.Drawing.Color.White;
			this.insertionRow1.Cells.Add(this.cellinsertionRow1FILE);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column1);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column11);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column13);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column14);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			this.cellinsertionRow1FILE.Initialize("EMAIL");
			this.cellinsertionRow1column1.Initialize("NEW_ROW");
			this.cellinsertionRow1column11.Initialize("CHANGED_ROW");
			this.cellinsertionRow1column13.Initialize("DEL_ROW");
			this.cellinsertionRow1column14.Initialize("REC_NO");
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Bump3D;
			this.winPanel1.Controls.Add(this.picPropertiesBlacklist);
			this.winPanel1.Controls.Add(this.picPropertiesWhitelist);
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
			this.picProperties.Location = new System.Drawing.Point(308, 160);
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
			// checkBoxEditor1
			// 
			this.checkBoxEditor1.TemplateControl.Checked = false;
			this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor1.TemplateControl.Name = "";
			this.checkBoxEditor1.TemplateControl.TabIndex = 0;
			// 
			// checkBoxEditor2
			// 
			this.checkBoxEditor2.TemplateControl.Checked = false;
			this.checkBoxEditor2.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor2.TemplateControl.Name = "";
			this.checkBoxEditor2.TemplateControl.TabIndex = 0;
			// 
			// checkBoxEditor3
			// 
			this.checkBoxEditor3.TemplateControl.Checked = false;
			this.checkBoxEditor3.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor3.TemplateControl.Name = "";
			this.checkBoxEditor3.TemplateControl.TabIndex = 0;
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
			// picPropertiesWhitelist
			// 
			this.picPropertiesWhitelist.Image = ((System.Drawing.Image)(resources.GetObject("picPropertiesWhitelist.Image")));
			this.picPropertiesWhitelist.Location = new System.Drawing.Point(340, 164);
			this.picPropertiesWhitelist.Name = "picPropertiesWhitelist";
			this.picPropertiesWhitelist.Size = new System.Drawing.Size(28, 32);
			this.picPropertiesWhitelist.TabIndex = 16;
			this.picPropertiesWhitelist.TabStop = false;
			this.picPropertiesWhitelist.Visible = false;
			// 
			// picPropertiesBlacklist
			// 
			this.picPropertiesBlacklist.Image = ((System.Drawing.Image)(resources.GetObject("picPropertiesBlacklist.Image")));
			this.picPropertiesBlacklist.Location = new System.Drawing.Point(368, 160);
			this.picPropertiesBlacklist.Name = "picPropertiesBlacklist";
			this.picPropertiesBlacklist.Size = new System.Drawing.Size(28, 32);
			this.picPropertiesBlacklist.TabIndex = 17;
			this.picPropertiesBlacklist.TabStop = false;
			this.picPropertiesBlacklist.Visible = false;
			// 
			// ucStep2_email
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.tbMain);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_email";
			this.Size = new System.Drawing.Size(568, 392);
			((System.ComponentModel.ISupportInitialize)(this.tbMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Ending the insertion edit first puts a typed address into DataRows before the import
		/// adds to them; BeginInit and EndInit bracket the bulk change.
		/// </summary>
		private void toolImport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
				//actually accept data into table
				if(insertionRow1.IsBeingEdited)
				{
					insertionRow1.EndEdit();
				}
				this.gridItems.BeginInit();
				ImportExport.ImportEmailsFromFile(base.FindForm(),this.gridItems.DataRows);
				this.gridItems.EndInit();

				//do a fresh to display the new data
				gridItems.Width += 1;
				base.Focus();
			}
			catch(Exception _exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
			}
		}

		private void toolExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
				//actually accept data into table
				if(insertionRow1.IsBeingEdited)
				{
					insertionRow1.EndEdit();
				}
				// The insertion edit is ended first here too, so a typed address is part of the
				// rows that are exported.
				ImportExport.ExportEmailsToFile(base.FindForm(),this.gridItems.DataRows);
				base.Focus();
			}
			catch(Exception _exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
			}
		}

		private void toolPack_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
				//actually accept data into table
				if(insertionRow1.IsBeingEdited)
				{
					insertionRow1.EndEdit();
				}
				this.gridItems.BeginInit();
				// Uses the same pattern as import: commit the typed address, then bracket the bulk
				// change with BeginInit and EndInit.
				ImportExport.PackEmails(base.FindForm(),this.gridItems.DataRows);
				this.gridItems.EndInit();

				//do a fresh to display the new data
				gridItems.Width += 1;
				base.Focus();
			}
			catch(Exception _exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
			}
		
		}

		private void toolGroupByDomain_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
            try
            {
				// When checked, the address column sorts with the address comparer and ascending
				// sort is turned on if no sort was set. When unchecked, the comparer is dropped
				// but the sort direction stays, so rows fall back to the column's default
				// ordering.
				if(toolGroupByDomain.Checked)
				{
					this.colFile.DataComparer = new QuariTo.PolicyPatrol.Email.Administration.Utils.XceedEMailAddressComparer();
					if(colFile.SortDirection == SortDirection.None)
					{
						colFile.SortDirection = SortDirection.Ascending;
					}
				}
				else
				{
					this.colFile.DataComparer = null;
				}
			}
			catch(Exception _exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
			}
		
		}

		private void toolImportAD_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Init and LoadPropertyData hide this button for the blacklist.
			ImportExport.ImportContactEmailsFromAD(base.FindForm(),this.gridItems.DataRows);
		}

		private void toolImportMailbox_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Passes the computer object along with the rows; this button is also hidden for the
			// blacklist.
			ImportExport.ImportContactEmailsMailbox(base.FindForm(),base.Folder.Component.Computer, this.gridItems.DataRows);
		}

		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (sender is InsertionRow)
				{
					InsertionRow _row = (InsertionRow)sender;

					if(_row.Cells["EMAIL"].Value == null)
					{
						// Cancelling keeps a null or empty address from becoming a grid row.
						e.Cancel = true;
						return;
					}
					if(_row.Cells["EMAIL"].Value.ToString().Length == 0)
					{
						e.Cancel = true;
						return;
					}
					
					// REC_NO 0 with NEW_ROW true sends the row to the append branch of
					// SavePropertyData, and DEL_ROW false keeps it out of the delete branch.
					_row.Cells["REC_NO"].Value = 0;
					_row.Cells["NEW_ROW"].Value = true;
					_row.Cells["CHANGED_ROW"].Value = true;
					_row.Cells["DEL_ROW"].Value = false;
				}
			}
			catch(Exception _exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
			}
		}

		/// <summary>
		/// mark rows deleted on keydown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Delete only marks rows: each selected row becomes read-only, struck out and
				// flagged DEL_ROW, and it stays visible until SavePropertyData removes its record.
				if(e.KeyData == Keys.Delete)
				{
					// While the insertion row is being edited, the key is left to the editor and
					// no row is marked.
					if(!insertionRow1.IsBeingEdited)
					{
						if(gridItems.SelectedRows.Count > 0)
						{
							foreach(DataRow _ss in gridItems.SelectedRows)
							{
								// No code in this class clears DEL_ROW or ReadOnly again, so
								// marking a row is one-way on this page.
								_ss.ReadOnly = true;
								_ss.Font = new Font(_ss.Font,FontStyle.Strikeout);
								_ss.Cells["DEL_ROW"].Value = true;
							}
						}
					}
				}
			}
			catch(Exception _exp)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException _frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(_exp, base.Folder.Component);
				_frmException.ShowDialog();
			}
		}

		private void celldataRowTemplate1column1_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			// Compares the old and new text, so only a real change sets CHANGED_ROW and leaving a
			// cell unchanged causes no update on save; for a loaded row with NEW_ROW false, this
			// flag selects the update branch.
			if(((Cell)sender as DataCell).Value.ToString() != e.NewValue.ToString())
				{
					((Cell)sender as DataCell).ParentRow.Cells["CHANGED_ROW"].Value = true;
				}
		}

	}

}
