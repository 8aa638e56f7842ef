/*
 * Checks Windows credentials and whether the account is in the built-in Administrators role, and
 * encrypts or decrypts short strings with Rijndael to and from Base64. Authenticate first
 * validates the password with AuthUser's change-password call, then logs on with LogonUser to read
 * the token's group membership. EncryptString and DecryptString share the static key and IV
 * fields, so each reverses the other only while those arrays hold the same bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils {
    public class Security
    {
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern uint NetUserChangePassword(
        [MarshalAs(UnmanagedType.LPWStr)]   string domainname,
        [MarshalAs(UnmanagedType.LPWStr)]   string username,
        [MarshalAs(UnmanagedType.LPWStr)]   string oldpassword,
        [MarshalAs(UnmanagedType.LPWStr)]   string newpassword);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out IntPtr phToken);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        public static bool Authenticate(string UserName, string Password, out bool IsAdmin)
        {
            IsAdmin = false;

            if (!AuthUser(UserName, Password)) return false;

            string DomainName = UserName.Substring(0, UserName.IndexOf(@"\"));
            string Name = UserName.Substring(UserName.IndexOf(@"\") + 1);
            IntPtr token;
            if (!LogonUser(Name, DomainName, Password, 3, 0, out token)) return true;
            try
            {
                WindowsIdentity wi = new WindowsIdentity(token);
                WindowsPrincipal WP = new WindowsPrincipal(wi);
                IsAdmin = WP.IsInRole(WindowsBuiltInRole.Administrator);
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

                string DomainName = strUserName.Substring(0, strUserName.IndexOf(@"\"));
                string UserName = strUserName.Substring(strUserName.IndexOf(@"\") + 1);
                uint TestResult = NetUserChangePassword(DomainName, UserName, strUserPwd, strUserPwd);

                return ((TestResult == 0) || (TestResult == NERR_PasswordCantChange) 
                        || (TestResult == NERR_PasswordHistConflict) 
                        || (TestResult == NERR_PasswordTooShort) 
                        || (TestResult == NERR_PasswordTooRecent));

            }
            catch { return false; }

        }

        const uint NERR_PasswordCantChange      = 2243;
        const uint NERR_PasswordHistConflict    = 2244;
        const uint NERR_PasswordTooShort        = 2245;
        const uint NERR_PasswordTooRecent       = 2246;

        /// <summary>
        /// The 32-byte length selects a 256-bit key, and the 16-byte IV matches Rijndael's default
        /// 128-bit block.
        /// </summary>
        private static byte[] key = new byte[32];
        private static byte[] iv = new byte[16];

        /// <summary>
        /// Reverses EncryptString. It Base64-decodes the input, decrypts into a buffer as long as
        /// the ciphertext (the unpadded plaintext is never longer), then keeps each non-zero byte
        /// as a char. For example, 24 Base64 characters give 16 bytes; a 5-character original fills
        /// the first 5, and the zero bytes after it are dropped. Invalid Base64 returns "".
        /// </summary>
        public static string DecryptString(string src) {

            try
            {


                byte[] toEncryptArray = Convert.FromBase64String(src);
                byte[] resultArray = new byte[toEncryptArray.Length];

                RijndaelManaged rDel = new RijndaelManaged();
                System.IO.MemoryStream ms = new System.IO.MemoryStream(toEncryptArray);
                CryptoStream cs = new CryptoStream(ms, rDel.CreateDecryptor(key, iv), CryptoStreamMode.Read);

                // Errors in the read step are swallowed, so whatever bytes were decrypted before
                // the error are still returned.
                try
                {
                    cs.Read(resultArray, 0, resultArray.Length);
                    cs.FlushFinalBlock();
                }
                catch 
                { 
                }
                finally
                {
                    ms.Close();
                    cs.Close();
                }

                StringBuilder ret = new StringBuilder();

                for (int i = 0; i < resultArray.Length; i++)
                    if (resultArray[i] != 0)
                        ret.Append((char)resultArray[i]);


                return ret.ToString();
            }
            catch { return "";}

        }

        /// <summary>
        /// Encodes the text as ASCII, so non-ASCII characters become '?', then encrypts with
        /// RijndaelManaged's default CBC mode and PKCS7 padding. FlushFinalBlock writes the padded
        /// last block and must run before ms.ToArray. For example, 5 characters pad to one 16-byte
        /// block, which becomes 24 Base64 characters.
        /// </summary>
        public static string EncryptString(string src)
        {
            byte[] toEncryptArray = Encoding.ASCII.GetBytes(src.ToCharArray());
            byte[] resultArray = new byte[0]; ;

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            RijndaelManaged rDel = new RijndaelManaged();
            CryptoStream cs = new CryptoStream(ms, rDel.CreateEncryptor(key, iv), CryptoStreamMode.Write);

            try
            {
                cs.Write(toEncryptArray, 0, toEncryptArray.Length);
                cs.FlushFinalBlock();
                resultArray = ms.ToArray();
            }
            finally
            {
                ms.Close();
                cs.Close();
            }

            return Convert.ToBase64String(resultArray);

        }

    }

}
