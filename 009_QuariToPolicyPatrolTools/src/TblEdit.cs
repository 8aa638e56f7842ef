/*
 * A console tool that edits and maintains the application's table files, choosing one of three
 * jobs from the prefix of its first argument. With -s it opens every matching table in a folder
 * and writes its field layout to an XML file. With -u it reads such an XML file, finds the data
 * folder through a registry value named in the file, and rebuilds each listed table whose fields
 * or tags are missing. With -r it stops the related mail event bindings and services, then packs
 * and reindexes each matching table, and starts them again. Each job returns 0 on success or a
 * negative code that Main passes back as the exit code.
 */
using System;
using System.Xml;
using Microsoft.Win32;
using CodeBase;
using System.ServiceProcess;
using System.Runtime.InteropServices;


namespace QuariTo.PolicyPatrol.Tools
{
	class TblEdit
	{
		/// <summary>
		/// The exit codes are -1 for no arguments or an unknown switch, -2 for a missing editor
		/// file, -3 when the XML cannot be built or loaded, -4 when the table work throws, and 0 on
		/// success.
		/// </summary>
		[STAThread]
		static int Main(string[] args)
		{
			bool bNoStop = false;

			Console.WriteLine("QuariTo database editor");
			Console.WriteLine("Copyright (C) 2005, QuariTo");

			Console.WriteLine("");
			if(args.Length == 0)
			{
				Console.WriteLine("Usage:");
				Console.WriteLine("");
				Console.WriteLine("Update table structure: PP4_TblEdit.exe -u\"[TABLE EDITOR FILENAME]\"");
				Console.WriteLine("Example\t\t\t\t : PP4_TblEdit.exe -u\"c:\\pp4_tables.xml\"");
				Console.WriteLine("");
				Console.WriteLine("Read table structure  : PP4_TblEdit.exe -s\"[PATH]\"");
				Console.WriteLine("Example\t\t\t     : PP4_TblEdit.exe -s\"c:\\tables\\*.*\"");
				Console.WriteLine("");
				Console.WriteLine("Reindex tables\t\t : PP4_TblEdit.exe -r\"[PATH]\"");
				Console.WriteLine("Example\t\t\t     : PP4_TblEdit.exe -r\"c:\\tables\\*.*\"");
				Console.WriteLine("");
				return -1;
			}


			// The no-stop switch is matched case-insensitively in any position, even as the first
			// argument, but only the -r job reads it.
			foreach(String arg in args)
			{
				if(arg.ToUpper().Equals("-NOSTOP") || arg.ToUpper().Equals("/NOSTOP"))
				{
					bNoStop = true;
					break;
				}
			}
			
			// Only the prefix test uses the lower-cased copy; the value after the two switch
			// characters is taken from the original argument, so -u"C:\Data\t.xml" passes
			// C:\Data\t.xml with its case kept.
			string szParam = args[0].ToLower();
			if(szParam.StartsWith("-u"))
			{
				string setFilename = args[0].Substring(2);
				return UpdateTableStructure(setFilename);
			}
			else if(szParam.StartsWith("-s"))
			{
				string searchPath = args[0].Substring(2);
				return SaveTableStructure(searchPath);
			}
			else if(szParam.StartsWith("-r"))
			{
				string searchPath = args[0].Substring(2);
				return ReindexTables(searchPath, bNoStop);
			}
			else
			{
				Console.WriteLine("ERROR: Invalid parameter.");
				Console.WriteLine("");
				return -1;
				
			}
	
		}

		/// <summary>
		/// Writes the layout of every .dbf table found by SearchPath into PP4_TableStruct.xml, in
		/// the same format that UpdateTableStructure reads.
		/// </summary>
		private static int SaveTableStructure(string SearchPath)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement tableElement = null;
			
