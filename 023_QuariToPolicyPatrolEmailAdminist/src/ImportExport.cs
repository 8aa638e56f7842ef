/*
 * Moves three kinds of grid lists (scored words or phrases, file names or types, and email
 * addresses) between the grid's DataRowList and plain text files, and fills the email list from a
 * directory or from a mailbox's contacts folder over WebDAV. Each method runs its own dialogs and
 * a ProgressFormEx, and none of them removes a grid row: a row is dropped by setting DEL_ROW true,
 * making it read-only and striking out its font. Imports add rows with REC_NO 0, NEW_ROW and
 * CHANGED_ROW true and DEL_ROW false, keep them hidden while loading and then make every row
 * visible. Exports write header and footer lines that start with ";", which each file import skips
 * as comments, and the Pack methods strike out later duplicates of an earlier live row.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Xml;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Grid;
using Xceed.Grid.Events;
using Xceed.Grid.Editors;
using Xceed.Editors;
using Xceed.Grid.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

using System.DirectoryServices;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Holds only static methods and no state; each method takes the form that parents its dialogs
	/// and the grid's row list, which it reads or changes in place.
	/// </summary>
	public class ImportExport
	{
		/// <summary>
		/// Reads a word list file into DataRows, one row per non-empty line that doesn't start with
		/// ";". Returns false only when opening or reading the file throws inside the inner try. A
		/// cancelled file dialog, or an error caught by the outer handler and shown in
		/// frmException, still returns true.
		/// </summary>
		public static bool ImportWordsFromFile(Form ParentForm, DataRowList DataRows)
		{
			try
			{
				OpenFileDialog objFD = new OpenFileDialog();
				objFD.CheckFileExists = true;
				objFD.Filter = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_IMPORT_SELECTFILE_FILTER");
				objFD.Multiselect = false;
				objFD.Title = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_IMPORT_SELECTFILE_CAPTION");
				if (objFD.ShowDialog(ParentForm) == DialogResult.OK)
				{
					// Once the header line tested below sets bDelete, columns 3 and 4 are read as
					// MULTI then REGEX instead of REGEX then MULTI, and it stays set for the rest
					// of the file.
					bool bDelete = false;
					if (DataRows.Count > 0)
					{
						// Yes soft-deletes every existing row so the import replaces the list; No
						// keeps them and appends the file's rows with no duplicate check against
						// existing words. The default button is No.
						if (MessageBox.Show(ParentForm,ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_IMPORT_REPLACE_QUESTION"),ResourceUtils.GetString("MSGBOX_CONFIRM_QUESTION"),MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							foreach (DataRow dr in DataRows)
							{
								dr.ReadOnly = true;
								dr.Font = new Font(dr.Font, FontStyle.Strikeout);
								dr.Cells["DEL_ROW"].Value = true;
							}
						}
					}
					// The number of lines isn't known in advance, so progress is shown as text
					// holding the file position in bytes, starting from "0", rather than as a step
					// count.
					ProgressFormEx objInformation = new ProgressFormEx(ParentForm,ResourceUtils.GetString("PROGRESSFORM_DEFAULT_IMPORTING_TEXTPROGERESS","0"), true);
					try
					{
						FileStream objFile = new FileStream(objFD.FileName,FileMode.Open,FileAccess.Read,FileShare.Read);
						StreamReader objRead = new StreamReader(objFile);
						string strTest = objRead.ReadLine();
						// The separator is chosen once, from the first non-empty line that isn't a
						// comment, and reused for every later line. Example: a first line
						// "offer\t1\t5" has no comma but has a tab, so tab is used throughout, and
						// a later line "a,b" is read as the single word "a,b".
						char[] split = null;
						while (strTest != null)
						{
							// Exact, case-sensitive match with this one header. The line starts
							// with ";", so it is also skipped as a comment below. The header that
							// ExportWordsToFile writes differs from it and leaves bDelete false.
							if (strTest.Equals(";word/phrase;case sensitive;score;count multiple;regular expression"))
								bDelete = true;
							if (strTest.Length > 0 && !strTest.StartsWith(";"))
							{
								try
								{
									if (split == null)
									{
										// Comma wins over tab, and tab over ";", when the first
										// data line holds more than one of them.
										if (strTest.IndexOf(",") != -1)
											split = ",".ToCharArray();
										else if (strTest.IndexOf("\t") != -1)
											split = "\t".ToCharArray();
										else
											split = ";".ToCharArray();
									}
									// Example with tabs and bDelete false: "offer\t1\t5\t0\t1"
									// gives WORD "offer", CASE from IsTrue("1"), SCORE 5, REGEX
									// from IsTrue("0") and MULTI from IsTrue("1"). A line holding
									// only "offer" gets CASE false, SCORE 0, REGEX false and MULTI
									// false from the else branches.
									string[] strArr = strTest.Split(split);
									if (strArr.Length > 0)
									{
										if (!bDelete)
										{
											// A line whose first field is empty, such as ",1,5",
											// adds no row.
											if (strArr[0].Length > 0)
											{
												DataRow dr = DataRows.AddNew();
												dr.Cells["WORD"].Value = strArr[0];
												if (strArr.Length > 1)
													dr.Cells["CASE"].Value = MiscUtils.IsTrue(strArr[1]);
												else
													dr.Cells["CASE"].Value = false;
												// A score that isn't a number makes Convert.ToInt32
												// throw; the empty catch after this block swallows
												// it and the loop goes on with the next line.
												if (strArr.Length > 2)
													dr.Cells["SCORE"].Value = Convert.ToInt32(strArr[2]);
												else
													dr.Cells["SCORE"].Value = 0;
												if (strArr.Length > 3)
													dr.Cells["REGEX"].Value = MiscUtils.IsTrue(strArr[3]);
												else
													dr.Cells["REGEX"].Value = false;
												if (strArr.Length > 4)
													dr.Cells["MULTI"].Value = MiscUtils.IsTrue(strArr[4]);
												else
													dr.Cells["MULTI"].Value = false;
												// These four flags are the set every import in this
												// class writes. Export and Pack cast DEL_ROW to
												// bool, so it has to be set here.
												dr.Cells["REC_NO"].Value = 0;
												dr.Cells["NEW_ROW"].Value = true;
												dr.Cells["CHANGED_ROW"].Value = true;
												dr.Cells["DEL_ROW"].Value = false;
												// Kept hidden until reading ends; the loop after
												// reading makes every row visible again.
												dr.Visible = false;
												dr.EndEdit();
											}
										}
										else
										{
											// Same as the branch above except for the order of the
											// last two columns.
											if (strArr[0].Length > 0)
											{
												DataRow dr = DataRows.AddNew();
												dr.Cells["WORD"].Value = strArr[0];
												if (strArr.Length > 1)
													dr.Cells["CASE"].Value = MiscUtils.IsTrue(strArr[1]);
												else
													dr.Cells["CASE"].Value = false;
												if (strArr.Length > 2)
													dr.Cells["SCORE"].Value = Convert.ToInt32(strArr[2]);
												else
													dr.Cells["SCORE"].Value = 0;
												// In this branch column 3 is MULTI and column 4 is
												// REGEX, the reverse of the branch above.
												if (strArr.Length > 3)
													dr.Cells["MULTI"].Value = MiscUtils.IsTrue(strArr[3]);
												else
													dr.Cells["MULTI"].Value = false;
												if (strArr.Length > 4)
													dr.Cells["REGEX"].Value = MiscUtils.IsTrue(strArr[4]);
												else
													dr.Cells["REGEX"].Value = false;
												dr.Cells["REC_NO"].Value = 0;
												dr.Cells["NEW_ROW"].Value = true;
												dr.Cells["CHANGED_ROW"].Value = true;
												dr.Cells["DEL_ROW"].Value = false;
												dr.Visible = false;
												dr.EndEdit();
											}
										}
									}
								}
								catch
								{
								}
							}
							// The next line is read before the progress update and cancel check.
							// On cancel, rows added so far stay in the list and the close and
							// unhide steps still run.
							strTest = objRead.ReadLine();
							objInformation.UpdateMessage(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_IMPORTING_TEXTPROGERESS",objFile.Position.ToString()));
							if (objInformation.Cancel)
								break;
						}
						objRead.Close();
						objFile.Close();
						// Applies to all rows, old ones included, after reading ends or is
						// cancelled.
						foreach (DataRow dr in DataRows)
						{
							dr.Visible = true;
						}
						objInformation.CloseIt();
					}
					catch(Exception ex)
					{
						// The progress form is closed before the message box so the error shows
						// over ParentForm. Rows added before the failure stay in DataRows.
						objInformation.CloseIt();
						MessageBox.Show(ParentForm,ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_IMPORT_ERROR_FAILEDTOIMPORT",objFD.FileName,ex.Message),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				// Failures outside the file step, such as in resource lookup or the dialogs, end
				// here; the method then still returns true.
				frmException objEx = new frmException(ex);
				objEx.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Writes every row not flagged DEL_ROW as one tab-separated line: word, case, score,
		/// regex, multi. Example: WORD "offer", CASE true, SCORE 5, REGEX false, MULTI true gives
		/// "offer\t1\t5\t0\t1". That column order is the one ImportWordsFromFile reads when its
		/// special header line is absent. Returns false only when the inner file step throws.
		/// </summary>
		public static bool ExportWordsToFile(Form ParentForm, DataRowList DataRows)
		{
			try
			{
				SaveFileDialog objSFD = new SaveFileDialog();
				objSFD.CheckPathExists = true;
				objSFD.OverwritePrompt = true;
				objSFD.Filter = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_EXPORT_SELECTFILE_FILTER");
				objSFD.Title = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_EXPORT_SELECTFILE_CAPTION");
				if (objSFD.ShowDialog(ParentForm) == DialogResult.OK)
				{
					// Progress steps once for each row, skipped rows included, so its total is
					// DataRows.Count.
					ProgressFormEx objInformation = new ProgressFormEx(ParentForm,ResourceUtils.GetString("PROGRESSFORM_DEFAULT_EXPORTING"),DataRows.Count,true);
					try
					{
						// FileMode.Create empties an existing file; the dialog has already asked
						// before overwriting.
						FileStream objFile = new FileStream(objSFD.FileName,FileMode.Create,FileAccess.Write,FileShare.None);
						StreamWriter objWrite = new StreamWriter(objFile);
						objWrite.WriteLine(";[Policy Patrol] Word/phrase export");
						// This count covers every row, including rows flagged DEL_ROW that the
						// loop below doesn't write, so it can exceed the number of data lines.
						objWrite.WriteLine(";Number of entries:"+DataRows.Count);
						objWrite.WriteLine(";");
						objWrite.WriteLine(";Word[TAB]Case sensitive[TAB]Score[TAB]Regular expression[TAB]Multiple count");
						foreach (DataRow dr in DataRows)
						{
							// The casts here and below need DEL_ROW, CASE and REGEX to hold bools
							// in every row; anything else throws and ends in the export error
							// message.
							if (!(bool)dr.Cells["DEL_ROW"].Value)
							{
								objWrite.Write(dr.Cells["WORD"].Value);
								objWrite.Write("\t");
								objWrite.Write((bool) dr.Cells["CASE"].Value ? "1":"0");
								objWrite.Write("\t");
								objWrite.Write(dr.Cells["SCORE"].Value);
								objWrite.Write("\t");
								objWrite.Write((bool) dr.Cells["REGEX"].Value ? "1":"0");
								objWrite.Write("\t");
								objWrite.Write((bool) dr.Cells["MULTI"].Value ? "1":"0");
								// Written as an explicit CR LF pair instead of through WriteLine.
								objWrite.Write("\r\n");
							}

							objInformation.StepStatus();
							// On cancel the loop stops, but the footer is still written and the
							// file closed, leaving a shorter export.
							if (objInformation.Cancel)
								break;
						}
						objWrite.WriteLine(";End of file");
						objWrite.Close();
						objFile.Close();
						objInformation.CloseIt();
					}
					catch(Exception ex)
					{
						objInformation.CloseIt();
						MessageBox.Show(ParentForm,ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_EXPORT_ERROR_FAILEDTOEXPORT",objSFD.FileName,ex.Message),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);									
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				frmException objEx = new frmException(ex);
				objEx.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Strikes out each live row whose key matches an earlier live row, so the first occurrence
		/// is kept. The key is the lowercased WORD plus CASE and REGEX. Example: "Offer"/True/False
		/// and then "offer"/True/False both give "offer|True|False", so the second is marked even
		/// though CASE is set. SCORE and MULTI aren't in the key, so rows that differ only there
		/// also count as duplicates. Always returns true.
		/// </summary>
		public static bool PackWords(Form ParentForm, DataRowList DataRows)
		{
			try
			{
				ProgressFormEx objInformation = new ProgressFormEx(ParentForm,ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PACKING"),DataRows.Count,true);
				Hashtable Dic = new Hashtable();
				ArrayList DeleteList = new ArrayList();
				// Rows already flagged DEL_ROW are left out of the comparison, so a deleted row
				// cannot cause a later live row with the same key to be marked.
				foreach(DataRow dr in DataRows)
				{
					// The key is built for every row before the DEL_ROW test, so WORD must be
					// non-null even on deleted rows or ToString throws and ends in frmException.
					string strTmp = dr.Cells["WORD"].Value.ToString().ToLower()+"|"+dr.Cells["CASE"].Value+"|"+dr.Cells["REGEX"].Value;
					if (!(bool)dr.Cells["DEL_ROW"].Value)
					{
						if (Dic.ContainsKey(strTmp))
							DeleteList.Add(dr);
						else
							Dic.Add(strTmp,null);
					}
					objInformation.StepStatus();
					if (objInformation.Cancel)
						break;
				}

				// Marking is done in a second pass over DeleteList, with progress reported over
				// DeleteList.Count rows.
				objInformation.ShowStatus(DeleteList.Count,false);
				foreach(DataRow dr in DeleteList)
				{
					dr.ReadOnly = true;
					dr.Font = new Font(dr.Font,FontStyle.Strikeout);
					dr.Cells["DEL_ROW"].Value = true;
					objInformation.StepStatus();
					// Cancelling here leaves only the duplicates reached so far marked.
					if (objInformation.Cancel)
						break;
				}
				objInformation.CloseIt();
			}
			catch(Exception ex)
			{
				frmException objEx = new frmException(ex);
				objEx.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Reads one file name or type per line, stored in lowercase; blank lines and lines
		/// starting with ";" are skipped, and names already in importedFiles are not added twice.
		/// Return values follow the same rules as ImportWordsFromFile.
		/// </summary>
		public static bool ImportFileNamesFromFile(Form ParentForm, DataRowList DataRows)
		{
			try
			{
				OpenFileDialog objFD = new OpenFileDialog();
				objFD.CheckFileExists = true;
				objFD.Filter = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_IMPORT_SELECTFILE_FILTER");
				objFD.Multiselect = false;
				objFD.Title = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_IMPORT_SELECTFILE_CAPTION");
				if (objFD.ShowDialog(ParentForm) == DialogResult.OK)
				{
					// Holds the lowercased names already in the list or already added from the
					// file. It stays empty when the user chooses to replace, so names that match
					// the struck-out rows are added again as new rows.
					Hashtable importedFiles = new Hashtable();
					if (DataRows.Count > 0)
					{
						if (MessageBox.Show(ParentForm,
											ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_IMPORT_REPLACE_QUESTION"),
											ResourceUtils.GetString("MSGBOX_CONFIRM_QUESTION"),
											MessageBoxButtons.YesNo,
											MessageBoxIcon.Question,
											MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							foreach (DataRow dr in DataRows)
							{
								dr.ReadOnly = true;
								dr.Font = new Font(dr.Font, FontStyle.Strikeout);
								dr.Cells["DEL_ROW"].Value = true;
							}
						}
						else
						{
							// On No, every existing FILE value goes into the set, including rows
							// already flagged DEL_ROW, so a name whose only row is struck out is
							// not added again.
							foreach (DataRow dr in DataRows)
							{
								if (!importedFiles.ContainsKey(dr.Cells["FILE"].Value.ToString().ToLower()))
								{
									importedFiles.Add(dr.Cells["FILE"].Value.ToString().ToLower(),null);
								}
							}
						}
					}
					ProgressFormEx objInformation = new ProgressFormEx(ParentForm,ResourceUtils.GetString("PROGRESSFORM_DEFAULT_IMPORTING_TEXTPROGERESS","0"), true);
					try
					{
						FileStream objFile = new FileStream(objFD.FileName,FileMode.Open,FileAccess.Read,FileShare.Read);
						StreamReader objRead = new StreamReader(objFile);
						string strTest = objRead.ReadLine();
						while (strTest != null)
						{
							if (strTest.Length > 0 && !strTest.StartsWith(";"))
							{
								// Example: a file with "Report.PDF" followed by "report.pdf" adds
								// a single row, "report.pdf"; the second line is found in the set.
								if (!importedFiles.ContainsKey(strTest.ToLower()))
								{
									DataRow dr = DataRows.AddNew();
									dr.Cells["FILE"].Value = strTest.ToLower();
									dr.Cells["REC_NO"].Value = 0;
									dr.Cells["NEW_ROW"].Value = true;
									dr.Cells["CHANGED_ROW"].Value = true;
									dr.Cells["DEL_ROW"].Value = false;
									dr.Visible = false;
									dr.EndEdit();
									importedFiles.Add(strTest.ToLower(),null);
								}
							}
							strTest = objRead.ReadLine();
							// Progress is reported as the byte position reached, as in the word
							// import.
							objInformation.UpdateMessage(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_IMPORTING_TEXTPROGERESS",objFile.Position.ToString()));
							if (objInformation.Cancel)
								break;
						}
						objRead.Close();
						objFile.Close();
						foreach (DataRow dr in DataRows)
						{
							dr.Visible = true;
						}
						objInformation.CloseIt();
					}
					catch(Exception ex)
					{
						objInformation.CloseIt();
						MessageBox.Show(ParentForm,ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_IMPORT_ERROR_FAILEDTOIMPORT",objFD.FileName,ex.Message),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				frmException objEx = new frmException(ex);
				objEx.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Writes each live FILE value on its own line between ";" header lines and a ";End of
		/// file" footer. ImportFileNamesFromFile skips those comment lines, so it can read the file
		/// back. Returns false only when the inner file step throws.
		/// </summary>
		public static bool ExportFileNamesToFile(Form ParentForm, DataRowList DataRows)
		{
			try
			{
				SaveFileDialog objSFD = new SaveFileDialog();
				objSFD.CheckPathExists = true;
				objSFD.OverwritePrompt = true;
				objSFD.Filter = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_EXPORT_SELECTFILE_FILTER");
				objSFD.Title = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_EXPORT_SELECTFILE_CAPTION");
				if (objSFD.ShowDialog(ParentForm) == DialogResult.OK)
				{
					ProgressFormEx objInformation = new ProgressFormEx(ParentForm, ResourceUtils.GetString("PROGRESSFORM_DEFAULT_EXPORTING"), DataRows.Count, true);
					try
					{
						FileStream objFile = new FileStream(objSFD.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
						StreamWriter objWrite = new StreamWriter(objFile);
						objWrite.WriteLine(";[Policy Patrol] File name/type export");
						// Counts every row, including rows flagged DEL_ROW that aren't written.
						objWrite.WriteLine(";Number of entries:" + DataRows.Count);
						objWrite.WriteLine(";");
						objWrite.WriteLine(";File name/type");
						foreach (DataRow dr in DataRows)
						{
							if (!(bool)dr.Cells["DEL_ROW"].Value)
								objWrite.WriteLine(dr.Cells["FILE"].Value);
							objInformation.StepStatus();
							if (objInformation.Cancel)
								break;
						}
						objWrite.WriteLine(";End of file");
						objWrite.Close();
						objFile.Close();
						objInformation.CloseIt();
					}
					catch(Exception ex)
					{
						objInformation.CloseIt();
						MessageBox.Show(ParentForm,ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_FILE_EXPORT_ERROR_FAILEDTOEXPORT",objSFD.FileName,ex.Message),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);									
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				frmException objEx = new frmException(ex);
				objEx.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Same two-pass marking as PackWords, with the lowercased FILE value as the only key.
		/// Example: "A.EXE" followed by "a.exe" marks the second row. Always returns true.
		/// </summary>
		public static bool PackFileNames(Form ParentForm, DataRowList DataRows)
		{
			try
			{
				ProgressFormEx objInformation = new ProgressFormEx(ParentForm,ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PACKING"),DataRows.Count,true);
				Hashtable Dic = new Hashtable();
				ArrayList DeleteList = new ArrayList();
				foreach(DataRow dr in DataRows)
				{
					// The empty branch makes rows already flagged DEL_ROW skip both the duplicate
					// test and the key set.
					if ((bool)dr.Cells["DEL_ROW"].Value)
					{
					}
					else if (Dic.ContainsKey(dr.Cells["FILE"].Value.ToString().ToLower()))
						DeleteList.Add(dr);
					else
						Dic.Add(dr.Cells["FILE"].Value.ToString().ToLower(),null);
					objInformation.StepStatus();
					if (objInformation.Cancel)
						break;
				}

				objInformation.ShowStatus(DeleteList.Count,false);
				foreach(DataRow dr in DeleteList)
				{
					dr.ReadOnly = true;
					dr.Font = new Font(dr.Font,FontStyle.Strikeout);
					dr.Cells["DEL_ROW"].Value = true;
					objInformation.StepStatus();
					if (objInformation.Cancel)
						break;
				}
				objInformation.CloseIt();
			}
			catch(Exception ex)
			{
				frmException objEx = new frmException(ex);
				objEx.ShowDialog();
			}
			return true;
		}
		/// <summary>
		/// Import the list of all email addresses.
		/// </summary>
		public static bool ImportEmailsFromFile(Form ParentForm, DataRowList DataRows)
		{
			// Works like ImportFileNamesFromFile on the EMAIL column: each non-comment line is
			// lowercased and added only if it isn't already in importedEmails. Lines are not
			// checked for address format.
			try
			{
				OpenFileDialog objFD = new OpenFileDialog();
				objFD.CheckFileExists = true;
				objFD.Filter = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_IMPORT_SELECTFILE_FILTER");
				objFD.Multiselect = false;
				objFD.Title = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_IMPORT_SELECTFILE_CAPTION");
				if (objFD.ShowDialog(ParentForm) == DialogResult.OK)
				{
					// Empty when the user chooses to replace; otherwise it is filled from every
					// existing row, DEL_ROW rows included.
					Hashtable importedEmails = new Hashtable();
					if (DataRows.Count > 0)
					{
						if (MessageBox.Show(ParentForm,
											ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_IMPORT_REPLACE_QUESTION"),
											ResourceUtils.GetString("MSGBOX_CONFIRM_QUESTION"),
											MessageBoxButtons.YesNo,
											MessageBoxIcon.Question,
											MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							foreach (DataRow dr in DataRows)
							{
								dr.ReadOnly = true;
								dr.Font = new Font(dr.Font, FontStyle.Strikeout);
								dr.Cells["DEL_ROW"].Value = true;
							}
						}
						else
						{
							foreach (DataRow dr in DataRows)
							{
								if (!importedEmails.ContainsKey(dr.Cells["EMAIL"].Value.ToString().ToLower()))
								{
									importedEmails.Add(dr.Cells["EMAIL"].Value.ToString().ToLower(),null);
								}
							}
						}
					}
					ProgressFormEx objInformation = new ProgressFormEx(ParentForm,ResourceUtils.GetString("PROGRESSFORM_DEFAULT_IMPORTING_TEXTPROGERESS","0"), true);
					try
					{
						FileStream objFile = new FileStream(objFD.FileName,FileMode.Open,FileAccess.Read,FileShare.Read);
						StreamReader objRead = new StreamReader(objFile);
						string strTest = objRead.ReadLine();
						while (strTest != null)
						{
							if (strTest.Length > 0 && !strTest.StartsWith(";"))
							{
								// Example: two lines differing only in letter case produce one
								// row, stored in lowercase.
								if (!importedEmails.ContainsKey(strTest.ToLower()))
								{
									DataRow dr = DataRows.AddNew();
									dr.Cells["EMAIL"].Value = strTest.ToLower();
									dr.Cells["REC_NO"].Value = 0;
									dr.Cells["NEW_ROW"].Value = true;
									dr.Cells["CHANGED_ROW"].Value = true;
									dr.Cells["DEL_ROW"].Value = false;
									dr.Visible = false;
									dr.EndEdit();
									importedEmails.Add(strTest.ToLower(),null);
								}
							}
							strTest = objRead.ReadLine();
							// Progress is reported as the byte position in the file.
							objInformation.UpdateMessage(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_IMPORTING_TEXTPROGERESS",objFile.Position.ToString()));
							if (objInformation.Cancel)
								break;
						}
						objRead.Close();
						objFile.Close();
						foreach (DataRow dr in DataRows)
						{
							dr.Visible = true;
						}
						objInformation.CloseIt();
					}
					catch(Exception ex)
					{
						objInformation.CloseIt();
						MessageBox.Show(ParentForm,ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_IMPORT_ERROR_FAILEDTOIMPORT",objFD.FileName,ex.Message),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				frmException objEx = new frmException(ex);
				objEx.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Writes each live EMAIL value on its own line between ";" comment lines, the format
		/// ImportEmailsFromFile reads back. Returns false only when the inner file step throws.
		/// </summary>
		public static bool ExportEmailsToFile(Form ParentForm, DataRowList DataRows)
		{
			try
			{
				SaveFileDialog objSFD = new SaveFileDialog();
				objSFD.CheckPathExists = true;
				objSFD.OverwritePrompt = true;
				objSFD.Filter = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_EXPORT_SELECTFILE_FILTER");
				objSFD.Title = ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_EXPORT_SELECTFILE_CAPTION");
				if (objSFD.ShowDialog(ParentForm) == DialogResult.OK)
				{
					ProgressFormEx objInformation = new ProgressFormEx(ParentForm,ResourceUtils.GetString("PROGRESSFORM_DEFAULT_EXPORTING"),DataRows.Count,true);
					try
					{
						FileStream objFile = new FileStream(objSFD.FileName,FileMode.Create,FileAccess.Write,FileShare.None);
						StreamWriter objWrite = new StreamWriter(objFile);
						objWrite.WriteLine(";[Policy Patrol] Email addresses export");
						// Counts every row, including rows flagged DEL_ROW that aren't written.
						objWrite.WriteLine(";Number of entries:"+DataRows.Count);
						objWrite.WriteLine(";");
						objWrite.WriteLine(";email address/domain");
						foreach (DataRow dr in DataRows)
						{
							if (!(bool)dr.Cells["DEL_ROW"].Value)
								objWrite.WriteLine(dr.Cells["EMAIL"].Value);
							objInformation.StepStatus();
							if (objInformation.Cancel)
								break;
						}
						objWrite.WriteLine(";End of file");
						objWrite.Close();
						objFile.Close();
						objInformation.CloseIt();
					}
					catch(Exception ex)
					{
						objInformation.CloseIt();
						MessageBox.Show(ParentForm,ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_EXPORT_ERROR_FAILEDTOEXPORT",objSFD.FileName,ex.Message),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);									
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				frmException objEx = new frmException(ex);
				objEx.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Same two-pass marking as PackFileNames with the lowercased EMAIL value as the key; of
		/// two live rows that differ only in letter case, the later one is struck out. Always
		/// returns true.
		/// </summary>
		public static bool PackEmails(Form ParentForm, DataRowList DataRows)
		{
			try
			{
				ProgressFormEx objInformation = new ProgressFormEx(ParentForm,ResourceUtils.GetString("PROGRESSFORM_DEFAULT_PACKING"),DataRows.Count,true);
				Hashtable Dic = new Hashtable();
				ArrayList DeleteList = new ArrayList();
				foreach(DataRow dr in DataRows)
				{
					// Addresses are compared case-insensitively. Rows already flagged DEL_ROW
					// are left out of the comparison.
					if ((bool)dr.Cells["DEL_ROW"].Value)
					{
					}
					else if (Dic.ContainsKey(dr.Cells["EMAIL"].Value.ToString().ToLower()))
						DeleteList.Add(dr);
					else
						Dic.Add(dr.Cells["EMAIL"].Value.ToString().ToLower(),null);
					objInformation.StepStatus();
					if (objInformation.Cancel)
						break;
				}

				// Progress is reported over the DeleteList.Count rows that will be marked.
				objInformation.ShowStatus(DeleteList.Count,false);
				foreach(DataRow dr in DeleteList)
				{
					dr.ReadOnly = true;
					dr.Font = new Font(dr.Font,FontStyle.Strikeout);
					dr.Cells["DEL_ROW"].Value = true;
					objInformation.StepStatus();
					if (objInformation.Cancel)
						break;
				}
				objInformation.CloseIt();
			}
			catch(Exception ex)
			{
				frmException objEx = new frmException(ex);
				objEx.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Fills the email list from a directory. A loading progress form, created without a
		/// parent, covers FillADList and is closed before the browse dialog opens. Cancelling that
		/// dialog returns true with nothing changed. Returns false only when the inner import step
		/// throws.
		/// </summary>
		public static bool ImportContactEmailsFromAD(Form ParentForm, DataRowList DataRows)
		{
			ProgressFormEx objInformation = null;
			try
			{
				objInformation = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"),false);
				frmBrowseForADRoot myForm = new frmBrowseForADRoot("","","");
				myForm.FillADList();
				objInformation.CloseIt();
				if (myForm.ShowDialog(ParentForm) == DialogResult.OK)
				{
					// Same replace question as the file imports; Yes soft-deletes every existing
					// row.
					if (DataRows.Count > 0)
					{
						if (MessageBox.Show(ParentForm,
											ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_IMPORT_REPLACE_QUESTION"),
											ResourceUtils.GetString("MSGBOX_CONFIRM_QUESTION"),
											MessageBoxButtons.YesNo,
											MessageBoxIcon.Question,
											MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							foreach (DataRow dr in DataRows)
							{
								dr.ReadOnly = true;
								dr.Font = new Font(dr.Font, FontStyle.Strikeout);
								dr.Cells["DEL_ROW"].Value = true;
							}
						}
					}
					objInformation = new ProgressFormEx(ParentForm,ResourceUtils.GetString("PROGRESSFORM_DEFAULT_IMPORTING"),true);
					try
					{
						string[] Emails = null;
						// If GetAllContactEmails returns false, nothing is added and no message is
						// shown, but rows are still made visible and the method returns true.
						if (ADUtils.GetAllContactEmails(myForm.RootNode,out Emails))
						{
							Hashtable importedEmails = new Hashtable();
							// Unlike the file imports, rows flagged DEL_ROW are left out of this
							// set, so an address whose only row is struck out, including after
							// answering Yes, is added again.
							foreach (DataRow dr in DataRows)
							{
								if (!(bool)dr.Cells["DEL_ROW"].Value && !importedEmails.ContainsKey(dr.Cells["EMAIL"].Value.ToString().ToLower()))
								{
									importedEmails.Add(dr.Cells["EMAIL"].Value.ToString().ToLower(),null);
								}
							}
							// Progress here counts directory addresses, one step each.
							objInformation.ShowStatus(Emails.Length);
							foreach (string str in Emails)
							{
								// Each address is compared in lowercase with the set built from
								// the list's live rows.
								if (!importedEmails.ContainsKey(str.ToLower()))
								{
									DataRow dr = DataRows.AddNew();
									dr.Cells["EMAIL"].Value = str.ToLower();
									dr.Cells["REC_NO"].Value = 0;
									dr.Cells["NEW_ROW"].Value = true;
									dr.Cells["CHANGED_ROW"].Value = true;
									dr.Cells["DEL_ROW"].Value = false;
									dr.Visible = false;
									dr.EndEdit();
								}
								objInformation.StepStatus();
								if (objInformation.Cancel)
									break;
							}
						}
						// Runs on both outcomes of the directory query.
						foreach (DataRow dr in DataRows)
						{
							dr.Visible = true;
						}
						objInformation.CloseIt();
					}
					catch(Exception ex)
					{
						objInformation.CloseIt();
						MessageBox.Show(ParentForm,ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_IMPORT_ERROR_FAILEDTOIMPORTCONTACTS",ex.Message),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				frmException objEx = new frmException(ex);
				objEx.ShowDialog();
			}
			return true;
		}
		
		/// <summary>
		/// Fills the email list from a mailbox's contacts folder through a WebDAV search.
		/// Cancelling the login dialog returns false before anything changes. A query that reports
		/// failure shows its error text and still returns true; an exception in the query step
		/// returns false.
		/// </summary>
		public static bool ImportContactEmailsMailbox(Form ParentForm, PP_Computer Computer, DataRowList DataRows)
		{
			ProgressFormEx objInformation = null;
			try
			{
				frmMailBoxLoginEx objEx = new frmMailBoxLoginEx(true,true);
				// The dialog starts with the computer's IP as server; the user may change it
				// before confirming.
				objEx.Server = Computer.IP;
				objEx.ShowUseFormAuth = true;
				if (objEx.ShowDialog(ParentForm) != DialogResult.OK)
					return false;
				if (DataRows.Count > 0)
				{
					if (MessageBox.Show(ParentForm,
										ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_IMPORT_REPLACE_QUESTION"),
										ResourceUtils.GetString("MSGBOX_CONFIRM_QUESTION"),
										MessageBoxButtons.YesNo,
										MessageBoxIcon.Question,
										MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						foreach (DataRow dr in DataRows)
						{
							dr.ReadOnly = true;
							dr.Font = new Font(dr.Font, FontStyle.Strikeout);
							dr.Cells["DEL_ROW"].Value = true;
						}
					}
				}
				objInformation = new ProgressFormEx(ParentForm,ResourceUtils.GetString("PROGRESSFORM_DEFAULT_IMPORTING"),true);
				try
				{
					XmlDocument result = null;
					string strErr = "";
					string strTmp = (objEx.UseSSL ? "https://" : "http://") + objEx.Server + "/Exchange/" +objEx.Mailbox + "/contacts";
					// Selects the three email properties of every item whose content class is
					// person, in the folder and all its subfolders (deep traversal).
					string webDAVPost = 
						@"<?xml version='1.0'?>" +
						"<D:searchrequest xmlns:D='DAV:'>" +
						"<D:sql>" + 
						"SELECT \"urn:schemas:contacts:email1\",\"urn:schemas:contacts:email2\",\"urn:schemas:contacts:email3\" " +
						" FROM Scope('DEEP TRAVERSAL OF \"" + strTmp + "\"') " +
						" WHERE  \"DAV:contentclass\" = 'urn:content-classes:person' " + 
						"</D:sql> " +
						"</D:searchrequest>";
					// Form authentication is used only when both SSL and form authentication are
					// chosen. Example: UseFormAuth true with UseSSL false falls through to NTLM if
					// UseNTLM is set, otherwise to Basic.
					PP_WebDavAuthType objAuthType;
					if(objEx.UseSSL && objEx.UseFormAuth)
						objAuthType = PP_WebDavAuthType.Form;
					else if(objEx.UseNTLM)
						objAuthType = PP_WebDavAuthType.NTLM;
					else
						objAuthType = PP_WebDavAuthType.Basic;
					// The host argument is Computer.IP, while the URL inside the query uses the
					// dialog's Server value.
					if (Utils.WebDAVEx.WebDAVQuery(Computer.IP,strTmp,webDAVPost,objEx.UserDomain,objEx.UserName,objEx.Password,objAuthType,out result,out strErr))
					{
						Hashtable importedEmails = new Hashtable();
						foreach (DataRow dr in DataRows)
						{
							if (!(bool)dr.Cells["DEL_ROW"].Value && !importedEmails.ContainsKey(dr.Cells["EMAIL"].Value.ToString().ToLower()))
							{
								importedEmails.Add(dr.Cells["EMAIL"].Value.ToString().ToLower(),null);
							}
						}
						// GetElementsByTagName matches qualified names, so these lookups find the
						// properties only when the response uses the prefix "d". All email1 values
						// are processed before email2 and then email3.
						string[] TagNames = new string[3];
						TagNames[0] = "d:email1";
						TagNames[1] = "d:email2";
						TagNames[2] = "d:email3";
						int iCount = 0;
						foreach (string TagName in TagNames)
						{
							XmlNodeList Nodes = result.GetElementsByTagName(TagName);
							for (int j=0;j<Nodes.Count;j++)
							{
								// Only results that contain "@" are kept. They are lowercased so
								// they compare equal to the lowercased keys already in the set.
								string strEmail = MiscUtils.GetEmailAddress(Nodes[j].InnerText).ToLower();
								if (strEmail.IndexOf("@") != -1 && !importedEmails.ContainsKey(strEmail.ToLower()))
								{
									DataRow dr = DataRows.AddNew();
									dr.Cells["EMAIL"].Value = strEmail;
									dr.Cells["REC_NO"].Value = 0;
									dr.Cells["NEW_ROW"].Value = true;
									dr.Cells["CHANGED_ROW"].Value = true;
									dr.Cells["DEL_ROW"].Value = false;
									dr.Visible = false;
									dr.EndEdit();
									// Added to the set so that the same address found under a
									// later tag or contact is not added twice.
									importedEmails.Add(strEmail,null);
									iCount++;
									// The detail line shows the running count of added addresses;
									// there is no step total for this import.
									objInformation.UpdateDetailMessage(ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT",iCount.ToString()));
								}
								if (objInformation.Cancel)
									break;
							}
						}
						foreach (DataRow dr in DataRows)
						{
							dr.Visible = true;
						}
					}
					else
					{
						// The progress form is hidden so the message box isn't covered, then shown
						// again before it is closed below.
						objInformation.Hide();
						MessageBox.Show(ParentForm,ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_IMPORT_ERROR_FAILEDTOIMPORTCONTACTS",strErr),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
						objInformation.Show();
					}
					objInformation.CloseIt();
				}
				catch(Exception ex)
				{
					objInformation.CloseIt();
					MessageBox.Show(ParentForm,ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_EMAIL_IMPORT_ERROR_FAILEDTOIMPORTCONTACTS",ex.Message),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			catch(Exception ex)
			{
				frmException objEx = new frmException(ex);
				objEx.ShowDialog();
			}
			return true;
		}
	}
}
