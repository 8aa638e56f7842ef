/*
 * Looks up Active Directory objects over LDAP and reads their attributes with
 * System.DirectoryServices. GetNamingContextEx resolves the domain root from rootDSE, and both
 * FindNew… methods search the subtree under that root. The other methods bind to a given path and
 * walk its links: memberOf to groups, manager to a user, and a database's parent chain up to its
 * Exchange server. Every public method catches all exceptions, so a failure shows up only as
 * false, an empty out value, or a partly filled table.
 */
using System;
using System.Collections;
using System.DirectoryServices;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils {
    public class ADUtils {

        /// <summary>
        /// Replaces backslash, asterisk, parentheses and NUL with a backslash and two hex digits,
        /// so a name such as "a*b" becomes "a\2ab" and matches literally. A null input comes back
        /// as null.
        /// </summary>
        private static string EscapeLdapFilterValue(string value) {
            if (value==null) return value;
            System.Text.StringBuilder sb=new System.Text.StringBuilder();
            foreach(char ch in value) {
                switch(ch) {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(ch); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Searches for a group whose cn starts with szName, has no mail value, and whose
        /// distinguishedName starts with szDnPrefix. The first such result ends the loop and
        /// becomes NewPath.
        /// </summary>
        public static bool FindNewNonEmailADGroupPath(string ComputerName, string szDnPrefix, string szName, out string NewPath) {
            NewPath="";
            try {
                DirectorySearcher ADSearcher=new DirectorySearcher();
                DirectoryEntry   ADEntry=new DirectoryEntry();
                // If GetNamingContextEx fails, it returns an empty string, and that becomes the
                // search root path here.
                ADEntry.Path=GetNamingContextEx(ComputerName);
                ADSearcher.SearchRoot=ADEntry;
                ADSearcher.SearchScope=SearchScope.Subtree;  // No need to leave OU
                // Only the name is escaped, and the trailing asterisk is left as a wildcard, so
                // "Sales" also matches "Sales-EU". A null name leaves only the wildcard, so any
                // group cn matches.
                ADSearcher.Filter = "(&(objectClass=group)(cn="+EscapeLdapFilterValue(szName)+"*))";
                SearchResultCollection colSearch = ADSearcher.FindAll();
                string emailaddress;
                foreach(SearchResult result in colSearch) {
                    emailaddress="";
                    if (result.Properties.Contains("mail"))
                        emailaddress = result.Properties["mail"][0].ToString();
                    if (emailaddress.Length==0 && result.Properties.Contains("distinguishedName")) {
                        // ToLower on both sides makes the prefix test case-insensitive. A null
                        // szDnPrefix throws here, and the catch below turns that into a false
                        // result.
                        if (result.Properties["distinguishedName"][0].ToString().ToLower().StartsWith(szDnPrefix.ToLower())) {
                            NewPath=result.Path;
                            break;
                        }
                    }
                } // FOREACH

                ADEntry.Close();
                ADSearcher.Dispose();
                ADEntry.Dispose();
            } // TRY
            catch {}
            // The result is true only when a path was recorded. A search or bind error leaves
            // NewPath empty.
            return (NewPath.Length>0);
        }

        /// <summary>
        /// Finds a user, public folder, contact or group whose mail equals EmailAddress exactly,
        /// after escaping. NewPath is the path of the first result in the returned collection.
        /// </summary>
        public static bool FindNewADObjectPath(string ComputerName, string EmailAddress, out string NewPath) {
            NewPath="";
            try {
                DirectorySearcher ADSearcher=new DirectorySearcher();
                DirectoryEntry   ADEntry=new DirectoryEntry();
                ADEntry.Path=GetNamingContextEx(ComputerName);
                ADSearcher.SearchRoot=ADEntry;
                ADSearcher.SearchScope=SearchScope.Subtree;  // No need to leave OU
                ADSearcher.Filter = "(&(|(objectClass=user)(objectClass=publicFolder)(objectClass=contact)(objectClass=group))(mail="+EscapeLdapFilterValue(EmailAddress)+"))";
                SearchResultCollection colSearch = ADSearcher.FindAll();
                if (colSearch.Count>0) {
                    NewPath=colSearch[0].Path;
                }        
                ADEntry.Close();
                ADSearcher.Dispose();
                ADEntry.Dispose();
            } // TRY
            catch {}
            return (NewPath.Length>0);
        }


        /// <summary>
        /// Starts at the mailbox database entry and climbs through its parents to the nearest
        /// msExchExchangeServer entry. It then returns the host part of that entry's TCP network
        /// address.
        /// </summary>
        public static bool GetMbxServerName(string ComputerName, string PathToHomeDB, out string MbxServerName) {
            bool bSuccess=false;
            MbxServerName="";
            try {
                DirectoryEntry DomainEntry=new DirectoryEntry("LDAP://" + ((ComputerName.Length>0)?(ComputerName + "/"):"") + PathToHomeDB);
                do {
                    // Active Directory lists objectClass from the most general class to the most
                    // specific, so the last value is the entry's actual class.
                    if (DomainEntry.Properties["objectClass"][DomainEntry.Properties["objectClass"].Count-1].ToString().Equals("msExchExchangeServer")) {
                        DomainEntry.RefreshCache(new string[] {"networkAddress"});
                        if (DomainEntry.Properties.Contains("networkAddress")) {
                            foreach(string value in DomainEntry.Properties["networkAddress"]) {
                                // The prefix test ignores case. For "ncacn_ip_tcp:host01" the name
                                // is "host01", and the first matching value wins.
                                if (value.ToLower().StartsWith("ncacn_ip_tcp:")) {
                                    MbxServerName=value.Substring("ncacn_ip_tcp:".Length);
                                    bSuccess=true;
                                    break;
                                }
                            }
                        }
                        DomainEntry.Close();
                        DomainEntry.Dispose();                        
                        break;
                    }
                    else DomainEntry=DomainEntry.Parent;
                } while (DomainEntry!=null);
            } // TRY
            catch {}
            return bSuccess;
        }


        public static string GetNamingContextEx(string szComputer) {
            string szNamingContext="";
            DirectoryEntry root = new DirectoryEntry();
            try {
                // An empty name uses a serverless bind. A null name does not equal "", so it takes
                // the else branch.
                if (szComputer=="") {
                    root.Path = "LDAP://rootDSE";
                    szNamingContext="LDAP://" + root.Properties["defaultNamingContext"][0].ToString();
                }
                else {
                    root.Path = "LDAP://" + szComputer + "/rootDSE";
                    szNamingContext="LDAP://" + szComputer + "/" + root.Properties["defaultNamingContext"][0].ToString();
                }
            } // try
            catch {
                return "";
            }
            finally {
                root.Close();
                root.Dispose();
            }
            return szNamingContext;
        }
        
        /// <summary>
        /// GetObjectGroups - Return groups in which current user is a member.
        /// Return as hashtable keyed by lowercase group name
        /// </summary>
        public static void GetObjectGroups(string ComputerName, string PathToUserObject, Hashtable groupList, Hashtable excludeList, string Type) {
            try {
                // Get NTDOMAIN for groups section
                ActiveDs.ADSystemInfo ADSysInfo=new ActiveDs.ADSystemInfoClass();
                // The domain DNS name is used only to build the DOMAIN\samAccountName value in
                // slot 3.
                string domainName=ADSysInfo.DomainDNSName;

                // Get reference to Domain-level AD object for current user object (supports mail attr)
                DirectoryEntry DomainEntry=new DirectoryEntry(PathToUserObject);
                DomainEntry.RefreshCache(new string[] {"memberOf"});
                if (DomainEntry.Properties.Contains("memberOf")) {
                    // memberOf lists only the groups the object belongs to directly. Groups nested
                    // inside them are not added.
                    for(int count=0; count<DomainEntry.Properties["memberOf"].Count;count++) {
                        string PathToGroupObject=("LDAP://" + ((ComputerName.Length>0)?(ComputerName + "/"):"") + DomainEntry.Properties["memberOf"][count].ToString());
                        DirectoryEntry GroupItems=new DirectoryEntry(PathToGroupObject);
                        GroupItems.RefreshCache(new string[] {"objectClass", "displayName", "distinguishedName", "cn", "mail"});
                        // Do not add if mail attribute exists - indicates group rather than mail distro
                        if (!GroupItems.Properties.Contains("mail") && GroupItems.Properties.Contains("objectClass") && GroupItems.Properties.Contains("distinguishedName")) {
                            if (GroupItems.Properties.Contains("displayName") || GroupItems.Properties.Contains("cn")) {
                                string ValueData="";
                                if (GroupItems.Properties.Contains("displayName")) {
                                    ValueData=GroupItems.Properties["displayName"][0].ToString();
                                }
                                else {
                                    ValueData=GroupItems.Properties["cn"][0].ToString();
                                }
                                // Keys are the lowercased name, so two groups whose names differ
                                // only in case keep just the first one. Names already in
                                // excludeList are never added.
                                if (!groupList.ContainsKey(ValueData.ToLower()) && !excludeList.ContainsKey(ValueData.ToLower())) {
                                    // The slots hold: 0 the most specific class, 1 the display
                                    // name or cn, 2 empty, 3 DOMAIN\sam when known and null
                                    // otherwise, 4 the caller's Type, 5 the LDAP path.
                                    string [] groupInfo=new string[6];
                                    groupInfo[0]=GroupItems.Properties["objectClass"][GroupItems.Properties["objectClass"].Count-1].ToString();
                                    groupInfo[1]=ValueData;
                                    groupInfo[2]="";
                                    if (GroupItems.Properties.Contains("samAccountName") && domainName.Length>0) {
                                        groupInfo[3]=domainName + "\\" + GroupItems.Properties["samAccountName"][0].ToString();
                                    }
                                    groupInfo[4]=Type;
                                    groupInfo[5]=GroupItems.Path;
                                    // If an exception occurs partway through the loop, the
                                    // remaining groups are skipped, but the entries added before
                                    // it stay in groupList.
                                    groupList.Add(ValueData.ToLower(),groupInfo);
                                }
                            } // END IF (weird types of groups with different cases for 'cn'
                        } // END IF
                        GroupItems.Close();
                        GroupItems.Dispose();
                    } // END FOR
                } // END IF (memberOf found)
                DomainEntry.Close();
                DomainEntry.Dispose();
            }
            catch {}
        }


        /// <summary>
        /// The manager attribute holds a DN, which is bound relative to ComputerName in the same
        /// way as in GetMbxServerName.
        /// </summary>
        public static bool GetManagerNameAndEmail(string ComputerName, string PathToUserObject, out string ManagerName, out string ManagerEmail) {
            bool bSuccess=false;
            ManagerName="";
            ManagerEmail="";
            try {
                // Get reference to Domain-level AD object for current user object (supports mail attr)
                DirectoryEntry UserEntry=new DirectoryEntry(PathToUserObject);
                UserEntry.RefreshCache(new string[] {"manager"});
                if (UserEntry.Properties.Contains("manager")) {
                    DirectoryEntry ManagerEntry=new DirectoryEntry("LDAP://" + ((ComputerName.Length>0)?(ComputerName + "/"):"") + UserEntry.Properties["manager"][0].ToString());
                    ManagerEntry.RefreshCache(new string[] {"mail", "displayName"});
                    // Both displayName and mail must be present. Otherwise both outputs stay empty
                    // and the method returns false.
                    if (ManagerEntry.Properties.Contains("displayName") && ManagerEntry.Properties.Contains("mail")) {
                        ManagerName=ManagerEntry.Properties["displayName"][0].ToString();
                        ManagerEmail=ManagerEntry.Properties["mail"][0].ToString(); 
                        bSuccess=true;
                    }
                    ManagerEntry.Close();
                    ManagerEntry.Dispose();
                }
                UserEntry.Close();
                UserEntry.Dispose();
            }
            catch {}
            return bSuccess;
        }


        /// <summary>
        /// Reading a property forces the bind. A missing object, a null value, or any other error
        /// ends in the catch and returns false.
        /// </summary>
        public static bool ADObjectExists(string PathToUserObject) {
            try {
                DirectoryEntry TestUserEntry=new DirectoryEntry(PathToUserObject);
                if (TestUserEntry.Properties["objectClass"].Value.ToString().Length>0) {
                    return true;
                }
            }
            catch {}
            return false;
        }

    }
}