			try
			{
				doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
				tableElement = doc.CreateElement("TABLES");
				doc.AppendChild(tableElement);

				// UpdateTableStructure reads regDataPath and regDataValueName from this root
				// element to find the data folder, so a file written here can be passed straight
				// to -u.
				tableElement.SetAttribute("product", "PolicyPatrol");
				tableElement.SetAttribute("version", "4.0");
				tableElement.SetAttribute("regDataPath", @"HKEY_LOCAL_MACHINE\SOFTWARE\QuariTo\Policy Patrol\4.0");
				tableElement.SetAttribute("regDataValueName", "DataPath");
			}
			catch(Exception exc)
			{
				Console.WriteLine("ERROR: Failed to create editor file (" + exc.Message + ")");
				return -3;
			}

			try
			{
				Code4 cb = new Code4();
			
				// The same table-engine settings are used in all three jobs; failures are read
				// from cb.errorCode after each open.
				cb.autoOpen = 1;
				cb.optimize = 1;
				cb.compatibility = 30;
				cb.errOff = 1;
				cb.errDefaultUnique = 20;
				cb.accessMode = 0;
				cb.readOnly = 0;
				cb.readLock = 0;
				cb.lockAttempts = -1;
				cb.lockEnforce = 1;


				string szPath = "";
				string szFilter = "";
				
				// For example, "c:\tables\*.*" searches the folder c:\tables with the filter *.*.
				SplitPath(SearchPath, out szPath, out szFilter);

				string[] filenames = System.IO.Directory.GetFiles(szPath, szFilter); 

				foreach(string filename in filenames)
				{
					
					// GetFiles may return other extensions when the filter is broad, so only .dbf
					// files are opened.
					if(filename.ToLower().EndsWith(".dbf"))
					{
						Data4 db = new Data4(cb, filename);

						
						// A nonzero error code means the open failed; the else branch resets it to
						// 0 so the next file is not judged by this failure.
						if(cb.errorCode == 0)
						{
							Console.WriteLine("Writing table '" + filename + "'...");
							Tag4info t4info = new Tag4info(db);

							XmlElement table = doc.CreateElement("TABLE");
							tableElement.AppendChild(table);

							// "modify" and "addfield" are the exact method values
							// UpdateTableStructure acts on; any other values would be ignored
							// there.
							table.SetAttribute("method", "modify");
							table.SetAttribute("name", db.alias);
							table.SetAttribute("copyData", "true");


							// Field numbers start at 1, so j runs from 1 to numFields inclusive.
							for(short j=1; j<db.numFields()+1; j++)
							{
								Field4 f4 = new Field4(db, j);

								XmlElement field = doc.CreateElement("FIELD");
								table.AppendChild(field);
								field.SetAttribute("method", "addfield");
								field.SetAttribute("name", f4.name());
						
								// Both 'I' and 'N' are written as r4num, which GetFieldTypeFromXml
								// reads back as 'N'. Any type not listed here becomes r4str and
								// comes back as 'C'.
								switch((char)f4.type())
								{
									case 'I':
									case 'N':
										field.SetAttribute("type", "r4num");
										break;
									case 'W':
										field.SetAttribute("type", "r4unicode");
										break;
									case 'M':
										field.SetAttribute("type", "r4memo");
										break;
									default:
										field.SetAttribute("type", "r4str");
										break;
								}
						
								field.SetAttribute("length", f4.len().ToString());
							}

							Console.WriteLine("Table written successfully.");
							db.close();
						}
						else
						{
							cb.errorCode = 0;
						}
						

					}
				
				}


				// The name has no folder, so the file goes to the current working directory.
				string Filename = "PP4_TableStruct.xml";
				Console.WriteLine("Creating table editor file '" + Filename +"'...");
				doc.Save(Filename);

				cb.closeAll();
				cb.initUndo();
				cb=null;

				Console.WriteLine("Editor file created successfully.");
			}
			catch(Exception exc)
			{
				Console.WriteLine("ERROR: Failed to create editor file (" + exc.Message + ")");
				return -4;
			
			}

			return 0;
		}

