/*
 * Edits one DNSBL lookup entry: a check scope chosen from a combo box, a lookup host, and a grid
 * of return values, each mapped to a category. The control serves both as the first page of a
 * two-step wizard and as a properties page. In the wizard, Init fills the controls from the shared
 * ItemDataList and ValidateData writes them back before GetNextStep builds the second step. As a
 * properties page, LoadPropertyData reads the PP4_DNSBL record and its PP4_DNSBL_RETURNS rows into
 * the grid and ItemDataList, and SavePropertyData writes them back. Each grid row keeps its
 * display text in cell Value and the stored raw value or category ID in cell Tag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Utils;
using Xceed.Grid;
using Xceed.Grid.Columns;
using Xceed.Editors;
using Xceed.Grid.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;

using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;//ResourceUtils

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep1_DNSBL : BaseUCWizard
	{
		private Label lblHost;
		private Panel panel1;
		private Label lblReturnValues;
		/// <summary>
		/// Two-column grid; each row's RETVAL Tag holds the raw return value and its ACTION_DESC
		/// Tag holds the category ID, and only the Tags are written to the database.
		/// </summary>
		private GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		/// <summary>
		/// Sorted ascending in the designer, so rows appear ordered by their displayed return
		/// value, not in insertion order.
		/// </summary>
		private Xceed.Grid.Column colRetval;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		/// <summary>
		/// Its width is recomputed in gridItems_SizeChanged so it takes the space the first column
		/// leaves.
		/// </summary>
		private Xceed.Grid.Column colAction;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Panel panel7;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Panel panel4;
		private WinButton btnAdd;
		private WinButton btnRemove;
		private WinButton btnProperties;
		private Label lblScope;
		private Panel panelScope;
		/// <summary>
		/// Item positions matter: the selected index is stored as CHECK_SCOPE and saved as the TYPE
		/// field plus one.
		/// </summary>
		private WinComboBox comboScope;
		private WinButton btnScope;
		private Panel panel2;
		private WinTextBox txtHost;
		/// <summary>
		/// Hidden; it only carries the image that Init hands out as the wizard and properties
		/// image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private Panel panel5;
		private System.ComponentModel.Container components = null;

		public ucStep1_DNSBL()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
			
				// Applies the resource font and restores the size saved by Dispose, before any
				// text is set.
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);			

				// set static texts
				lblScope.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_LBLSCOPE");
				// The three items are added in this fixed order, so index 0, 1 and 2 correspond to
				// TYPE 1, 2 and 3 in the database.
				comboScope.Items.Add(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_COMBOSCOPE_ALL"));
				comboScope.Items.Add(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_COMBOSCOPE_SENDER"));
				comboScope.Items.Add(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_COMBOSCOPE_HEADER"));
			
				lblHost.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_LBLHOST");
				lblReturnValues.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_LBLRESULTS");
				colRetval.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_COLRETURNVALUE");
				colAction.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_COLACTION");
				btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
				btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");
				btnProperties.Text = ResourceUtils.GetString("BTN_EDIT");
			}
			catch(Exception ex)
			{
				// A failure here leaves the control partly initialised; the dialog shows the error
				// and construction continues.
				frmException frm = new frmException(ex);
				frm.ShowDialog();
				return;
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
					// Saves the current size so the next instance can restore it in the
					// constructor; this runs only on explicit disposal.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch ( Exception ex  )
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
				return;
			}
		}
		
		#region overridden from base: ucStep1: Init, ValidateData, GetNextStep
		/// <summary>
		/// Sets the step header values before the try block, so every out parameter is assigned
		/// even if loading the controls fails.
		/// </summary>
		public override void Init( out string Title, 
			out string TitleDesc, 
			out string InformationText, 
			out Image WizardImage,
			out Image PropertiesImage, 
			out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext )
		{
			// first wizard
			StepIndex = 1;
			StepCount = 2;
			Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try
			{
				// check scope
				comboScope.SelectedIndex = base.ItemDataList.GetItemValueInt("CHECK_SCOPE",0);  
	  
				// host
				txtHost.Text = ItemDataList.GetItemValueStr("HOST","");

				// In properties mode LoadPropertyData has already filled this grid and stored its
				// own rows under RETVALS, so copying them here would add every row a second time.
				if (base.ItemDataList.ValueExists("RETVALS") && !base.PropertiesMode)
				{
					foreach (Xceed.Grid.DataRow drTemplate in (Xceed.Grid.Collections.DataRowList) base.ItemDataList.GetItemValue("RETVALS"))
					{
						Xceed.Grid.DataRow drContainer = this.gridItems.DataRows.AddNew();
						foreach (Xceed.Grid.Cell cTemplate in (Xceed.Grid.Collections.CellList) drTemplate.Cells)
						{
							// Copies both the display Value and the Tag by field name, so the raw
							// value and category ID survive the copy.
							drContainer.Cells[cTemplate.FieldName].Value = cTemplate.Value;
							drContainer.Cells[cTemplate.FieldName].Tag   = cTemplate.Tag;
						}

						// Commits the new row; without EndEdit it would stay pending in the grid.
						drContainer.EndEdit();
					}
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
				return;
			}			
		}

		/// <summary>
		/// Writes host, rows and scope into ItemDataList before any check, so those values are
		/// updated even when validation then fails.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// host
				base.ItemDataList.UpdateItem("HOST", txtHost.Text);

				// return value items
				base.ItemDataList.UpdateItem("RETVALS", this.gridItems.DataRows);

				// check scope
				base.ItemDataList.UpdateItem("CHECK_SCOPE", comboScope.SelectedIndex);

				// SelectedIndex is -1 when no scope item is chosen.
				if (comboScope.SelectedIndex == -1)
				{
					if (ShowMessages)
						MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_VALIDATION_NOIPSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);	
					return false;
				}

				// does the host well formed
				if (txtHost.Text.Length == 0)
				{
					if (ShowMessages)
						MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_VALIDATION_NOHOSTSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);	
					return false;
				}
				// A host without a dot, such as "mailhost", only asks for confirmation; answering
				// Yes, or validating with ShowMessages false, lets it pass.
				if (txtHost.Text.IndexOf(".") == -1)
				{
					if (ShowMessages && MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_VALIDATION_HOSTINVALID",txtHost.Text), 
						ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						return false;
				}

				// return values
				if (this.gridItems.DataRows.Count == 0) 
				{
					if (ShowMessages)
						MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_VALIDATION_NORETURNVALUESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);	
					return false;
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
			return true;
		}
		
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// A new second step is built on every call.
				return new ucStep2_DNSBL();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
			return null;		
		}
		#endregion
		
		#region overridden from base: load and save property data
		/// <summary>
		/// ItemIdentifier must be numeric; Convert.ToInt32 throws on other text, which the catch
		/// turns into an error dialog and a false result.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier) 
		{
			try
			{
				// The progress form is closed on the success path, on the missing-record path and
				// on the early returns after database errors.
				ProgressFormEx frmProgress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				// variables (item data)
				string Name				= "";
				string Desc				= "";
				string Host				= "";
				bool   Enabled			= false;
				string C_Date			= "";
				string C_User			= "";
				string LM_Date			= "";
				string LM_User			= "";
				

				// variables (error)
				frmDataError frmError;

				// ***************************************************************
				// 1. get data
				//    get item
				Data4 data4Items = new Data4(Folder.Component.Computer.Codebase, "PP4_DNSBL");

				// Each Data4 open is checked through the shared Codebase error code rather than
				// through the object itself.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmError = new frmDataError(Folder.Component.Computer.Codebase);
					frmProgress.CloseIt();
					frmError.ShowDialog();
					frmError.Dispose();
					return false;
				}

				Field4 f_ID				= new Field4(data4Items, "DNSBL_ID");
				Field4 f_Name			= new Field4(data4Items, "NAME");
				Field4 f_Desc			= new Field4(data4Items, "DESC");
				Field4 f_Type			= new Field4(data4Items, "TYPE");
				Field4 f_Enable			= new Field4(data4Items, "ENABLE");
				Field4 f_Host			= new Field4(data4Items, "HOST");
				Field4 f_ProcNext		= new Field4(data4Items, "PROC_NEXT");
				Field4 f_Order			= new Field4(data4Items, "ORDER_ID");
				Field4 f_FolderID		= new Field4(data4Items, "FOLDER_ID");

				Field4 f_C_Date			= new Field4(data4Items, "C_DATE");
				Field4 f_C_User			= new Field4(data4Items, "C_USER");
				Field4 f_LM_Date		= new Field4(data4Items, "LM_DATE");
				Field4 f_LM_User		= new Field4(data4Items, "LM_USER");
			
				// Selects the primary key tag so that seek looks up by DNSBL ID; seek returns 0
				// when a record is found.
				data4Items.select("TAG_PK");

				if (data4Items.seek(Convert.ToInt32(ItemIdentifier)) == 0)
				{
					Name				= f_Name.str();
					Desc				= f_Desc.str();
					Host				= f_Host.str();
					// Only the stored value 1 counts as enabled; any other number loads as
					// disabled.
					Enabled				= f_Enable.getInt() == 1;
					C_Date				= f_C_Date.str();
					C_User				= f_C_User.str();
					LM_Date				= f_LM_Date.str();
					LM_User				= f_LM_User.str();
					// Converts the 1-based TYPE to the 0-based combo index; TYPE 2 becomes index
					// 1, the second scope item.
					ItemDataList.UpdateItem("CHECK_SCOPE",f_Type.getInt()-1);				
				}
				else
				{
					frmProgress.CloseIt();
					// close it
					MessageBox.Show(this,ResourceUtils.GetString("ALLFORMS_ERR_DB_READING","Failed to read entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				data4Items.close();
		
				// ***************************************************************
				// 2. get specific data
				//    get return items
				Data4 data4Specific = new Data4(Folder.Component.Computer.Codebase, "PP4_DNSBL_RETURNS");

				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmError = new frmDataError(Folder.Component.Computer.Codebase);
					frmProgress.CloseIt();
					frmError.ShowDialog();
					frmError.Dispose();
					return false;
				}
				Field4 f_rID			= new Field4(data4Specific, "DNSBL_ID");
				Field4 f_rRet			= new Field4(data4Specific, "RET");
				Field4 f_rRetHash		= new Field4(data4Specific, "RET_HASH");
			
				// read 
				data4Specific.select("TAG_PK");
				// Seeks the first return row with this ID, then seekNext with the same key walks
				// the rest until none is left.
				if (data4Specific.seek(Convert.ToInt32(ItemIdentifier)) == 0)
				{
					do
					{
						// Rows marked deleted but still in the table are skipped.
						if (data4Specific.deleted() == 0)
						{
							// *****************************************************
							// fill grid
							// *****************************************************
							Xceed.Grid.DataRow drContainer = this.gridItems.DataRows.AddNew();
							// The stored "*" is shown as the localized any-result text, while the
							// Tag keeps the raw "*" for saving.
							if (f_rRet.str().Equals("*"))
							{
								drContainer.Cells["RETVAL"].Value = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_DESCRIPTION_ANYRESULT");
							}
							else
							{
								drContainer.Cells["RETVAL"].Value = f_rRet.str();
							}
							drContainer.Cells["RETVAL"].Tag = f_rRet.str();

							// Looks up the category name by matching CAT_ID against the row's
							// RET_HASH; the number itself goes into the Tag.
							drContainer.Cells["ACTION_DESC"].Value = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_ASCATEGORIES","CAT_ID=" + f_rRetHash.getInt().ToString(), "NAME");
							drContainer.Cells["ACTION_DESC"].Tag   = f_rRetHash.getInt();
							drContainer.EndEdit();


						}
					}
					while (data4Specific.seekNext(Convert.ToInt32(ItemIdentifier)) == 0);
				}
				data4Specific.close();
			
	
				// ***************************************************************
				// 3. update itemdatalist         
				// push data in the container

				base.ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
				base.ItemDataList.UpdateItem("NAME", Name); 
				base.ItemDataList.UpdateItem("DESC", Desc); 
				base.ItemDataList.UpdateItem("HOST", Host); 

				base.ItemDataList.UpdateItem("ENABLED", Enabled); 
				base.ItemDataList.UpdateItem("C_DATE", C_Date); 
				base.ItemDataList.UpdateItem("C_USER", C_User); 
				base.ItemDataList.UpdateItem("LM_DATE", LM_Date); 
				base.ItemDataList.UpdateItem("LM_USER", LM_User); 

				// Stores the grid's rows under RETVALS, which SavePropertyData later iterates to
				// write the return table.
				base.ItemDataList.UpdateItem("RETVALS",this.gridItems.DataRows);


				frmProgress.CloseIt();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
				return false;
			}			
			return true;
		}		

		/// <summary>
		/// Rewrites the main record in place, then replaces all of its return rows; it needs PKID,
		/// which LoadPropertyData stores.
		/// </summary>
		public override bool SavePropertyData() 
		{
			try
			{
				ProgressFormEx frmProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				// ***************************************************************
				// 1. get items 
				Data4 data4Items = new Data4(Folder.Component.Computer.Codebase, "PP4_DNSBL");

				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
					frmProgress.CloseIt();
					frmError.ShowDialog();
					frmError.Dispose();
					return false;
				}
				Field4 f_Name			= new Field4(data4Items, "NAME");
				Field4 f_Desc			= new Field4(data4Items, "DESC");
				Field4 f_Type			= new Field4(data4Items, "TYPE");
				Field4 f_Enable			= new Field4(data4Items, "ENABLE");
				Field4 f_Host			= new Field4(data4Items, "HOST");
				Field4 f_ProcNext		= new Field4(data4Items, "PROC_NEXT");
				Field4 f_LM_Date		= new Field4(data4Items, "LM_DATE");
				Field4 f_LM_User		= new Field4(data4Items, "LM_USER");

				data4Items.select("TAG_PK");
				// seek items
				if (data4Items.seek(Convert.ToInt32(this.ItemDataList.GetItemValueStr("PKID", ""))) == 0)
				{
					// Locks the table while the fields of the found record are assigned, then
					// unlocks it.
					data4Items.lockAll();
					f_Name.assignUnicode(base.ItemDataList.GetItemValueStr("NAME", ""));
					f_Desc.assignUnicode(base.ItemDataList.GetItemValueStr("DESC", ""));
					// The host is assigned with a NUL character appended, unlike the Unicode name
					// and description.
					f_Host.assign(ItemDataList.GetItemValueStr("HOST", "") + '\0');

					// Turns the 0-based combo index back into the 1-based TYPE; index 2 saves as
					// 3.
					f_Type.assignInt(ItemDataList.GetItemValueInt("CHECK_SCOPE",0)+1);
					// Defaults to enabled when no ENABLED value is present.
					f_Enable.assignInt(ItemDataList.GetItemValueBool("ENABLED", true) ? 1 : 0);

					// Timestamp such as 14:05:09 ends in the digits "140509" of the yyyyMMddHHmmss
					// format.
					f_LM_Date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
					f_LM_User.assignUnicode(Folder.Component.Computer.User.Username);

					data4Items.unlock();

					// Only when RETVALS exists are the stored return rows for this ID deleted and
					// rewritten from the grid rows; otherwise the existing rows stay.
					if (this.ItemDataList.ValueExists("RETVALS"))
					{
						// delete the alle return items with ID
						QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_DNSBL_RETURNS", "TAG_PK", this.ItemDataList.GetItemValueInt("PKID", 0));
		
						// Opens the return table again after the delete, with its own error check.
						Data4 data4Returns = new Data4(Folder.Component.Computer.Codebase, "PP4_DNSBL_RETURNS");
						if (Folder.Component.Computer.Codebase.errorCode != 0)
						{
							frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
							frmProgress.CloseIt();
							frmError.ShowDialog();
							frmError.Dispose();
							return false;
						}

						// (Array fields)
						Field4 f_rID			= new Field4(data4Returns, "DNSBL_ID");
						Field4 f_rRet			= new Field4(data4Returns, "RET");
						Field4 f_rRetHash		= new Field4(data4Returns, "RET_HASH");

						// save the return values
						data4Returns.lockAll();
						// Each grid row becomes one appended record: appendStart and blank prepare
						// an empty record, the fields are filled, and append writes it.
						foreach (Xceed.Grid.DataRow drTemplate in (Xceed.Grid.Collections.DataRowList) this.ItemDataList.GetItemValue("RETVALS"))
						{
							data4Returns.appendStart();
							data4Returns.blank();
						
							// ************************************************************
							// fill db
							// ************************************************************
							f_rID.assignInt(this.ItemDataList.GetItemValueInt("PKID", 0));
						
							// name
							f_rRet.assign(((Xceed.Grid.GridElement) drTemplate.Cells["RETVAL"]).Tag.ToString() +'\0');
							// The category ID comes from the ACTION_DESC Tag, not its displayed
							// name.
							f_rRetHash.assignInt(Convert.ToInt32(((Xceed.Grid.GridElement) drTemplate.Cells["ACTION_DESC"]).Tag));

							data4Returns.append();
						}
						data4Returns.unlock();
						data4Returns.close();
					}
				}
				else
				{
					frmProgress.CloseIt();
					// close it
					MessageBox.Show(this,ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING","Failed to write entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				data4Items.close();
				// The progress form is closed only after the main table has been closed.
				frmProgress.CloseIt();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
				return false;
			}			
			return true;
		}
		#endregion

		#region event handling
		private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
		{
			// Remove and edit act on the first selected row, so both are enabled only while a row
			// is selected.
			btnRemove.Enabled = gridItems.SelectedRows.Count > 0;
			btnProperties.Enabled = gridItems.SelectedRows.Count > 0;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			frmDNSBLReturnValue frmRetVal = new frmDNSBLReturnValue(Folder, false);
			// Shows the dialog again after each duplicate, until the user enters a new description
			// or cancels.
			while (frmRetVal.ShowDialog(this) == DialogResult.OK)
			{
				// check for doubles
				bool exists = false;
				foreach (Xceed.Grid.DataRow dr in this.gridItems.DataRows)
				{
					// Duplicates are found by comparing displayed descriptions, not the raw values
					// kept in the Tags.
					if (dr.Cells["RETVAL"].Value.ToString().Equals(frmRetVal.ReturnValueDescription))
					{
						MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_RETURNVALUEALREADYEXISTS", frmRetVal.ReturnValueDescription), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						exists = true;
						break;
					}
				}
				if (!exists)
					break;
			}

			// Reading the form's DialogResult tells whether the loop ended on OK with a unique
			// value or on cancel.
			if (frmRetVal.DialogResult == DialogResult.OK)
			{
				Xceed.Grid.DataRow drContainer = this.gridItems.DataRows.AddNew();
				drContainer.Cells["RETVAL"].Value = frmRetVal.ReturnValueDescription;
				drContainer.Cells["RETVAL"].Tag   = frmRetVal.ReturnValue;
				
				drContainer.Cells["ACTION_DESC"].Value = frmRetVal.CategoryName;
				drContainer.Cells["ACTION_DESC"].Tag   = frmRetVal.CategoryID;

				drContainer.EndEdit();
			}
			frmRetVal.Dispose();
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (this.gridItems.SelectedRows.Count > 0)
			{	
				// The grid allows only one selected row, so index 0 is the row to remove.
				Xceed.Grid.DataRow r = (Xceed.Grid.DataRow) gridItems.SelectedRows[0];

				if (MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP1_CONFIRM_DELETERETURNVALUE",r.Cells["RETVAL"].Value.ToString()), 
					ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{	
					r.Remove();
				}
			}
		}

		private void btnProperties_Click(object sender, EventArgs e)
		{
			if (this.gridItems.SelectedRows.Count > 0)
			{	
				// Also reached by double-clicking either data cell, since both cell templates are
				// wired to this handler.
				Xceed.Grid.CellRow r = (Xceed.Grid.CellRow) ((Xceed.Grid.Collections.RowList)this.gridItems.SelectedRows)[0];

				frmDNSBLReturnValue frmRetVal = new frmDNSBLReturnValue(Folder, true);
				// The dialog is primed from the Tags, so it sees the raw value and category ID
				// rather than the display text.
				frmRetVal.ReturnValue = ((Xceed.Grid.GridElement) r.Cells["RETVAL"]).Tag.ToString();
				frmRetVal.CategoryID = Convert.ToInt32(((Xceed.Grid.GridElement) r.Cells["ACTION_DESC"]).Tag);

				if (frmRetVal.ShowDialog(this) == DialogResult.OK)
				{
					// Value and Tag of both cells change inside one BeginEdit and EndEdit pair.
					r.BeginEdit();
					r.Cells["RETVAL"].Value = frmRetVal.ReturnValueDescription;
					r.Cells["RETVAL"].Tag   = frmRetVal.ReturnValue;

					r.Cells["ACTION_DESC"].Value = frmRetVal.CategoryName;
					r.Cells["ACTION_DESC"].Tag   = frmRetVal.CategoryID;
				
					r.EndEdit();
				}
			}
		}

		private void comboScope_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicking the read-only text area toggles the drop-down, so the whole box acts as the
			// drop-down button.
			comboScope.DroppedDown = ! comboScope.DroppedDown;
		}

		private void comboScope_SizeChanged(object sender, System.EventArgs e)
		{
			// Keeps the drop-down list as wide as the combo box while preserving its height.
			comboScope.DropDownSize = new Size (comboScope.Width, comboScope.DropDownSize.Height);
		}

		private void gridItems_SizeChanged(object sender, System.EventArgs e)
		{
			// Gives the second column the rest of the width minus a 20-pixel margin; a 558-wide
			// grid with a 200-wide first column gives 338.
			colAction.Width = this.gridItems.Width - (colRetval.Width + 20);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1_DNSBL));
			this.lblHost = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblReturnValues = new System.Windows.Forms.Label();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colRetval = new Xceed.Grid.Column();
			this.colAction = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panel7 = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.btnAdd = new Xceed.Editors.WinButton();
			this.btnRemove = new Xceed.Editors.WinButton();
			this.btnProperties = new Xceed.Editors.WinButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.txtHost = new Xceed.Editors.WinTextBox();
			this.lblScope = new System.Windows.Forms.Label();
			this.panelScope = new System.Windows.Forms.Panel();
			this.comboScope = new Xceed.Editors.WinComboBox();
			this.btnScope = new Xceed.Editors.WinButton();
			this.panel2 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panel7.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHost)).BeginInit();
			this.panelScope.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboScope)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboScope.DropDownControl)).BeginInit();
			this.comboScope.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblHost
			// 
			this.lblHost.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHost.Location = new System.Drawing.Point(0, 40);
			this.lblHost.Name = "lblHost";
			this.lblHost.Size = new System.Drawing.Size(560, 16);
			this.lblHost.TabIndex = 9;
			this.lblHost.Text = "host:";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(560, 4);
			this.panel1.TabIndex = 11;
			// 
			// lblReturnValues
			// 
			this.lblReturnValues.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblReturnValues.Location = new System.Drawing.Point(0, 80);
			this.lblReturnValues.Name = "lblReturnValues";
			this.lblReturnValues.Size = new System.Drawing.Size(560, 16);
			this.lblReturnValues.TabIndex = 12;
			this.lblReturnValues.Text = "return values:";
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colRetval);
			this.gridItems.Columns.Add(this.colAction);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(558, 344);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colRetval});
			this.gridItems.TabIndex = 13;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.SizeChanged += new System.EventHandler(this.gridItems_SizeChanged);
			// 
			// colRetval
			// 
			this.colRetval.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colRetval.VisibleIndex = 0;
			this.colRetval.Initialize("RETVAL", typeof(string));
			// 
			// colAction
			// 
			this.colAction.SortDirection = Xceed.Grid.SortDirection.None;
			this.colAction.VisibleIndex = 1;
			this.colAction.Width = 200;
			this.colAction.Initialize("ACTION_DESC", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column1.Initialize("RETVAL");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnProperties_Click);
			this.celldataRowTemplate1column11.Initialize("ACTION_DESC");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("RETVAL");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("ACTION_DESC");
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.winPanel1);
			this.panel7.Controls.Add(this.panel4);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(0, 96);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(560, 372);
			this.panel7.TabIndex = 2;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken3D;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(560, 346);
			this.winPanel1.TabIndex = 0;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.picCaption);
			this.panel4.Controls.Add(this.btnAdd);
			this.panel4.Controls.Add(this.btnRemove);
			this.panel4.Controls.Add(this.btnProperties);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 346);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(560, 26);
			this.panel4.TabIndex = 20;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, -4);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 8;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAdd.Location = new System.Drawing.Point(284, 2);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(92, 24);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "add";
			this.btnAdd.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemove.Location = new System.Drawing.Point(376, 2);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(92, 24);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.Text = "remove";
			this.btnRemove.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnProperties
			// 
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnProperties.Location = new System.Drawing.Point(468, 2);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(92, 24);
			this.btnProperties.TabIndex = 3;
			this.btnProperties.Text = "edit";
			this.btnProperties.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(560, 2);
			this.panel5.TabIndex = 0;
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
			// txtHost
			// 
			this.txtHost.Controls.Add(this.txtHost.TextBoxArea);
			this.txtHost.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtHost.DropDownButton = null;
			this.txtHost.Location = new System.Drawing.Point(0, 56);
			this.txtHost.Name = "txtHost";
			this.txtHost.Size = new System.Drawing.Size(560, 20);
			this.txtHost.TabIndex = 1;
			this.txtHost.TextBoxArea.Name = "";
			this.txtHost.TextBoxArea.SelectOnFocus = true;
			this.txtHost.TextBoxArea.TabIndex = 0;
			this.txtHost.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// lblScope
			// 
			this.lblScope.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblScope.Location = new System.Drawing.Point(0, 0);
			this.lblScope.Name = "lblScope";
			this.lblScope.Size = new System.Drawing.Size(560, 16);
			this.lblScope.TabIndex = 13;
			this.lblScope.Text = "scope:";
			// 
			// panelScope
			// 
			this.panelScope.Controls.Add(this.comboScope);
			this.panelScope.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelScope.Location = new System.Drawing.Point(0, 16);
			this.panelScope.Name = "panelScope";
			this.panelScope.Size = new System.Drawing.Size(560, 20);
			this.panelScope.TabIndex = 0;
			// 
			// comboScope
			// 
			this.comboScope.AllowFreeText = false;
			this.comboScope.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
																				 new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboScope.Controls.Add(this.comboScope.TextBoxArea);
			this.comboScope.Controls.Add(this.btnScope);
			this.comboScope.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboScope.DropDownButton = this.btnScope;
			this.comboScope.DropDownControl.Size = new System.Drawing.Size(438, 48);
			this.comboScope.DropDownControl.TabIndex = 0;
			this.comboScope.DropDownResizable = false;
			this.comboScope.Location = new System.Drawing.Point(0, 0);
			this.comboScope.Name = "comboScope";
			this.comboScope.Size = new System.Drawing.Size(560, 20);
			this.comboScope.TabIndex = 15;
			this.comboScope.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboScope.TextBoxArea.HideCaret = true;
			this.comboScope.TextBoxArea.Name = "";
			this.comboScope.TextBoxArea.ReadOnly = true;
			this.comboScope.TextBoxArea.SelectOnFocus = true;
			this.comboScope.TextBoxArea.TabIndex = 0;
			this.comboScope.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboScope_TextBoxArea_MouseDown);
			this.comboScope.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.comboScope.SizeChanged += new System.EventHandler(this.comboScope_SizeChanged);
			// 
			// btnScope
			// 
			this.btnScope.BackColor = System.Drawing.SystemColors.Control;
			this.btnScope.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.BackgroundUI, Xceed.Editors.ButtonImageType.ComboDropDown);
			this.btnScope.CanSelect = false;
			this.btnScope.CausesValidation = false;
			this.btnScope.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnScope.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnScope.Location = new System.Drawing.Point(542, 0);
			this.btnScope.Name = "btnScope";
			this.btnScope.Size = new System.Drawing.Size(16, 18);
			this.btnScope.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 76);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(560, 4);
			this.panel2.TabIndex = 15;
			// 
			// ucStep1_DNSBL
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.lblReturnValues);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.txtHost);
			this.Controls.Add(this.lblHost);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelScope);
			this.Controls.Add(this.lblScope);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1_DNSBL";
			this.Size = new System.Drawing.Size(560, 468);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panel7.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHost)).EndInit();
			this.panelScope.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboScope.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboScope)).EndInit();
			this.comboScope.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
