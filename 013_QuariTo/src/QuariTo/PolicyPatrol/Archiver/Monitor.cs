/*
 * Runs the archiver's polling loop on a worker thread. It scans the pending folder for PPE*.ppx
 * XML files and turns each one into XmlDataTable and XmlDataField objects. All of a file's tables
 * are inserted in one SQL transaction, and every file sharing the base name is deleted once that
 * succeeds. A failed file goes into retryList and is retried at intervals; once its retries run
 * out, its files move to a Failed subfolder. The SQL connection string comes from a
 * system-parameter DBF read through CodeBase. Stop only sets a flag; the loop exits at the next
 * check and then sets stopped, which Service1.OnStop polls.
 */
using CodeBase;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using System.Xml;
using Microsoft.Win32;


namespace QuariTo.PolicyPatrol.Archiver
{
	public class Monitor
	{
		private string privConnectionString = "";
		private DateTime privSysParamsLastModified;
		/// <summary>
		/// Shared CodeBase context, used only by GetSystemParameter. Its errorCode is reset there
		/// after a failed open.
		/// </summary>
		private Code4 cb = new CodeBase.Code4();
		private bool stop = false;
		private bool stopped = false;
		/// <summary>
		/// Keyed by lower-cased full path so that case differences map to one entry. Values are
		/// RetryStruct.
		/// </summary>
		private Hashtable retryList = new Hashtable();
		private int maxRetryCount = 60;
		/// <summary>
		/// With 60 retries at least 10 minutes apart, a failing file is retried for about ten hours
		/// before it is moved to Failed.
		/// </summary>
		private System.TimeSpan retryInterval = new System.TimeSpan(0, 10, 0);
		