		/// <summary>
		/// Applies an editor file: for each TABLE element marked modify, it adds the listed fields
		/// and tags that the table lacks. A changed table is rebuilt into a temporary table, and
		/// the originals are backed up before they are overwritten.
		/// </summary>
		private static int UpdateTableStructure(string filename)
		{
			
			if(!System.IO.File.Exists(filename))
			{
				Console.WriteLine("ERROR: File not found (" + filename + ")");
				return -2;
			
			}

			XmlDocument doc = new XmlDocument();
			// With no resolver, loading the file does not fetch external DTDs or entities.
			doc.XmlResolver = null;
			
			try
			{
				doc.Load(filename);
			}
			catch(Exception exc)
			{
				Console.WriteLine("ERROR: Failed to load editor file (" + exc.Message + ")");
				return -3;
			}

			try
			{
				Code4 cb = new Code4();
			
				cb.autoOpen = 1;
				cb.optimize = 1;
				cb.compatibility = 30;
				cb.errOff = 1;
				cb.errDefaultUnique = 20;
				cb.accessMode = 0;
				cb.readOnly = 0;
				cb.readLock = 0;
				cb.lockAttempts = -1;
				cb.lockEnforce = 1;



				// If either attribute is missing, Attributes[...] returns null, and the resulting
				// exception ends the whole run with -4.
				string regPath = doc.DocumentElement.Attributes["regDataPath"].Value;
				string regValueName = doc.DocumentElement.Attributes["regDataValueName"].Value;

				// When the registry key or value is missing, this is an empty string, and table
				// paths then start with a backslash.
				string dataPath = GetRegString(regPath, regValueName);

				foreach(XmlElement table in doc.DocumentElement.SelectNodes("*"))
				{
					// Only TABLE children whose method is MODIFY (case-insensitive) are processed;
					// any other element is skipped without a message.
					if(table.Name.ToUpper().Equals("TABLE") && table.Attributes["method"].Value.ToUpper().Equals("MODIFY"))
					{

						string name = table.Attributes["name"].Value;

						string filenamePath = CreatePathFilename(dataPath, name);

						Console.WriteLine("Checking table '" + filenamePath + "'...");


						
						// The existence check adds ".dbf", but the table is opened by the path
						// without an extension.
						if(System.IO.File.Exists(filenamePath + ".dbf"))
						{
							Data4 db = new Data4(cb, filenamePath);
							Field4info f4info = new Field4info(db);
							Tag4info t4info = new Tag4info(db);
							// Only set when something is actually added, so running the same file
							// twice leaves already-updated tables untouched.
							bool bTableHasBeenModified = false;

							foreach(XmlElement el in table.SelectNodes("*"))
							{
								string method = el.Attributes["method"].Value;

								if(method.ToUpper().Equals("ADDFIELD"))
								{
									string szName = el.Attributes["name"].Value;

									
									// The name comparison ignores case, so a field named "Email"
									// counts as present for "EMAIL".
									if(!TableFieldExists(db, szName))
									{
										char szType = GetFieldTypeFromXml(el.Attributes["type"].Value);
									
										// A length that is not a number makes Convert throw, which
										// aborts the remaining tables with -4.
										int nLen = Convert.ToInt32(el.Attributes["length"].Value );

										f4info.add(szName, szType, nLen, 
											0, (ushort)1);
										
										Console.WriteLine("Adding field '" + szName +"'...");
										bTableHasBeenModified = true;
									}

								
								}
								else if(method.ToUpper().Equals("ADDTAG"))
								{
									string szName = el.Attributes["name"].Value;

									
									if(!TableTagExists(db, szName))
									{
										string szExpr = el.Attributes["expression"].Value;
										// Only the exact text "1" marks a tag as unique, and it is
										// passed as 20, the same value set in errDefaultUnique;
										// any other text gives 0.
										bool bUnique = el.Attributes["unique"].Value.Equals("1");
									
										t4info.add(szName, szExpr, "", (short)(bUnique ? 20 : 0), (ushort)0 );
										
										Console.WriteLine("Adding tag '" + szName +"'...");
										bTableHasBeenModified = true;
									}
								

								}
							
							}

							if(bTableHasBeenModified)
							{

								Console.WriteLine("Copying table data...");
								Data4 tmpdb = new Data4();
								// A GUID without hyphens makes the temporary name unique, so it
								// cannot clash with a real table or an earlier run.
								string filename2 = "PP4_TblEdit" + System.Guid.NewGuid().ToString().Replace("-", ""); ;
								string filenamePath2 = CreatePathFilename(dataPath, filename2, "dbf");
								
								// The new table takes its structure from f4info and t4info, which
								// hold the original fields and tags plus the ones added above.
								tmpdb.create(ref cb, filenamePath2, ref f4info, ref t4info);
								tmpdb.lockAll();

								// Copies each record from the top of the original until eof
								// becomes nonzero, appending one blank record in the temporary
								// table for each.
								db.top();
								while(db.eof()==0)
								{
									
									tmpdb.appendStart();
									tmpdb.blank();

									// The same field number j is used on both tables, which relies
									// on the original fields keeping their positions in the new
									// table.
									for(short j=1; j<db.numFields()+1; j++)
									{
										Field4 f4Orig = new Field4(db, j);
										
										Field4 f4Target = null;
										Field4memo f4Memo = null;
										Field4memo f4MemoTarget = null;

										switch((char)f4Orig.type())
										{
											// Memo contents are copied through the memo field
											// objects, and Unicode fields through assignUnicode.
											case 'M':
												
												f4Memo = new Field4memo(db, j);
												f4MemoTarget = new Field4memo(tmpdb, j);
												f4MemoTarget.assign(f4Memo.str());
												break;

											case 'W':
												
												f4Target = new Field4(tmpdb, j);
												f4Target.assignUnicode(f4Orig.str());
												break;
											case 'I':
											case 'N':
												
												f4Target = new Field4(tmpdb, j);
												// 'N' values are copied as doubles and 'I' values as
												// integers, so decimals in numeric fields are kept.
												if((char)f4Orig.type() == 'N')
													f4Target.assignDouble(f4Orig.getDouble());
												else
													f4Target.assignInt(f4Orig.getInt());
												break;
											default:
												
												f4Target = new Field4(tmpdb, j);
												f4Target.assign(f4Orig.str() + "\0");
												break;
										}
							
									}

									tmpdb.append();
									db.skip(1);
								
								}

								// Both tables are closed before their files are copied and
								// overwritten below.
								tmpdb.reindex();
								tmpdb.unlock();
								tmpdb.close();
								tmpdb = null;
								db.close();
								// Setting db to null stops the later close for unmodified tables
								// from running again on this closed table.
								db = null;

								// The backup folder name has a timestamp down to the second, so
								// runs in the same second share one folder, and the copies there
								// overwrite earlier ones.
								string backupDir = CreatePathFilename(dataPath, "PP4_TblEdit_" + System.DateTime.Now.ToString("yyyyMMddHHmmss"));
								
								if(!System.IO.Directory.Exists(backupDir))
								{
									System.IO.Directory.CreateDirectory(backupDir);
								
								}

								// The index and memo files are replaced only when the rebuild
								// produced them; each original is first copied into the backup
								// folder.
								string tmpFilename = CreatePathFilename(dataPath, filename2 + ".cdx");

								if(System.IO.File.Exists(tmpFilename))
								{
									//Backup original index
									string origFilename = CreatePathFilename(dataPath, name, "cdx");
									System.IO.File.Copy(origFilename, CreatePathFilename(backupDir, name + ".cdx"), true);
								
									//Replace with new index
									System.IO.File.Copy(tmpFilename, origFilename, true);
								
								}

								tmpFilename = CreatePathFilename(dataPath, filename2 + ".fpt");

								if(System.IO.File.Exists(filenamePath2.Replace(".dbf", ".fpt")))
								{
									//Backup original memo
									string origFilename = CreatePathFilename(dataPath, name, "fpt");
									System.IO.File.Copy(origFilename, CreatePathFilename(backupDir, name + ".fpt"), true);
									
									//Replace with new memo
									System.IO.File.Copy(tmpFilename, origFilename, true);
								}

								{
									//Replace table with new one
									string tmpFilenameDBF = filenamePath2;
									// The original .dbf is backed up before the temporary table
									// overwrites it.
									string origFilenameDBF = CreatePathFilename(dataPath, name, "dbf");
									System.IO.File.Copy(origFilenameDBF, CreatePathFilename(backupDir, name + ".dbf"), true);
									System.IO.File.Copy(tmpFilenameDBF, origFilenameDBF, true);
								}

								//Remove temp file
								string dataPathTemp = dataPath.EndsWith("\\") ? dataPath.Substring(0,dataPath.Length-1) : dataPath;
								string[] files = System.IO.Directory.GetFiles(dataPathTemp, filename2 + "." +"*");  
								foreach(string s in files)
								{
									System.IO.File.Delete(s);
									
								}
							
								Console.WriteLine("Table update complete.");
							}
							else
							{
								Console.WriteLine("Table is already up to date.");
							}

							if(db != null)
							{
								db.close();
							}

							db = null;
						}
						else
						{
							Console.WriteLine("ERROR: Table '" + filenamePath + "' not found...");
						}
					}
				}

				cb.closeAll();
				cb.initUndo();
				cb=null;
				Console.WriteLine("Update completed successfully.");
			}
			catch(Exception exc)
			{
				Console.WriteLine("ERROR: Failed to parse editor file (" + exc.Message + ")");
				return -4;
			
			}
			return 0;
		}



