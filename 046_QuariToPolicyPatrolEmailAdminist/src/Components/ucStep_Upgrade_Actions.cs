/*
 * A wizard page where the user either keeps default spam categories or chooses, for each filter
 * component and trigger, which category its mail is assigned to. Init calls CreateDataRows, which
 * uses ReadCategories to load the category list (seeding two categories into an empty table). It
 * then builds a two-level grid: one master row per component, and detail rows whose Tag is a
 * PP_UpgradeCategoryItem pointing at the records to update. ValidateData stores the radio choice
 * under DEF_CAT and writes each detail row's chosen category id back to those records. The radio
 * handlers enable the grid or rebuild it with defaults, and the grid's EnabledChanged handler
 * recolors its cells.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// The page persists two things: the DEF_CAT item in the inherited ItemDataList, and the
	/// category ids that ValidateData writes into the database tables named by the row tags.
	/// </summary>
	public class ucStep_Upgrade_Actions : BaseUCWizard
	{
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.ImageList imagelistItems;
		/// <summary>
		/// Master grid with a single COMPONENT column. Each of its data rows gets a detail grid
		/// from detailGridTemplate1 with ACTION and CATEGORY columns. The whole grid is read-only
		/// and disabled at design time; CreateDataRows reopens only the CATEGORY columns for
		/// editing.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colComponent;
		/// <summary>
		/// Template for every detail grid. ValidateData reads only DetailGrids[0], so each master
		/// row is expected to carry just this one detail grid.
		/// </summary>
		private Xceed.Grid.DetailGrid detailGridTemplate1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.DataRow dataRowTemplate2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRowTemplate2column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column2;
		private Xceed.Grid.DataCell celldataRowTemplate2column2;
		private Xceed.Grid.Column colAction;
		private Xceed.Grid.Column colCategory;
		/// <summary>
		/// Checking this enables gridItems so the user can pick categories; it is added to the same
		/// container as radioDefault, so checking one unchecks the other.
		/// </summary>
		private System.Windows.Forms.RadioButton radioFollowing;
		/// <summary>
		/// Checked at design time; when it becomes checked again, its handler rebuilds the grid
		/// with default categories.
		/// </summary>
		private System.Windows.Forms.RadioButton radioDefault;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Hidden at design time; it only serves as the source image that Init hands back for both
		/// wizard images.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Exceptions here are shown in a dialog instead of being thrown, so construction still
		/// returns a control even if setup fails partway.
		/// </summary>
		public ucStep_Upgrade_Actions()
		{
			// This call is required by the Windows.Forms Designer.
			try
			{
				// This must run first because every following line touches controls it creates.
				// radioDefault.Checked is set before its CheckedChanged handler is attached, so no
				// grid rebuild happens during construction; rows are built first in Init.
				InitializeComponent();
				// Applied after InitializeComponent so the font update reaches the child controls
				// that now exist.
				ResourceUtils.UpdateFont(this);

				lblInfo.Text = ResourceUtils.GetString( "PP4_UPGRADE_WIZARD_STEP6_LBLINFO" );
				radioDefault.Text = ResourceUtils.GetString( "PP4_UPGRADE_WIZARD_STEP6_RADIODEFAULT" );
				radioFollowing.Text = ResourceUtils.GetString( "PP4_UPGRADE_WIZARD_STEP6_RADIOCUSTOM" );
			}
			catch( Exception ex )
			{
				frmException exDlg = new frmException(ex);
				exDlg.ShowDialog();
			}
		}

		#region "Properties"
		#endregion

		#region "Functions"
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Errors during disposal are reported through the same exception dialog rather than
			// propagated to the caller.
			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch( Exception ex )
			{
				frmException exDlg = new frmException(ex, Folder.Component);
				exDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Every out parameter is assigned before the try block, so the caller receives titles,
		/// images and button states even if building the grid throws and the exception is only
		/// shown.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = -1;
			StepCount = 0;
			Title = ResourceUtils.GetString( "PP4_UPGRADE_WIZARD_STEP6_TITLE" );
			TitleDesc = ResourceUtils.GetString( "PP4_UPGRADE_WIZARD_STEP6_TITLEDESC" );
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// CreateDataRows clears gridItems first, so calling Init again rebuilds the rows
				// instead of duplicating them.
				this.CreateDataRows();
				// Widths are adjusted only after the rows exist, because AdjustColumnWidth sizes
				// each column from the text of its cells and combo items; detail grid columns are
				// handled separately below.
				foreach( Xceed.Grid.Column col in this.gridItems.Columns )
				{
					this.AdjustColumnWidth( col );
				}
				foreach( Xceed.Grid.DataRow row in this.gridItems.DataRows )
				{
					foreach( Xceed.Grid.DetailGrid subgrid in row.DetailGrids )
					{
						foreach( Xceed.Grid.Column col in subgrid.Columns )
						{
							this.AdjustColumnWidth( col );
						}
					}
				}

				// A missing DEF_CAT item counts as true, selecting the default option. Setting
				// radioDefault when it is already checked raises no CheckedChanged. Checking
				// radioFollowing fires its handler, which enables the grid, and unchecks
				// radioDefault without triggering a rebuild.
				if( this.ItemDataList.GetItemValueBool("DEF_CAT", true) )
					this.radioDefault.Checked = true;
				else
					this.radioFollowing.Checked = true;

			}
			catch(Exception ex)
			{
				frmException exDlg = new frmException(ex, Folder.Component);
				exDlg.ShowDialog();
			}
		}

		/// <summary>
		/// The category values are written whichever radio is selected; in default mode the grid
		/// holds the defaults restored by radioDefault_CheckedChanged. The method returns true on
		/// every path, including after an exception has been shown, and ShowMessages is not read.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// The radio choice is stored before the table writes, so it is kept even if a
				// later write throws.
				ItemDataList.UpdateItem("DEF_CAT", this.radioDefault.Checked);
				foreach( Xceed.Grid.DataRow row in this.gridItems.DataRows )
				{
					if( row.DetailGrids.Count > 0 )
					{
						foreach( Xceed.Grid.DataRow subrow in row.DetailGrids[0].DataRows )
						{
							// Only tagged detail rows are processed; each tag names the table, key
							// column, key value, query, sort expression and the column that
							// receives the category.
							if( subrow.Tag is PP_UpgradeCategoryItem )
							{
								PP_UpgradeCategoryItem item = (PP_UpgradeCategoryItem) subrow.Tag;
								// A fresh table handle is opened for every tagged row and closed
								// at the end of that row's pass.
								Data4 d = new Data4( Folder.Component.Computer.Codebase, item.Table );
								Field4 fPan = new Field4( d, item.Column );
								Field4 fCat = new CodeBase.Field4( d, item.RetCol );
								Relate4set rel = new Relate4set( d );
								// The query narrows the scan to matching records; the optional
								// sort is applied only when the tag's Sort string is non-empty.
								rel.querySet( item.Query );
								if( item.Sort.Length > 0 ) rel.sortSet( item.Sort );
								rel.top();
								while( rel.eof() == 0 )
								{
									// Deleted records are skipped, and the key is compared with
									// item.ID again, so only live records whose key column equals
									// the tag's ID get the new value.
									if( d.deleted()==0 && fPan.getInt() == item.ID )
									{
										d.lockAll();
										// The CATEGORY cell holds the "id" value chosen in the
										// combo editor. It is 0 when GetCategoryID found no
										// category with the expected name, and 0 is then written
										// as the category.
										fCat.assignInt( Convert.ToInt32(subrow.Cells["CATEGORY"].Value) );								
										d.unlock();
									}
									rel.skip(1);
								}
								// The relation is freed before the table is closed, matching the
								// order in which they were created.
								rel.free();								
								d.close();
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				frmException exDlg = new frmException(ex, Folder.Component);
				exDlg.ShowDialog();
			}

			return true;
		}


		/// <summary>
		/// A new page instance is created on every call, so choices made on a previously visited
		/// page object are not carried over. The method returns null if construction throws.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep_Upgrade_SpamCat();
			}
			catch( Exception ex )
			{
				frmException exDlg = new frmException(ex, Folder.Component);
				exDlg.ShowDialog();
			}
			return null;
		}


		/// <summary>
		/// Like GetPrevStep, this builds a new page each time and returns null after showing a
		/// construction error.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep_Upgrade_Known_PriAct();
			}
			catch( Exception ex )
			{
				frmException exDlg = new frmException(ex, Folder.Component);
				exDlg.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Cell colour follows the grid's current Enabled state: normal window text when enabled,
		/// inactive caption text when disabled. The latter matches the ForeColor the designer gives
		/// the template cells.
		/// </summary>
		private void UpdateRowFontColor( Xceed.Grid.DataRow row )
		{
			foreach( Xceed.Grid.DataCell cell in row.Cells )
			{
				cell.ForeColor = this.gridItems.Enabled ? System.Drawing.SystemColors.WindowText : System.Drawing.SystemColors.InactiveCaptionText;
			}
		}

		/// <summary>
		/// Returns a DataSet named "cd" with one table, "categories" (int id, string name), holding
		/// all non-deleted PP4_ASCATEGORIES records. The "categories" table name and its id and
		/// name columns are what GetCategoryID and the combo editors rely on. Every field is bound
		/// up front because the seeding branch writes all of them.
		/// </summary>
		private System.Data.DataSet ReadCategories()
		{
			Data4 d = new Data4( Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES" );
			Field4 fId = new Field4( d, "CAT_ID" );
			Field4 fActId = new Field4( d, "ACT_ID" );
			Field4 fName = new Field4( d, "NAME" );
			Field4 fDesc = new Field4( d, "DESC" );
			Field4 fType = new Field4( d, "TYPE" );
			Field4 fActType = new Field4( d, "PRI_ACTION" );
			Field4 fActData = new Field4( d, "PRI_DATA" );
			Field4 fActHead = new Field4( d, "ACT_HEAD" );
			Field4 fActHeadName = new Field4( d, "HEAD_NAME" );
			Field4 fActHeadValue = new Field4( d, "HEAD_VALUE" );
			Field4 fActTag = new Field4( d, "ACT_TAG" );
			Field4 fActTagId = new Field4( d, "TAG_ID");
			Field4 fActScl= new Field4( d, "ACT_SCL" );
			Field4 fActSclValue= new Field4( d, "SCL_VALUE" );
			Field4 fActBlklst= new Field4( d, "ACT_BLKLST" );
			Field4 fNotSnd = new Field4( d, "NOT_SND");
			Field4 fSndId = new Field4( d, "SND_ID" );
			Field4 fNotAdm = new Field4( d, "NOT_ADM" );
			Field4 fAdmId = new Field4( d, "ADM_ID" );
			Field4 fNotOth = new Field4( d, "NOT_OTH" );
			Field4 fOthId = new Field4( d, "OTH_ID" );
			Field4 fOthEmail = new Field4( d, "OTH_EMAIL" );
			Field4 fNotRcp = new Field4( d, "NOT_RCP" );
			Field4 fRcpId = new Field4( d, "RCP_ID" );
			Field4 fNotMan = new Field4( d, "NOT_MAN" );
			Field4 fManId = new Field4( d, "MAN_ID" );
			Field4 fArch = new Field4( d, "ARCHIVE" );
			Field4 fArchId = new Field4( d, "ARCHIVE_ID" );
			Field4 fArchAll = new Field4( d, "ARCH_ALL" );
			Field4 fFolId = new Field4( d, "FOLDER_ID" );
			Field4 fCDate = new Field4( d, "C_DATE" );
			Field4 fCUSer = new Field4( d, "C_USER" );
			Field4 fMDate = new Field4( d, "LM_DATE" );
			Field4 fMUser = new Field4( d, "LM_USER" );
			
			int nId;
			// Seeding happens only when the table has no rows at all. It appends two categories
			// named from the KNOWNSPAMCATEGORY_NAME and SUSPECTEDSPAMCATEGORY_NAME resources,
			// which CreateDataRows later looks up by name.
			if( DataUtils.GetTableRowCount(d) == 0 )
			{
				// The next key is computed from the table's current contents; it must be
				// recomputed after the first append (as on the second call below), or both
				// categories would get the same id.
				nId = DataUtils.GetNextPKEx( d, fId.name() );
				// The table is locked before appendStart and unlocked after append, so each new
				// record is built and added under one lock.
				d.lockAll();
				d.appendStart();
				d.blank();
				fId.assignInt( nId );
				fName.assignUnicode( ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_KNOWNSPAMCATEGORY_NAME") + "\0\0" );
				fDesc.assignUnicode( "\0\0" );
				fType.assignInt( 1 );
				fActType.assignInt( 4 );
				fActData.assign( "\0" );										
				fActHead.assignInt( 0 );		
				fActHeadName.assign( "\0" );	
				fActHeadValue.assign( "\0" );	
				fActTag.assignInt( 0 );		
				fActTagId.assignInt( 0 );	
				fActScl.assignInt( 0 );		
				fActSclValue.assignInt( 0 );	
				fActBlklst.assignInt( 0 );	
				fNotSnd.assignInt( 0 );		
				fSndId.assignInt( 0 );	
				fNotAdm.assignInt( 0 );		
				fAdmId.assignInt( 0 );	
				fNotOth.assignInt( 0 );		
				fOthId.assignInt( 0 );		
				fOthEmail.assign( "\0" );	
				fNotRcp.assignInt( 0 );		
				fRcpId.assignInt( 0 );	
				fNotMan.assignInt( 0 );		
				fManId.assignInt( 0 );	
				fArch.assignInt( 0 );		
				fArchId.assignInt( 0 );
				fArchAll.assignInt( 0 );
				// Both seeded categories are stamped with the current folder's id and, below, the
				// current user as creator and last modifier.
				fFolId.assignInt( Folder.FolderID );
				// Timestamps are written in yyyyMMddHHmmss form; for example, a time of 14:05:09
				// contributes 140509 at the end of the string.
				fCDate.assign( DateTime.Now.ToString("yyyyMMddHHmmss") + "\0" );								
				fCUSer.assignUnicode( Folder.Component.Computer.User.Username );								
				fMDate.assign( DateTime.Now.ToString("yyyyMMddHHmmss") + "\0" );								
				fMUser.assignUnicode( Folder.Component.Computer.User.Username );								
				d.append();
				d.unlock();
				nId = DataUtils.GetNextPKEx( d, fId.name() );
				d.lockAll();
				d.appendStart();
				d.blank();
				fId.assignInt( nId );
				fName.assignUnicode( ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_SUSPECTEDSPAMCATEGORY_NAME") + "\0\0" );
				fDesc.assignUnicode( "\0\0" );
				fType.assignInt( 1 );
				fActType.assignInt( 4 );
				fActData.assign( "\0" );										
				fActHead.assignInt( 0 );		
				fActHeadName.assign( "\0" );	
				fActHeadValue.assign( "\0" );	
				fActTag.assignInt( 0 );		
				fActTagId.assignInt( 0 );	
				fActScl.assignInt( 0 );		
				fActSclValue.assignInt( 0 );	
				fActBlklst.assignInt( 0 );	
				fNotSnd.assignInt( 0 );		
				fSndId.assignInt( 0 );	
				fNotAdm.assignInt( 0 );		
				fAdmId.assignInt( 0 );	
				fNotOth.assignInt( 0 );		
				fOthId.assignInt( 0 );		
				fOthEmail.assign( "\0" );	
				fNotRcp.assignInt( 0 );		
				fRcpId.assignInt( 0 );	
				fNotMan.assignInt( 0 );		
				fManId.assignInt( 0 );	
				fArch.assignInt( 0 );		
				fArchId.assignInt( 0 );	
				fArchAll.assignInt( 0 );	
				fFolId.assignInt( Folder.FolderID );
				fCDate.assign( DateTime.Now.ToString("yyyyMMddHHmmss") + "\0" );								
				fCUSer.assignUnicode( Folder.Component.Computer.User.Username );								
				fMDate.assign( DateTime.Now.ToString("yyyyMMddHHmmss") + "\0" );								
				fMUser.assignUnicode( Folder.Component.Computer.User.Username );								
				d.append();
				d.unlock();
			}
			System.Data.DataSet ds = new System.Data.DataSet("cd");
			System.Data.DataTable dt;
			System.Data.DataRow dr;
			dt = ds.Tables.Add("categories");
			dt.Columns.Add("id", System.Type.GetType("System.Int32"));
			dt.Columns.Add("name", System.Type.GetType("System.String"));
			// The scan starts from the top of the table and includes the records just seeded,
			// since they were appended to the same open table.
			d.top();
			while( d.eof() == 0 )
			{
				if( d.deleted() == 0 )
				{
					dr = dt.NewRow();
					dr["id"] = fId.getInt();
					// The name is stored exactly as str() returns it. GetCategoryID later compares
					// it for exact equality with the resource strings.
					dr["name"] = fName.str();
					dt.Rows.Add( dr );
				}
				d.skip(1);
			}
			// The table is closed before returning; callers use only the in-memory DataSet.
			d.close();
			return ds;
		}


		/// <summary>
		/// Widens a column to fit its widest content plus 30 px, and never narrows it. Example: if
		/// the longest cell text measures 120 px, w becomes 150; a 200 px column stays 200, while a
		/// 100 px column grows to 150. A temporary Graphics from this control does the measuring
		/// and is disposed at the end.
		/// </summary>
		private void AdjustColumnWidth( Xceed.Grid.Column col )
		{
			System.Drawing.Graphics gr = this.CreateGraphics();
			// w starts at 1, so a column with no measurable text ends at 31 px and changes only if
			// it was narrower than that.
			int w = 1;
			System.Drawing.Size strSize;
			foreach(Xceed.Grid.DataRow row in col.ParentGrid.DataRows)
			{
				// Rows are read through the column's FieldName, so every data row in the parent
				// grid must have a cell for this field; null values are skipped.
				if( ((Xceed.Grid.CellRow)row).Cells[col.FieldName].Value != null )
				{
					System.Drawing.SizeF sizef = gr.MeasureString( ((Xceed.Grid.CellRow)row).Cells[col.FieldName].Value.ToString(), col.Font );
					strSize = sizef.ToSize();
					if( strSize.Width > w )
						w = strSize.Width;
				}
			}
			Xceed.Grid.Editors.ComboBoxEditor cbEdit = null;
			// For combo-edited columns, the string entries of each item's Values array are
			// measured as well, so the width also covers the category names shown in the
			// drop-down.
			if( col.CellEditorManager is Xceed.Grid.Editors.ComboBoxEditor )
			{
				cbEdit = (Xceed.Grid.Editors.ComboBoxEditor) col.CellEditorManager;
				foreach( Xceed.Editors.ComboBoxItem item in cbEdit.TemplateControl.Items )
				{
					foreach( object val in ((object[])item.Values) )
						if( val is string )
						{
							System.Drawing.SizeF sizef = gr.MeasureString( val.ToString(), col.Font );
							System.Drawing.Size sz = sizef.ToSize();
							if( sz.Width > w )
								w = sz.Width;
						}
				}
			}
			w += 30;
			if( w > col.Width)
				col.Width = w;
			if( cbEdit != null )
			{
				// The drop-down is widened only when w exceeds its current width. Its height is
				// set to room for every item plus one; for example, 2 items of height 13 give 39
				// px.
				if( w > cbEdit.TemplateControl.DropDownSize.Width )
					cbEdit.TemplateControl.DropDownSize = new Size( w, cbEdit.TemplateControl.ItemHeight * (cbEdit.TemplateControl.Items.Count + 1));
			}
			gr.Dispose();
		}

		/// <summary>
		/// Linear search for the first row in "categories" whose name equals Name exactly. With
		/// duplicate names the first one wins, and 0 is returned when nothing matches.
		/// </summary>
		private int GetCategoryID( System.Data.DataSet ds, string Name )
		{
			foreach( System.Data.DataRow dr in ds.Tables["categories"].Rows )
			{
				if( dr["name"].ToString().Equals(Name) )
				{
					return Convert.ToInt32( dr["id"] );
				}
			}
			return 0;
		}

		/// <summary>
		/// Rebuilds the whole grid. The fixed component rows come first; after them come rows
		/// generated from the PP4_DNSBL, PP4_SURBL and PP4_IP_ACTIONS tables. The categories
		/// DataSet is read once and shared by every combo editor and every default lookup.
		/// </summary>
		private void CreateDataRows()
		{
			this.gridItems.DataRows.Clear();
			System.Data.DataSet ds = ReadCategories();
			Xceed.Grid.DataRow rtpl = null;
			Xceed.Grid.DataRow rtpl2 = null;
			Xceed.Grid.DetailGrid dtpl = null;
			Xceed.Grid.Editors.ComboBoxEditor cbCat = null;
			CodeBase.Data4 d;
			CodeBase.Field4 fId;
			CodeBase.Field4 fName;
			CodeBase.Data4 drs;
			CodeBase.Field4 frRet;

			// blacklisted senders
			rtpl = this.gridItems.DataRows.AddNew();
			rtpl.Cells["COMPONENT"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_BLACKLIST_EMAIL");
			rtpl.EndEdit();
			// The detail grid comes from the template, so the guard only skips detail rows if no
			// detail grid was created for this master row.
			if( rtpl.DetailGrids.Count > 0 )
			{
				dtpl = rtpl.DetailGrids[0];
				rtpl2 = dtpl.DataRows.AddNew();
				rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_BLACKLIST_TRIGGERED");
				// Each trigger's default category is found by name from the category list;
				// CreateDataRows contains no other source for defaults.
				rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_KNOWNSPAMCATEGORY_NAME") );
				// The tag names the table PP4_ASACTIONS, the key column ACT_ID, key 1000001 with a
				// matching query text, an empty sort and ARCHIVE_ID. ValidateData reads these back
				// through the tag's properties to locate and update the records.
				rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_ASACTIONS", "ACT_ID", 1000001, "ACT_ID=1000001", "", "ARCHIVE_ID" );
				rtpl2.EndEdit();

				// Each detail grid gets its own combo editor bound to categories, storing id and
				// displaying the %name% template. The matching viewer makes the cell show the name
				// instead of the number.
				dtpl.Columns["CATEGORY"].CellEditorManager = new Xceed.Grid.Editors.ComboBoxEditor(ds, "categories", "id", "%name%");
				cbCat = (Xceed.Grid.Editors.ComboBoxEditor)dtpl.Columns["CATEGORY"].CellEditorManager;
				cbCat.TemplateControl.DropDownResizable = false;
				// The initial 100 by 18 drop-down is a minimum; AdjustColumnWidth enlarges it once
				// the names have been measured.
				cbCat.TemplateControl.DropDownSize = new Size(100,18);
				dtpl.Columns["CATEGORY"].CellViewerManager = new Xceed.Grid.Viewers.ComboBoxViewer(cbCat.TemplateControl);
				// The whole grid is ReadOnly, so the CATEGORY column is reopened here; it is the
				// only column the user can edit.
				dtpl.Columns["CATEGORY"].ReadOnly = false;
			}


			// blacklisted words
			rtpl = this.gridItems.DataRows.AddNew();
			rtpl.Cells["COMPONENT"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_BLACKLIST_WORD");
			rtpl.EndEdit();
			if( rtpl.DetailGrids.Count > 0 )
			{
				dtpl = rtpl.DetailGrids[0];
				rtpl2 = dtpl.DataRows.AddNew();
				rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_BLACKLIST_TRIGGERED");
				rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_SUSPECTEDSPAMCATEGORY_NAME") );
				rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_ASACTIONS", "ACT_ID", 1000002, "ACT_ID=1000002", "", "ARCHIVE_ID" );
				rtpl2.EndEdit();

				dtpl.Columns["CATEGORY"].CellEditorManager = new Xceed.Grid.Editors.ComboBoxEditor(ds, "categories", "id", "%name%");
				cbCat = (Xceed.Grid.Editors.ComboBoxEditor)dtpl.Columns["CATEGORY"].CellEditorManager;
				cbCat.TemplateControl.DropDownResizable = false;
				cbCat.TemplateControl.DropDownSize = new Size(100,18);
				dtpl.Columns["CATEGORY"].CellViewerManager = new Xceed.Grid.Viewers.ComboBoxViewer(cbCat.TemplateControl);
				dtpl.Columns["CATEGORY"].ReadOnly = false;
			}

			
			// blacklisted ip addresses
			rtpl = this.gridItems.DataRows.AddNew();
			rtpl.Cells["COMPONENT"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_BLACKLIST_IP");
			rtpl.EndEdit();
			if( rtpl.DetailGrids.Count > 0 )
			{
				dtpl = rtpl.DetailGrids[0];
				rtpl2 = dtpl.DataRows.AddNew();
				rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_BLACKLIST_TRIGGERED");
				rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_KNOWNSPAMCATEGORY_NAME") );
				rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_ASACTIONS", "ACT_ID", 1000003, "ACT_ID=1000003", "", "ARCHIVE_ID" );
				rtpl2.EndEdit();

				dtpl.Columns["CATEGORY"].CellEditorManager = new Xceed.Grid.Editors.ComboBoxEditor(ds, "categories", "id", "%name%");
				cbCat = (Xceed.Grid.Editors.ComboBoxEditor)dtpl.Columns["CATEGORY"].CellEditorManager;
				cbCat.TemplateControl.DropDownResizable = false;
				cbCat.TemplateControl.DropDownSize = new Size(100,18);
				dtpl.Columns["CATEGORY"].CellViewerManager = new Xceed.Grid.Viewers.ComboBoxViewer(cbCat.TemplateControl);
				dtpl.Columns["CATEGORY"].ReadOnly = false;
			}

			// spf
			rtpl = this.gridItems.DataRows.AddNew();
			rtpl.Cells["COMPONENT"].Value = ResourceUtils.GetString( "PP4_UPGRADE_WIZARD_STEP6_COMPONENT_SPF_NAME" );
			rtpl.EndEdit();
			if( rtpl.DetailGrids.Count > 0 )
			{
				dtpl = rtpl.DetailGrids[0];
				rtpl2 = dtpl.DataRows.AddNew();
				rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_SPF_SFAIL");
				rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_SUSPECTEDSPAMCATEGORY_NAME") );
				rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_ASACTIONS", "ACT_ID", 1000041, "ACT_ID=1000041", "", "ARCHIVE_ID" );
				rtpl2.EndEdit();

				rtpl2 = dtpl.DataRows.AddNew();
				rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_SPF_FAIL");
				rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_KNOWNSPAMCATEGORY_NAME") );
				rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_ASACTIONS", "ACT_ID", 1000042, "ACT_ID=1000042", "", "ARCHIVE_ID" );
				rtpl2.EndEdit();

				dtpl.Columns["CATEGORY"].CellEditorManager = new Xceed.Grid.Editors.ComboBoxEditor(ds, "categories", "id", "%name%");
				cbCat = (Xceed.Grid.Editors.ComboBoxEditor)dtpl.Columns["CATEGORY"].CellEditorManager;
				cbCat.TemplateControl.DropDownResizable = false;
				cbCat.TemplateControl.DropDownSize = new Size(100,18);
				dtpl.Columns["CATEGORY"].CellViewerManager = new Xceed.Grid.Viewers.ComboBoxViewer(cbCat.TemplateControl);
				dtpl.Columns["CATEGORY"].ReadOnly = false;
			}

			// sendervrfy
			rtpl = this.gridItems.DataRows.AddNew();
			rtpl.Cells["COMPONENT"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_SENDERVERIFICATION");
			// Setting the master row visible here has no effect on the rows built before it, which
			// keep their own settings.
			rtpl.Visible = true;
			rtpl.EndEdit();
			if( rtpl.DetailGrids.Count > 0 )
			{
				dtpl = rtpl.DetailGrids[0];
				
				rtpl2 = dtpl.DataRows.AddNew();
				rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_SENDERVERIFICATION_NOMX");
				rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_SUSPECTEDSPAMCATEGORY_NAME") );
				rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_ASACTIONS", "ACT_ID", 1000060, "ACT_ID=1000060", "", "ARCHIVE_ID" );
				rtpl2.EndEdit();
				
				rtpl2 = dtpl.DataRows.AddNew();
				rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_SENDERVERIFICATION_NOSMTP");
				rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_SUSPECTEDSPAMCATEGORY_NAME") );
				rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_ASACTIONS", "ACT_ID", 1000061, "ACT_ID=1000061", "", "ARCHIVE_ID" );
				rtpl2.EndEdit();

				rtpl2 = dtpl.DataRows.AddNew();
				rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_SENDERVERIFICATION_REJECT");
				rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_SUSPECTEDSPAMCATEGORY_NAME") );
				rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_ASACTIONS", "ACT_ID", 1000062, "ACT_ID=1000062", "", "ARCHIVE_ID" );
				rtpl2.EndEdit();
				// This trigger row is hidden from view but still carries a tag and a default
				// category like its visible siblings.
				rtpl2.Visible = false;

				dtpl.Columns["CATEGORY"].CellEditorManager = new Xceed.Grid.Editors.ComboBoxEditor(ds, "categories", "id", "%name%");
				cbCat = (Xceed.Grid.Editors.ComboBoxEditor)dtpl.Columns["CATEGORY"].CellEditorManager;
				cbCat.TemplateControl.DropDownResizable = false;
				cbCat.TemplateControl.DropDownSize = new Size(100,18);
				dtpl.Columns["CATEGORY"].CellViewerManager = new Xceed.Grid.Viewers.ComboBoxViewer(cbCat.TemplateControl);
				dtpl.Columns["CATEGORY"].ReadOnly = false;
			}

			// bayesian
			rtpl = this.gridItems.DataRows.AddNew();
			rtpl.Cells["COMPONENT"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_BAYESIAN_NAME");
			rtpl.EndEdit();
			if( rtpl.DetailGrids.Count > 0 )
			{
				dtpl = rtpl.DetailGrids[0];
				rtpl2 = dtpl.DataRows.AddNew();
				rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_BAYESIAN_THRESHOLD");
				rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_SUSPECTEDSPAMCATEGORY_NAME") );
				rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_ASACTIONS", "ACT_ID", 1000010, "ACT_ID=1000010", "", "ARCHIVE_ID" );
				rtpl2.EndEdit();

				dtpl.Columns["CATEGORY"].CellEditorManager = new Xceed.Grid.Editors.ComboBoxEditor(ds, "categories", "id", "%name%");
				cbCat = (Xceed.Grid.Editors.ComboBoxEditor)dtpl.Columns["CATEGORY"].CellEditorManager;
				cbCat.TemplateControl.DropDownResizable = false;
				cbCat.TemplateControl.DropDownSize = new Size(100,18);
				dtpl.Columns["CATEGORY"].CellViewerManager = new Xceed.Grid.Viewers.ComboBoxViewer(cbCat.TemplateControl);
				dtpl.Columns["CATEGORY"].ReadOnly = false;
			}

			// spamchar
			rtpl = this.gridItems.DataRows.AddNew();
			rtpl.Cells["COMPONENT"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_SPAMCHAR_NAME");
			rtpl.EndEdit();
			if( rtpl.DetailGrids.Count > 0 )
			{
				dtpl = rtpl.DetailGrids[0];
				rtpl2 = dtpl.DataRows.AddNew();
				rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_SPAMCHAR_THRESHOLD");
				rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_SUSPECTEDSPAMCATEGORY_NAME") );
				rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_ASACTIONS", "ACT_ID", 1000020, "ACT_ID=1000020", "", "ARCHIVE_ID" );
				rtpl2.EndEdit();

				dtpl.Columns["CATEGORY"].CellEditorManager = new Xceed.Grid.Editors.ComboBoxEditor(ds, "categories", "id", "%name%");
				cbCat = (Xceed.Grid.Editors.ComboBoxEditor)dtpl.Columns["CATEGORY"].CellEditorManager;
				cbCat.TemplateControl.DropDownResizable = false;
				cbCat.TemplateControl.DropDownSize = new Size(100,18);
				dtpl.Columns["CATEGORY"].CellViewerManager = new Xceed.Grid.Viewers.ComboBoxViewer(cbCat.TemplateControl);
				dtpl.Columns["CATEGORY"].ReadOnly = false;
			}
			
			// langblock
			rtpl = this.gridItems.DataRows.AddNew();
			rtpl.Cells["COMPONENT"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_LANGBLOCK_NAME");
			rtpl.EndEdit();
			if( rtpl.DetailGrids.Count > 0 )
			{
				dtpl = rtpl.DetailGrids[0];
				rtpl2 = dtpl.DataRows.AddNew();
				rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_LANGBLOCK_THRESHOLD");
				rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_SUSPECTEDSPAMCATEGORY_NAME") );
				rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_ASACTIONS", "ACT_ID", 1000022, "ACT_ID=1000022", "", "ARCHIVE_ID" );
				rtpl2.EndEdit();

				dtpl.Columns["CATEGORY"].CellEditorManager = new Xceed.Grid.Editors.ComboBoxEditor(ds, "categories", "id", "%name%");
				cbCat = (Xceed.Grid.Editors.ComboBoxEditor)dtpl.Columns["CATEGORY"].CellEditorManager;
				cbCat.TemplateControl.DropDownResizable = false;
				cbCat.TemplateControl.DropDownSize = new Size(100,18);
				dtpl.Columns["CATEGORY"].CellViewerManager = new Xceed.Grid.Viewers.ComboBoxViewer(cbCat.TemplateControl);
				dtpl.Columns["CATEGORY"].ReadOnly = false;
			}

			// dnsbl
			d = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_DNSBL");
			fId = new CodeBase.Field4(d, "DNSBL_ID");
			fName = new CodeBase.Field4(d, "NAME");
			new CodeBase.Field4(d, "HOST");
			drs = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_DNSBL_RETURNS");
			new CodeBase.Field4(drs, "DNSBL_ID");
			frRet = new CodeBase.Field4(drs, "RET");
			drs.select("TAG_PK");
			d.top();
			while( d.eof() == 0 )
			{
				if( d.deleted() == 0 )
				{
					rtpl = this.gridItems.DataRows.AddNew();
					rtpl.Cells["COMPONENT"].Value = ResourceUtils.GetString( "PP4_UPGRADE_WIZARD_STEP6_COMPONENT_DNSBL_NAME", fName.str() );
					rtpl.EndEdit();
					// A seek result of 0 is treated as a match. seekNext with the same id then
					// walks the following returns until it no longer returns 0.
					if( drs.seek( (double)fId.getInt()) == 0 )
					{
						do
						{
							if( drs.deleted() == 0 && rtpl.DetailGrids.Count > 0)
							{
								dtpl = rtpl.DetailGrids[0];
								rtpl2 = dtpl.DataRows.AddNew();
								// A return value of "*" gets the "any result" label; any other
								// value is passed into the formatted result label.
								if( frRet.str().Equals("*") )
									rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_DNSBL_ANYRESULT");
								else
									rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_DNSBL_RESULT", frRet.str() );
								rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_KNOWNSPAMCATEGORY_NAME") );
								// The query pins both the list id and the return value. For
								// example, id 7 with RET "2" gives DNSBL_ID=7.AND.RET='2', and the
								// tag points at the RET_HASH column.
								rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_DNSBL_RETURNS", "DNSBL_ID", fId.getInt(), "DNSBL_ID=" + fId.getInt().ToString() + ".AND.RET='" + frRet.str() + "'", "", "RET_HASH" );
								rtpl2.EndEdit();
							}
						} while( drs.seekNext( (double)fId.getInt()) == 0 );
					}
					// The editor setup is skipped only while no detail grid has been reached yet
					// in this method.
					if( dtpl != null )
					{
						dtpl.Columns["CATEGORY"].CellEditorManager = new Xceed.Grid.Editors.ComboBoxEditor(ds, "categories", "id", "%name%");
						cbCat = (Xceed.Grid.Editors.ComboBoxEditor)dtpl.Columns["CATEGORY"].CellEditorManager;
						cbCat.TemplateControl.DropDownResizable = false;
						cbCat.TemplateControl.DropDownSize = new Size(100,18);
						dtpl.Columns["CATEGORY"].CellViewerManager = new Xceed.Grid.Viewers.ComboBoxViewer(cbCat.TemplateControl);
						dtpl.Columns["CATEGORY"].ReadOnly = false;
					}
				}
				d.skip(1);
			}
			drs.close();
			d.close();

			// surbl
			d = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_SURBL");
			fId = new CodeBase.Field4(d, "SURBL_ID");
			fName = new CodeBase.Field4(d, "NAME");
			drs = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_SURBL_RETURNS");
			new CodeBase.Field4(drs, "SURBL_ID");
			frRet = new CodeBase.Field4(drs, "RET");
			drs.select("TAG_PK");
			d.top();
			while( d.eof() == 0 )
			{
				if( d.deleted() == 0 )
				{
					rtpl = this.gridItems.DataRows.AddNew();
					rtpl.Cells["COMPONENT"].Value = ResourceUtils.GetString( "PP4_UPGRADE_WIZARD_STEP6_COMPONENT_SURBL_NAME", fName.str() );
					rtpl.EndEdit();
					if( drs.seek( (double)fId.getInt()) == 0 )
					{
						do
						{
							if( drs.deleted() == 0 && rtpl.DetailGrids.Count > 0)
							{
								dtpl = rtpl.DetailGrids[0];
								rtpl2 = dtpl.DataRows.AddNew();
								if( frRet.str().Equals("*") )
									rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_SURBL_ANYRESULT");
								else
									rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_SURBL_RESULT", frRet.str() );
								rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_KNOWNSPAMCATEGORY_NAME") );
								rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_SURBL_RETURNS", "SURBL_ID", fId.getInt(), "SURBL_ID=" + fId.getInt().ToString() + ".AND.RET='" + frRet.str() + "'", "", "RET_HASH" );
								rtpl2.EndEdit();
							}
						} while( drs.seekNext( (double)fId.getInt()) == 0 );
					}
					if( dtpl != null )
					{
						dtpl.Columns["CATEGORY"].CellEditorManager = new Xceed.Grid.Editors.ComboBoxEditor(ds, "categories", "id", "%name%");
						cbCat = (Xceed.Grid.Editors.ComboBoxEditor)dtpl.Columns["CATEGORY"].CellEditorManager;
						cbCat.TemplateControl.DropDownResizable = false;
						cbCat.TemplateControl.DropDownSize = new Size(100,18);
						dtpl.Columns["CATEGORY"].CellViewerManager = new Xceed.Grid.Viewers.ComboBoxViewer(cbCat.TemplateControl);
						dtpl.Columns["CATEGORY"].ReadOnly = false;
					}
				}
				d.skip(1);
			}
			drs.close();
			d.close();

			// ip ranges
			d = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_IP_ACTIONS");
			fId = new CodeBase.Field4(d, "IPACT_ID");
			fName = new CodeBase.Field4(d, "NAME");
			d.top();
			while( d.eof() == 0 )
			{
				if( d.deleted() == 0 )
				{
					rtpl = this.gridItems.DataRows.AddNew();
					rtpl.Cells["COMPONENT"].Value = ResourceUtils.GetString( "PP4_UPGRADE_WIZARD_STEP6_COMPONENT_IPRANGE_NAME", fName.str() );
					rtpl.EndEdit();
					if( rtpl.DetailGrids.Count > 0 )
					{
						dtpl = rtpl.DetailGrids[0];
						rtpl2 = dtpl.DataRows.AddNew();
						rtpl2.Cells["ACTION"].Value = ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_COMPONENT_IPRANGE_TRIGGERED");
						rtpl2.Cells["CATEGORY"].Value = this.GetCategoryID( ds, ResourceUtils.GetString("PP4_UPGRADE_WIZARD_STEP6_KNOWNSPAMCATEGORY_NAME") );
						rtpl2.Tag = new PP_UpgradeCategoryItem( "PP4_IP_ACTIONS", "IPACT_ID", fId.getInt(), "IPACT_ID=" + fId.getInt().ToString(), "", "ARCHIVE_ID" );
						rtpl2.EndEdit();

						dtpl.Columns["CATEGORY"].CellEditorManager = new Xceed.Grid.Editors.ComboBoxEditor(ds, "categories", "id", "%name%");
						cbCat = (Xceed.Grid.Editors.ComboBoxEditor)dtpl.Columns["CATEGORY"].CellEditorManager;
						cbCat.TemplateControl.DropDownResizable = false;
						cbCat.TemplateControl.DropDownSize = new Size(100,18);
						dtpl.Columns["CATEGORY"].CellViewerManager = new Xceed.Grid.Viewers.ComboBoxViewer(cbCat.TemplateControl);
						dtpl.Columns["CATEGORY"].ReadOnly = false;
					}
				}
				d.skip(1);
			}
			drs.close();
			d.close();
		}
		#endregion

		#region event handlers
		/// <summary>
		/// The grid is editable only while the custom option is checked; changing Enabled raises
		/// gridItems_EnabledChanged, which recolors the cells.
		/// </summary>
		private void radioFollowing_CheckedChanged(object sender, System.EventArgs e)
		{
			this.gridItems.Enabled = this.radioFollowing.Checked;
		}

		/// <summary>
		/// Runs on both checking and unchecking, but rebuilds only when the default option becomes
		/// checked. The rebuild throws away any categories the user picked and restores the
		/// name-based defaults, then re-measures the column widths.
		/// </summary>
		private void radioDefault_CheckedChanged(object sender, System.EventArgs e)
		{
			if( this.radioDefault.Checked )
			{
				this.CreateDataRows();
				foreach( Xceed.Grid.Column col in this.gridItems.Columns )
				{
					this.AdjustColumnWidth( col );
				}
				foreach( Xceed.Grid.DataRow row in this.gridItems.DataRows )
				{
					foreach( Xceed.Grid.DetailGrid subgrid in row.DetailGrids )
					{
						foreach( Xceed.Grid.Column col in subgrid.Columns )
						{
							this.AdjustColumnWidth( col );
						}
					}
				}
			}
		}

		/// <summary>
		/// Every master row and every detail row is recolored, since the cells' ForeColor is not
		/// derived from the grid's Enabled state.
		/// </summary>
		private void gridItems_EnabledChanged(object sender, System.EventArgs e)
		{
			// FG->BG color change
			foreach( Xceed.Grid.DataRow row in this.gridItems.DataRows )
			{
				this.UpdateRowFontColor( (Xceed.Grid.DataRow)row );
				foreach( Xceed.Grid.DetailGrid subgrid in row.DetailGrids )
				{
					foreach( Xceed.Grid.DataRow subrow in subgrid.DataRows )
					{
						this.UpdateRowFontColor((Xceed.Grid.DataRow)subrow);
					}
				}
			}
			// make the difference between "Enabled" and "DIsabled" more visible -> force re/painting
			this.gridItems.Width += 1;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Upgrade_Actions));
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colComponent = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.detailGridTemplate1 = new Xceed.Grid.DetailGrid();
			this.colAction = new Xceed.Grid.Column();
			this.colCategory = new Xceed.Grid.Column();
			this.dataRowTemplate2 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column2 = new Xceed.Grid.DataCell();
			this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column2 = new Xceed.Grid.ColumnManagerCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.radioFollowing = new System.Windows.Forms.RadioButton();
			this.radioDefault = new System.Windows.Forms.RadioButton();
			this.lblInfo = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.detailGridTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(16, 64);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(560, 368);
			this.winPanel1.TabIndex = 10;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.WindowsXpFlatDark;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colComponent);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DetailGridTemplates.Add(this.detailGridTemplate1);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.Enabled = false;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.ShowTreeLines = false;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(560, 368);
			this.gridItems.TabIndex = 0;
			this.gridItems.EnabledChanged += new System.EventHandler(this.gridItems_EnabledChanged);
			// 
			// colComponent
			// 
			this.colComponent.VisibleIndex = 0;
			this.colComponent.Initialize("COMPONENT", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Indented = false;
			this.dataRowTemplate1.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.WhenRequired;
			this.dataRowTemplate1.ShowTreeLine = false;
			this.celldataRowTemplate1column1.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.celldataRowTemplate1column1.Initialize("COMPONENT");
			// 
			// detailGridTemplate1
			// 
			this.detailGridTemplate1.Columns.Add(this.colAction);
			this.detailGridTemplate1.Columns.Add(this.colCategory);
			this.detailGridTemplate1.DataRowTemplate = this.dataRowTemplate2;
			this.detailGridTemplate1.FixedColumnSplitter.Visible = false;
			this.detailGridTemplate1.HeaderRows.Add(this.columnManagerRow2);
			this.detailGridTemplate1.ShowTreeLines = false;
			this.detailGridTemplate1.SideMargin.Width = 0;
			this.detailGridTemplate1.TopMargin.Height = 0;
			// 
			// colAction
			// 
			this.colAction.VisibleIndex = 0;
			this.colAction.Width = 200;
			this.colAction.Initialize("ACTION", typeof(string));
			// 
			// colCategory
			// 
			this.colCategory.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.colCategory.VisibleIndex = 1;
			this.colCategory.Initialize("CATEGORY", typeof(int));
			// 
			// dataRowTemplate2
			// 
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column2);
			this.celldataRowTemplate2column1.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.celldataRowTemplate2column1.Initialize("ACTION");
			this.celldataRowTemplate2column2.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.celldataRowTemplate2column2.Initialize("CATEGORY");
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column2);
			this.columnManagerRow2.Visible = false;
			this.cellcolumnManagerRow2column1.Initialize("ACTION");
			this.cellcolumnManagerRow2column2.Initialize("CATEGORY");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Visible = false;
			this.cellcolumnManagerRow1column1.Initialize("COMPONENT");
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// radioFollowing
			// 
			this.radioFollowing.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioFollowing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioFollowing.Location = new System.Drawing.Point(0, 44);
			this.radioFollowing.Name = "radioFollowing";
			this.radioFollowing.Size = new System.Drawing.Size(576, 20);
			this.radioFollowing.TabIndex = 12;
			this.radioFollowing.Text = "enable";
			this.radioFollowing.CheckedChanged += new System.EventHandler(this.radioFollowing_CheckedChanged);
			// 
			// radioDefault
			// 
			this.radioDefault.Checked = true;
			this.radioDefault.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDefault.Location = new System.Drawing.Point(0, 24);
			this.radioDefault.Name = "radioDefault";
			this.radioDefault.Size = new System.Drawing.Size(576, 20);
			this.radioDefault.TabIndex = 11;
			this.radioDefault.TabStop = true;
			this.radioDefault.Text = "use default";
			this.radioDefault.CheckedChanged += new System.EventHandler(this.radioDefault_CheckedChanged);
			// 
			// lblInfo
			// 
			this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInfo.Location = new System.Drawing.Point(0, 0);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(576, 24);
			this.lblInfo.TabIndex = 13;
			this.lblInfo.Text = "use default categories?";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 64);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(16, 368);
			this.panel1.TabIndex = 15;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(380, 20);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 16;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep_Upgrade_Actions
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.radioFollowing);
			this.Controls.Add(this.radioDefault);
			this.Controls.Add(this.lblInfo);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_Upgrade_Actions";
			this.Size = new System.Drawing.Size(576, 432);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.detailGridTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
