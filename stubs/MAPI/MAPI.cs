// Stand-in for MAPI, the CDO 1.21 library (Collaboration Data Objects) that logs on to an
// Exchange mailbox. No Exchange server is reachable here: a logon opens a mailbox kept in memory
// for the life of the process, named by the profile information ("server\nmailbox"), with a top
// folder holding its Inbox; folders can be listed and added.
namespace MAPI
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	public interface Session
	{
		object Inbox { get; }
		object Logon(object ProfileName, object ProfilePassword, object ShowDialog, object NewSession, object ParentWindow, object NoMail, object ProfileInfo);
		object Logoff();
		object GetInfoStore(object StoreID);
	}

	public class SessionClass : Session
	{
		private static Hashtable g_stores = new Hashtable();
		private InfoStore g_store = null;

		public virtual object Inbox
		{
			get { return LoggedOnStore().Inbox; }
		}

		/// <summary>
		/// Unlike CDO, which opens the mailbox on the Exchange server, this keeps the store in
		/// memory, keyed by the lowercased ProfileInfo, which is also the store's ID.
		/// </summary>
		public virtual object Logon(object ProfileName, object ProfilePassword, object ShowDialog, object NewSession, object ParentWindow, object NoMail, object ProfileInfo)
		{
			string mailbox = Convert.ToString(ProfileInfo).ToLower();
			lock (g_stores)
			{
				if (g_stores.ContainsKey(mailbox) == false)
					g_stores[mailbox] = new InfoStore(mailbox);
				g_store = (InfoStore)g_stores[mailbox];
			}
			return null;
		}

		public virtual object Logoff()
		{
			g_store = null;
			return null;
		}

		public virtual object GetInfoStore(object StoreID)
		{
			lock (g_stores)
				foreach (InfoStore store in g_stores.Values)
					if (store.ID.Equals(StoreID))
						return store;
			throw new COMException("The information store could not be found.", unchecked((int)0x8004010F));
		}

		private InfoStore LoggedOnStore()
		{
			if (g_store == null)
				throw new COMException("The session is not logged on.", unchecked((int)0x80040111));
			return g_store;
		}
	}

	public class InfoStore
	{
		private string g_id;
		private Folder g_root;
		private Folder g_inbox;

		internal InfoStore(string ID)
		{
			g_id = ID;
			g_root = new Folder(this, "Top of Information Store");
			g_inbox = (Folder)((Folders)g_root.Folders).Add("Inbox");
		}

		public string ID { get { return g_id; } }
		public object RootFolder { get { return g_root; } }
		internal Folder Inbox { get { return g_inbox; } }
	}

	public class Folder
	{
		private InfoStore g_store;
		private string g_name;
		private Folders g_folders;

		internal Folder(InfoStore Store, string Name)
		{
			g_store = Store;
			g_name = Name;
			g_folders = new Folders(Store);
		}

		public string Name { get { return g_name; } }
		public object StoreID { get { return g_store.ID; } }
		public object Folders { get { return g_folders; } }
	}

	public class Folders : IEnumerable
	{
		private InfoStore g_store;
		private ArrayList g_list = new ArrayList();

		internal Folders(InfoStore Store)
		{
			g_store = Store;
		}

		public object Add(object Name)
		{
			Folder folder = new Folder(g_store, Convert.ToString(Name));
			lock (g_list)
				g_list.Add(folder);
			return folder;
		}

		public IEnumerator GetEnumerator()
		{
			lock (g_list)
				return ((ArrayList)g_list.Clone()).GetEnumerator();
		}
	}
}