		/// <summary>
		/// Reads a string value from a full registry path. The path goes to the current-user hive
		/// only when it starts with HKEY_CURRENT_USER\; every other path is read from the
		/// local-machine hive.
		/// </summary>
		private static string GetRegString(string ValuePath, string ValueName)
		{
			string szValue = "";


			RegistryKey regBase;

			if(ValuePath.ToUpper().StartsWith("HKEY_CURRENT_USER\\"))
			{
				ValuePath = ValuePath.Replace("HKEY_CURRENT_USER\\","");
				regBase = Registry.CurrentUser;			
			}
			else
			{
				ValuePath = ValuePath.Replace("HKEY_LOCAL_MACHINE\\","");
				regBase = Registry.LocalMachine;
			}

			// OpenSubKey returns null for a missing key; the GetValue call then throws, and the
			// catch leaves the result as "".
			RegistryKey regKey = regBase.OpenSubKey(ValuePath);

			try
			{
				// A missing value makes GetValue return null, so ToString throws and the method
				// returns "".
				string szPath = regKey.GetValue(ValueName).ToString();
				
				if(szPath!=null)
					return szPath;
				
			}
			catch
			{
				// just let the function return ""
				
			}
			finally
			{
				if(regKey!=null)
					regKey.Close();

				if(regBase!=null)
					regBase.Close();
			}

			return szValue;
		}


