/*
 * Holds one administration user's name, admin flag, numeric ID and email address. The constructor
 * sets all four values. Afterwards only IsAdmin can be changed; the other three are read-only.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Summary description for PP_AdminUser.
	/// </summary>
	public class PP_AdminUser
	{
		private string g_user = "";
		private bool g_isadmin = false;
		private int g_userid = 0;
		private string g_email = "";
		//----------------------------------------------------------------------------------------------------
		public PP_AdminUser(string Username,bool IsAdmin,int UserID,string EmailAddress)
		{
			g_user = Username;
			g_isadmin = IsAdmin;
			g_userid = UserID;
			g_email = EmailAddress;
		}
		//----------------------------------------------------------------------------------------------------
		public string Username
		{
			get {return(g_user);}
		}
		//----------------------------------------------------------------------------------------------------
		public bool IsAdmin
		{
			get {return(g_isadmin);}
			// The only writable value, so a caller can raise or drop admin rights on an existing
			// instance.
			set {g_isadmin = value;}
		}
		//----------------------------------------------------------------------------------------------------
		public int UserID
		{
			get {return(g_userid);}
		}
		//----------------------------------------------------------------------------------------------------
		public string EmailAddress
		{
			get {return(g_email);}
		}
		//----------------------------------------------------------------------------------------------------
	}
}
