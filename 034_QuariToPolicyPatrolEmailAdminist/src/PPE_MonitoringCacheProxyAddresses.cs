using System;
using System.Collections;
using System.DirectoryServices;
using System.Security.Principal;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
	{
	/// <summary>
	/// Contains a collection of remoted proxy addresses.
	/// </summary>
	public class PPE_MonitoringCacheProxyAddresses : MarshalByRefObject, IEnumerable
		{
		private PPE_MonitoringCacheUser user = null;
		private SortedList list = null;

		/// <summary>
		/// Initializes a new instance of the RemoteProxyAddresses class.
		/// </summary>
		public PPE_MonitoringCacheProxyAddresses()
			{
			// Key and value are the same lower-cased, trimmed address, so entries are ordered and
			// compared without regard to case.
			list = new SortedList();
			}

		/// <summary>
		/// Initializes a new instance of the RemoteProxyAddresses class, owned by the specified user,
		/// </summary>
		/// <param name="user">The parent owner of this proxy addresses.</param>
		public PPE_MonitoringCacheProxyAddresses(PPE_MonitoringCacheUser user)
			{
			this.user = user;
			list = new SortedList();
			}


		/// <summary>
		/// Gets a string representing an e-mail address at a specified index.
		/// </summary>
		/// <param name="index">The index of the e-mail address you want to get.</param>
		/// <returns>A string representing an email address</returns>
		public string GetAt(int index)
			{
			return (string) list.GetByIndex(index);
			}
			
		/// <summary>
		/// Gets a string representing an e-mail address.
		/// </summary>
		/// <param name="EmailAddress">The e-mail address, in any format.</param>
		/// <returns></returns>
		public string Get(string EmailAddress)
			{
			// Lookups lower-case the address but do not trim it, while Add trims, so an address
			// with surrounding spaces is not found.
			if (list.ContainsKey(EmailAddress.ToLower())) 
				{
				return (string) list[EmailAddress.ToLower()];
				}
			return null;
			}

		/// <summary>
		/// Clears all proxy addresses from the collection.
		/// </summary>
		public void Clear()
			{
			list.Clear();
			}

		/// <summary>
		/// Gets the number of proxy addresses in the collection.
		/// </summary>
		public int Count
			{
			get { return list.Count; }
			}

		/// <summary>
		/// Adds a new proxy address to this collection.
		/// </summary>
		/// <param name="EmailAddress">The e-mail address to add, in any format.</param>
		public void Add(string EmailAddress)
			{
			EmailAddress = EmailAddress.ToLower().Trim();

			// Duplicates, judged after lower-casing and trimming, are ignored without any error.
			if (!list.ContainsKey(EmailAddress)) 
				{
				list.Add(EmailAddress, EmailAddress);
				}
			}

		/// <summary>
		/// Checks if the collection contains a specified proxy address within it.
		/// </summary>
		/// <param name="EmailAddress">The e-mail address to check, in any format.</param>
		/// <returns>A boolean value, true if the e-mail address for the specified user exists, false if it does not.</returns>
		public bool Contains(string EmailAddress)
			{
			return list.ContainsKey(EmailAddress.ToLower());
			}

		/// <summary>
		/// Removes a proxy addresses from the collection.
		/// </summary>
		/// <param name="EmailAddress">The e-mail address to remove, in any format.</param>
		public void Remove(string EmailAddress)
			{
			if (list.ContainsKey(EmailAddress.ToLower()))
				{
				list.Remove(EmailAddress.ToLower());
				}
			}

		/// <summary>
		/// Gets or sets the parent user object that the collection belongs to.
		/// </summary>
		public PPE_MonitoringCacheUser ParentUser
			{
			get { return user; }
			set { user = value; }
			}



		#region IEnumerable Members

		public IEnumerator GetEnumerator()
			{
			return new PPE_MonitoringCacheProxyAddressesEnumerator(this);
			}

		#endregion
		#region PPE_MonitoringCacheProxyAddressesEnumerator

		/// <summary>
		/// Custom remote enumerator for the PP_MonitoringCacheProxyAddresses class.
		/// </summary>
		private class PPE_MonitoringCacheProxyAddressesEnumerator : MarshalByRefObject, IEnumerator
			{
			private PPE_MonitoringCacheProxyAddresses Items;
			private int currentLocation;

			/// <summary>
			/// Initializes a new instance.
			/// </summary>
			/// <param name="Items">The items collection to iterate over.</param>
			public PPE_MonitoringCacheProxyAddressesEnumerator(PPE_MonitoringCacheProxyAddresses Items)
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
					// As with the other enumerators, a position of -1 before MoveNext gets past
					// this check and then fails in GetAt.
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