		private static string CreatePathFilename(string Path, string Filename)
		{
			return CreatePathFilename(Path, Filename, "");
		}
		private static string CreatePathFilename(string Path, string Filename, string Extension)
		{
			string rval = Path;

			if(!rval.EndsWith("\\"))
			{
				rval += "\\";
			
			}

			rval += Filename;

			if(Extension.Length > 0)
			{
				if(!Extension.StartsWith("."))
				{	
					rval += ".";
				
				}
				rval += Extension;
			
			}


			return rval;
		}


		/// <summary>
		/// Walks the field numbers from 1 to numFields and compares names without regard to case.
		/// </summary>
		private static bool TableFieldExists(Data4 db, string FieldName)
		{
			for(short i=1; i<db.numFields()+1; i++)
			{
				Field4 f4 = new Field4(db, i);
				
				if(f4.name().ToUpper().Equals(FieldName.ToUpper()))
				{
					return true;
					
				}
				
			}

			return false;
			
		}


		/// <summary>
		/// Walks the table's tags from initFirst through initNext until isValid returns 0, and
		/// compares each alias without regard to case.
		/// </summary>
		private static bool TableTagExists(Data4 db, string TagName)
		{

			Tag4 t4 = new Tag4();
			t4.initFirst(db);

			while(t4.isValid() != 0)
			{
				if(t4.alias().ToUpper().Equals(TagName.ToUpper()))
				{
					return true;
					
				}
				
				t4.initNext();
				
			}

			return false;
			
		}


