/*
 * Collects the email addresses of Active Directory contact objects over LDAP. GetNamingContextEx
 * reads defaultNamingContext from rootDSE to build the default domain's path, optionally on a
 * named server. GetAllContactEmails falls back to that path when no root is given, then searches
 * the whole subtree. Failures come back as an empty string or false rather than an exception.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  using System;
  using System.Windows.Forms;
  using System.DirectoryServices; 
  using System.Collections;

  public class ADUtils
  {
    /// <summary>
    /// An empty szComputer means the default server; any failure, such as an unreachable server,
    /// returns "".
    /// </summary>
    public static string GetNamingContextEx( string szComputer )
    {
  		string szPath = "";
      DirectoryEntry oDEnt = new DirectoryEntry();
      try
      {
        if ( szComputer == "" )
        {
          oDEnt.Path="LDAP://rootDSE";
          szPath = "LDAP://" + oDEnt.Properties["defaultNamingContext"][0].ToString();
        }
        else
        {
          oDEnt.Path="LDAP://" + szComputer + "/rootDSE";
          szPath = "LDAP://" + szComputer + "/" +
              oDEnt.Properties["defaultNamingContext"][0].ToString();
        }
      }
      catch 
      { 
        return "";
      }
      finally
      {
        oDEnt.Close(); oDEnt.Dispose();
      }
		return szPath;
    }
    public static bool GetAllContactEmails(string Root, out string[] EmailAddresses)
    {
      EmailAddresses = new string[0];

      try
      {
        ArrayList Emails = new ArrayList();
        DirectorySearcher oDS = new DirectorySearcher();
        DirectoryEntry oDEnt = new DirectoryEntry();
                
        if (Root.Length > 0)
        {
          if (!Root.StartsWith("LDAP://"))
          {
            oDEnt.Path = "LDAP://";
          }
          oDEnt.Path += Root;
        }
        else
        {
          oDEnt.Path = GetNamingContextEx("");
        }

        oDS.SearchRoot = oDEnt;
        oDS.SearchScope = SearchScope.Subtree;
        oDS.Filter = "(&(objectClass=contact)(mail=*))";
        oDS.PropertiesToLoad.Add("mail");

        SearchResultCollection oSRC = oDS.FindAll();

        foreach( SearchResult oSR in oSRC )
        {
          if (oSR.Properties.Contains("mail"))
          {
            foreach (String email in oSR.Properties["mail"])
            {
              // ArrayList.Contains compares case-sensitively, so only exact repeats are dropped,
              // keeping first-seen order.
              if (!Emails.Contains(email))
              {
                Emails.Add(email);
              }
            }
          }
        }
        oDEnt.Close();

        oDS.Dispose();
        oDEnt.Dispose();

        EmailAddresses = (String[])(Emails.ToArray(System.Type.GetType("System.String")));
      }
      catch
      {
        // On any exception, EmailAddresses stays an empty array.
        return false;
      }

      return true;
    }

  }
}
