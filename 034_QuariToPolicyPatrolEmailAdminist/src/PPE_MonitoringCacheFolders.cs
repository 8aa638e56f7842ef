/*
 * Holds a sorted collection of monitoring cache folders, keyed by lowercased name plus lowercased
 * path and optionally owned by a parent folder. Each folder has its own Children collection, so
 * together they form a tree. Add returns the existing folder for a duplicate key instead of
 * creating a second one. GetByID and AllFoldersInitalized walk the tree depth-first through
 * Children. Dispose disposes every child and sets the list to null, so any later call on this
 * instance throws.
 */
using System;
using System.Collections;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Manages a monitoring caches seleced folders
	/// </summary>
	public class PPE_MonitoringCacheFolders : MarshalByRefObject, System.Collections.IEnumerable
	{
		private PPE_MonitoringCacheFolder parentfolder = null;
		/// <summary>
		/// Values are PPE_MonitoringCacheFolder objects; index order follows key order, which GetAt
		/// and the enumerator rely on.
		/// </summary>
		private SortedList list = null;
		
		public PPE_MonitoringCacheFolders()
		{
			list = new SortedList();
		}

		public PPE_MonitoringCacheFolders(PPE_MonitoringCacheFolder ParentFolder)
		{
			try
			{
				list = new SortedList();
				parentfolder = ParentFolder;
			}
			catch (Exception e)
			{
				MonitoringLogUtils.LogToFile(e);
			}
		}
    
		public void Dispose()
		{
			try
			{
				foreach(PPE_MonitoringCacheFolder item in list.Values)
				{
					item.Dispose();
				}
                
				list.Clear();
				list = null;
			}
			catch (Exception e)
			{
				MonitoringLogUtils.LogToFile(e);
			}
		}
    
		public PPE_MonitoringCacheFolder GetAt(int index)
		{
			return (PPE_MonitoringCacheFolder)list.GetByIndex(index);
		}

		/// <summary>
		/// Folders are checked in key order; with SearchRecursive each folder's subtree is searched
		/// before moving to the next sibling, so the first depth-first match wins, or null if none
		/// matches.
		/// </summary>
		public PPE_MonitoringCacheFolder GetByID(int ID, bool SearchRecursive)
		{
			foreach(PPE_MonitoringCacheFolder item in list.Values)
			{
				if (item.ID == ID)
					return item;
				else if (SearchRecursive)	
				{
					PPE_MonitoringCacheFolder folder = item.Children.GetByID(ID, true);
					if (folder != null)
						return folder;
				}
			}

			return null;
		}
    
		public int Count
		{
			get
			{
				return list.Count;
			}
		}
	
		public PPE_MonitoringCacheFolder ParentFolder
		{
			get
			{
				return parentfolder;
			}
		}
		
		/// <summary>
		/// An empty collection yields true; any folder or descendant without FolderHasInitalized
		/// yields false.
		/// </summary>
		public bool AllFoldersInitalized
		{
			get
			{
				foreach(PPE_MonitoringCacheFolder item in list.Values)
				{
					if (!item.FolderHasInitalized)
						return false;				
					
					if (!item.Children.AllFoldersInitalized)
						return false;
				}		

				return true;
			}
		}
		
		public PPE_MonitoringCacheFolder Add(int ID, string Name, string Description, string Path, 
			string ConfirmMsgDeliver, string ConfirmMsgMove, string ConfirmMsgDelete, 
			TimeSpan RefreshInterval, PPE_MonitoringCacheFolderAction FolderAction)
		{
			try
			{
				Path = Path.ToLower();
                
				// For example, Name "Inbox" and Path "\Mail" give key "inbox\mail", so the same
				// pair in any letter case returns the already stored folder.
				string key = Name.ToLower() + Path;
				if (!list.ContainsKey(key))
				{
					PPE_MonitoringCacheFolder child = new PPE_MonitoringCacheFolder(this, 
						ID, Name, Description, Path, ConfirmMsgDeliver, ConfirmMsgMove, ConfirmMsgDelete,
						RefreshInterval, FolderAction);

					list.Add(key, child);
					return child;
				}
				else
					return (PPE_MonitoringCacheFolder)list[key];
			}
			catch (Exception e)
			{
				MonitoringLogUtils.LogToFile(e);
			}
			
			// Reached only after an exception was logged, for example when Name or Path is null.
			return null;
		}

		public void Remove(PPE_MonitoringCacheFolder Folder)
		{
			// If Folder is not in the list, IndexOfValue gives -1 and RemoveAt throws
			// ArgumentOutOfRangeException.
			list.RemoveAt(list.IndexOfValue(Folder));
		}

		/// <summary>
		/// Reads items by position through GetAt, so adds or removes during enumeration shift what
		/// it returns rather than raising an error.
		/// </summary>
		private class PPE_MonitoringCacheFoldersEnumerator : MarshalByRefObject, IEnumerator
		{
			private PPE_MonitoringCacheFolders Items;
			private int currentLocation;
    
			public PPE_MonitoringCacheFoldersEnumerator(PPE_MonitoringCacheFolders Items)
			{
				this.Items = Items;
				currentLocation=-1;
			}
      
			public void Reset()
			{
				currentLocation = -1;
			}
      
			public object Current
			{
				get
				{
					if((currentLocation>=Items.Count))
					{
						throw new InvalidOperationException("The enumerator is invalid");
					}
					return Items.GetAt(currentLocation);
				}
			}
        
			public bool MoveNext()
			{
				currentLocation++;
				if(currentLocation<Items.Count)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return new PPE_MonitoringCacheFoldersEnumerator(this);
		}
	}
}