		/// <summary>
		/// Maps an editor-file type name, with or without the r4 prefix, to a field type letter;
		/// "int" and unknown names also map, to 'N' and 'C'.
		/// </summary>
		private static char GetFieldTypeFromXml(string XmlFieldName)
		{
		
			switch(XmlFieldName.ToLower())
			{
				case "r4str":
				case "str":
					return 'C';

				case "r4unicode":
				case "unicode":
					return 'W';

				case "r4num":
				case "num":
				case "int":
					return 'N';

				case "r4memo":
				case "memo":
					return 'M';

				default:
					return 'C';
			
			}
		
		}

		/// <summary>
		/// Splits at the last backslash into a folder and a file filter. For example,
		/// "c:\tables\*.dbf" gives "c:\tables" and "*.dbf"; a path with no backslash becomes the
		/// folder with the filter "*.*".
		/// </summary>
		private static void SplitPath(string FullPath, out string Path, out string Filter)
		{
			Path = "";
			Filter = "*.*";

			if(FullPath.IndexOf("\\")==-1)
			{
				Path = FullPath;
				return;
			}

			int p = FullPath.LastIndexOf("\\");

			Path = FullPath.Substring(0,p);
			Filter = FullPath.Substring(p+1);
		}

		/// <summary>
		/// Packs, memo-compresses and reindexes every .dbf or .dat file matched by SearchPath.
		/// Unless NoStop is set, the event bindings and services are stopped first and started
		/// again afterwards, and also when an exception is thrown.
		/// </summary>
		private static int ReindexTables(string SearchPath, bool NoStop)
		{
			try
			{
				// Each SMTP instance's bindings are disabled only when its registry flag is "1".
				// The two services are stopped in every case, and the POP3 and updater services
				// only when their flags are set.
				if(!NoStop)
				{
					Console.WriteLine("Stopping services....");


					if(GetPPString("SMTPVS1Installed").Equals("1")) 
					{
						int nInstance = 1;
						bool bStart = false;
						string outError;
						SetPolicyPatrolStatus(nInstance, bStart, out outError);
					}
					
					if(GetPPString("SMTPVS2Installed").Equals("1")) 
					{
						int nInstance = 2;
						bool bStart = false;
						string outError;
						SetPolicyPatrolStatus(nInstance, bStart, out outError);
					}

					if(GetPPString("SMTPVS3Installed").Equals("1")) 
					{
						int nInstance = 3;
						bool bStart = false;
						string outError;
						SetPolicyPatrolStatus(nInstance, bStart, out outError);
					}

					if(GetPPString("SMTPVS4Installed").Equals("1")) 
					{
						int nInstance = 4;
						bool bStart = false;
						string outError;
						SetPolicyPatrolStatus(nInstance, bStart, out outError);
					}

					
					string serviceName = "s4service";
					bool bStart2 = false;
					string outError2;
					SetServiceStatus(serviceName, bStart2, out outError2);

					serviceName = "PP4_RemoteManager";
					bStart2 = false;
					SetServiceStatus(serviceName, bStart2, out outError2);

					if(GetPPString("POP3Installed").Equals("1")) 
					{
						serviceName = "PP4_POP3DL";
						bStart2 = false;
						SetServiceStatus(serviceName, bStart2, out outError2);
					}

					if(GetPPString("UpdaterInstalled").Equals("1")) 
					{
						serviceName = "PP4_UpdateManager";
						bStart2 = false;
						SetServiceStatus(serviceName, bStart2, out outError2);
					}
				}

				Console.WriteLine("Services stopped successfully.");

				Code4 cb = new Code4();
			
				cb.autoOpen = 1;
				cb.optimize = 1;
				cb.compatibility = 30;
				cb.errOff = 1;
				cb.errDefaultUnique = 20;
				cb.accessMode = 0;
				cb.readOnly = 0;
				cb.readLock = 0;
				cb.lockAttempts = -1;
				cb.lockEnforce = 1;


				string szPath = "";
				string szFilter = "";
				
				SplitPath(SearchPath, out szPath, out szFilter);

				string[] filenames = System.IO.Directory.GetFiles(szPath, szFilter); 

				foreach(string filename in filenames)
				{
					
					// Tables are locked before the pack, memo compress and reindex steps run in
					// turn on each file.
					if(filename.ToLower().EndsWith(".dbf") || filename.ToLower().EndsWith(".dat"))
					{
						Data4 db = new Data4(cb, filename);

						if(cb.errorCode == 0)
						{
							db.lockAll();

							Console.WriteLine("Packing table '" + filename + "'...");
							db.pack();

							Console.WriteLine("Packing memo table '" + filename + "'...");
							db.memoCompress();

							Console.WriteLine("Reindexing table '" + filename + "'...");
							db.reindex();
							db.close();
						}
						else
						{
							// The error code is printed and reset, so one bad file does not stop
							// the others or mark them as failed.
							Console.WriteLine("Failed to open table '" + filename + "'. Database error:" + cb.errorCode.ToString());
							cb.errorCode = 0;

						}

					}
				
				}

				cb.closeAll();
				cb.initUndo();
				cb=null;

				Console.WriteLine("Reindex completed successfully.");

				// The restart follows the same order and flags as the stop above.
				if(!NoStop)
				{
					if(GetPPString("SMTPVS1Installed").Equals("1")) 
					{
						int nInstance = 1;
						bool bStart = true;
						string outError;
						SetPolicyPatrolStatus(nInstance, bStart, out outError);
					}
					
					if(GetPPString("SMTPVS2Installed").Equals("1")) 
					{
						int nInstance = 2;
						bool bStart = true;
						string outError;
						SetPolicyPatrolStatus(nInstance, bStart, out outError);
					}

					if(GetPPString("SMTPVS3Installed").Equals("1")) 
					{
						int nInstance = 3;
						bool bStart = true;
						string outError;
						SetPolicyPatrolStatus(nInstance, bStart, out outError);
					}

					if(GetPPString("SMTPVS4Installed").Equals("1")) 
					{
						int nInstance = 4;
						bool bStart = true;
						string outError;
						SetPolicyPatrolStatus(nInstance, bStart, out outError);
					}

					string serviceName = "s4service";
					bool bStart2 = true;
					string outError2;
					SetServiceStatus(serviceName, bStart2, out outError2);

					serviceName = "PP4_RemoteManager";
					bStart2 = true;
					SetServiceStatus(serviceName, bStart2, out outError2);

					if(GetPPString("POP3Installed").Equals("1")) 
					{
						serviceName = "PP4_POP3DL";
						bStart2 = true;
						SetServiceStatus(serviceName, bStart2, out outError2);
					}

					if(GetPPString("UpdaterInstalled").Equals("1")) 
					{
						serviceName = "PP4_UpdateManager";
						bStart2 = true;
						SetServiceStatus(serviceName, bStart2, out outError2);
					}

					Console.WriteLine("Services started successfully.");
				}

			}
			catch(Exception exc)
			{
				Console.WriteLine("ERROR: Failed to reindex (" + exc.Message + ")");
				// On failure the services are restarted, since they may have been stopped earlier
				// in this call.
				if(!NoStop)
				{
					StartPolicyPatrolServices();
				}
				return -4;
			
			}

			return 0;
		}

