/*
 * Groups the cache messages that share one group key, keeping them in a SortedList keyed by
 * EmailContentFilename, so order follows the filename. The first message by that order acts as the
 * default, and folder details come from its ParentList.ParentFolder. Recipient and file lists skip
 * messages marked DeliveredOrDeleted. A nested index-based enumerator lets foreach walk the
 * messages in key order.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class PPE_MonitoringCacheGroupedMessage : MarshalByRefObject, System.Collections.IEnumerable
	{
		private System.Collections.SortedList list = null;
		
		public PPE_MonitoringCacheGroupedMessage()
		{
			list = new System.Collections.SortedList();
		}  
		
		public void Add(PPE_MonitoringCacheMessage newMessage)
		{
			// A message whose EmailContentFilename is already present is ignored silently, so
			// adding it twice keeps the first instance.
			if (!list.ContainsKey(newMessage.EmailContentFilename))    
			{
				list.Add(newMessage.EmailContentFilename, newMessage);
			}
		}
    
		public PPE_MonitoringCacheMessage GetAt(int index)
		{
			return (PPE_MonitoringCacheMessage)list.GetByIndex(index);
		}
    
		/// <summary>
		/// Returns the message with the lowest filename key, or null when the group is empty.
		/// </summary>
		public PPE_MonitoringCacheMessage GetDefaultMessage()
		{
			if (list.Count > 0)
				return GetAt(0);
			else
				return null;
		}

		public PPE_MonitoringCacheUsers RecipientUserList
		{
			get
			{
				PPE_MonitoringCacheUsers userlist = new PPE_MonitoringCacheUsers();
				
				foreach(PPE_MonitoringCacheMessage message in list.Values)
				{
					if (!message.DeliveredOrDeleted)
					{
						foreach(PPE_MonitoringCacheUser recipient in message.MessageRecipients)
						{
							userlist.Add(recipient.EmailAddress, PPE_MonitoringCacheUserTypeEnum.Unspecified);
						}
					}
				}

				return userlist;
			}
		}
		
    
		public int Count
		{
			get
			{
				return list.Count;
			}
		}
		
		/// <summary>
		/// These three properties assume every message in the group shares the default message's
		/// folder; an empty group gives null or "".
		/// </summary>
		public PPE_MonitoringCacheFolder ParentFolder
		{
			get
			{
				if (list.Count > 0)
					return this.GetDefaultMessage().ParentList.ParentFolder;
				else
					return null;
			}
		}

		public string FolderFullPathName
		{
			get
			{
				if (list.Count > 0)
					return this.GetDefaultMessage().ParentList.ParentFolder.FullNamePath;
				else
					return "";
			}
		}

		public string FolderName
		{
			get
			{
				if (list.Count > 0)
					return this.GetDefaultMessage().ParentList.ParentFolder.Name;
				else
					return "";
			}
		}
				
		public string GetRecipientStringList()
		{
			System.Text.StringBuilder newstring = new System.Text.StringBuilder();

			foreach(PPE_MonitoringCacheMessage message in list.Values)
			{
				if (!message.DeliveredOrDeleted)
				{
					// Joins the recipients of undelivered messages with commas and no
					// de-duplication. For example, recipients a and then b, c give "a,b,c".
					foreach(string item in message.MessageRecipients.EmailAddressList)
					{
						if (newstring.Length > 0)
							newstring.Append(",");

						newstring.Append(item);
					}
				}
			}

			return newstring.ToString();
		}

		/// <summary>
		/// Write-only: sets the flag on every message, including delivered or deleted ones.
		/// </summary>
		public bool IsRead
		{
			set
			{
				foreach(PPE_MonitoringCacheMessage message in list.Values)
				{
					message.IsRead = value;
				}
			}
		}

		public string[] EmailPathFilenameList
		{
			get
			{
				System.Collections.ArrayList array = new System.Collections.ArrayList();

				foreach(PPE_MonitoringCacheMessage message in list.Values)
				{
					if (!message.DeliveredOrDeleted)
						array.Add(message.EmailContentPathFilename);
				}
				
				// Passing the String type makes ArrayList build a string[], so the cast succeeds
				// even when the list is empty.
				return (string[])array.ToArray(Type.GetType("System.String"));
			}
		}

		private class PPE_MonitoringCacheGroupedMessageEnumerator : MarshalByRefObject, System.Collections.IEnumerator
		{
			private PPE_MonitoringCacheGroupedMessage Item;
			private int currentLocation;
    
			public PPE_MonitoringCacheGroupedMessageEnumerator(PPE_MonitoringCacheGroupedMessage Item)
			{
				this.Item = Item;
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
					if((currentLocation>=Item.Count))
					{
						throw new InvalidOperationException("The enumerator is invalid");
					}
					return Item.GetAt(currentLocation);
				}
			}
        
			/// <summary>
			/// Starts at -1, so the first MoveNext moves to index 0. It returns false once the
			/// index reaches Count.
			/// </summary>
			public bool MoveNext()
			{
				currentLocation++;
				if(currentLocation<Item.Count)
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
			return new PPE_MonitoringCacheGroupedMessageEnumerator(this);
		}


	}
}
