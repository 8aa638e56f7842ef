/*
 * Finds the default LDAP naming context through rootDSE, either for the current domain or for a
 * named server. That path then serves as the root of a subtree search that maps a mailbox alias
 * (mailNickname) to the user's mail attribute. Before the alias goes into the search filter, its
 * LDAP special characters are escaped. Lookup failures are swallowed and come back as an empty
 * string or false.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Utility library for accessing Active Directory
	/// </summary>
	public class ADUtils
	{


		/// <summary>
		/// This helper function returns the LDAP namingcontext to
		/// eliminate the need to hard-code all specific LDAP
		/// information.  
		/// </summary>
		public static string GetNamingContextEx( string szComputer )
		{
			string szNc = "";
			System.DirectoryServices.DirectoryEntry d =
				new System.DirectoryServices.DirectoryEntry();
			try 
			{
				if( szComputer == "" )
				{
					d.Path = "LDAP://rootDSE";
					szNc = "LDAP://" + 
						d.Properties["defaultNamingContext"][0].ToString() ;
				}
				else
				{
					d.Path = "LDAP://" + szComputer + "/rootDSE";
					szNc = "LDAP://" + szComputer + "/" + 
						d.Properties["defaultNamingContext"][0].ToString() ;
				}
			}
			catch
			{
				// Any failure, such as an unreachable server or a missing attribute, yields "".
				// The finally block still releases the entry.
				return "";
			}
			finally 
			{
				d.Close();
                
				d.Dispose();
			}
 
			return szNc;
		}


		public static bool FindEmailAddress(string MailboxName, out string EmailAddress)
		{
			EmailAddress = "";
			try
			{
				System.DirectoryServices.DirectorySearcher s = 
					new System.DirectoryServices.DirectorySearcher() ;
					System.DirectoryServices.DirectoryEntry de = 
						new System.DirectoryServices.DirectoryEntry();
					de.Path = GetNamingContextEx("");
					s.SearchRoot = de;
					s.SearchScope = System.DirectoryServices.SearchScope.Subtree; 
                    // The alias is escaped so that its characters cannot add or alter filter
                    // clauses.
                    s.Filter = "(&(objectClass=user)(mailNickname=" + EscapeLdapFilterValue(MailboxName) + "))" ;
                    s.PropertiesToLoad.Add("mail");
                    System.DirectoryServices.SearchResultCollection sr = s.FindAll() ; 

					// If several users share the alias, only the first result is used.
					if (sr.Count > 0)
                        EmailAddress = sr[0].Properties["mail"][0].ToString();
                    
                    
                    de.Close() ;
					s.Dispose() ;
					de.Dispose() ;
			}
			catch{}

			// Success means only that a non-empty address was found. Since exceptions are
			// swallowed above, errors also report false.
			return (EmailAddress.Length > 0) ;            
		}

		private static string EscapeLdapFilterValue(string value)
		{
			if (value == null)
				return "";

			System.Text.StringBuilder sb = new System.Text.StringBuilder() ;
			foreach (char ch in value)
			{
				// Each special character becomes a backslash plus its two-digit hex code. For
				// example, "a*b" becomes "a\2ab".
				switch (ch)
				{
					case '\\': sb.Append("\\5c"); break;
					case '*': sb.Append("\\2a"); break;
					case '(': sb.Append("\\28"); break;
					case ')': sb.Append("\\29"); break;
					case '\0': sb.Append("\\00"); break;
					default: sb.Append(ch); break;
				}
			}
			return sb.ToString() ;
		}


	}
}