		public void Start()
		{
			do 
			{
				try
				{
					// If PendingPath is empty, GetFiles throws. The outer catch logs the exception
					// and the scan repeats after 500 ms.
					string[] Files = Directory.GetFiles(PendingPath, "PPE*.ppx");
					foreach (string Filename in Files)
					{
						// A file that cannot be opened for reading is taken to be still in use by
						// its writer, so it is skipped on this pass.
						if (!FileIsFree(Filename))
						{
							Thread.Sleep(10);
							if (this.stop)
							{
								break;
							}
							continue;
						}

						if (retryList.ContainsKey(Filename.ToLower()))
						{
							// PermanentFailure is checked before RetryNow, so the attempt that
							// pushes the count past the maximum still runs once before the file is
							// moved.
							Monitor.RetryStruct retryStruct = (Monitor.RetryStruct) retryList[Filename.ToLower()];
							if (retryStruct.PermanentFailure())
							{
								//ERROR file cant be stored....
								LogUtils.LogToFile(PP_LogTypeEnum.Error, "Failed to store file '" + Filename + "'. Reached max Retry count. Moving file to failed folder");
								try
								{
									// create outputdir if not exists
									string strFailedDir = Path.Combine(PendingPath, "Failed");
									if (!Directory.Exists(strFailedDir))
									{
										Directory.CreateDirectory(strFailedDir);
									}

									// get files to move
									string[] Files2 = Directory.GetFiles(PendingPath, Path.ChangeExtension(Path.GetFileName(Filename), ".*"));
									foreach (string Filename2 in Files2)
									{
										File.Move(Filename2, Path.Combine(strFailedDir, Path.GetFileName(Filename2)));
									}

								}
								catch (Exception exc)
								{
									LogUtils.LogToFile(exc);
									try
									{
										// If a move fails, the related files are deleted instead,
										// so a failed file does not stay in the pending folder.
										DeleteRelatedFiles(Filename);
									}
									catch (Exception exc2)
									{
										LogUtils.LogToFile(exc2);
									}
								}
								// Dropped from tracking once moved or deleted.
								retryList.Remove(Filename.ToLower());
								continue;
							}
							else if (!retryStruct.RetryNow())
							{
								// file is in retrylist and retrying again isnt due yet, so just skip the file silently
								continue;
							}
							else
							{
								LogUtils.LogToFile("Retrying to store file '" + Filename + "'.... (" + retryStruct.CurrentRetryCount.ToString() + ")");
							}
						}
						else
						{
							LogUtils.LogToFile("Processing file '" + Filename + "'...");
						}

						SqlConnection con = null;
						SqlCommand sql = null;
						SqlTransaction trans = null;
						try
						{
							con = new SqlConnection(this.ConnectionString);
							try
							{
								con.Open();
							}
							catch (Exception x)
							{
								LogUtils.LogToFile(x);
								LogUtils.LogToFile(PP_LogTypeEnum.Error, "Failed to connect to SQL server...");
								Thread.Sleep(new TimeSpan(0, 0, 5));
								// A connection failure does not count as a retry. The finally
								// block below still disposes the connection, and the file is tried
								// again on a later pass.
								continue;
							}

							ArrayList tables = new ArrayList();

							// read xml file
							XmlDocument d = new XmlDocument();
							d.Load(Filename);

							// check noAdd statement
							string noAdd = this.GetAttribute(d.DocumentElement.Attributes, "noAdd", "");
							if (noAdd.Length > 0)
							{
								sql = new SqlCommand(noAdd, con);
								SqlDataReader sqlDataReader = sql.ExecuteReader();
								bool rowsExist = sqlDataReader.HasRows;
								sqlDataReader.Close();
								sql.Dispose();
								sql = null;
								
								if (rowsExist)
								{
									LogUtils.LogToFile("File already processed, skipping...");
									DeleteRelatedFiles(Filename);
									if (retryList.ContainsKey(Filename.ToLower()))
									{
										retryList.Remove(Filename.ToLower());
									}
									continue;
								}
							}								

							// eval file
							foreach (XmlNode child in d.DocumentElement.ChildNodes)
							{
								// Each child element of the root becomes one table. Its own child
								// elements become fields, with column metadata taken from
								// attributes.
								XmlDataTable table = new XmlDataTable(child.Name);
								table.PrimaryKey = GetAttribute(child.Attributes, "primaryKey", "");
								table.PrimaryKeyType = GetSqlDbType(GetAttribute(child.Attributes, "primaryKeyFieldType", ""));
								// A missing primaryKeyFieldSize becomes 0. A missing fieldSize on
								// a field becomes -1.
								table.PrimaryKeyLength = Convert.ToInt32(GetAttribute(child.Attributes, "primaryKeyFieldSize", "0"));
								
								foreach (XmlNode entry in child.ChildNodes)
								{
									XmlDataField field = new XmlDataField(table,
										entry.Name,
										GetSqlDbType(GetAttribute(entry.Attributes, "fieldType", "")),
										Convert.ToInt32(GetAttribute(entry.Attributes, "fieldSize", "-1")),
										GetEncodingType(GetAttribute(entry.Attributes, "sourceEncoding", "")),
										GetCompressionType(GetAttribute(entry.Attributes, "targetCompression", "")),
										GetAttribute(entry.Attributes, "compressionIndicatorField", ""),
										GetAttribute(entry.Attributes, "fromExtFile", "").Equals("1"),
										GetAttribute(entry.Attributes, "passParameter", "").Equals("1"));
									
									// Only CR, LF and tab are trimmed from both ends, so spaces
									// inside the value are kept.
									field.Value = entry.InnerText.Trim("\r\n\t".ToCharArray());
									table.Fields.Add(field);
								}
								tables.Add(table);
							}
							d = null;

							// All tables from one file are written in a single transaction, so a
							// failure in any insert stores none of them.
							trans = con.BeginTransaction();
							try
							{
								// write each table ar a single sql transaction
								foreach (XmlDataTable table in tables)
								{
								
									sql = new SqlCommand(table.InsertString, con, trans);
									
									foreach (SqlParameter sqlparam in table.GetParameterList(tables))
									{
										sql.Parameters.Add(sqlparam);
									}
									
									int RecordsEffected = sql.ExecuteNonQuery();
									// An affected-row count other than 1 is only logged as a
									// warning; the transaction still commits.
									if (RecordsEffected != 1)
									{
										LogUtils.LogToFile(PP_LogTypeEnum.Warning, "Number of records affected != 1 (" + RecordsEffected.ToString() + ")");
									}
									sql.Dispose();
									sql = null;
								}
								trans.Commit();
								trans.Dispose();
								trans = null;
								// Files are deleted only after the commit. If deleting throws, the
								// catch below still queues the file for a retry.
								DeleteRelatedFiles(Filename);
								if (retryList.ContainsKey(Filename.ToLower()))
								{
									retryList.Remove(Filename.ToLower());
								}
								LogUtils.LogToFile("File '" + Filename + "' stored sucessfully");
							}
							catch (Exception exc)
							{
								LogUtils.LogToFile(exc);
								if (!retryList.ContainsKey(Filename.ToLower()))
								{
									retryList.Add(Filename.ToLower(), new Monitor.RetryStruct(this.maxRetryCount, this.retryInterval));
								}
							}
							finally
							{
								// trans is still non-null here only if Commit was not reached, so
								// this rolls back exactly the failed case.
								if (trans != null)
								{
									trans.Rollback();
									trans.Dispose();
								}
								trans = null;
							}
						}
						catch (ThreadAbortException) // this happens when the service is stopped while processing large emails
						{
							return;
						}
						catch (Exception exc)
						{
							LogUtils.LogToFile(exc);
							if (!retryList.ContainsKey(Filename.ToLower()))
							{
								retryList.Add(Filename.ToLower(), new Monitor.RetryStruct(this.maxRetryCount, this.retryInterval));
							}
						}
						finally
						{
							if (sql != null)
							{
								sql.Dispose();
							}
							sql = null;

							if (con != null)
							{
								if (con.State == ConnectionState.Open)
								{
									con.Close();
								}
								con.Dispose();
							}
							con = null;
						}

						// Pause between files and check the stop flag, so a stop request does not
						// wait for the whole batch to finish.
						Thread.Sleep(10);
						if (this.stop)
						{
							break;
						}
					}
				}
				catch (ThreadAbortException) // this happens when the service is stopped while processing large emails
				{
					return;
				}
				catch (Exception exc)
				{
					LogUtils.LogToFile(exc);
				}
				// Pause between folder scans.
				Thread.Sleep(500);
			} while (!this.stop);
			stopped = true;
		}

