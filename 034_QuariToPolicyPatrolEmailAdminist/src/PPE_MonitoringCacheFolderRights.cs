/*
 * Works out a user's view, deliver, move, delete and owner rights on one monitoring cache folder,
 * all at construction time. The constructor finds the user's ID and path by email address, then
 * scans the folder's entries in the rights table. It looks for a row for that user, or a row for a
 * type-1 group whose LDAP member list contains the user. If neither matches, it falls back to the
 * folder's row with AD_USR_ID 0 in the admin rights table. Each matching rights value is decrypted
 * with DecryptString, and characters 10 to 14 set the five flags. All instances share one static
 * Code4 object, and each lookup, including the private helpers, runs while holding a lock on it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.DirectoryServices;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Determines a user's rights on a monitoring cache folder
	/// </summary>
	public class PPE_MonitoringCacheFolderRights : MarshalByRefObject
	{
		/// <summary>
		/// Shared by every instance and created lazily by the first constructor call; cbLock guards
		/// that creation.
		/// </summary>
		private static Code4 cb = null;
		private static readonly object cbLock = new object();
		/// <summary>
		/// The same static key and IV are passed to the decryptor on every DecryptString call.
		/// </summary>
		private static byte[] key = new byte[32];
		private static byte[] iv = new byte[16];
		
		private int folderid = 0;
		private string email = "";
		private bool found = false;
		/// <summary>
		/// All rights start false and stay false when no user, group or admin entry matches.
		/// </summary>
		private bool rights_view = false;
		private bool rights_deliver = false;
		private bool rights_move = false;							
		private bool rights_delete = false;
		private bool rights_owner = false;							

		public PPE_MonitoringCacheFolderRights(int FolderID, string EmailAddress)
		{
			folderid = FolderID;
			email = EmailAddress;

			// The lock ensures that concurrent constructors create and configure only one Code4.
			lock(cbLock)
			{
				if (cb == null)
				{
					cb = new Code4();
					cb.autoOpen = 1;
					cb.optimize = 0;
					cb.compatibility = 30;
					cb.errOff = 1;
					cb.accessMode = 0;
					cb.readOnly = 0;
					cb.readLock = 0;
					cb.lockAttempts = 20;
					cb.lockDelay = 100;
					cb.lockEnforce = 1;
				}
			}
			
			if (cb == null)
				return;

			// Locking the shared Code4 serializes all table access across instances, including the
			// helper calls made inside this block.
			lock(cb)
			{
				int userid = 0;
				string userpath = "";
				
				if (this.GetUserID(email, out userid, out userpath))
				{
					Data4 data1 = new Data4(cb, System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_MONITOR_RIGHTS")); 
					Field4 fielduserid = new Field4(data1, "USER_ID");
					Field4 fieldusertype = new Field4(data1, "USER_TYPE");
					Field4 fieldrights = new Field4(data1, "RIGHTS");
					// Rows are read through the TAG_FOLDER order; seek finds the first row for the
					// folder and seekNext steps through the rest. A return of 0 is treated as a
					// match.
					data1.select("TAG_FOLDER");

					if (data1.seek(folderid) == 0)
					{
						do
						{
							if (data1.deleted() == 0)    
							{
								if (fielduserid.getInt() == userid)    
								{
									string r1 = DecryptString(fieldrights.str());
									// Padding keeps Substring(10..14) in range. For example, a
									// failed decryption returns "", which pads to twenty '_'
									// characters, so all five flags read false.
									if (r1.Length < 20)
										r1 = r1.PadRight(20, '_');

									rights_view = r1.Substring(10, 1).Equals("1");
									rights_deliver = r1.Substring(11, 1).Equals("1");
									rights_move = r1.Substring(12, 1).Equals("1");
									rights_delete = r1.Substring(13, 1).Equals("1");
									rights_owner = r1.Substring(14, 1).Equals("1");
									found = true;	
									break;
								}
								else if (fieldusertype.getInt() == 1)
								{
									string grouppath = "";
                    
									if (this.GetUserPath(fielduserid.getInt(), out grouppath))
									{
										// Check if this user is member in this group
										if (this.IsMemeber(userpath, grouppath))    
										{
											string r1 = DecryptString(fieldrights.str());
											if (r1.Length < 20)
												r1 = r1.PadRight(20, '_');

											rights_view = r1.Substring(10, 1).Equals("1");
											rights_deliver = r1.Substring(11, 1).Equals("1");
											rights_move = r1.Substring(12, 1).Equals("1");
											rights_delete = r1.Substring(13, 1).Equals("1");
											rights_owner = r1.Substring(14, 1).Equals("1");
											found = true;	
										}
									}
								}
							}
						} while(data1.seekNext(folderid) == 0);
					}
					data1.close();
					
					// The admin table is consulted only when no user or group row matched this
					// folder.
					if (!found)
					{
						Data4 data2 = new Data4(cb, System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_ADMIN_USER_RIGHTS")); 
						Field4 fieldadminuserid = new Field4(data2, "AD_USR_ID");
						Field4 fieldadminrights = new Field4(data2, "RIGHTS");
						data2.select("FOLDER_TAG");

						if (data2.seek(folderid) == 0)    
						{
							do
							{
								if (data2.deleted() == 0)    
								{
									// Only the folder's undeleted row with AD_USR_ID 0 is used,
									// and the first such row wins.
									if (fieldadminuserid.getInt() == 0)    
									{
										string r1 = DecryptString(fieldadminrights.str());
										if (r1.Length < 20)
											r1 = r1.PadRight(20, '_');

										rights_view = r1.Substring(10, 1).Equals("1");
										rights_deliver = r1.Substring(11, 1).Equals("1");
										rights_move = r1.Substring(12, 1).Equals("1");
										rights_delete = r1.Substring(13, 1).Equals("1");
										rights_owner = r1.Substring(14, 1).Equals("1");
										found = true;	
										break;
									}
								}
							} while(data2.seekNext(folderid) == 0);
						}
						data2.close();
					}
				}
    
    
    
			}
		}

		public bool View
		{
			get

			{
				return rights_view;
			}
		}

		public bool Deliver
		{
			get

			{
				return rights_deliver;
			}
		}

		public bool Move
		{
			get

			{
				return rights_move;
			}
		}

		public bool Delete
		{
			get

			{
				return rights_delete;
			}
		}

		public bool Owner
		{
			get

			{
				return rights_owner;
			}
		}

		private bool GetUserID(string EmailAddress, out int UserID, out string UserPath)
		{
			UserID = 0;
			UserPath = "";

			Data4 data1 = new Data4(cb, System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_USERS")); 
			Field4 fielduserid = new Field4(data1, "USER_ID");
			Field4 fieldpath = new Field4(data1, "PATH");
			
			data1.select("TAG_EMAIL");
			// Takes the first undeleted row for this email address. A missing row, or a row whose
			// USER_ID is 0, makes the method return false, and the constructor then leaves all
			// rights false.
			if (data1.seek(EmailAddress) == 0)
			{
				do
				{
					if (data1.deleted() == 0)    
					{
						UserID = fielduserid.getInt();
						UserPath = fieldpath.str();
						break;
					}
				} while(data1.seekNext(EmailAddress) == 0);
			}
			data1.close();
                   
			return (UserID > 0);
		}

		private bool GetUserPath(int UserID, out string UserPath)
		{
			UserPath = "";

			Data4 data1 = new Data4(cb, System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValueEx("DataPath", ""), "PP4_USERS")); 
			Field4 fieldpath = new Field4(data1, "PATH");
			
			data1.select("TAG_PK");
			// A missing user or an empty PATH gives false, and that group row is then skipped.
			if (data1.seek(UserID) == 0)
				UserPath = fieldpath.str();
			data1.close();

			return (UserPath.Length > 0);
		}

		private bool IsMemeber(string UserPath, string GroupPath)    
		{
			if ((!UserPath.ToUpper().StartsWith("LDAP://")) || (!GroupPath.ToUpper().StartsWith("LDAP://")))
				return false;

			bool found = false;
			try
			{
				DirectoryEntry group = new DirectoryEntry(GroupPath);

				foreach (object mem in group.Properties["member"])
				{
					if (UserPath.ToLower().EndsWith(mem.ToString().ToLower()))
					{
						found = true;
						break;
					}            
				}

				group.Close();
			}
			catch
			{
			}

			return found;
		}

		/// <summary>
		/// Base64-decodes src and decrypts it with the static key and IV into a buffer as long as
		/// the ciphertext. It then turns each non-zero byte into one char, so unused zero bytes are
		/// dropped. Errors during the read are ignored; invalid Base64 or other failures return "".
		/// </summary>
		public static string DecryptString(string src) 
		{
			try
			{
				byte[] input = Convert.FromBase64String(src);
				byte[] output = new byte[input.Length];

				// Create an instance of the cryptographic object.
				RijndaelManaged csp = new RijndaelManaged();
				// Create the decryptor that will actually do the work of decrypting the data
				MemoryStream ms = new MemoryStream(input);
				CryptoStream cs = new CryptoStream(ms, csp.CreateDecryptor(key, iv), CryptoStreamMode.Read);
				try
				{
					// Decrypt the string
					cs.Read(output,0,output.Length);
					cs.FlushFinalBlock();
				}
				catch {}
				finally
				{
					ms.Close();
					cs.Close();
				}                                                                

				// now we have our output byte array, convert to a string.
				// since our string characters are really single bytes, we can't do this
				// with a really simple byte[].ToString(). We need to do it the character way.
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				for (int i=0;i<output.Length;i++) 
				{
					if (output[i] != 0)
						sb.Append((char)output[i]);
				}

				return sb.ToString();
			}
			catch
			{
				return "";
			}

		}
	}
}
