using System;
using System.Collections;
using System.Threading;
using System.IO;

using ADODBLib = ADODB;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
	{
	/// <summary>
	/// Contains a collection of remoted messages.
	/// </summary>
	public class PPE_MonitoringCacheMessages : MarshalByRefObject, IEnumerable
		{
		/// <summary>
		/// Kept for callers, but the list below always orders by its own lower-cased file-name
		/// keys.
		/// </summary>
		private PPE_MonitoringCacheSortTypeEnum sorttype = PPE_MonitoringCacheSortTypeEnum.Unspecified;
		/// <summary>
		/// Keyed by the lower-cased .eml file name with no directory. The folder path can change,
		/// so only the name identifies a message.
		/// </summary>
		private SortedList list = null;
		private PPE_MonitoringCacheFolder parentfolder = null;

		/// <summary>
		/// Initializes a new instance of the RemoteMessages class with the specified task folder as its parent.
		/// </summary>
		/// <param name="ParentFolder">The parent folder.</param>
		public PPE_MonitoringCacheMessages(PPE_MonitoringCacheFolder ParentFolder)
			{
			list = new SortedList();
			parentfolder = ParentFolder;
			}

		/// <summary>
		/// Initializes a new instance of the RemoteMessages class with the specified task folder as its parent, sorted by the specified type.
		/// </summary>
		/// <param name="ParentFolder">The parent folder.</param>
		/// <param name="SortType">The type to sort messages by.</param>
		public PPE_MonitoringCacheMessages(PPE_MonitoringCacheFolder ParentFolder, PPE_MonitoringCacheSortTypeEnum SortType)
			{
			list = new SortedList();
			parentfolder = ParentFolder;
			sorttype = SortType;
			}

		/// <summary>
		/// Gets the email message at a specified index.
		/// </summary>
		/// <param name="index">The index of the email message you wish to retreve.</param>
		/// <returns>A RemoteMessage object refering to the email message</returns>
		public PPE_MonitoringCacheMessage GetAt(int index)
			{
			return (PPE_MonitoringCacheMessage) list.GetByIndex(index);
			}

		public string GetKeyAt(int index)
			{
			return list.GetKey(index).ToString();
			}		
		
		/// <summary>
		/// Gets the email message for a specified email filename.
		/// </summary>
		/// <param name="EmailFilename">The file names of the message.</param>
		/// <returns>A RemoteMessage object refering to the email message</returns>
		public PPE_MonitoringCacheMessage GetByFilename(string EmailFilename)
			{
			// The name is lower-cased and stripped of its directory, and ".eml" is added if
			// missing, so both "ABC" and "dir\abc.EML" find the key "abc.eml".
			string path = Path.GetFileName(EmailFilename.ToLower());
			if (!path.EndsWith(".eml")) 
				{
				path += ".eml"; 
				}
			if (list.ContainsKey(path))
				{
				return (PPE_MonitoringCacheMessage) list[path];
				}
			return null;
			}

		/// <summary>
		/// Gets the number of messages in this collection.
		/// </summary>
		public int Count
			{
			get { return list.Count; }
			}

		/// <summary>
		/// Adds a new message to this collection. If the message already exists it is replaced with the new message.
		/// </summary>
		/// <param name="EmlPathFilename">The path to the email content file in the task folders content sub-folder.</param>
		/// <param name="PPPathFilename">The path to the email XML info file in the task folders xml info file sub-folder.</param>
		/// <param name="ReadInformation">Whether to read the information for this message right away.</param>
		/// <returns></returns>
		public PPE_MonitoringCacheMessage Add(string EmlPathFilename, string PPPathFilename, bool ReadInformation)
			{
			try
				{
				// path stored in memory only (path can change, filename cannot)
				PPPathFilename = PPPathFilename.ToLower();

				// The key added here gets no ".eml" suffix, so GetByFilename finds it only when
				// the given file name already ends in .eml.
				string path = Path.GetFileName(EmlPathFilename).ToLower();

				// this already exists
				if (list.ContainsKey(path))
					{
					// An existing entry is returned unchanged, so the paths passed in this call
					// are ignored and no information is re-read.
					return (PPE_MonitoringCacheMessage) list[path];
					}
				else
					{
					// create new
					PPE_MonitoringCacheMessage rm = new PPE_MonitoringCacheMessage(this, EmlPathFilename, PPPathFilename);

					// record it
					list.Add(path, rm);

					// read the info on it now...			
					if (ReadInformation) 
						{	
						// The entry is already in the list before the read starts, so even when
						// every attempt fails, a message without its information stays cached.
						int attemptnum = 0;

						while (true)
							{
							try
								{
								parentfolder.ReadMessageInformation(rm);
								break;							
								}
							catch(Exception ex2)
								{
								// Allows 21 tries in all, with 100 ms between them, about 2
								// seconds, before the last error is rethrown to the outer handler,
								// which logs it and returns null.
								if ((++attemptnum) > 20) 
									{
									throw ex2; //out of attempts
									}
								else
									{
									Thread.Sleep(100);
									}
								}
							}
						}
		

					// return the new value
					return rm;
					}
				}
			catch(Exception ex)
				{
				MonitoringLogUtils.LogToFile(ParentFolder, ex);					
				}

			return null;
			}
		/// <summary>
		/// Removes a mesage from the collection, by marking it as removed.
		/// </summary>
		/// <param name="EmlFilename">The filename to remove.</param>
		public void Remove(string EmlFilename)
			{
			try
				{					
				// Uses the same directory-free, lower-cased key as Add. The entry stays in the
				// list and is only flagged.
				EmlFilename = Path.GetFileName(EmlFilename).ToLower();
				if (list.ContainsKey(EmlFilename))
					{
					(list[EmlFilename] as PPE_MonitoringCacheMessage).DeliveredOrDeleted = true;
					}
				}
			catch(Exception ex)
				{
				MonitoringLogUtils.LogToFile(ParentFolder, ex);					
				}
			}

		/// <summary>
		/// Really removes a mesage from the collection.
		/// </summary>
		/// <param name="EmlFilename">The filename to really remove.</param>
		public void ReallyDelete(string EmlFilename)
			{
			try
				{					
				EmlFilename = Path.GetFileName(EmlFilename).ToLower();
				if (list.ContainsKey(EmlFilename))
					{
					// Removing entries while a PPE_MonitoringCacheMessagesEnumerator is running
					// shifts the indexes it is reading.
					list.Remove(EmlFilename);
					}
				}
			catch(Exception ex)
				{
				MonitoringLogUtils.LogToFile(ParentFolder, ex);					
				}
			}


		/// <summary>
		/// Clears the collection.
		/// </summary>
		public void Clear()
			{
			try
				{
				list.Clear();
				}
			catch(Exception ex)
				{
				MonitoringLogUtils.LogToFile(ParentFolder, ex);					
				}
			}

		/// <summary>
		/// Returns an array of all message PP identifiers for this collection
		/// </summary>
		public string[] PPIDList
			{
			get 
				{
				// These are the list keys, the lower-cased .eml file names, not the PPID values
				// taken from the .pp names.
				string[] list_copy = new string[list.Count];
				list.Keys.CopyTo(list_copy, 0);
				return list_copy;
				}
			}

		/// <summary>
		/// Gets the parent folder of this collection.
		/// </summary>
		public PPE_MonitoringCacheFolder ParentFolder
			{
			get { return parentfolder; }
			}





		#region IEnumerable Members

		public IEnumerator GetEnumerator()
			{
			// The enumerator reads by index straight from the live list, so changes made during
			// enumeration are seen without any error being raised.
			return new PPE_MonitoringCacheMessagesEnumerator(this);
			}

		#endregion
		#region PPE_MonitoringCacheMessagesEnumerator

		/// <summary>
		/// Custom remote enumerator for the PP_MonitoringCacheMessages class.
		/// </summary>
		private class PPE_MonitoringCacheMessagesEnumerator : MarshalByRefObject, IEnumerator
			{
			private PPE_MonitoringCacheMessages Items;
			private int currentLocation;

			/// <summary>
			/// Initializes a new instance.
			/// </summary>
			/// <param name="Items">The items collection to iterate over.</param>
			public PPE_MonitoringCacheMessagesEnumerator(PPE_MonitoringCacheMessages Items)
				{
				this.Items = Items;
				currentLocation = -1;
				}

			/// <summary>
			/// Resets the enumerators position to the beginning.
			/// </summary>
			public void Reset()
				{
				currentLocation = -1;
				}
			/// <summary>
			/// Gets the current itme in the collection the enumerator is aware of.
			/// </summary>
			public object Current
				{
				get
					{
					// Before the first MoveNext the position is -1, which passes this check and
					// then fails in GetByIndex.
					if (currentLocation >= Items.Count)
						{
						throw new InvalidOperationException("The enumerator is invalid");
						}
						
					return Items.GetAt(currentLocation);
					}
				}

			/// <summary>
			/// Increments the enumerator to the next object in the collection.
			/// </summary>
			/// <returns>See if it moved.</returns>
			public bool MoveNext()
				{
				currentLocation ++;
				if (currentLocation < Items.Count) 
					{
					return true;
					}
				return false;
				}
			}
		#endregion
		}
	}