		public void Stop()
		{
			this.stop = true;
		}
		
		public bool Stopped
		{
			get
			{
				return this.stopped;
			}
		}

		private bool FileIsFree(string fileName)
		{
			try
			{
				System.IO.FileStream fs = System.IO.File.OpenRead(fileName);
				fs.Close();
				return true;
			}
			catch {}
			return false;
		}

		private bool DeleteRelatedFiles(string fileName)
		{
			// ChangeExtension with ".*" turns PPE12.ppx into the pattern PPE12.*, matching all
			// files that share the base name.
			string[] Files = Directory.GetFiles(Path.GetDirectoryName(fileName), Path.ChangeExtension(Path.GetFileName(fileName), ".*"));
			foreach (string Filename in Files)
			{
				File.Delete(Filename);
			}
			return true;
		}

		private string ConnectionString
		{
			get
			{
				// The cached string is re-read only when the DBF's last-write time changes or the
				// cache is empty.
				string FilenameConnectionString = System.IO.Path.Combine(this.DataPath, "PP4_SYSPARAMS.DBF");
				DateTime LastModified = File.GetLastWriteTime(FilenameConnectionString);
				if ((LastModified != privSysParamsLastModified) || (privConnectionString.Length == 0))
				{
					privSysParamsLastModified = LastModified;
					this.privConnectionString = this.GetSystemParameter("$SYS_BACKUP_CONNECTION", "");
				}


				// Removes Provider= entries because SqlConnection does not accept that OLE DB
				// keyword. For example, "Provider=SQLOLEDB;Data Source=s;Initial Catalog=c"
				// becomes "Data Source=s;Initial Catalog=c". The result overwrites the cache, so
				// running this again on later calls leaves it unchanged.
				string[] connstr = privConnectionString.Split(';');
				this.privConnectionString = "";
				foreach (string param in connstr)
				{
					if (!param.ToLower().StartsWith("provider="))
					{
						this.privConnectionString += param + ";";
					}
				}
				this.privConnectionString = this.privConnectionString.TrimEnd(';');
				return privConnectionString;
			}
		}

		private string DataPath
		{
			get
			{
				RegistryKey registryKeyPP = Registry.LocalMachine.OpenSubKey(@"Software\QuariTo\Policy Patrol\5");
				try
				{
					// A missing key or value makes this throw, and the catch turns that into the
					// empty string returned at the end.
					string value = registryKeyPP.GetValue("DataPath").ToString();
					if (value != null)
					{
						return value;
					}
				}
					catch
				{
				}
				finally
				{
					if (registryKeyPP != null)
					{
						registryKeyPP.Close();
					}
				}
				return "";
			}
		}

		private string PendingPath
		{
			get
			{
				RegistryKey registryKeyMailBackup = Registry.LocalMachine.OpenSubKey(@"Software\QuariTo\Policy Patrol\5\MailBackup");
				try
				{
					string value = registryKeyMailBackup.GetValue("ebpath").ToString();
					if (value != null)
					{
						// Trailing backslashes are removed, so later Path.Combine calls add
						// exactly one separator.
						return value.TrimEnd("\\".ToCharArray());
					}
				}
				catch
				{
				}
				finally
				{
					if (registryKeyMailBackup != null)
					{
						registryKeyMailBackup.Close();
					}
				}
				return "";
			}
		}

