using System;
using System.Collections;
using System.DirectoryServices;
using System.Security.Principal;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
	{
	/// <summary>
	/// Contains a collection of remoted users.
	/// </summary>
	public class PPE_MonitoringCacheUsers : MarshalByRefObject, IEnumerable
		{
		private PPE_MonitoringCacheSortDirectionEnum sortdir;
		/// <summary>
		/// Keyed by the lower-cased, trimmed primary address. Alternate addresses are found only by
		/// scanning each user's ProxyAddresses.
		/// </summary>
		private SortedList list = null;

		/// <summary>
		/// Initializes a new instance of the RemoteUsers class.
		/// </summary>
		public PPE_MonitoringCacheUsers()
			{
			list = new SortedList();
			sortdir = PPE_MonitoringCacheSortDirectionEnum.Ascending;
			}
	
		/// <summary>
		/// Gets the user at a specified index.
		/// </summary>
		/// <param name="index">The index of the user you wish to return.</param>
		/// <returns>A RemoteUser object representing a user or distribution group.</returns>
		public PPE_MonitoringCacheUser GetAt(int index)
			{
			return (PPE_MonitoringCacheUser) list.GetByIndex(index);
			}
		/// <summary>
		/// Gets the user with the specified email address.
		/// </summary>
		/// <param name="EmailAddress">The email address in any part of the collection.</param>
		/// <returns>A RemoteUser object representing a user or distribution group.</returns>
		public PPE_MonitoringCacheUser Get(string EmailAddress)
			{
			if (list.ContainsKey(EmailAddress.ToLower())) 
				{
				return (PPE_MonitoringCacheUser) list[EmailAddress.ToLower()];
				}

			// When the primary key does not match, this scans every user's alternate addresses, so
			// a miss costs one lookup per user.
			foreach(PPE_MonitoringCacheUser user in this)
				{
				if (user.ProxyAddresses.Contains(EmailAddress.ToLower()))
					{
					return user;
					}
				}

			return null;
			}
		/// <summary>
		/// Clears all remoted users from this collection.
		/// </summary>
		public void Clear()
			{
			list.Clear();
			}

		/// <summary>
		/// Gets all remoted users in this collection as a comma delmited string.
		/// </summary>
		public string EmailAddresses
			{
			get 
				{ 
				string strlist = "";
				// Always in ascending key order, whatever SortDirection is set to.
				foreach(PPE_MonitoringCacheUser user in list.Values)
					{
					if (strlist.Length > 0) { strlist +=","; }
					strlist += user.EmailAddress;
					}

				return strlist;
				}
			}

		/// <summary>
		/// Gets a list of all email addresses held within this collection.
		/// </summary>
		public string[] EmailAddressList
			{
			get 
				{
				// Also always ascending, because GetAt indexes the list directly.
				string[] emaillist = new string[list.Count];
				for(int i=0; i< emaillist.Length; i++)
					{
					emaillist[i] = GetAt(i).EmailAddress;
					}

				return emaillist;
				}
			}

		/// <summary>
		/// Gets the number of users within this collection.
		/// </summary>
		public int Count
			{
			get { return list.Count; }
			}
		
		/// <summary>
		/// Adds a new user with the specified email address and of the specified type into this collection.
		/// </summary>
		/// <param name="EmailAddress">The email address for the new user.</param>
		/// <param name="Type">The type of the new user.</param>
		/// <returns>A RemoteUser object representing the user.</returns>
		public PPE_MonitoringCacheUser Add(string EmailAddress, PPE_MonitoringCacheUserTypeEnum Type)
			{
			EmailAddress = EmailAddress.ToLower().Trim();

			if (!list.ContainsKey(EmailAddress)) 
				{
				PPE_MonitoringCacheUser user = new PPE_MonitoringCacheUser(EmailAddress, Type);
				list.Add(EmailAddress, user);
				return user;
				}
			else
				{
				PPE_MonitoringCacheUser user = (PPE_MonitoringCacheUser)list[EmailAddress];
				return user;
				}
			}

		/// <summary>
		/// Adds a new user with the specified email address, domain name and of the specified type into this collection.
		/// </summary>
		/// <param name="EmailAddress">The email address for the new user.</param>
		/// <param name="DomainName">The fully qualified domain name for a user.</param>
		/// <param name="Type">The type of the new user.</param>
		/// <returns>A RemoteUser object representing the user.</returns>
		public PPE_MonitoringCacheUser Add(string EmailAddress, string DomainName, PPE_MonitoringCacheUserTypeEnum Type)
			{
			EmailAddress = EmailAddress.ToLower().Trim();

			if (!list.ContainsKey(EmailAddress)) 
				{
				PPE_MonitoringCacheUser user = new PPE_MonitoringCacheUser(EmailAddress, Type);
				user.DomainName = DomainName;
				list.Add(EmailAddress, user);
				return user;
				}
			else
				{
				PPE_MonitoringCacheUser user = (PPE_MonitoringCacheUser)list[EmailAddress];
				return user;
				}
			}

		/// <summary>
		/// Adds a RemoteUser object into the collection.
		/// </summary>
		/// <param name="NewUser">The user to add.</param>
		/// <returns>A RemoteUser object representing the user.</returns>
		public PPE_MonitoringCacheUser Add(PPE_MonitoringCacheUser NewUser)
			{
			// This keys the user by the lower-cased, trimmed address. If
			// it is already present, the existing user is returned and NewUser is not added.
			string key = NewUser.EmailAddress.ToLower().Trim();
			if (!list.ContainsKey(key))
				{
				list.Add(key, NewUser);
				return NewUser;
				}
			else
				{
				PPE_MonitoringCacheUser user = (PPE_MonitoringCacheUser)list[key];
				return user;
				}
			}
		

		/// <summary>
		/// Checks if the collection contains a specified e-mail address within it.
		/// </summary>
		/// <param name="EmailAddress">The e-mail address to check, in any format.</param>
		/// <returns>A boolean value, true if the e-mail address for the specified user exists, false if it does not.</returns>
		public bool Contains(string EmailAddress)
			{
			if (list.ContainsKey(EmailAddress.ToLower())) 
				{
				return true;
				}
			
			foreach(PPE_MonitoringCacheUser user in this)
				{
				if (user.ProxyAddresses.Contains(EmailAddress.ToLower()))
					{
					return true;
					}
				}
			return false;
			}

		/// <summary>
		/// Checks if the collection contains the specified user within it.
		/// </summary>
		/// <param name="User">The user to check.</param>
		/// <returns>A boolean value, true if the user exists in any fashion, false if it does not.</returns>
		public bool Contains(PPE_MonitoringCacheUser User)
			{
			// An everyone-type user matches any collection, even an empty one.
			if (User.Type == PPE_MonitoringCacheUserTypeEnum.EveryoneAddress) { return true; } // everyone always is included

			// make sure of the primary e-mail accounts existence
			if (Contains(User.EmailAddress)) { return true; }

			if (User.ProxyAddresses.Count > 0)
				{
				foreach(string addr in User.ProxyAddresses)
					{
					// This string overload also checks every user's alternate addresses, so each
					// proxy address costs a full scan.
					if (Contains(addr))
						{
						return true;
						}
					}
				}

			return false;
			}

		/// <summary>
		/// Checks if the collection contains the specified user list.
		/// </summary>
		/// <param name="UserList">The user list to check within the collection..</param>
		/// <returns>A boolean value, true if the user exists in any fashion, false if it does not.</returns>
		public bool Contains(PPE_MonitoringCacheUsers UserList)
			{
			// Returns true when any single user matches, not only when all of them do. An empty
			// list gives false.
			foreach(PPE_MonitoringCacheUser u in UserList)
				{
				if (Contains(u)) { return true; }
				}
			
			return false;
			}


		/// <summary>
		/// Removes a RemoteUser from the collection by email address.
		/// </summary>
		/// <param name="EmailAddress">The email address to search in any available collection and remove.</param>
		public void Remove(string EmailAddress)
			{
			// Get can resolve an alternate address, so removing by a proxy address deletes its
			// owning user.
			PPE_MonitoringCacheUser user = this.Get(EmailAddress);
			if (user != null)
				{
				list.Remove(user.EmailAddress.ToLower().Trim());
				}
			}

		/// <summary>
		/// Sets the sort direction for enumerations.
		/// </summary>
		public PPE_MonitoringCacheSortDirectionEnum SortDirection
			{
			get { return sortdir; }
			set { sortdir = value; }
			}





		#region IEnumerable Members

		public IEnumerator GetEnumerator()
			{
			return new PPE_MonitoringCacheUsersEnumerator(this);
			}

		#endregion
		#region PPE_MonitoringCacheUsersEnumerator

		/// <summary>
		/// Custom remote enumerator for the PP_MonitoringCacheUsers class.
		/// </summary>
		private class PPE_MonitoringCacheUsersEnumerator : MarshalByRefObject, IEnumerator
			{
			private PPE_MonitoringCacheUsers Items;
			private int currentLocation;

			/// <summary>
			/// Initializes a new instance.
			/// </summary>
			/// <param name="Items">The items collection to iterate over.</param>
			public PPE_MonitoringCacheUsersEnumerator(PPE_MonitoringCacheUsers Items)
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
					if (currentLocation >= Items.Count)
						{
						throw new InvalidOperationException("The enumerator is invalid");
						}
					
					if (Items.SortDirection == PPE_MonitoringCacheSortDirectionEnum.Ascending)
						{
						return Items.GetAt(currentLocation);
						}
					else
						{
						// In descending order the position is mirrored. With 5 users, position 0
						// reads index 4 and position 4 reads index 0.
						return Items.GetAt(Items.Count - currentLocation - 1);
						}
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
