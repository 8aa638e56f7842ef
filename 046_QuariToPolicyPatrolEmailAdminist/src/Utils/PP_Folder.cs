/*
 * Keeps one folder's identity, tree node and parent component together, and works on that folder
 * through a CodeBase database, a remoting cache and Xceed SmartUI tree nodes. Every table access
 * opens the table through Component.Computer.Codebase, edits or reads rows, and closes it inside
 * the same method, so no table handle outlives a call. Creating a sub folder writes the folder row
 * first, copies the parent's rights rows to the new folder ID, and only then builds and inserts
 * the tree node whose Tag is a new PP_Folder. Rights are stored as encrypted strings whose
 * characters 10 to 14 hold the view, create, edit, delete and ownership flags. Both the item
 * wizard and item properties can reset the condition and action lists on Component.Computer before
 * showing their form.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	#region Used Classes
	using Components;
	using Remoting;
	using Resources;
	using System;
	using System.Collections;
	using System.Data;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using Xceed.SmartUI;
	using Xceed.SmartUI.Controls.TreeView;
	#endregion

	/// <summary>
	/// Folder handle that joins a folder's database row, its tree node and its component; most of
	/// its tasks report failure by returning false or 0 after showing an exception dialog.
	/// </summary>
	public class PP_Folder
	{
		#region Variables
		/// <summary>
		/// Owning component; almost every task goes through Component.Computer for the database,
		/// the current user or the remoting address, so it must be set for anything beyond the
		/// plain properties.
		/// </summary>
		private PP_Component g_component = null;
		/// <summary>
		/// A parent ID of -1 marks a folder with no parent; GetFolderRights asks the remoting cache
		/// only for folders whose ParentID is not -1.
		/// </summary>
		private int g_folderid = 0; private int g_parentid = -1; private string g_foldername = "";
		/// <summary>
		/// The tree node that shows this folder; it may be null, and Focus and NewItemWizard check
		/// for that, while the other node-based tasks assume a node is present.
		/// </summary>
		private string g_folderdesc = ""; private string g_foldertype = ""; private Node g_foldernode = null;
		#endregion

		#region Constructor
		/// <summary>
		/// Stores the values as given, with no check and no database access; the caller must make
		/// sure FolderID matches a row in PP4_FOLDERS.
		/// </summary>
		public PP_Folder(PP_Component Component, int FolderID, int ParentID, string Type, string Name, string Description, Node FolderNode)
		{
			g_component = Component;
			g_folderid = FolderID; g_parentid = ParentID; g_foldername = Name;
			g_folderdesc = Description; g_foldernode = FolderNode; g_foldertype = Type;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the reference component of this folder.
		/// </summary>
		public PP_Component Component
		{
			get { return g_component; }
		}

		/// <summary>
		/// Gets the ID of the folder
		/// </summary>
		public int FolderID
		{
			get { return g_folderid; }
		}

		/// <summary>
		/// Gets the Parent ID of the folder (not for root folders)
		/// </summary>
		public int ParentID
		{
			get { return g_parentid; }
		}

		/// <summary>
		/// Gets or sets the name of the folder
		/// </summary>
		public string Name
		{
			get { return g_foldername; }
			// Setting Name only changes the cached value; UpdateFolderNameAndDescription is the
			// path that also writes the table row and renames the tree node.
			set { g_foldername = value; }
		}

		/// <summary>
		/// Gets or sets the description of the folder
		/// </summary>
		public string Description
		{
			get { return g_folderdesc; }
			set { g_folderdesc = value; }
		}

		/// <summary>
		/// Gets or sets the type of the folder
		/// </summary>
		public string Type
		{
			get { return g_foldertype; }
			set { g_foldertype = value; }
		}

		/// <summary>
		/// Gets the node of the folder
		/// </summary>
		public Node FolderNode
		{
			get { return g_foldernode; }
		}
		#endregion

		#region Tasks
		/// <summary>
		/// Focuses this folder.
		/// </summary>
		/// <returns>Returns true if successful</returns>
		public bool Focus()
		{
			// Selecting the node in its owning SmartTreeView moves the focus; a null node returns
			// false, and so does any failed cast or exception, because the empty catch swallows
			// it.
			try
			{
				if (FolderNode != null)
				{
					((SmartTreeView)FolderNode.ParentSmartControl).SelectedItem = FolderNode;
					return true;
				}
			}
			catch {}
			return false;
		}

		public PP_FolderRights GetFolderRights()
		{
			// All five flags start false, so a path that finds no rights row, or that fails,
			// yields a rights object that grants nothing.
			bool f_view = false; bool f_create = false; bool f_edit = false; bool f_delete = false; bool f_ownership = false;

			try
			{
				// An administrator user gets every right without any lookup.
				if (Component.Computer.User.IsAdmin)
				{
					f_view = true; f_create = true; f_edit = true; f_delete = true; f_ownership = true;
				}
				else if (Component.ComponentDescriptor.Filename.Equals("PPE_FOLDERS.DLL") && (ParentID != -1))
				{
					// Folders below the top level of the component whose descriptor file name
					// equals "PPE_FOLDERS.DLL" read their rights from the remote monitoring cache
					// at the computer's IP and RemotePort instead of the local table.
					QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_BaseMonitoringCache f_cache = null;
					System.Runtime.Remoting.Channels.IChannel f_channel = null;
					string f_message = Component.Computer.IP;
					int f_port = Component.Computer.RemotePort;

					// f_message carries the IP in and the error text out; if the cache object
					// can't be obtained, no retry is made and the flags stay false.
					if (QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitoringFolderCacheObject(f_message, f_port, out f_cache, out f_channel, out f_message))
					{
						QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheFolderRights f_folderrights = f_cache.GetFolderRights(FolderID, Component.Computer.User.EmailAddress);
						int f_i = 0;

						// The cache may return null at first, so it is asked again up to 10 more
						// times with 100 ms pauses: f_i runs 0 to 9 before the test fails, which
						// bounds the wait at roughly one second.
						while (f_folderrights == null && f_i++ < 10)
						{
							f_folderrights = f_cache.GetFolderRights(FolderID, Component.Computer.User.EmailAddress);
							Thread.Sleep(100);
						}

						if (f_folderrights != null)
						{
							// Cache field names differ from the returned names: Deliver gives the
							// create right and Move gives the edit right.
							f_view = f_folderrights.View; f_create = f_folderrights.Deliver;
							f_edit = f_folderrights.Move; f_delete = f_folderrights.Delete;
							f_ownership = f_folderrights.Owner;
						}

						// The channel opened for the lookup is closed here whether or not rights
						// were found, so each call leaves no channel open.
						if (f_channel != null)
						{
							System.Runtime.Remoting.Channels.IChannel f_tmpchannel = f_channel;

							QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(f_tmpchannel, out f_message);
						}
						f_channel = null; f_cache = null;
					}
				}
				else
				{
					// Local path: rights come from the PP4_ADMIN_USER_RIGHTS table, where each row
					// ties one user ID to one folder ID with an encrypted rights string.
					CodeBase.Data4 f_security_userrigths = new CodeBase.Data4(Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
					new CodeBase.Field4(f_security_userrigths, "AD_USR_ID");
					CodeBase.Field4 f_security_rights = new CodeBase.Field4(f_security_userrigths, "RIGHTS");

					// User ID 0 reads only the row stored under AD_USR_ID 0 and has no fallback.
					if (Component.Computer.User.UserID == 0)
					{
						// Security Administrator
						CodeBase.Relate4set f_adminright = new CodeBase.Relate4set(f_security_userrigths);
						f_adminright.querySet("FOLDER_ID=" + FolderID.ToString() + ".AND.AD_USR_ID=0");
						f_adminright.top();
						if (f_adminright.eof() == 0)
						{
							// After decryption, characters 10 to 14 hold the five flags, the same
							// positions SetMonitoringFolderRights fills after the prefix it builds
							// with GenerateRanomStr(10); a string shorter than 15 characters makes
							// Substring throw, and the catch below shows the error.
							string f_rightsstr = Security.DecryptString(f_security_rights.str());
							f_view = f_rightsstr.Substring(10, 1).Equals("1");
							f_create = f_rightsstr.Substring(11, 1).Equals("1");
							f_edit = f_rightsstr.Substring(12, 1).Equals("1");
							f_delete = f_rightsstr.Substring(13, 1).Equals("1");
							f_ownership = f_rightsstr.Substring(14, 1).Equals("1");
						}
						f_adminright.free();
					}
					else
					{
						// Normal User
						CodeBase.Relate4set f_myright = new CodeBase.Relate4set(f_security_userrigths);
						f_myright.querySet("FOLDER_ID=" + FolderID.ToString() + ".AND.AD_USR_ID=" + Component.Computer.User.UserID);
						f_myright.top();
						if (f_myright.eof() == 0)
						{
							string f_rightsstr = Security.DecryptString(f_security_rights.str());
							f_view = f_rightsstr.Substring(10, 1).Equals("1");
							f_create = f_rightsstr.Substring(11, 1).Equals("1");
							f_edit = f_rightsstr.Substring(12, 1).Equals("1");
							f_delete = f_rightsstr.Substring(13, 1).Equals("1");
							f_ownership = f_rightsstr.Substring(14, 1).Equals("1");
						}
						else
						{
							// When the user has no own row for this folder, the row stored under
							// AD_USR_ID 0 is used as the default rights for the folder.
							f_myright.querySet("FOLDER_ID=" + FolderID.ToString() + ".AND.AD_USR_ID=0");
							f_myright.top();
							if (f_myright.eof() == 0)
							{
								string f_rightsstr = Security.DecryptString(f_security_rights.str());
								f_view = f_rightsstr.Substring(10, 1).Equals("1");
								f_create = f_rightsstr.Substring(11, 1).Equals("1");
								f_edit = f_rightsstr.Substring(12, 1).Equals("1");
								f_delete = f_rightsstr.Substring(13, 1).Equals("1");
								f_ownership = f_rightsstr.Substring(14, 1).Equals("1");
							}
						}
						f_myright.free();
					}
					// The table is closed only on the normal path; if a step above throws, control
					// jumps to the catch.
					f_security_userrigths.close();
				}
			}
			catch(Exception ex)
			{
				// Any failure is shown in a dialog and not rethrown, so the caller still gets a
				// rights object holding whatever flags were set before the failure.
				frmException f_ex = new frmException(ex);
				f_ex.ShowDialog();
			}

			return new PP_FolderRights(f_view, f_create, f_edit, f_delete, f_ownership);
		}

		/// <summary>
		/// Creates a sub folder.
		/// </summary>
		/// <returns>Returns true if successful.</returns>
		public bool CreateSubFolder(out PP_Folder NewFolder)
		{
			// NewFolder stays null on every path that returns false.
			NewFolder = null;

			try
			{
				frmNewFolder f_newfolder = new frmNewFolder();

				// The dialog is shown again after each rejected name, so the loop ends only on
				// success, on a failed insert, or when the user closes it with anything other than
				// OK.
				while (f_newfolder.ShowDialog(((SmartItem)Component.Computer.ComputerNode).ParentSmartControl.FindForm()) == DialogResult.OK)
				{
					// The name check is case-insensitive against undeleted rows with this folder
					// as parent; for example "Reports" is rejected when "reports" already exists.
					if (!SubFolderExists(f_newfolder.FolderName))
					{
						// The database record is written before the tree node is built. If the ID
						// returned is 0, no node is added and false is returned.
						int f_folderID = CreateSubFolder(f_newfolder.FolderName, f_newfolder.FolderDesc);
						if (f_folderID == 0)
						{
							return false;
						}
						// The new node gets image index 3 and a PP_Folder of type "CHILD" in its
						// Tag, and that same object is handed back through NewFolder.
						Node f_foldernode = new Node();
						((SmartItem)f_foldernode).UseMnemonic = false;
						((SmartItem)f_foldernode).Text = f_newfolder.FolderName;
						((SmartItem)f_foldernode).ImageIndex = 3;
						((SmartItem)f_foldernode).Tag = new PP_Folder(Component, f_folderID, FolderID, "CHILD", f_newfolder.FolderName, f_newfolder.FolderDesc, f_foldernode);
						NewFolder = (PP_Folder)((SmartItem)f_foldernode).Tag;

						((SmartItem)FolderNode).Items.Insert(GetSortedNodeIndex(((SmartItem)FolderNode).Items, ((SmartItem)f_foldernode).Text), f_foldernode);
						if (FolderNode.Expanded == false)
						{
							FolderNode.Expanded = true;
						}
						return true;
					}
					else
					{
						// A duplicate name shows an error with the rejected name, then the loop
						// opens the dialog again.
						MessageBox.Show((IWin32Window)((SmartItem)Component.Computer.ComputerNode).ParentSmartControl.FindForm(), ResourceUtils.GetString("FRM_NEWFOLDER_FOLDEREXISTS", f_newfolder.FolderName), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			catch(Exception ex)
			{
				frmException f_ex = new frmException(ex);
				f_ex.ShowDialog();
			}
			// Reached on cancel or after an exception has been shown.
			return false;
		}

		/// <summary>
		/// Creates a sub folder.
		/// </summary>
		/// <param name="Name">The name of the folder.</param>
		/// <param name="Desc">The description of the folder.</param>
		/// <returns>Returns 0 if failed or already exists; otherwise the ID of the new folder.</returns>
		public int CreateSubFolderEx(string Name, string Desc, out PP_Folder NewFolder)
		{
			// Same steps as the interactive overload but with no dialog; the result is the new
			// folder ID instead of a bool.
			NewFolder = null;

			try
			{
				// An existing name, in any letter case, falls through to return 0 with NewFolder
				// left null and no message shown.
				if (!SubFolderExists(Name))
				{
					int f_folderID = CreateSubFolder(Name, Desc);
					if (f_folderID == 0)
					{
						return 0;
					}
					Node f_foldernode = new Node();
					((SmartItem)f_foldernode).UseMnemonic = false;
					((SmartItem)f_foldernode).Text = Name;
					((SmartItem)f_foldernode).ImageIndex = 3;
					((SmartItem)f_foldernode).Tag = new PP_Folder(Component, f_folderID, FolderID, "CHILD", Name, Desc, f_foldernode);
					NewFolder = (PP_Folder)((SmartItem)f_foldernode).Tag;

					((SmartItem)FolderNode).Items.Insert(GetSortedNodeIndex(((SmartItem)FolderNode).Items, ((SmartItem)f_foldernode).Text), f_foldernode);
					if (FolderNode.Expanded == false)
					{
						FolderNode.Expanded = true;
					}
					// The ID returned here is the FOLDER_ID written by the private
					// CreateSubFolder.
					return f_folderID;
				}
			}
			catch(Exception ex)
			{
				frmException f_ex = new frmException(ex);
				f_ex.ShowDialog();
			}
			// 0 covers an existing name, a failed insert and any exception.
			return 0;
		}
		/// <summary>
		/// Returns true if the sub component with the given name exists
		/// </summary>
		public bool SubFolderExists(string FolderName)
		{
			// Has no try block, so a database exception goes to the caller; both public callers
			// wrap it in their own handler.
			CodeBase.Data4 f_folders = new CodeBase.Data4(Component.Computer.Codebase, "PP4_FOLDERS");
			CodeBase.Field4 f_name = new CodeBase.Field4(f_folders, "NAME");
			f_folders.select("PK_PARENT");
			// The PK_PARENT tag orders rows by parent, so seek lands on the first child of this
			// folder and seekNext walks the rest that share the same parent ID.
			if (f_folders.seek(FolderID) == 0)
			{
				bool f_found = false;

				do
				{
					// Deleted rows are skipped, so a name that exists only in a deleted row can be
					// used again.
					if (f_folders.deleted() == 0 && f_name.str().ToLower().Equals(FolderName.ToLower()))
					{
						f_found = true;
						break;
					}
				}while(f_folders.seekNext(FolderID) == 0);
				// The table is closed on both the found and the not-found path before returning.
				f_folders.close();
				return f_found;
			}
			f_folders.close();
			return false;
		}

		/// <summary>
		/// Gets the index of the node to be sorted in.
		/// </summary>
		/// <param name="list">The list of nodes.</param>
		/// <param name="Caption">The value of the folder to be sorted in.</param>
		/// <returns>The index or 0 if failed</returns>
		/// <remarks>!!! INTERNAL USE ONLY !!!</remarks>
		private int GetSortedNodeIndex(SmartItemCollection list, string Caption)
		{
			// Builds a sorted key list of the sibling captions plus the new caption and returns
			// where the new caption lands in it.
			try
			{
				SortedList f_sortlist = new SortedList();

				foreach(SmartItem f_item in list)
				{
					string f_value = f_item.Text;
					// Component nodes get a leading space so they sort ahead of folder names; for
					// siblings "Alpha" and "Gamma" and a new caption "Beta", the key list becomes
					// Alpha, Beta, Gamma and the result is 1.
					if (f_item.Tag is PP_Component)
					{
						f_value = " " + f_value;
					}
					f_sortlist.Add(f_value, null);
				}
				// SortedList throws on a duplicate key, so a caption equal to an existing
				// sibling's text ends in the catch and the node is inserted at index 0.
				f_sortlist.Add(Caption, null);
				// The index counts the component nodes too, which matches their place at the top
				// of the Items collection.
				int f_indexofkey = f_sortlist.IndexOfKey(Caption);
				return f_indexofkey;
			}
			catch
			{
			}
			// 0 is the fallback index, which puts the node first.
			return 0;
		}

		/// <summary>
		/// Creates a sub folder.
		/// </summary>
		/// <param name="NewFolderName">The name of the new folder.</param>
		/// <param name="NewFolderDesc">The description of the new folder.</param>
		/// <returns>Returns the ID of the new folder or 0 if failed.</returns>
		private int CreateSubFolder(string NewFolderName, string NewFolderDesc)
		{
			// Creates the folder row, copies the parent's admin rights to it and, for monitoring
			// folders, copies monitoring rights, returning the new FOLDER_ID or 0 when any step
			// throws.
			try
			{
				CodeBase.Data4 f_folders = new CodeBase.Data4(Component.Computer.Codebase, "PP4_FOLDERS");
				CodeBase.Field4 f_f_id = new CodeBase.Field4(f_folders, "FOLDER_ID");
				CodeBase.Field4 f_parentid = new CodeBase.Field4(f_folders, "PARENT_ID");
				CodeBase.Field4 f_cmpid = new CodeBase.Field4(f_folders, "CMP_ID");
				CodeBase.Field4 f_type = new CodeBase.Field4(f_folders, "TYPE");
				CodeBase.Field4 f_name = new CodeBase.Field4(f_folders, "NAME");
				CodeBase.Field4 f_description = new CodeBase.Field4(f_folders, "DESC");	
				CodeBase.Field4 f_cdate = new CodeBase.Field4(f_folders, "C_DATE");
				CodeBase.Field4 f_cuser = new CodeBase.Field4(f_folders, "C_USER");
				CodeBase.Field4 f_lmdate = new CodeBase.Field4(f_folders, "LM_DATE");
				CodeBase.Field4 f_lmuser = new CodeBase.Field4(f_folders, "LM_USER");
				// The append lock is taken before appendStart and released only after append, so
				// the new row is written under the lock.
				f_folders.lockAppend();
				f_folders.appendStart();
				f_folders.blank();

				// The primary key comes from a key table, keyed by the field name, rather than
				// from the folders table itself.
				int f_folderid = DataUtils.GetNextPKFromKeyTable(Component.Computer.Codebase, f_f_id.name());
				f_f_id.assignInt(f_folderid);
				f_parentid.assignInt(FolderID);
				f_cmpid.assignInt(Component.ComponentID);
				f_type.assign("CHILD" + '\0');
				f_name.assignUnicode(NewFolderName);
				f_description.assignUnicode(NewFolderDesc);
				f_cdate.assign(DataUtils.CreateDBDate(DateTime.Now) + '\0');
				f_cuser.assignUnicode(Component.Computer.User.Username);
				f_lmdate.assign(DataUtils.CreateDBDate(DateTime.Now) + '\0');
				f_lmuser.assignUnicode(Component.Computer.User.Username);

				f_folders.append();
				f_folders.unlock();
				f_folders.close();

				// Rights rows are read into a list first and written in a second pass, so the
				// query never walks rows that the same loop is appending.
				System.Collections.ArrayList f_add = new System.Collections.ArrayList();

				CodeBase.Data4 f_security_userrigths = new CodeBase.Data4(Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
				CodeBase.Field4 f_security_rightid = new CodeBase.Field4(f_security_userrigths, "AD_RGHT_ID");
				CodeBase.Field4 f_security_userid = new CodeBase.Field4(f_security_userrigths, "AD_USR_ID");
				CodeBase.Field4 f_security_folderid = new CodeBase.Field4(f_security_userrigths, "FOLDER_ID");
				CodeBase.Field4 f_security_rights = new CodeBase.Field4(f_security_userrigths, "RIGHTS");

				CodeBase.Relate4set f_securityrights = new CodeBase.Relate4set(f_security_userrigths);
				// Every user's rights row on the parent folder is copied to the new folder with
				// its encrypted string unchanged, so the child starts with the same rights as its
				// parent.
				f_securityrights.querySet("FOLDER_ID=" + FolderID.ToString());
				f_securityrights.top();
				while (f_securityrights.eof() == 0)
				{
					string[] f_item = new string[2];
					f_item[0] = f_security_userid.getInt().ToString();
					f_item[1] = f_security_rights.str();

					f_add.Add(f_item);
					f_securityrights.skip(1);
				}
				f_securityrights.free();

				// Each copied row takes its own key from the key table, while the user ID and
				// rights string come from the saved pair.
				f_security_userrigths.lockAll();
				foreach(string[] f_item in f_add)
				{
					f_security_userrigths.appendStart();
					f_security_userrigths.blank();

					int f_pk = DataUtils.GetNextPKFromKeyTable(Component.Computer.Codebase, f_security_rightid.name());
					f_security_rightid.assignInt(f_pk);
					f_security_userid.assignInt(Convert.ToInt32(f_item[0]));
					f_security_folderid.assignInt(f_folderid);
					f_security_rights.assign(f_item[1] + '\0');
					f_security_userrigths.append();
				}
				f_security_userrigths.unlock();
				f_security_userrigths.close();

				// Monitoring rights are copied only for the component whose descriptor file name
				// equals "PPE_FOLDERS.DLL", and only when the new folder is not created directly
				// under the component's own parent folder.
				if (Component.ComponentDescriptor.Filename.Equals("PPE_FOLDERS.DLL") && (FolderID != Component.ParentFolder.FolderID))
				{
					// duplicate monitoring component rights
					System.Collections.ArrayList f_monitoringadd = new System.Collections.ArrayList();

					CodeBase.Data4 f_monitoring_userrigths = new CodeBase.Data4(Component.Computer.Codebase, "PP4_MONITOR_RIGHTS");
					CodeBase.Field4 f_monitoring_rightid = new CodeBase.Field4(f_monitoring_userrigths, "RIGHT_ID");
					CodeBase.Field4 f_monitoring_folderid = new CodeBase.Field4(f_monitoring_userrigths, "FOLDER_ID");
					CodeBase.Field4 f_monitoring_userid = new CodeBase.Field4(f_monitoring_userrigths, "USER_ID");
					CodeBase.Field4 f_monitoring_usertype = new CodeBase.Field4(f_monitoring_userrigths, "USER_TYPE");
					CodeBase.Field4 f_monitoring_rights = new CodeBase.Field4(f_monitoring_userrigths, "RIGHTS");

					CodeBase.Relate4set f_monitoringrights = new CodeBase.Relate4set(f_monitoring_userrigths);
					f_monitoringrights.querySet("FOLDER_ID=" + FolderID.ToString());
					f_monitoringrights.top();
					while (f_monitoringrights.eof() == 0)
					{
						string[] f_item = new string[3];
						f_item[0] = f_monitoring_userid.getInt().ToString();
						f_item[1] = f_monitoring_usertype.getInt().ToString();
						f_item[2] = f_monitoring_rights.str();

						f_monitoringadd.Add(f_item);
						f_monitoringrights.skip(1);
					}
					f_monitoringrights.free();

					// The monitoring table takes one starting key from GetNextPKEx and then counts
					// up locally, so three copied rows starting at 40 get keys 40, 41 and 42.
					int f_newpk = DataUtils.GetNextPKEx(f_monitoring_userrigths, "RIGHT_ID");

					f_monitoring_userrigths.lockAll();
					foreach(string[] f_item in f_monitoringadd)
					{
						f_monitoring_userrigths.appendStart();
						f_monitoring_userrigths.blank();

						f_monitoring_rightid.assignInt(f_newpk++);
						f_monitoring_userid.assignInt(Convert.ToInt32(f_item[0]));
						f_monitoring_usertype.assignInt(Convert.ToInt32(f_item[1]));
						f_monitoring_folderid.assignInt(f_folderid);
						f_monitoring_rights.assign(f_item[2] + '\0');
						f_monitoring_userrigths.append();
					}
					f_monitoring_userrigths.unlock();
					f_monitoring_userrigths.close();
				}

				// Reached only after the folder row and all copied rights rows are written; an
				// exception part way can leave the folder row without all of its rights rows.
				return f_folderid;
			}
			catch(Exception ex)
			{
				frmException f_ex = new frmException(ex);
				f_ex.ShowDialog();
			}
			// 0 tells both public creators not to build a tree node.
			return 0;
		}

		/// <summary>
		/// Updates the description of this folder.
		/// </summary>
		/// <param name="Description">The new description.</param>
		/// <returns>Returns true if successfull</returns>
		public bool UpdateFolderDescription(string Description)
		{
			// Stays false unless an undeleted row with this folder ID is found and written.
			bool f_returnvalue = false;
			try
			{
				CodeBase.Data4 f_folders = new CodeBase.Data4(Component.Computer.Codebase, "PP4_FOLDERS");
				CodeBase.Field4 f_description = new CodeBase.Field4(f_folders, "DESC");
				CodeBase.Field4 f_lmdate = new CodeBase.Field4(f_folders, "LM_DATE");
				CodeBase.Field4 f_lmuser = new CodeBase.Field4(f_folders, "LM_USER");
				// The PK_TAG index is searched by folder ID; seekNext keeps looking while deleted
				// rows share that ID, and the first undeleted one is changed.
				f_folders.select("PK_TAG");
				if (f_folders.seek(FolderID) == 0)
				{
					do
					{
						if (f_folders.deleted() == 0)
						{
							f_folders.lockAll();
							// The description is written with two trailing null characters, and
							// the last-modified date and user are updated in the same locked step.
							f_description.assignUnicode(Description + '\0' + '\0');
							f_lmdate.assign(DataUtils.CreateDBDate(DateTime.Now) + '\0');
							f_lmuser.assignUnicode(Component.Computer.User.Username);
							f_folders.unlock();
							f_returnvalue = true;
							break;
						}
					}while(f_folders.seekNext(FolderID) == 0);
				}

				f_folders.close();

				// The cached description is set after the table closes whether or not a row was
				// found; the return value tells the two cases apart.
				g_folderdesc = Description;
			}
			catch(Exception exception)
			{
				frmException f_ex = new frmException(exception);
				f_ex.ShowDialog();
			}
			return f_returnvalue;
		}

		/// <summary>
		/// Updates the name and description of this folder.
		/// </summary>
		/// <param name="Name">The new name.</param>
		/// <param name="Description">The new description.</param>
		/// <returns>Returns true if successfull</returns>
		public bool UpdateFolderNameAndDescription(string Name, string Description)
		{
			// Same search as UpdateFolderDescription, but writes the name as well.
			bool f_returnvalue = false;
			try
			{
				CodeBase.Data4 f_folders = new CodeBase.Data4(Component.Computer.Codebase, "PP4_FOLDERS");
				CodeBase.Field4 f_name = new CodeBase.Field4(f_folders, "NAME");
				CodeBase.Field4 f_description = new CodeBase.Field4(f_folders, "DESC");
				CodeBase.Field4 f_lmdate = new CodeBase.Field4(f_folders, "LM_DATE");
				CodeBase.Field4 f_lmuser = new CodeBase.Field4(f_folders, "LM_USER");
				f_folders.select("PK_TAG");
				if (f_folders.seek(FolderID) == 0)
				{
					do
					{
						if (f_folders.deleted() == 0)
						{
							f_folders.lockAll();
							// Name and description both get two trailing null characters before
							// assignUnicode.
							f_name.assignUnicode(Name + '\0' + '\0');
							f_description.assignUnicode(Description + '\0' + '\0');
							f_lmdate.assign(DataUtils.CreateDBDate(DateTime.Now) + '\0');
							f_lmuser.assignUnicode(Component.Computer.User.Username);
							f_folders.unlock();
							f_returnvalue = true;
							break;
						}
					}while(f_folders.seekNext(FolderID) == 0);
				}

				f_folders.close();

				// The cached name, the cached description and the tree node text are updated after
				// the table closes, whether or not a row was found.
				g_foldername = Name;
				g_folderdesc = Description;
				if (g_foldernode != null)
				{
					g_foldernode.Text = Name;
				}
			}
			catch(Exception exception)
			{
				frmException f_ex = new frmException(exception);
				f_ex.ShowDialog();
			}
			return f_returnvalue;
		}

		/// <summary>
		/// Shows the properties of this folder.
		/// </summary>
		/// <param name="parent">Handle of the parent form.</param>
		/// <returns>Returns true if successfull</returns>
		public bool FolderProperties(Form parent)
		{
			// Both name and description are passed as editable.
			return FolderProperties(parent, true, true);
		}
		/// <summary>
		/// Shows the properties of this folder.
		/// </summary>
		/// <param name="parent">Handle of the parent form.</param>
		/// <returns>Returns true if successfull</returns>
		public bool FolderProperties(Form parent, bool CanEditName, bool CanEditDesc)
		{
			try
			{
				// The dialog shows three pages in this order: folder, security and modified.
				Control[] f_pages = new Control[3];
				bool f_isvalid = false;

				f_pages[0] = new ucStepFolder();
				f_pages[1] = new ucStepSecurity();
				f_pages[2] = new ucStepModified();

				// CanEditName reaches the form only as the string "CANEDIT" or an empty string.
				frmProperties f_prop = new frmProperties(f_pages, this, Component.ComponentDescriptor.MinimumPropertiesSize, false,
				                                         FolderID.ToString(), ResourceUtils.GetString("FRM_FOLDERPROPERTIES_CAPTION", this.Name),
				                                         ResourceUtils.GetString("FRM_FOLDERPROPERTIES_LBLTITLE"),
				                                         ResourceUtils.GetString("FRM_FOLDERPROPERTIES_LBLTITLEDESC"),
				                                         "", CanEditName?"CANEDIT":"", null, out f_isvalid);
				// The form reports through f_isvalid whether it could be built; if not, nothing is
				// shown and false is returned.
				if (f_isvalid == false) return false;

				// Only an OK close counts as success; the form is disposed on both the OK and the
				// non-OK path.
				if (f_prop.ShowDialog(parent) == DialogResult.OK)
				{
					f_prop.Dispose();
					return true;
				}
				f_prop.Dispose();
			}
			catch(Exception ex)
			{
				frmException f_ex = new frmException(ex);
				f_ex.ShowDialog();
			}
			return false;
		}

		/// <summary>
		/// Deletes this folder.
		/// </summary>
		/// <returns></returns>
		public bool DeleteFolder()
		{
			try
			{
				// The folder row is deleted by its PK_TAG key before the node is removed, so a
				// failed delete leaves the tree unchanged.
				DataUtils.DeleteFromTable(Component.Computer.Codebase, "PP4_FOLDERS", "PK_TAG", FolderID);
				// The parent item must be a Node; it loses the child and becomes the selected
				// item, so the tree never keeps a removed folder selected.
				Node f_item = (Node)((SmartItem)FolderNode).ParentItem;
				f_item.Items.Remove(FolderNode);
				f_item.ParentSmartControl.SelectedItem = f_item;
				return true;
			}
			catch(Exception ex)
			{
				frmException f_ex = new frmException(ex);
				f_ex.ShowDialog();
			}
			return false;
		}
		
		/// <summary>
		/// Presents the wizard for a new item.
		/// </summary>
		/// <param name="WizardCaption">Caption of the wizard.</param>
		/// <param name="TitleDataDescriptionCaption">Title"s data description caption.</param>
		/// <param name="Preset">Preset of the wizard.</param>
		/// <param name="ResetConditionsAndActions">Clears the selections if true.</param>
		/// <returns>Returns true if successfull</returns>
		public bool NewItemWizard(string WizardCaption, string TitleDataDescriptionCaption, string Preset, bool ResetConditionsAndActions)
		{
			// The first wizard step comes from the component descriptor, and the Cancel button is
			// shown.
			return NewItemWizard(WizardCaption, TitleDataDescriptionCaption, Component.ComponentDescriptor.GetFirstWizardStep(), Preset, true, ResetConditionsAndActions);
		}
		/// <summary>
		/// Presents the wizard for a new item.
		/// </summary>
		/// <param name="WizardCaption">Caption of the wizard.</param>
		/// <param name="TitleDataDescriptionCaption">Title"s data description caption.</param>
		/// <param name="Preset">Preset of the wizard.</param>
		/// <param name="ShowCancel">Shows the Cancel button if true.</param>
		/// <param name="ResetConditionsAndActions">Clears the selections if true.</param>
		/// <returns>Returns true if successfull</returns>
		public bool NewItemWizard(string WizardCaption, string TitleDataDescriptionCaption, string Preset, bool ShowCancel, bool ResetConditionsAndActions)
		{
			// Like the overload above, but lets the caller hide Cancel.
			return NewItemWizard(WizardCaption, TitleDataDescriptionCaption, Component.ComponentDescriptor.GetFirstWizardStep(), Preset, ShowCancel, ResetConditionsAndActions);
		}
		/// <summary>
		/// Presents the wizard for a new item.
		/// </summary>
		/// <param name="WizardCaption">Caption of the wizard.</param>
		/// <param name="TitleDataDescriptionCaption">Title"s data description caption.</param>
		/// <param name="firstStep">First step of the wizard.</param>
		/// <param name="Preset">Preset of the wizard.</param>
		/// <param name="ResetConditionsAndActions">Clears the selections if true.</param>
		/// <returns>Returns true if successfull</returns>
		public bool NewItemWizard(string WizardCaption, string TitleDataDescriptionCaption, BaseUCWizard firstStep, string Preset, bool ResetConditionsAndActions)
		{
			// Caller-chosen first step, with Cancel shown.
			return NewItemWizard(WizardCaption, TitleDataDescriptionCaption, firstStep, Preset, true, ResetConditionsAndActions);
		}
		/// <summary>
		/// Presents the wizard for a new item.
		/// </summary>
		/// <param name="WizardCaption">Caption of the wizard.</param>
		/// <param name="TitleDataDescriptionCaption">Title"s data description caption.</param>
		/// <param name="firstStep">First step of the wizard.</param>
		/// <param name="Preset">Preset of the wizard.</param>
		/// <param name="ShowCancel">Shows the Cancel button if true.</param>
		/// <param name="ResetConditionsAndActions">Clears the selections if true.</param>
		/// <returns>Returns true if successfull</returns>
		public bool NewItemWizard(string WizardCaption, string TitleDataDescriptionCaption, BaseUCWizard firstStep, string Preset, bool ShowCancel, bool ResetConditionsAndActions)
		{
			// The wizard's owner is the form that holds the tree; without a node, a null owner
			// sends the work to the centered, taskbar-visible path.
			if (FolderNode != null)
			{
				return NewItemWizard(((SmartItem)FolderNode).ParentSmartControl.FindForm(), WizardCaption, TitleDataDescriptionCaption, firstStep, Preset, ShowCancel, ResetConditionsAndActions);
			}
			else
			{
				return NewItemWizard(null, WizardCaption, TitleDataDescriptionCaption, firstStep, Preset, ShowCancel, ResetConditionsAndActions);
			}
		}
		/// <summary>
		/// Presents the wizard for a new item.
		/// </summary>
		/// <param name="ParentForm">Handle of the parent form.</param>
		/// <param name="WizardCaption">Caption of the wizard.</param>
		/// <param name="TitleDataDescriptionCaption">Title"s data description caption.</param>
		/// <param name="firstStep">First step of the wizard.</param>
		/// <param name="Preset">Preset of the wizard.</param>
		/// <param name="ShowCancel">Shows the Cancel button if true.</param>
		/// <param name="ResetConditionsAndActions">Clears the selections if true.</param>
		/// <returns>Returns true if successfull</returns>
		public bool NewItemWizard(Form ParentForm, string WizardCaption, string TitleDataDescriptionCaption, BaseUCWizard firstStep, string Preset, bool ShowCancel, bool ResetConditionsAndActions)
		{
			try
			{
				// The condition and action lists belong to Component.Computer and are shared by
				// every wizard and properties form, so resetting them here clears any state left
				// by an earlier run.
				if (ResetConditionsAndActions)
				{
					foreach(BaseCondition f_conditiondescriptor in Component.Computer.Conditions)
					{
						f_conditiondescriptor.CondHasData = false;
						f_conditiondescriptor.ConditionData = "";
						f_conditiondescriptor.ConditionDataDesc = "";
						f_conditiondescriptor.CondSelected = false;
						
						f_conditiondescriptor.ExceptData = "";
						f_conditiondescriptor.ExceptDataDesc = "";
						f_conditiondescriptor.ExceptHasData = false;
						f_conditiondescriptor.ExceptSelected = false;
					}
					foreach(BaseAction f_actiondescriptor in Component.Computer.Actions)
					{
						f_actiondescriptor.ActionData = "";
						f_actiondescriptor.ActionDataDesc = "";
						f_actiondescriptor.HasData = false;
						f_actiondescriptor.Selected = false;
						// Each action's order goes back to its ConstantNum, so a reset list starts
						// in its default order.
						f_actiondescriptor.OrderID = f_actiondescriptor.ConstantNum;
					}
				}

				// The wizard receives this folder, so the steps can reach the folder and its
				// component.
				frmWizard f_wizard = new frmWizard(WizardCaption, TitleDataDescriptionCaption, firstStep,
				                                   this, Component.ComponentDescriptor.MinimumWizardSize, Preset, ShowCancel);
                
				// With an owner, the wizard opens modal over it and only OK counts as success.
				if (ParentForm != null)
				{
					if (f_wizard.ShowDialog(ParentForm) == DialogResult.OK)
					{
						f_wizard.Dispose();
						return true;
					}
				}
				else
				{
					f_wizard.StartPosition = FormStartPosition.Manual;
					f_wizard.ShowInTaskbar = true;
					// Without an owner, the wizard is centered on the primary screen by hand; for
					// a 1920-pixel-wide screen and a 600-pixel-wide wizard, Left is 960 - 300 =
					// 660.
					f_wizard.Left = Screen.PrimaryScreen.Bounds.Width / 2 - f_wizard.Width / 2;
					f_wizard.Top = Screen.PrimaryScreen.Bounds.Height / 2 - f_wizard.Height / 2;
					if (f_wizard.ShowDialog() == DialogResult.OK)
					{
						f_wizard.Dispose();
						return true;
					}
				}
				f_wizard.Dispose();
			}
			catch(Exception ex)
			{
				frmException f_ex = new frmException(ex);
				f_ex.ShowDialog();
			}
			return false;
		}
		/// <summary>
		/// Presents the properties of a filter or archive component.
		/// </summary>
		/// <param name="parent">Handle of the parent window.</param>
		/// <param name="pages">Collection of pages.</param>
		/// <param name="ItemID">ID of the item</param>
		/// <param name="FormCaption">Caption of the form</param>
		/// <param name="TitleCaption">Caption of the title.</param>
		/// <param name="TitleDesc">Title description.</param>
		/// <param name="TitleDataDesc">Title data description.</param>
		/// <param name="AdditionalInfo">Additional information.</param>
		/// <param name="ResetConditionsAndActions">Clears the selections if true.</param>
		/// <returns>Returns true if successfull</returns>
		public bool ItemProperties(Form parent, Control[] pages, string ItemID, string FormCaption, string TitleCaption, string TitleDesc,
		                           string TitleDataDesc, string AdditionalInfo, bool ResetConditionsAndActions)
		{
			try
			{
				// Same reset as in NewItemWizard, applied before the properties form reads the
				// shared lists.
				if (ResetConditionsAndActions)
				{
					foreach(BaseCondition f_conditiondescriptor in Component.Computer.Conditions)
					{
						f_conditiondescriptor.CondHasData = false;
						f_conditiondescriptor.ConditionData = "";
						f_conditiondescriptor.ConditionDataDesc = "";
						f_conditiondescriptor.CondSelected = false;
						
						f_conditiondescriptor.ExceptData = "";
						f_conditiondescriptor.ExceptDataDesc = "";
						f_conditiondescriptor.ExceptHasData = false;
						f_conditiondescriptor.ExceptSelected = false;
					}
					foreach(BaseAction f_actiondescriptor in Component.Computer.Actions)
					{
						f_actiondescriptor.ActionData = "";
						f_actiondescriptor.ActionDataDesc = "";
						f_actiondescriptor.HasData = false;
						f_actiondescriptor.Selected = false;
						f_actiondescriptor.OrderID = f_actiondescriptor.ConstantNum;
					}
				}
				bool f_isvalid = false;

				// The caller supplies the pages and captions; the form reports through f_isvalid
				// whether it could be built, and an invalid form is never shown.
				frmProperties f_prop = new frmProperties(pages, this, Component.ComponentDescriptor.MinimumPropertiesSize, false,
				                                         ItemID, FormCaption, TitleCaption, TitleDesc, TitleDataDesc, AdditionalInfo, null, out f_isvalid);
				if (f_isvalid == false) return false;

				if (f_prop.ShowDialog(parent) == DialogResult.OK)
				{
					f_prop.Dispose();
					return true;
				}
				f_prop.Dispose();
			}
			catch(Exception ex)
			{
				frmException f_ex = new frmException(ex);
				f_ex.ShowDialog();
			}
			return false;
		}

		/// <summary>
		/// Gets the path of the fodler for monitoring policiy component.
		/// </summary>
		/// <param name="Path">Path of the folder.</param>
		/// <returns>Returns true if successfull</returns>
		public bool GetMonitoringFolderPath(out string Path)
		{
			// Path starts empty, so a folder with no undeleted row returns false with an empty
			// Path.
			Path = "";
			CodeBase.Data4 f_monitor = new CodeBase.Data4(Component.Computer.Codebase, "PP4_MONITOR_FOLDERS");
			CodeBase.Field4 f_path = new CodeBase.Field4(f_monitor, "PATH");
			f_monitor.select("TAG_FOLDER");
			// The TAG_FOLDER index is searched by folder ID, and the first undeleted row's PATH is
			// taken.
			if (f_monitor.seek(FolderID) == 0)
			{

				do
				{
					if (f_monitor.deleted() == 0)
					{
						Path = f_path.str();
						break;
					}
				}while(f_monitor.seekNext(FolderID) == 0);
			}

			f_monitor.close();

			// Success means only that a non-empty path was read; the path itself is not checked.
			return Path.Length > 0;
		}

		/// <summary>
		/// Gets the tree of the folder.
		/// </summary>
		public string FolderTree
		{
            get
            {
				// Builds a slash-separated path by walking parents upward and inserting each name
				// at the front.
				StringBuilder f_sb = new StringBuilder();
				PP_Folder f_folder = this;

				try
				{
					do
					{
						if (f_sb.Length > 0)
						{
							f_sb.Insert(0, '/');
						}
						f_sb.Insert(0, f_folder.Name);
						// The walk stops on a null parent or at the component's ParentFolder,
						// whose name is not included; for the chain Top, A, B with Top as
						// ParentFolder, starting at B gives "B", then "A/B", then stops.
						f_folder = Component.GetFolder(f_folder.ParentID);
					}while (f_folder != null && f_folder.Component.ParentFolder != f_folder && f_folder != null);
				}
				catch {}

				// An exception ends the walk silently and returns the part of the path built so
				// far.
				return f_sb.ToString();
            }
		}

		/// <summary>
		/// Gets the child folder objects.
		/// </summary>
		/// <param name="Recursive">Indicates if to get child folders recursive.</param>
		/// <returns>Returns the collection of child folders.</returns>
		public ArrayList GetChildFolders(bool Recursive)
		{
			ArrayList f_al = new ArrayList();

			// Reads the tree, not the database, so only nodes already present count; FolderNode
			// must not be null, as there is no check or catch.
			foreach (Node f_node in FolderNode.Items)
			{
				if (f_node.Tag is PP_Folder)
				{
					f_al.Add((PP_Folder)f_node.Tag);
					if (Recursive == true)
					{
						ArrayList f_al2 = ((PP_Folder)f_node.Tag).GetChildFolders(true);
						// With Recursive set, the result is depth first: each child comes right
						// before its own descendants, so A, A1, A2, B for A holding A1 and A2.
						f_al.AddRange(f_al2.ToArray(System.Type.GetType("System.Object")));
					}
				}
			}

			return f_al;
		}

		/// <summary>
		/// Sets specific rights to a folder for monitoring policy management.
		/// </summary>
		/// <param name="RecType">Type of record (0 = normal user; 1 = monitoring folder).</param>
		/// <param name="UserType">Type of User (0 = local user; 1 = directory user; 2 = administrator).</param>
		/// <param name="UserID">ID of the user.</param>
		/// <param name="View">Viewing right.</param>
		/// <param name="Create">Delivery right.</param>
		/// <param name="Edit">Move right.</param>
		/// <param name="Delete">Delete right.</param>
		/// <param name="Owner">Ownership right.</param>
		/// <returns>Returns true if successful</returns>
		public bool SetMonitoringFolderRights(int RecType, int UserType, int UserID, bool View, bool Create, bool Edit, bool Delete, bool Owner)
		{
			try
			{
				// RecType 0 writes the admin rights table and 1 writes the monitoring rights
				// table; any other value writes nothing and still returns true.
				if (RecType == 0)
				{
					CodeBase.Data4 f_security_userrigths = new CodeBase.Data4(Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
					CodeBase.Field4 f_security_rightid = new CodeBase.Field4(f_security_userrigths, "AD_RGHT_ID");
					CodeBase.Field4 f_security_userid = new CodeBase.Field4(f_security_userrigths, "AD_USR_ID");
					CodeBase.Field4 f_security_folderid = new CodeBase.Field4(f_security_userrigths, "FOLDER_ID");
					CodeBase.Field4 f_security_rights = new CodeBase.Field4(f_security_userrigths, "RIGHTS");

					CodeBase.Relate4set f_securityrights = new CodeBase.Relate4set(f_security_userrigths);

					// The rights string is the prefix produced by GenerateRanomStr(10), five flag
					// characters, then "11111", and it is encrypted before storage; for View, Edit
					// and Owner set, the flags read "10101".
					string f_right = MiscUtils.GenerateRanomStr(10);
					f_right += View?"1":"0";
					f_right += Create?"1":"0";
					f_right += Edit?"1":"0";
					f_right += Delete?"1":"0";
					f_right += Owner?"1":"0";
					f_right += "11111";
					f_right = Security.EncryptString(f_right);

					// An existing row for this folder and user has only its rights string
					// replaced; otherwise a new row is appended with a key from the key table.
					f_securityrights.querySet("FOLDER_ID=" + FolderID.ToString() + ".AND.AD_USR_ID=" + UserID.ToString());
					f_securityrights.top();
					if (f_securityrights.eof() == 0)
					{
						// update existing
						f_security_userrigths.lockAll();
						f_security_rights.assign(f_right + '\0');
						f_security_userrigths.unlock();
					}
					else
					{
						// append
						f_security_userrigths.lockAll();

						f_security_userrigths.appendStart();
						f_security_userrigths.blank();

						int f_pk = DataUtils.GetNextPKFromKeyTable(Component.Computer.Codebase, f_security_rightid.name());
						f_security_rightid.assignInt(f_pk);
						f_security_userid.assignInt(UserID);
						f_security_folderid.assignInt(FolderID);
						f_security_rights.assign(f_right + '\0');
						f_security_userrigths.append();
						f_security_userrigths.unlock();
					}
					f_securityrights.free();
					f_security_userrigths.close();
				}
				else if (RecType == 1)
				{
					CodeBase.Data4 f_monitor_userrigths = new CodeBase.Data4(Component.Computer.Codebase, "PP4_MONITOR_RIGHTS");
					CodeBase.Field4 f_monitor_rightid = new CodeBase.Field4(f_monitor_userrigths, "RIGHT_ID");
					CodeBase.Field4 f_monitor_folderid = new CodeBase.Field4(f_monitor_userrigths, "FOLDER_ID");
					CodeBase.Field4 f_monitor_userid = new CodeBase.Field4(f_monitor_userrigths, "USER_ID");
					CodeBase.Field4 f_monitor_usertype = new CodeBase.Field4(f_monitor_userrigths, "USER_TYPE");
					CodeBase.Field4 f_monitor_rights = new CodeBase.Field4(f_monitor_userrigths, "RIGHTS");

					CodeBase.Relate4set f_monitor_securityrights = new CodeBase.Relate4set(f_monitor_userrigths);

					string f_right = MiscUtils.GenerateRanomStr(10);
					f_right += View?"1":"0";
					f_right += Create?"1":"0";
					f_right += Edit?"1":"0";
					f_right += Delete?"1":"0";
					f_right += Owner?"1":"0";
					f_right += "11111";
					f_right = Security.EncryptString(f_right);

					// The next monitoring key is fetched before the lookup, though it is used only
					// when a new row is appended.
					int f_pk = DataUtils.GetNextPKEx(f_monitor_userrigths, "RIGHT_ID");
					
					// The monitoring query matches on folder and user ID only, so an update keeps
					// the stored user type.
					f_monitor_securityrights.querySet("FOLDER_ID=" + FolderID.ToString() + ".AND.USER_ID=" + UserID.ToString());
					f_monitor_securityrights.top();
					if (f_monitor_securityrights.eof() == 0)
					{
						// update existing
						f_monitor_userrigths.lockAll();
						f_monitor_rights.assign(f_right + '\0');
						f_monitor_userrigths.unlock();
					}
					else
					{
						// append
						f_monitor_userrigths.lockAll();

						f_monitor_userrigths.appendStart();
						f_monitor_userrigths.blank();

						f_monitor_rightid.assignInt(f_pk);
						f_monitor_userid.assignInt(UserID);
						// On append, UserType 2 is stored as 0 and every other user type as 1.
						f_monitor_usertype.assignInt(UserType == 2 ? 0 : 1);
						f_monitor_folderid.assignInt(FolderID);
						f_monitor_rights.assign(f_right + '\0');
						f_monitor_userrigths.append();
						f_monitor_userrigths.unlock();
					}
					f_monitor_securityrights.free();
					f_monitor_userrigths.close();
				}
			}
			catch {return false;}

			return true;
		}

		/// <summary>
		/// Deletes the rights of a user.
		/// </summary>
		/// <param name="RecType">Type of record (0 = normal user; 1 = monitoring folder).</param>
		/// <param name="UserID">ID of the user.</param>
		/// <returns>Returns true if successful</returns>
		public bool DeleteMonitoringFolderRights(int RecType, int UserID)
		{
			try
			{
				// For RecType 0, every matching row is deleted, and the table is packed after each
				// deletion.
				if (RecType == 0)
				{
					CodeBase.Data4 f_security_userrigths = new CodeBase.Data4(Component.Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
					CodeBase.Field4 f_security_rightid = new CodeBase.Field4(f_security_userrigths, "AD_RGHT_ID");
					CodeBase.Field4 f_security_userid = new CodeBase.Field4(f_security_userrigths, "AD_USR_ID");
					CodeBase.Field4 f_security_folderid = new CodeBase.Field4(f_security_userrigths, "FOLDER_ID");
					CodeBase.Field4 f_security_rights = new CodeBase.Field4(f_security_userrigths, "RIGHTS");

					CodeBase.Relate4set f_securityrights = new CodeBase.Relate4set(f_security_userrigths);

					f_securityrights.querySet("FOLDER_ID=" + FolderID.ToString() + ".AND.AD_USR_ID=" + UserID.ToString());
					f_securityrights.top();
					// Rows already marked deleted are skipped, so only live rights rows are
					// removed.
					while (f_securityrights.eof() == 0)
					{
						if (f_security_userrigths.deleted() == 0)
						{
							f_security_userrigths.lockAll();
							f_security_userrigths.deleteRec();
							f_security_userrigths.pack();
							f_security_userrigths.unlock();
						}
						f_securityrights.skip(1);
					}
					f_securityrights.free();
					f_security_userrigths.close();
				}
				else if (RecType == 1)
				{
					CodeBase.Data4 f_monitor_userrigths = new CodeBase.Data4(Component.Computer.Codebase, "PP4_MONITOR_RIGHTS");
					CodeBase.Field4 f_monitor_rightid = new CodeBase.Field4(f_monitor_userrigths, "RIGHT_ID");
					CodeBase.Field4 f_monitor_folderid = new CodeBase.Field4(f_monitor_userrigths, "FOLDER_ID");
					CodeBase.Field4 f_monitor_userid = new CodeBase.Field4(f_monitor_userrigths, "USER_ID");
					CodeBase.Field4 f_monitor_usertype = new CodeBase.Field4(f_monitor_userrigths, "USER_TYPE");
					CodeBase.Field4 f_monitor_rights = new CodeBase.Field4(f_monitor_userrigths, "RIGHTS");

					CodeBase.Relate4set f_monitor_securityrights = new CodeBase.Relate4set(f_monitor_userrigths);
					
					f_monitor_securityrights.querySet("FOLDER_ID=" + FolderID.ToString() + ".AND.USER_ID=" + UserID.ToString());
					f_monitor_securityrights.top();
					// For RecType 1, only the first matching row is deleted.
					if (f_monitor_securityrights.eof() == 0)
					{
						f_monitor_userrigths.lockAll();
						f_monitor_userrigths.deleteRec();
						f_monitor_userrigths.pack();
						f_monitor_userrigths.unlock();
					}
					f_monitor_securityrights.free();
					f_monitor_userrigths.close();
				}
			}
			catch {return false;}
			// Exceptions from either branch return false without a dialog, unlike most other tasks
			// here.
			return true;
		}
		#endregion
	}
}
