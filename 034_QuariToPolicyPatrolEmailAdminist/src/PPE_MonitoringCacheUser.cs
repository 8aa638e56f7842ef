using System;
using System.DirectoryServices;
using System.Security.Principal;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
	{
	/// <summary>
	/// Represents an Active Directory user.
	/// </summary>
	public class PPE_MonitoringCacheUser : MarshalByRefObject
		{
		private string domainname = "";
		private string email = "";
		private PPE_MonitoringCacheUserTypeEnum type = PPE_MonitoringCacheUserTypeEnum.Unspecified;
		/// <summary>
		/// Created only on first access through ProxyAddresses, so users who never use it do not
		/// allocate a collection.
		/// </summary>
		private PPE_MonitoringCacheProxyAddresses proxy = null;

		/// <summary>
		/// Initializes a new instance of the RemoteUser class, as the specified type.
		/// </summary>
		/// <param name="Type">The user type.</param>
		public PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum Type)
			{
			email = "";
			type = Type;
			}
		/// <summary>
		/// Initializes a new instance of the RemoteUser class with the specified email address and the type is unspecified.
		/// </summary>
		/// <param name="EmailAddress">The email address.</param>
		public PPE_MonitoringCacheUser(string EmailAddress)
			{
			// The address is lower-cased but not trimmed here, while PPE_MonitoringCacheUsers.Add
			// trims before it calls this.
			email = EmailAddress.ToLower();
			type = PPE_MonitoringCacheUserTypeEnum.Unspecified;
			}
		/// <summary>
		/// Initializes a new instance of the RemoteUser class with the specified email address and as the specified type.
		/// </summary>
		/// <param name="EmailAddress">The email address.</param>
		/// <param name="Type">The user type.</param>
		public PPE_MonitoringCacheUser(string EmailAddress, PPE_MonitoringCacheUserTypeEnum Type)
			{
			email = EmailAddress.ToLower();
			type = Type;
			}

		/// <summary>
		/// Gets or sets the fully qualified domain name of the user.
		/// </summary>
		public string DomainName
			{
			get { return domainname; }
			set { domainname = value; }
			}

		/// <summary>
		/// Gets or sets the users SMTP email address.
		/// </summary>
		public string EmailAddress
			{
			get { return email; }
			// The setter keeps the value as given, without lower-casing. A user already stored in
			// a PPE_MonitoringCacheUsers stays under its old key.
			set { email = value; }
			}
		/// <summary>
		/// Gets or sets the User Type.
		/// </summary>
		public PPE_MonitoringCacheUserTypeEnum Type
			{
			get { return type; }
			set { type = value; }
			}

		/// <summary>
		/// Gets an object containing a collection of other known email addresses for this user.
		/// </summary>
		public PPE_MonitoringCacheProxyAddresses ProxyAddresses
			{
			get 
				{ 
				if (proxy == null)
					{
					proxy = new PPE_MonitoringCacheProxyAddresses(this);
					}
				return proxy;
				}
			}
		}
	}
