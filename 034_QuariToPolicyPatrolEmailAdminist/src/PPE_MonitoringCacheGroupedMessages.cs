/*
 * Sorts cache messages into groups kept in a SortedList, keyed by the group ID that each message
 * computes for a sort column and direction. Groups therefore enumerate in key order, and each key
 * maps to one grouped-message collection. Adding a message either starts a group or joins an
 * existing one. Adding a whole collection regroups its messages one by one, using DateProcessed
 * Descending by default. A nested enumerator walks the groups by index.
 */
using System;
using System.Collections;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class PPE_MonitoringCacheGroupedMessages : MarshalByRefObject, System.Collections.IEnumerable
	{
		private System.Collections.SortedList list = null;
		
		public PPE_MonitoringCacheGroupedMessages()
		{
			list = new System.Collections.SortedList();
		}
  
		public PPE_MonitoringCacheGroupedMessage GetAt(int index)
		{
			return (PPE_MonitoringCacheGroupedMessage)list.GetByIndex(index);
		}
    
		/// <summary>
		/// Removing a group shifts every later group down one index.
		/// </summary>
		public void DeleteAt(int index)
		{
			list.RemoveAt(index);
		}
    
		public int Count
		{
			get
			{
				return list.Count;
			}
		}
		
		public PPE_MonitoringCacheGroupedMessage Add(PPE_MonitoringCacheMessage Message, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			// Messages whose GetGroupID values are equal for this column and direction end up in
			// the same group.
			string GroupKey = Message.GetGroupID(SortColumn, SortDirection);
			if (!list.ContainsKey(GroupKey))    
			{
				PPE_MonitoringCacheGroupedMessage newGroupedMessage = new PPE_MonitoringCacheGroupedMessage();
				newGroupedMessage.Add(Message);
				list.Add(GroupKey, newGroupedMessage);
				
				return newGroupedMessage;
			}
			else    
			{
				(list[GroupKey] as PPE_MonitoringCacheGroupedMessage).Add(Message);
				// The existing group is returned even when the message was a duplicate filename
				// and was not added.
				return (PPE_MonitoringCacheGroupedMessage)list[GroupKey];
			}			
		}
		
		public void Add(PPE_MonitoringCacheGroupedMessage GroupedMessage, PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			// The key comes only from the group's default message. If that key already exists, the
			// incoming group is dropped, not merged, and an empty group makes GetDefaultMessage
			// return null here.
			string GroupKey = GroupedMessage.GetDefaultMessage().GetGroupID(SortColumn, SortDirection);
			if (!list.ContainsKey(GroupKey))    
			{
				list.Add(GroupKey, GroupedMessage);
			}
		}
		
		public void Add(PPE_MonitoringCacheGroupedMessages GroupedMessages)
		{
			foreach(PPE_MonitoringCacheGroupedMessage groupedMessage in GroupedMessages)
			{
				foreach(PPE_MonitoringCacheMessage message in groupedMessage)
				{
					// Each message is regrouped individually, so the incoming groups are not kept
					// as they stand.
					Add(message, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
				}
			}
		}

		public void Add(PPE_MonitoringCacheGroupedMessages GroupedMessages, 
			PPE_MonitoringCacheSortTypeEnum SortColumn, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			foreach(PPE_MonitoringCacheGroupedMessage groupedMessage in GroupedMessages)
			{
				foreach(PPE_MonitoringCacheMessage message in groupedMessage)
				{
					Add(message, SortColumn, SortDirection);
				}
			}
		}

		private class PPE_MonitoringCacheGroupedMessagesEnumerator : MarshalByRefObject, IEnumerator
		{
			private PPE_MonitoringCacheGroupedMessages Items;
			private int currentLocation;
    
			public PPE_MonitoringCacheGroupedMessagesEnumerator(PPE_MonitoringCacheGroupedMessages Items)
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
			return new PPE_MonitoringCacheGroupedMessagesEnumerator(this);
		}
	}
}