		/// <summary>
		/// Starts the same bindings and services as the end of ReindexTables, using a loop over
		/// instances 1 to 4.
		/// </summary>
		private static void StartPolicyPatrolServices()
		{
			string outError;
			for(int nInstance = 1; nInstance <= 4; nInstance++)
			{
				if(GetPPString("SMTPVS" + nInstance.ToString() + "Installed").Equals("1"))
					SetPolicyPatrolStatus(nInstance, true, out outError);
			}
			SetServiceStatus("s4service", true, out outError);
			SetServiceStatus("PP4_RemoteManager", true, out outError);
			if(GetPPString("POP3Installed").Equals("1"))
				SetServiceStatus("PP4_POP3DL", true, out outError);
			if(GetPPString("UpdaterInstalled").Equals("1"))
				SetServiceStatus("PP4_UpdateManager", true, out outError);
		}

		/// <summary>
		/// Enables or disables the three named sink bindings for one SMTP instance number. It finds
		/// that instance's event source, then walks two binding sets and saves each matching
		/// binding. It returns false with the exception message if any step throws.
		/// </summary>
		private static bool SetPolicyPatrolStatus(int nInstance, bool Start, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				// Create instance of Event Util
				SEOLib.CEventUtil ob = new SEOLib.CEventUtilClass(); 

				// Get source type GUID
				string SourceTypeGUID = "{fb65c4dc-e468-11d1-aa67-00c04fa345f6}"; 
				// Item takes its key by ref as an object, so each GUID string is boxed first.
				object SourceTypeGUIDref = SourceTypeGUID;


				// Looks up the event source for the given instance number.
				string SourceGUID = ob.GetIndexedGUID("{1b3c0666-e470-11d1-aa67-00c04fa345f6}", nInstance);
				object SourceGUIDref = SourceGUID;
				

				// Create instance of Event Manager
				SEOLib.IEventManager em = new SEOLib.CEventManagerClass(); 
				
				// Get source type
				SEOLib.IEventSourceType st = em.SourceTypes.Item(ref SourceTypeGUIDref); 
				SEOLib.IEventSource src = st.Sources.Item(ref SourceGUIDref);
				SEOLib.IEventBindingManager bm = src.GetBindingManager();

				// Load bindings for OnDelivery event
				SEOLib.IEventBindings eb = bm.get_Bindings("{F6628C8D-0D5E-11d2-AA68-00C04FA35B82}"); 

				// enable or disable Inbound and PerRcpt bindings
				foreach (SEOLib.IEventBinding b in eb)
				{
					string clsid = b.SinkClass;

					// Sinks are matched by their exact class name; bindings from any other sink
					// are left as they are.
					if(clsid.Equals("PP4_SMTPSink.Inbound"))
					{
						b.let_Enabled(Start);
						b.Save();

					}

					if(clsid.Equals("PP4_SMTPSink.PerRcpt"))
					{
						b.let_Enabled(Start); 
						b.Save();

					}

				}
				
				// Load bindings for OnPostCategorize event
				eb = bm.get_Bindings("{76719654-05A6-11d2-9dfd-00C04FA322BA}");

				// Enable or disable PostCat binding
				foreach (SEOLib.IEventBinding b in eb)
				{
					string clsid = b.SinkClass;

					if(clsid.Equals("PP4_SMTPSink.PostCat"))
					{
						b.let_Enabled(Start); 
						b.Save(); 

					}

				}

				return true;
			}
			catch(Exception exc)
			{
				ErrorMessage = exc.Message;

			}

