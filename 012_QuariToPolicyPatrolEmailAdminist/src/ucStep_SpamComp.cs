/*
 * Lets the user review, enable, score and configure anti-spam components stored in the
 * PP4_ASCOMPONENTS table, and add new ones from files. LoadPropertyData fills a grid from the
 * table and reads the total threshold into the grid's footer row. The user edits the ENABLE and
 * SCORE cells, and the parameter dialog edits PARAMS. SavePropertyData writes those three fields
 * and the threshold back. btnAdd_Click copies the chosen component files into the folder named by
 * the ASComponentPath registry value, appends a table record for each new one, and then calls
 * LoadPropertyData again so the grid matches the table.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;

using Xceed.Grid;
using Xceed.Editors;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// A single wizard step whose grid rows mirror the non-deleted table records; each row's Tag
	/// holds the component file path used by the parameter dialog.
	/// </summary>
	public class ucStep_SpamComp : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colScore;
		private Xceed.Grid.Column colOptions;
		private Xceed.Grid.TextRow textRow1;
		private Xceed.Grid.ValueCell cellvalueRow1NAME;
		/// <summary>
		/// Score cell of the footer row; it holds the SYS_SPAMCHAR_THRESHOLD value that is loaded,
		/// saved and passed to GetDefaultScore when a component is added.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow1SCORE;
		private Xceed.Grid.ValueCell cellvalueRow1OPTIONS;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Xceed.Grid.Column colEnable;
		/// <summary>
		/// Template for every data row, so the cell event handlers wired to its cells fire for each
		/// row that AddNew creates.
		/// </summary>
		private Xceed.Grid.DataRow rowItems;
		/// <summary>
		/// Footer row showing the threshold label in its NAME cell and the threshold number in its
		/// SCORE cell.
		/// </summary>
		private Xceed.Grid.ValueRow rowThreshold;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell cellrowItemscolumn1;
		private Xceed.Grid.ValueCell cellrowThresholdcolumn1;
		private Xceed.Grid.Column colParams;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell cellrowItemscolumn11;
		private Xceed.Grid.ValueCell cellrowThresholdcolumn11;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell cellrowItemscolumn12;
		private Xceed.Grid.ValueCell cellrowThresholdcolumn12;
		private Xceed.Grid.Column colDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell cellrowItemscolumn13;
		private Xceed.Grid.ValueCell cellrowThresholdcolumn13;
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellvalueRow1NAME1;
		private Xceed.Grid.ValueCell cellvalueRow1SCORE1;
		private Xceed.Grid.ValueCell cellvalueRow1OPTIONS1;
		private Xceed.Grid.ValueCell cellvalueRow1ENABLE;
		private Xceed.Grid.ValueCell cellvalueRow1ID;
		private Xceed.Grid.ValueCell cellvalueRow1PARAMS;
		private Xceed.Grid.ValueCell cellvalueRow1TYPE;
		private Xceed.Grid.ValueCell cellvalueRow1DESC;
		private Xceed.Grid.TextRow textRow2;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer2;
		private Xceed.Grid.Editors.NumericEditor numericEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Viewers.NumericViewer numericViewer3;
		private Xceed.Grid.Editors.NumericEditor numericEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private Xceed.Editors.WinButton btnAdd;
		private Xceed.Grid.Column colCode;
		private Xceed.Grid.ValueCell cellvalueRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.DataCell cellrowItemscolumn14;
		private Xceed.Grid.ValueCell cellrowThresholdcolumn14;
		private Label lblList;

		public ucStep_SpamComp()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Extra code
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);

				// Restores the saved control size; Dispose saves it again through SaveControlSize,
				// so the two calls work as a pair.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				lblList.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_LBLCOMPONENTS");

				cellvalueRow1NAME1.Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_COLNAME");
				cellvalueRow1SCORE1.Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_COLSCORE");
				cellvalueRow1OPTIONS1.Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_COLOPTIONS");

				// Replaces the designer text "total threshold" in the footer label with the
				// localized string.
				cellvalueRow1NAME.Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_CELLTHRESHOLD");
				
				btnAdd.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_BTN_ADD");
			}
			catch (Exception e)
			{
				// Constructor failures are shown in an exception dialog rather than thrown, so the
				// control can still be created after a failure, with some texts left at their
				// designer values.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = 
					new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e);
				f.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing == true)
				{
					// The size is saved only on an explicit dispose, not from a finalizer, because
					// it reads live control state.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				
				base.Dispose( disposing );
			}
			catch (Exception e)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = 
					new  QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e, base.Folder.Component);
				f.ShowDialog();
			}
		}

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// This step is the only one (index 1 of 1), so Back is disabled and Next is enabled.
			StepIndex = 1;
			StepCount = 1;
			Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPHEADERS_TITLE");
			TitleDesc = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPHEADERS_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try
			{
				// Adding components needs local file access, so the button is enabled only on a
				// local computer, or on a cluster node where the registry value ProcessorInstalled
				// equals "1".
				btnAdd.Enabled = (base.Folder.Component.Computer.IsLocal || 
					(base.Folder.Component.Computer.Cluster && 
						QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("ProcessorInstalled").Equals("1")));
			}
			catch (Exception e)
			{				
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = 
					new  QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e, base.Folder.Component);
				f.ShowDialog();				
			}
		}

		/// <summary>
		/// No field on this step can fail validation; the score range is enforced while editing by
		/// celldataRowTemplate1column2_LeavingEdit.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			return true;
		}

		/// <summary>
		/// ItemIdentifier is not used; btnAdd_Click calls this with "" to reload the grid. It
		/// returns false when the table cannot be opened or an exception occurs.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{		
			try
			{
				// Clearing first lets repeated calls rebuild the list without duplicating rows.
				gridItems.DataRows.Clear();

				CodeBase.Data4 data = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_ASCOMPONENTS");

				if ( base.Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frm = 
						new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();
				
					return false;
				}

				// data
				CodeBase.Field4 fieldASCOMP_ID = new CodeBase.Field4(data, "ASCOMP_ID");
				CodeBase.Field4 fieldNAME = new CodeBase.Field4(data, "NAME");
				CodeBase.Field4 fieldDESC = new CodeBase.Field4(data, "DESC");
				CodeBase.Field4 fieldCODE = new CodeBase.Field4(data, "CODE");
				CodeBase.Field4 fieldTYPE = new CodeBase.Field4(data, "TYPE");
				CodeBase.Field4 fieldENABLE = new CodeBase.Field4(data, "ENABLE");
				CodeBase.Field4 fieldPATH = new CodeBase.Field4(data, "PATH");
				CodeBase.Field4 fieldPARAMS = new CodeBase.Field4(data, "PARAMS");
				CodeBase.Field4 fieldSCORE = new CodeBase.Field4(data, "SCORE");

				// Walks every record from the top, skipping records flagged as deleted, and adds
				// one grid row per live record.
				data.top();
				while (data.eof() == 0)
				{
					if (data.deleted() != 0)
					{
						data.skip(1);
						continue;
					}

					DataRow row = gridItems.DataRows.AddNew();
					row.Cells["ID"].Value = fieldASCOMP_ID.getInt();
					row.Cells["ENABLE"].Value = (fieldENABLE.getInt() == 1);
					// The displayed name and description are looked up by the record's CODE; the
					// stored NAME and DESC values are passed as the third argument.
					row.Cells["NAME"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetASString(fieldCODE.str(), false, fieldNAME.str());
					row.Cells["DESC"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetASString(fieldCODE.str(), true, fieldDESC.str());
					row.Cells["SCORE"].Value = fieldSCORE.getInt();
					// TYPE 0 means the component has no parameters, so its OPTIONS cell stays null
					// and cannot become current. The click and mouse-enter handlers test for that
					// null.
					if (fieldTYPE.getInt() > 0)
					{
						row.Cells["OPTIONS"].Value = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_COLOPTIONS_VALUE");
						row.Cells["OPTIONS"].CanBeCurrent = true;
					}
					else
					{
						row.Cells["OPTIONS"].Value = null;
						row.Cells["OPTIONS"].CanBeCurrent = false;
					}
					row.Cells["PARAMS"].Value = fieldPARAMS.str();
					row.Cells["TYPE"].Value = fieldTYPE.getInt();
					row.Cells["CODE"].Value = fieldCODE.str();
					
					// The stored PATH is reduced to its file name and rejoined to the current
					// ASComponentPath folder. The parameter dialog then uses that folder even if
					// the stored path points elsewhere.
					row.Tag = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.CreatePathFilename(QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("ASComponentPath"), QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.ExtractFilename(fieldPATH.str()));
					row.EndEdit();
					data.skip(1);
				}

				data.close();

				// The threshold lives in a system parameter, not in the components table; 5 is
				// passed to the helper along with the key.
				cellvalueRow1SCORE.Value = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(base.Folder.Component.Computer.Codebase, "SYS_SPAMCHAR_THRESHOLD", 5);

				gridItems.Scroll(Xceed.Grid.ScrollDirection.Bottom);
			}
			catch (Exception e)
			{				
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = 
					new  QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e, base.Folder.Component);
				f.ShowDialog();				
				return false;
			}			

			return true;
		}

		/// <summary>
		/// Only ENABLE, SCORE and PARAMS are written per record; name, description, code, type and
		/// path are left as they are. Exceptions are shown in a dialog and the method still returns
		/// true, while a table-open error returns false.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				CodeBase.Data4 data = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_ASCOMPONENTS");

				if ( base.Folder.Component.Computer.Codebase.errorCode != 0 )
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frm = 
						new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();
				
					return false;
				}
				
				// data
				CodeBase.Field4 fieldASCOMP_ID = new CodeBase.Field4(data, "ASCOMP_ID");
				CodeBase.Field4 fieldNAME = new CodeBase.Field4(data, "NAME");
				CodeBase.Field4 fieldDESC = new CodeBase.Field4(data, "DESC");
				CodeBase.Field4 fieldCODE = new CodeBase.Field4(data, "CODE");
				CodeBase.Field4 fieldTYPE = new CodeBase.Field4(data, "TYPE");
				CodeBase.Field4 fieldENABLE = new CodeBase.Field4(data, "ENABLE");
				CodeBase.Field4 fieldPATH = new CodeBase.Field4(data, "PATH");
				CodeBase.Field4 fieldPARAMS = new CodeBase.Field4(data, "PARAMS");
				CodeBase.Field4 fieldSCORE = new CodeBase.Field4(data, "SCORE");

				CodeBase.Relate4set set = new CodeBase.Relate4set(data);

				foreach (DataRow row in gridItems.DataRows)
				{
					// Selects records by the grid row's hidden ID; the inner loop skips deleted
					// matches and updates only the first live one, then breaks.
					set.querySet("ASCOMP_ID=" + row.Cells["ID"].Value.ToString()); 
					set.top();
					while (set.eof() == 0)
					{
						if (data.deleted() != 0)
							set.skip(1);
						else
						{
							// The table is locked only around the three field assignments for this
							// record, and unlocked before moving to the next grid row.
							data.lockAll();
							fieldENABLE.assignInt((((bool)row.Cells["ENABLE"].Value)?1:0));
							// Convert.ToInt32 is used because the cell value arrives as an object;
							// LeavingEdit has already kept it in the range -99 to 99 or replaced
							// null with 0.
							fieldSCORE.assignInt(Convert.ToInt32(row.Cells["SCORE"].Value));
							fieldPARAMS.assign(row.Cells["PARAMS"].Value.ToString() + '\0');
							data.unlock();
							
							break;
						}
					}
				}

				set.free();
				data.close();

				// The footer score is stored as text, whatever its current value.
				QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.SetSystemParameter(base.Folder.Component.Computer.Codebase, "SYS_SPAMCHAR_THRESHOLD", cellvalueRow1SCORE.Value.ToString());
			}
			catch (Exception e)
			{				
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = 
					new  QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(e, base.Folder.Component);
				f.ShowDialog();				
			}
			
			return true;
		}

		/// <summary>
		/// Each selected file is handled inside its own try, so a failure shows an error for that
		/// file and the loop moves on. A table-open error, however, returns from the whole handler
		/// and skips the final reload.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();

			// Set the file dialog title.
			ofd.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_ADDCOMPONENT_CAPTION");

			// Set the file dialog to filter for specified files (PP4 AS Component or Configuration Files).
			ofd.Filter = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_ADDCOMPONENT_FILTER");

			// Ensure that the specified file exists and is valid.
			ofd.CheckFileExists = true;
			ofd.CheckPathExists = true;
			
			// Allow selection of multiple files.
			ofd.Multiselect = true;

			ofd.RestoreDirectory = true;

			if (ofd.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				foreach (string sFilename in ofd.FileNames)
				{
					try
					{
						// component info
						FileInfo fi = new FileInfo(sFilename);

						// target folder
						string sTargetFolder = QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("ASComponentPath");
						// A trailing backslash is removed before the folder check and the join, so
						// "C:\\X\\" and "C:\\X" give the same target.
						if (sTargetFolder.EndsWith(@"\"))
							sTargetFolder = sTargetFolder.Substring(0, sTargetFolder.Length - 1);
						// directory exists?
						if (!Directory.Exists(sTargetFolder))
							Directory.CreateDirectory(sTargetFolder);

						// target filename
						string sTargetFilename = QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils.MskePathFilename(sTargetFolder, fi.Name);

						// ...and copy it
						if (!File.Exists(sTargetFilename)) 
							File.Copy(sFilename, sTargetFilename, false);

						// configuration information
						string sName, sDesc, sTag;
						// Component details are read from the copied target file. If a file of
						// that name already exists in the folder it is not overwritten, and the
						// existing copy is the one inspected.
						bool bMulti, bWhiteList;
						
						sName = "";
						sDesc = "";
						sTag = "";
						bMulti = false;
						bWhiteList = false;

						// The three outcomes are: the file is unreadable as a component, its tag
						// already exists in the CODE column, or it is new and gets appended.
						if(!QuariTo.PolicyPatrol.Email.Administration.Utils.ASUtils.GetComponentInformation(sTargetFilename, out sName, out sDesc, out sTag, out bMulti, out bWhiteList))
						{
							MessageBox.Show(this.FindForm(), 
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_ADDCOMPONENT_ERROR", sTargetFilename),
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						}
						else if(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.RowExistsInTable(base.Folder.Component.Computer.Codebase, "PP4_ASCOMPONENTS", "CODE", sTag, true))
						{				
							MessageBox.Show(this.FindForm(), 
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_ADDCOMPONENT_ALREADYADDED", sName),
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						}
						else
						{
							string sParams = "";
							int iScore = 0;

							// The current footer threshold is passed in along with the file, and
							// the default score is returned through iScore.
							QuariTo.PolicyPatrol.Email.Administration.Utils.ASUtils.GetDefaultScore(sTargetFilename, Convert.ToInt32(cellvalueRow1SCORE.Value), out iScore);

							// Only multi-value or whitelist components open the parameter dialog.
							// If the dialog is cancelled, sParams stays "" and the record is still
							// added.
							if ((bMulti) || (bWhiteList))
							{
								frmASParameters parameters = new frmASParameters(sTargetFilename, sTag, sName, sDesc, sParams, iScore, bWhiteList);
								if(parameters.ShowDialog(this.FindForm()) == DialogResult.OK)
									sParams = parameters.Parameters;
							}
						
							CodeBase.Data4 data = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_ASCOMPONENTS");

							if ( base.Folder.Component.Computer.Codebase.errorCode != 0 )
							{
								QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError frm = 
									new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
								frm.ShowDialog();
								frm.Dispose();
				
								return;
							}

							// data
							CodeBase.Field4 fieldASCOMP_ID = new CodeBase.Field4(data, "ASCOMP_ID");
							CodeBase.Field4 fieldNAME = new CodeBase.Field4(data, "NAME");
							CodeBase.Field4 fieldDESC = new CodeBase.Field4(data, "DESC");
							CodeBase.Field4 fieldCODE = new CodeBase.Field4(data, "CODE");
							CodeBase.Field4 fieldTYPE = new CodeBase.Field4(data, "TYPE");
							CodeBase.Field4 fieldENABLE = new CodeBase.Field4(data, "ENABLE");
							CodeBase.Field4 fieldPATH = new CodeBase.Field4(data, "PATH");
							CodeBase.Field4 fieldPARAMS = new CodeBase.Field4(data, "PARAMS");
							CodeBase.Field4 fieldSCORE = new CodeBase.Field4(data, "SCORE");

							// The next primary key is computed before locking the table and
							// appending.
							int iFID = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetNextPKEx(data, fieldASCOMP_ID.name());

							data.lockAll();
							
							data.appendStart();
							data.blank();
							fieldASCOMP_ID.assignInt(iFID);
							fieldNAME.assignUnicode(sName);
							fieldDESC.assignUnicode(sDesc);
							fieldCODE.assign(sTag + '\0');
							// TYPE encodes the flags: neither set gives 0, multi without whitelist
							// gives 1, and whitelist gives 2 whether or not multi is also set. The
							// click handler treats 2 as whitelist.
							if ((!bMulti) && (!bWhiteList))
								fieldTYPE.assignInt(0);
							else if ((bMulti) && (!bWhiteList))
								fieldTYPE.assignInt(1);
							else
								fieldTYPE.assignInt(2);
							// New components start enabled, with the default score from
							// GetDefaultScore.
							fieldENABLE.assignInt(1);
							fieldPATH.assign(sTargetFilename + '\0');
							fieldPARAMS.assign(sParams + '\0');
							fieldSCORE.assignInt(iScore);
							data.append();
						
							data.unlock();

							data.close();
						}

						// Lets the window repaint between files while several are being copied and
						// registered.
						Application.DoEvents();
					}
					catch
					{
						MessageBox.Show(this.FindForm(), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_ASCOMPONENTS_ADDCOMPONENT_ERROR", sFilename),
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}

				// Reloads from the table so rows added above appear. Grid edits not yet saved are
				// discarded.
				LoadPropertyData("");
			}
		}

		/// <summary>
		/// Opens the parameter dialog only for rows whose OPTIONS cell is non-null (TYPE above 0).
		/// On OK only the grid cell changes; the table is updated later by SavePropertyData.
		/// </summary>
		private void celldataRowTemplate1column3_Click(object sender, System.EventArgs e)
		{
			if ((sender is DataCell) && (((DataCell)sender).Value != null))
			{
				DataRow row = (DataRow)((DataCell)sender).ParentRow;
				frmASParameters frm = new frmASParameters(row.Tag.ToString(), 
					row.Cells["CODE"].Value.ToString(), 
					row.Cells["NAME"].Value.ToString(),
					row.Cells["DESC"].Value.ToString(),
					row.Cells["PARAMS"].Value.ToString(),
					Convert.ToInt32(row.Cells["SCORE"].Value),					
					(Convert.ToInt32(row.Cells["TYPE"].Value)==2));

				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					row.BeginEdit();
					row.Cells["PARAMS"].Value = frm.Parameters;
					row.EndEdit();
				}
			}
		}

		private void celldataRowTemplate1column3_MouseEnter(object sender, System.EventArgs e)
		{
			// The hand cursor appears only over rows whose OPTIONS cell holds text, matching the
			// rows the click handler reacts to.
			if ((sender is DataCell) && (((DataCell)sender).ParentRow.Cells["OPTIONS"].Value != null))
				this.Cursor = Cursors.Hand;
		}

		private void celldataRowTemplate1column3_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// NAME takes the width left over after the other visible columns and 30 pixels. For
		/// example, 478 - (50 + 50 + 90 + 30) = 258. Exceptions, such as a negative width while
		/// shrinking, are ignored.
		/// </summary>
		private void gridItems_SizeChanged(object sender, System.EventArgs e)
		{
			try
			{
				colName.Width = this.gridItems.ClientSize.Width - (colEnable.Width + colScore.Width + colOptions.Width + 30);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clamps an edited score to the range -99 to 99 and turns a cleared cell into 0; for
		/// example 150 becomes 99 and -200 becomes -99.
		/// </summary>
		private void celldataRowTemplate1column2_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			if (e.NewValue == null)
				e.NewValue = 0;
			else if(Convert.ToInt32(e.NewValue) > 99)
				e.NewValue = 99;
			else if(Convert.ToInt32(e.NewValue) < -99)
				e.NewValue = -99;
		}

		/// <summary>
		/// The grid is read-only except for the SCORE and ENABLE columns, and rows sort by NAME in
		/// ascending order. ID, PARAMS, TYPE, DESC and CODE are hidden columns that carry record
		/// data for saving and the parameter dialog. The bold value header row replaces the hidden
		/// column manager row, and the footer holds the threshold row.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_SpamComp));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colScore = new Xceed.Grid.Column();
			this.colOptions = new Xceed.Grid.Column();
			this.colEnable = new Xceed.Grid.Column();
			this.colID = new Xceed.Grid.Column();
			this.colParams = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colCode = new Xceed.Grid.Column();
			this.rowItems = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.cellrowItemscolumn1 = new Xceed.Grid.DataCell();
			this.cellrowItemscolumn11 = new Xceed.Grid.DataCell();
			this.cellrowItemscolumn12 = new Xceed.Grid.DataCell();
			this.cellrowItemscolumn13 = new Xceed.Grid.DataCell();
			this.cellrowItemscolumn14 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1NAME1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SCORE1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1OPTIONS1 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1ENABLE = new Xceed.Grid.ValueCell();
			this.cellvalueRow1ID = new Xceed.Grid.ValueCell();
			this.cellvalueRow1PARAMS = new Xceed.Grid.ValueCell();
			this.cellvalueRow1TYPE = new Xceed.Grid.ValueCell();
			this.cellvalueRow1DESC = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column11 = new Xceed.Grid.ValueCell();
			this.textRow2 = new Xceed.Grid.TextRow();
			this.textRow1 = new Xceed.Grid.TextRow();
			this.rowThreshold = new Xceed.Grid.ValueRow();
			this.cellvalueRow1NAME = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SCORE = new Xceed.Grid.ValueCell();
			this.cellvalueRow1OPTIONS = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.cellrowThresholdcolumn1 = new Xceed.Grid.ValueCell();
			this.cellrowThresholdcolumn11 = new Xceed.Grid.ValueCell();
			this.cellrowThresholdcolumn12 = new Xceed.Grid.ValueCell();
			this.cellrowThresholdcolumn13 = new Xceed.Grid.ValueCell();
			this.cellrowThresholdcolumn14 = new Xceed.Grid.ValueCell();
			this.panel3 = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnAdd = new Xceed.Editors.WinButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblList = new System.Windows.Forms.Label();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer3 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor3 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowThreshold)).BeginInit();
			this.panel3.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(452, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colScore);
			this.gridItems.Columns.Add(this.colOptions);
			this.gridItems.Columns.Add(this.colEnable);
			this.gridItems.Columns.Add(this.colID);
			this.gridItems.Columns.Add(this.colParams);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.Columns.Add(this.colCode);
			this.gridItems.DataRowTemplate = this.rowItems;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.FixedHeaderRows.Add(this.valueRow1);
			this.gridItems.FixedHeaderRows.Add(this.textRow2);
			this.gridItems.FooterRows.Add(this.textRow1);
			this.gridItems.FooterRows.Add(this.rowThreshold);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(478, 224);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.TabIndex = 18;
			this.gridItems.SizeChanged += new System.EventHandler(this.gridItems_SizeChanged);
			// 
			// colName
			// 
			this.colName.CanBeGrouped = false;
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.VisibleIndex = 2;
			this.colName.Width = 112;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colScore
			// 
			this.colScore.CanBeGrouped = false;
			this.colScore.CanBeSorted = false;
			this.colScore.ReadOnly = false;
			this.colScore.SortDirection = Xceed.Grid.SortDirection.None;
			this.colScore.VisibleIndex = 3;
			this.colScore.Width = 50;
			this.colScore.Initialize("SCORE", typeof(int));
			// 
			// colOptions
			// 
			this.colOptions.CanBeGrouped = false;
			this.colOptions.CanBeSorted = false;
			this.colOptions.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.colOptions.SortDirection = Xceed.Grid.SortDirection.None;
			this.colOptions.VisibleIndex = 4;
			this.colOptions.Width = 90;
			this.colOptions.Initialize("OPTIONS", typeof(string));
			// 
			// colEnable
			// 
			this.colEnable.CanBeGrouped = false;
			this.colEnable.CanBeSorted = false;
			this.colEnable.ReadOnly = false;
			this.colEnable.SortDirection = Xceed.Grid.SortDirection.None;
			this.colEnable.VisibleIndex = 1;
			this.colEnable.Width = 50;
			this.colEnable.Initialize("ENABLE", typeof(bool));
			// 
			// colID
			// 
			this.colID.SortDirection = Xceed.Grid.SortDirection.None;
			this.colID.Visible = false;
			this.colID.VisibleIndex = 0;
			this.colID.Width = 31;
			this.colID.Initialize("ID", typeof(int));
			// 
			// colParams
			// 
			this.colParams.SortDirection = Xceed.Grid.SortDirection.None;
			this.colParams.Visible = false;
			this.colParams.VisibleIndex = 5;
			this.colParams.Initialize("PARAMS", typeof(string));
			// 
			// colType
			// 
			this.colType.SortDirection = Xceed.Grid.SortDirection.None;
			this.colType.Visible = false;
			this.colType.VisibleIndex = 6;
			this.colType.Initialize("TYPE", typeof(int));
			// 
			// colDesc
			// 
			this.colDesc.Visible = false;
			this.colDesc.VisibleIndex = 7;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colCode
			// 
			this.colCode.Visible = false;
			this.colCode.VisibleIndex = 8;
			this.colCode.Initialize("CODE", typeof(string));
			// 
			// rowItems
			// 
			this.rowItems.Cells.Add(this.celldataRowTemplate1column1);
			this.rowItems.Cells.Add(this.celldataRowTemplate1column2);
			this.rowItems.Cells.Add(this.celldataRowTemplate1column3);
			this.rowItems.Cells.Add(this.celldataRowTemplate1column11);
			this.rowItems.Cells.Add(this.cellrowItemscolumn1);
			this.rowItems.Cells.Add(this.cellrowItemscolumn11);
			this.rowItems.Cells.Add(this.cellrowItemscolumn12);
			this.rowItems.Cells.Add(this.cellrowItemscolumn13);
			this.rowItems.Cells.Add(this.cellrowItemscolumn14);
			this.rowItems.Height = 17;
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.CanBeCurrent = false;
			this.celldataRowTemplate1column1.Initialize("NAME");
			// 
			// celldataRowTemplate1column2
			// 
			this.celldataRowTemplate1column2.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.celldataRowTemplate1column2_LeavingEdit);
			this.celldataRowTemplate1column2.Initialize("SCORE");
			// 
			// celldataRowTemplate1column3
			// 
			this.celldataRowTemplate1column3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.celldataRowTemplate1column3.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.celldataRowTemplate1column3.MouseEnter += new System.EventHandler(this.celldataRowTemplate1column3_MouseEnter);
			this.celldataRowTemplate1column3.MouseLeave += new System.EventHandler(this.celldataRowTemplate1column3_MouseLeave);
			this.celldataRowTemplate1column3.Click += new System.EventHandler(this.celldataRowTemplate1column3_Click);
			this.celldataRowTemplate1column3.Initialize("OPTIONS");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.Initialize("ENABLE");
			// 
			// cellrowItemscolumn1
			// 
			this.cellrowItemscolumn1.Initialize("ID");
			// 
			// cellrowItemscolumn11
			// 
			this.cellrowItemscolumn11.Initialize("PARAMS");
			// 
			// cellrowItemscolumn12
			// 
			this.cellrowItemscolumn12.Initialize("TYPE");
			// 
			// cellrowItemscolumn13
			// 
			this.cellrowItemscolumn13.Initialize("DESC");
			// 
			// cellrowItemscolumn14
			// 
			this.cellrowItemscolumn14.Initialize("CODE");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
			this.columnManagerRow1.Height = 16;
			this.columnManagerRow1.Visible = false;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column2
			// 
			this.cellcolumnManagerRow1column2.Initialize("SCORE");
			// 
			// cellcolumnManagerRow1column3
			// 
			this.cellcolumnManagerRow1column3.Initialize("OPTIONS");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("ENABLE");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("ID");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("PARAMS");
			// 
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("TYPE");
			// 
			// cellcolumnManagerRow1column15
			// 
			this.cellcolumnManagerRow1column15.Initialize("DESC");
			// 
			// cellcolumnManagerRow1column16
			// 
			this.cellcolumnManagerRow1column16.Initialize("CODE");
			// 
			// valueRow1
			// 
			this.valueRow1.BackColor = System.Drawing.Color.LightGray;
			this.valueRow1.CanBeCurrent = false;
			this.valueRow1.Cells.Add(this.cellvalueRow1NAME1);
			this.valueRow1.Cells.Add(this.cellvalueRow1SCORE1);
			this.valueRow1.Cells.Add(this.cellvalueRow1OPTIONS1);
			this.valueRow1.Cells.Add(this.cellvalueRow1ENABLE);
			this.valueRow1.Cells.Add(this.cellvalueRow1ID);
			this.valueRow1.Cells.Add(this.cellvalueRow1PARAMS);
			this.valueRow1.Cells.Add(this.cellvalueRow1TYPE);
			this.valueRow1.Cells.Add(this.cellvalueRow1DESC);
			this.valueRow1.Cells.Add(this.cellvalueRow1column11);
			this.valueRow1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// 
			// cellvalueRow1NAME1
			// 
			this.cellvalueRow1NAME1.Value = "name";
			this.cellvalueRow1NAME1.Initialize("NAME");
			// 
			// cellvalueRow1SCORE1
			// 
			this.cellvalueRow1SCORE1.Value = "score";
			this.cellvalueRow1SCORE1.Initialize("SCORE");
			// 
			// cellvalueRow1OPTIONS1
			// 
			this.cellvalueRow1OPTIONS1.Value = "parameters";
			this.cellvalueRow1OPTIONS1.Initialize("OPTIONS");
			// 
			// cellvalueRow1ENABLE
			// 
			this.cellvalueRow1ENABLE.NullText = "enabled";
			this.cellvalueRow1ENABLE.Visible = false;
			this.cellvalueRow1ENABLE.Initialize("ENABLE");
			// 
			// cellvalueRow1ID
			// 
			this.cellvalueRow1ID.Initialize("ID");
			// 
			// cellvalueRow1PARAMS
			// 
			this.cellvalueRow1PARAMS.Initialize("PARAMS");
			// 
			// cellvalueRow1TYPE
			// 
			this.cellvalueRow1TYPE.Initialize("TYPE");
			// 
			// cellvalueRow1DESC
			// 
			this.cellvalueRow1DESC.Initialize("DESC");
			// 
			// cellvalueRow1column11
			// 
			this.cellvalueRow1column11.Initialize("CODE");
			// 
			// textRow2
			// 
			this.textRow2.CanBeCurrent = false;
			this.textRow2.Height = 5;
			// 
			// textRow1
			// 
			this.textRow1.CanBeCurrent = false;
			this.textRow1.Height = 5;
			// 
			// rowThreshold
			// 
			this.rowThreshold.BackColor = System.Drawing.Color.LightGray;
			this.rowThreshold.Cells.Add(this.cellvalueRow1NAME);
			this.rowThreshold.Cells.Add(this.cellvalueRow1SCORE);
			this.rowThreshold.Cells.Add(this.cellvalueRow1OPTIONS);
			this.rowThreshold.Cells.Add(this.cellvalueRow1column1);
			this.rowThreshold.Cells.Add(this.cellrowThresholdcolumn1);
			this.rowThreshold.Cells.Add(this.cellrowThresholdcolumn11);
			this.rowThreshold.Cells.Add(this.cellrowThresholdcolumn12);
			this.rowThreshold.Cells.Add(this.cellrowThresholdcolumn13);
			this.rowThreshold.Cells.Add(this.cellrowThresholdcolumn14);
			this.rowThreshold.Height = 16;
			// 
			// cellvalueRow1NAME
			// 
			this.cellvalueRow1NAME.CanBeCurrent = false;
			this.cellvalueRow1NAME.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cellvalueRow1NAME.Value = "total threshold";
			this.cellvalueRow1NAME.Initialize("NAME");
			// 
			// cellvalueRow1SCORE
			// 
			this.cellvalueRow1SCORE.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cellvalueRow1SCORE.Value = "0";
			this.cellvalueRow1SCORE.Initialize("SCORE");
			// 
			// cellvalueRow1OPTIONS
			// 
			this.cellvalueRow1OPTIONS.CanBeCurrent = false;
			this.cellvalueRow1OPTIONS.Initialize("OPTIONS");
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.CanBeCurrent = false;
			this.cellvalueRow1column1.Visible = false;
			this.cellvalueRow1column1.Initialize("ENABLE");
			// 
			// cellrowThresholdcolumn1
			// 
			this.cellrowThresholdcolumn1.Initialize("ID");
			// 
			// cellrowThresholdcolumn11
			// 
			this.cellrowThresholdcolumn11.Initialize("PARAMS");
			// 
			// cellrowThresholdcolumn12
			// 
			this.cellrowThresholdcolumn12.Initialize("TYPE");
			// 
			// cellrowThresholdcolumn13
			// 
			this.cellrowThresholdcolumn13.Initialize("DESC");
			// 
			// cellrowThresholdcolumn14
			// 
			this.cellrowThresholdcolumn14.Initialize("CODE");
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.winPanel1);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 16);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(480, 252);
			this.panel3.TabIndex = 19;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(480, 226);
			this.winPanel1.TabIndex = 20;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.btnAdd);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 226);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(480, 26);
			this.panel4.TabIndex = 19;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAdd.Location = new System.Drawing.Point(300, 2);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(180, 24);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "Add component...";
			this.btnAdd.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(480, 2);
			this.panel5.TabIndex = 0;
			// 
			// lblList
			// 
			this.lblList.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblList.Location = new System.Drawing.Point(0, 0);
			this.lblList.Name = "lblList";
			this.lblList.Size = new System.Drawing.Size(480, 16);
			this.lblList.TabIndex = 20;
			this.lblList.Text = "list:";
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
			// checkBoxEditor1
			// 
			this.checkBoxEditor1.TemplateControl.Checked = false;
			this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor1.TemplateControl.Name = "";
			this.checkBoxEditor1.TemplateControl.TabIndex = 0;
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
			// ucStep_SpamComp
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.lblList);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_SpamComp";
			this.Size = new System.Drawing.Size(480, 268);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowThreshold)).EndInit();
			this.panel3.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