		private string GetSystemParameter(string ParamName, string DefaultValue)
		{
			string strResult = DefaultValue;
			// If the table cannot be opened, errorCode is cleared so the shared Code4 does not
			// carry the error into later calls, and the default value is returned.
			CodeBase.Data4 db = new CodeBase.Data4(cb, Path.Combine(this.DataPath, "PP4_SYSPARAMS.DBF"));
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return strResult;
			}
			CodeBase.Field4 fldName = new CodeBase.Field4(db, "NAME");
			CodeBase.Field4 fldValue = new CodeBase.Field4(db, "VALUE");
			CodeBase.Relate4set rel = new CodeBase.Relate4set(db);
			// The query narrows the records, but the loop still re-checks the trimmed, upper-cased
			// name and skips deleted records. The first match wins.
			rel.querySet("UPPER(NAME)='" + ParamName.ToUpper().Trim() + "'");
			rel.top();
			while (rel.eof() == 0)
			{
				if (db.deleted() == 0)
				{
					if (fldName.str().ToUpper().Trim() == ParamName.ToUpper().Trim())
					{
						strResult = fldValue.str();
						break;
					}
				}
				rel.skip(1);
			}
			rel.free();
			db.close();
			return strResult;
		}
		private string GetAttribute(XmlAttributeCollection attributes, string name, string def)
		{
			if (attributes[name] != null)
			{
				return attributes[name].Value;
			}
			return def;
		}

		/// <summary>
		/// Matching ignores case. Empty or unknown names fall back to Char.
		/// </summary>
		private SqlDbType GetSqlDbType(string name)
		{
			switch (name.ToLower())
			{
				case "int":
					return SqlDbType.Int;
					
				case "bit":
				case "bool":
					return SqlDbType.Bit;
					
				case "char":
					return SqlDbType.Char;
					
				case "image":
					return SqlDbType.Image;
					
				case "datetime":
					return SqlDbType.DateTime;
					
				default:
					return SqlDbType.Char;
			}
		}

		/// <summary>
		/// Unknown or empty names are treated as Binary, meaning plain text.
		/// </summary>
		private XmlDataFieldEncodingTypes GetEncodingType(string name)
		{
			switch (name.ToLower())
			{
				case "base64":
					return XmlDataFieldEncodingTypes.Base64;
					
				case "binary":
					return XmlDataFieldEncodingTypes.Binary;
					
				default:
					return XmlDataFieldEncodingTypes.Binary;
			}
		}
		/// <summary>
		/// Unknown or empty names mean no compression.
		/// </summary>
		private XmlDataFieldCompressionTypes GetCompressionType(string name)
		{
			switch (name.ToLower())
			{
				case "none":
					return XmlDataFieldCompressionTypes.None;
					
				case "zip":
					return XmlDataFieldCompressionTypes.Zip;
					
				default:
					return XmlDataFieldCompressionTypes.None;
			}
		}

		/// <summary>
		/// Tracks one failing file. The count starts at 1 for the first failed attempt and rises by
		/// one on each retry that RetryNow allows.
		/// </summary>
		private class RetryStruct
		{
			private TimeSpan retryInterval;
			private DateTime lastRetried;
			private int retryCount = 0;
			private int maxRetryCount;

			public RetryStruct(int maxRetryCount, TimeSpan retryInterval)
			{
				this.retryInterval = retryInterval;
				this.lastRetried = DateTime.Now;
				this.retryCount = 1;
				this.maxRetryCount = maxRetryCount;
			}

			public int CurrentRetryCount
			{
				get
				{
					return this.retryCount;
				}
			}

			public bool RetryNow()
			{
				// A retry is allowed only after strictly more than the interval has passed since
				// creation or the last retry.
				if (this.lastRetried.Add(this.retryInterval) < DateTime.Now)
				{
					// retry
					this.retryCount++;
					this.lastRetried = DateTime.Now;
					return true;
				}
				return false;
			}

			public bool PermanentFailure()
			{
				// A maximum of -1 means retry forever. Otherwise a count above the maximum is
				// final.
				if ((this.maxRetryCount != -1) && (this.retryCount > this.maxRetryCount))
				{
					// failed permanently 
					return true;
				}
				return false;
			}
		}
	}
}