			return false;

		}


		/// <summary>
		/// Reads a value from the product's fixed local-machine key. It returns "" when the key or
		/// value is missing, so the callers' Equals("1") checks are false in that case.
		/// </summary>
		private static string GetPPString(string ValueName)
		{
			string szValue = "";


			RegistryKey regBase = Registry.LocalMachine;
			RegistryKey regKey = regBase.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0");

			try
			{
				string szPath = regKey.GetValue(ValueName).ToString();
				
				if(szPath!=null)
					return szPath;
				
			}
			catch
			{
				// just let the function return ""
				
			}
			finally
			{
				if(regKey!=null)
					regKey.Close();

				if(regBase!=null)
					regBase.Close();
			}

			return szValue;
		}


		/// <summary>
		/// Starts or stops a service and returns whether the attempt raised no exception. A start
		/// acts only from Stopped, and a stop only from Running; services in any other state are
		/// left alone.
		/// </summary>
		private static bool SetServiceStatus(string Name, bool bStart, out string ErrorMessage)
		{
			try
			{
				ErrorMessage = "";

				ServiceController ctl = new ServiceController(Name);
				ctl.Refresh();

				if(bStart)
				{
					if(ctl.Status == ServiceControllerStatus.Stopped) 
					{
						ctl.Start();
						// WaitForStatus throws after one minute without reaching the target state;
						// the catch turns that into false with the message.
						ctl.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0,1,0));

					}

				}
				else
				{
					if(ctl.Status == ServiceControllerStatus.Running) 
					{
						ctl.Stop();
						ctl.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0,1,0));
					}

				}

				ctl.Close();
				ctl.Dispose();
				
				return true;

			}
			catch(Exception exc)
			{
				ErrorMessage = exc.Message;
			
			}

			return false;
		
		}
	}
}
