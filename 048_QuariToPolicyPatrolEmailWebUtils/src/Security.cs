/*
 * Checks Windows credentials and encrypts or decrypts short strings. Authenticate first confirms
 * the password through AuthUser, which uses the netapi32 password-change call, then performs a
 * network logon to learn whether the account is in the local Administrators role. EncryptString
 * and DecryptString share the static key and iv with RijndaelManaged and base64 text, and
 * DataUtils decrypts admin descriptors from its data files this way.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.IO;

namespace QuariTo.PolicyPatrol.Email.Web.Utils
{
	#region Security

	/// <summary>
	/// Summary description for Security.
	/// </summary>
	public class Security
	{



		#region class level variables

		/// <summary>
		/// 32 bytes make a 256-bit key; the 16-byte iv matches RijndaelManaged's default 128-bit
		/// block.
		/// </summary>
		private static byte[] key = {

			(byte)0x00,(byte)0x00,(byte)0x00,(byte)0x00,
			(byte)0x00,(byte)0x00,(byte)0x00,(byte)0x00,
			(byte)0x00,(byte)0x00,(byte)0x00,(byte)0x00,
			(byte)0x00,(byte)0x00,(byte)0x00,(byte)0x00,
			(byte)0x00,(byte)0x00,(byte)0x00,(byte)0x00,
			(byte)0x00,(byte)0x00,(byte)0x00,(byte)0x00,
			(byte)0x00,(byte)0x00,(byte)0x00,(byte)0x00,
			(byte)0x00,(byte)0x00,(byte)0x00,(byte)0x00 

		};

		private static byte[] iv = {

			(byte)0x00,(byte)0x00,(byte)0x00,(byte)0x00,
			(byte)0x00,(byte)0x00,(byte)0x00,(byte)0x00,
			(byte)0x00,(byte)0x00,(byte)0x00,(byte)0x00,
			(byte)0x00,(byte)0x00,(byte)0x00,(byte)0x00 

		};



		#region dll functions

		[DllImport("netapi32.dll",CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall, SetLastError=true)]
		private static extern uint NetUserChangePassword(
			[MarshalAs(UnmanagedType.LPWStr)] string domainname, 
			[MarshalAs(UnmanagedType.LPWStr)] string username, 
			[MarshalAs(UnmanagedType.LPWStr)] string oldpassword, 
			[MarshalAs(UnmanagedType.LPWStr)] string newpassword);


		private static uint NERR_PasswordCantChange		= 2243; //cannot change password
		private static uint NERR_PasswordHistConflict	= 2244; // password matches one in password history list
		private static uint NERR_PasswordTooShort		= 2245; // password does not meet minimum length requirements
		private static uint NERR_PasswordTooRecent		= 2246; // cannot change password because minimum password age not exceeded

		[DllImport("advapi32.dll", CharSet=CharSet.Unicode, SetLastError=true)]
		private static extern bool LogonUser(string username, string domain, string password, int logonType, int logonProvider, out IntPtr token);

		[DllImport("kernel32.dll", SetLastError=true)]
		private static extern bool CloseHandle(IntPtr handle);

		/// <summary>
		/// This logon type is used only to get a token whose group membership can be tested.
		/// </summary>
		private const int LOGON32_LOGON_NETWORK		= 3;
		private const int LOGON32_PROVIDER_DEFAULT	= 0;
		#endregion

		#endregion


		#region Authentication

		public static bool Authenticate(string UserName, string Password, out bool IsAdmin)
		{
			IsAdmin = false;

			// A user name without a backslash makes AuthUser fail, so sep below is always zero or
			// more.
			if (!AuthUser(UserName, Password))
			{
				return false;
			}

			int sep = UserName.IndexOf(@"\");
			IntPtr token;
			// If the logon fails after AuthUser succeeded, the user still counts as authenticated
			// but IsAdmin stays false.
			if (!LogonUser(UserName.Substring(sep + 1), UserName.Substring(0, sep), Password, LOGON32_LOGON_NETWORK, LOGON32_PROVIDER_DEFAULT, out token))
			{
				return true;
			}

			try
			{
				WindowsIdentity user = new WindowsIdentity(token);
				WindowsPrincipal principal = new WindowsPrincipal(user); 

				// IsAdmin reflects membership of the built-in Administrators group on the machine
				// running this code, not the Policy Patrol admin list.
				IsAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
			}
			finally
			{
				CloseHandle(token);
			}
						
			return true;
		}

		private static bool AuthUser(string strUserName, string strUserPwd)
		{
			try
			{

				
				string strDomain   	= strUserName.Substring(0, strUserName.IndexOf(@"\"));
				string strUsername 	= strUserName.Substring(strUserName.IndexOf(@"\")+1);

				// Setting the password to its current value succeeds, or fails with one of the
				// policy codes above, only when the old password is correct. The call therefore
				// works as a credential check and leaves the password as it was.
				uint ret = NetUserChangePassword(strDomain, strUsername, strUserPwd, strUserPwd);

				//generic success code
				if (ret == 0) return true;

				//correct password but password has restrictions (i.e. is okay)
				if ((ret == NERR_PasswordCantChange) || 
					(ret == NERR_PasswordHistConflict) ||
					(ret == NERR_PasswordTooShort) ||
					(ret == NERR_PasswordTooRecent))
					return true;

				// Any other return code counts as a rejected login.
				return false;
			}
			catch
			{
				return false;
			}

		}


		#endregion AUTHENTICATION

		#region Encryption

		/// <summary>
		/// Decrypt a string and return it as a string
		/// </summary>
		/// <param name="src"></param>
		/// <returns></returns>
		public static string DecryptString(string src)
		{
			try
			{
				//get bytes from base64 encoded string
				byte[] data = Convert.FromBase64String(src);

				//decode byte data
				byte[] plainText = new byte[data.Length];

				RijndaelManaged myRijndael = new RijndaelManaged();

				MemoryStream memStreamDecrypt		= new MemoryStream(data);

				// Decrypting data from a cryptographic stream.  
				CryptoStream encStreamDecrypt = new CryptoStream(memStreamDecrypt, myRijndael.CreateDecryptor(key, iv), CryptoStreamMode.Read);

				try
				{
					// A single Read fills at most data.Length bytes. Errors from reading or
					// flushing are swallowed, and whatever was decrypted is used.
					encStreamDecrypt.Read(plainText, 0, plainText.Length);
					encStreamDecrypt.FlushFinalBlock();
				}
				catch 
				{
				}
				finally
				{
					memStreamDecrypt.Close();
					encStreamDecrypt.Close();
				}

				// Strip the zero padding from the decrypted plaintext.  
				StringBuilder cleanText = new StringBuilder();

				// The buffer is sized to the ciphertext, so its unused tail stays zero and is
				// dropped here; a 5-character string encrypts to 16 bytes and decrypts to 5
				// characters plus 11 zeros. Each byte becomes one char, to match the ASCII bytes
				// written by EncryptString.
				for(int i = 0; i < plainText.Length; i++)
				{
					if (plainText[i] != (byte)0)
					{
						cleanText.Append((char)plainText[i]);
					}
				}

				return cleanText.ToString();
			}
			catch
			{
				// Bad base64 or any other failure gives an empty string instead of an exception.
				return "";
			}
		}

		/// <summary>
		/// Encrypt a string and return it as a base64 encoded string
		/// </summary>
		/// <param name="src"></param>
		/// <returns></returns>
		public static string EncryptString(string src)
		{
			// ASCII encoding turns any character outside that range into '?' before encryption.
			byte[] plainText = System.Text.Encoding.ASCII.GetBytes(src.ToCharArray());

			//encode the data into a base64 encrypted string
			byte[] encrypted = new byte[0];

			MemoryStream myStream = new MemoryStream();

			RijndaelManaged myRijndael = new RijndaelManaged();

			CryptoStream encStream = new CryptoStream(myStream, myRijndael.CreateEncryptor(key, iv), CryptoStreamMode.Write);

			try
			{
				encStream.Write(plainText, 0, plainText.Length);
				encStream.FlushFinalBlock();

				encrypted = myStream.ToArray();
			}
			finally
			{
				myStream.Close();
				encStream.Close();
			}

			return Convert.ToBase64String(encrypted);
		}

		#endregion //Encryption




	}
	#endregion Security

}
